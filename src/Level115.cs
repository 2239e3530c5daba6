/*
 * A plank puzzle in four stages driven by two buttons: each press blinks the button and is
 * compared with the sequence of the current stage, with numberCounter as the stage and counter as
 * progress. A finished sequence drops that stage's plank, advances the stage and clears counter,
 * and the fourth one also reveals the door button.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;

public class Level115 : MonoBehaviour
{
    private int[] order1, order2, order3, order4;
    private int counter, numberCounter;
    [SerializeField] private GameObject[] planks;
    [SerializeField] private GameObject doorButton;

    // Start is called before the first frame update
    private void Start()
    {
        // Sequences use only buttons 0 and 1, and stage four is the longest at six presses.
        order1 = new int[]{1, 0, 1, 0};
        order2 = new int[]{1, 1, 1, 0};
        order3 = new int[]{0, 1, 0};
        order4 = new int[]{1, 1, 0, 0, 1, 0};
    }

    private void Update()
    {
        
    }
    /// <summary>
    /// Shows the pressed button's first child for 0.2 seconds as feedback.
    /// </summary>
    IEnumerator Blink(GameObject obj)
    {
        obj.SetActive(true);
        yield return new WaitForSeconds(0.2f);
        obj.SetActive(false);
    }
    public void ButtonPressed()
    {
        // Button names must parse as integers, here 0 or 1.
        int pressed = int.Parse(EventSystem.current.currentSelectedGameObject.name);
        GameObject img = EventSystem.current.currentSelectedGameObject.transform.GetChild(0).gameObject;
        StartCoroutine(Blink(img));

        switch (numberCounter)
        {
            case 0:
                if(pressed == order1[counter])
                {
                    counter++;
                }
                else
                {
                    // A wrong press sends counter back to 0 and is not reused: with order1 {1, 0,
                    // 1, 0}, pressing 1, 0, 1, 1 fails on the fourth press, and the restart must
                    // begin with 1 again.
                    counter = 0;
                }

                if(counter == order1.Length)
                {
                    planks[numberCounter].GetComponent<Animator>().Play("PlankFall");
                    numberCounter++;
                    counter = 0;
                }
                break;

            case 1:
                if(pressed == order2[counter])
                {
                    counter++;
                }
                else
                {
                    counter = 0;
                }

                if(counter == order2.Length)
                {
                    planks[numberCounter].GetComponent<Animator>().Play("PlankFall");
                    numberCounter++;
                    counter = 0;
                }
                break;

            case 2:
                if(pressed == order3[counter])
                {
                    counter++;
                }
                else
                {
                    counter = 0;
                }

                if(counter == order3.Length)
                {
                    planks[numberCounter].GetComponent<Animator>().Play("PlankFall");
                    numberCounter++;
                    counter = 0;
                }
            break;

            case 3:
                if(pressed == order4[counter])
                {
                    counter++;
                }
                else
                {
                    counter = 0;
                }

                if(counter == order4.Length)
                {
                    planks[numberCounter].GetComponent<Animator>().Play("PlankFall");
                    numberCounter++;
                    counter = 0;
                    // Reveals the exit only after the fourth plank falls; numberCounter is then 4,
                    // which no case handles, so later presses just blink.
                    doorButton.SetActive(true);
                }
            break;
        }
    }
    
}
