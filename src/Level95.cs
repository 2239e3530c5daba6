/*
 * Nine toggle buttons, named 0 to 8, each switch between two child images. When the on/off pattern
 * matches answerCount, the text is shown, the frame falls and every button is disabled.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;


public class Level95 : MonoBehaviour
{
    [SerializeField] private GameObject[] buttons;
    [SerializeField] private GameObject text;


    [SerializeField] private Animator frame;
    int[] pressCount;
    int[] answerCount;

    // Start is called before the first frame update
    void Start()
    {
        // Each state starts at 3, which is neither 0 nor 1. The first tap therefore sets 0, and no
        // button can match until it has been tapped.
        pressCount = new int[] { 3, 3, 3, 3, 3, 3, 3, 3, 3 };
        answerCount = new int[] { 0, 0, 1, 1, 0, 0, 0, 1, 1 };


    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public void ButtonPressed()
    {
        GameObject button = EventSystem.current.currentSelectedGameObject;
        int index = int.Parse(button.name);
        // A state of 0 becomes 1 and shows child 1. Any other value becomes 0 and shows child 0.
        if(pressCount[index] == 0)
        {
            pressCount[index] = 1;
            button.gameObject.transform.GetChild(1).gameObject.SetActive(true);
            button.gameObject.transform.GetChild(0).gameObject.SetActive(false);
            
        }
        else
        {
            pressCount[index] = 0;
            button.gameObject.transform.GetChild(0).gameObject.SetActive(true);
            button.gameObject.transform.GetChild(1).gameObject.SetActive(false);
        }
        int counter = 0;
        for (int i = 0; i < pressCount.Length; i++)
        {
            if (pressCount[i] == answerCount[i])
            {
                counter++;
            }
            
        }
        // Nine matches requires every button to have been tapped at least once, since 3 never
        // equals an answer.
        if (counter == 9)
        {
            text.SetActive(true);
            frame.Play("FrameFall");
            for (int i = 0; i < buttons.Length; i++)
            {
                buttons[i].GetComponent<Button>().interactable = false;
            }
        }
    }
}
