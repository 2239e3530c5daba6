/*
 * A frame puzzle in four stages: each press blinks the button and is checked against the sequence
 * of the stage numberCounter points at, while counter tracks progress. Finishing a sequence plays
 * FrameFall on that stage's frame, advances the stage and clears counter; nothing extra happens
 * after the last frame.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;

public class Level112 : MonoBehaviour
{
    private int[] order1, order2, order3, order4;
    private int counter, numberCounter;
    [SerializeField] private GameObject[] frames;

    // Start is called before the first frame update
    private void Start()
    {
        order1 = new int[]{0, 2};
        order2 = new int[]{0, 1};
        // A one-press stage: a single press of button 3 completes it.
        order3 = new int[]{3};
        order4 = new int[]{0, 1, 2};
    }

    // Update is called once per frame
    private void Update()
    {
        
    }

    /// <summary>
    /// Activates the button's first child for 0.2 seconds, giving the press visible feedback.
    /// </summary>
    IEnumerator Blink(GameObject obj)
    {
        obj.SetActive(true);
        yield return new WaitForSeconds(0.2f);
        obj.SetActive(false);
    }
    public void ButtonPressed()
    {
        // Button names must parse as integers; they are compared directly to the sequence values.
        int pressed = int.Parse(EventSystem.current.currentSelectedGameObject.name);
        GameObject img = EventSystem.current.currentSelectedGameObject.transform.GetChild(0).gameObject;
        StartCoroutine(Blink(img));

        // Frames are dropped in array order, so frames needs at least four entries; once
        // numberCounter reaches 4 no case runs.
        switch (numberCounter)
        {
            case 0:
                if(pressed == order1[counter])
                {
                    counter++;
                }
                else
                {
                    // A mismatch resets progress without crediting the current press: with order1
                    // {0, 2}, pressing 0 then 0 leaves counter at 0, and a following 2 is still
                    // wrong.
                    counter = 0;
                }

                if(counter == order1.Length)
                {
                    frames[numberCounter].GetComponent<Animator>().Play("FrameFall");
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
                    frames[numberCounter].GetComponent<Animator>().Play("FrameFall");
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
                    frames[numberCounter].GetComponent<Animator>().Play("FrameFall");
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
                    frames[numberCounter].GetComponent<Animator>().Play("FrameFall");
                    numberCounter++;
                    counter = 0;
                }
                break;
        }
    }
}
