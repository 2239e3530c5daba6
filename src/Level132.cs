/*
 * A four-stage button sequence: each press flashes the pressed button black for 0.2 seconds and is
 * compared with the current stage's sequence, numberCounter picking the stage and counter holding
 * progress. Completing a sequence activates the first child of that stage's entry in buttons,
 * moves to the next stage and resets counter.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;

public class Level132 : MonoBehaviour
{
    private int[] order1, order2, order3, order4;
    private int counter, numberCounter;
    [SerializeField] private GameObject[] buttons;
    private void Start()
    {
        // Each sequence uses button names 0 to 3; stage two is the longest at nine presses.
        order1 = new int[]{3 , 2, 1, 3, 2, 1, 3};
        order2 = new int[]{0, 1, 2, 0, 1, 3, 0, 2, 0};
        order3 = new int[]{3, 2, 3, 2, 3, 2};
        order4 = new int[]{0, 2, 3, 0, 2};
    }

    private void Update()
    {
        
    }
    IEnumerator Blink(GameObject obj)
    {
        obj.GetComponent<UnityEngine.UI.Image>().color = Color.black;
        yield return new WaitForSeconds(0.2f);
        // The image is always restored to white, not to its previous colour.
        obj.GetComponent<UnityEngine.UI.Image>().color = Color.white;
    }
    public void ButtonPressed()
    {
        int pressed = int.Parse(EventSystem.current.currentSelectedGameObject.name);
        GameObject img = EventSystem.current.currentSelectedGameObject.gameObject;
        StartCoroutine(Blink(img));
        

        // After the fourth stage numberCounter is 4 and no case matches, so presses only flash.
        switch (numberCounter)
        {
            case 0:
                if(pressed == order1[counter])
                {
                    counter++;
                }
                else
                {
                    // A wrong press restarts the stage without counting itself: with order3 {3, 2,
                    // 3, 2, 3, 2}, pressing 3, 3 leaves counter at 0, so the next press must be 3.
                    counter = 0;
                }

                if(counter == order1.Length)
                {
                    // Marks the stage as solved by showing a child of buttons[stage]; buttons must
                    // hold at least four entries.
                    buttons[numberCounter].transform.GetChild(0).gameObject.SetActive(true);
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
                    buttons[numberCounter].transform.GetChild(0).gameObject.SetActive(true);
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
                    buttons[numberCounter].transform.GetChild(0).gameObject.SetActive(true);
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
                    buttons[numberCounter].transform.GetChild(0).gameObject.SetActive(true);
                    numberCounter++;
                    counter = 0;
                }
                break;
        }
    }
}
