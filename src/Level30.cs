/*
 * Buttons named 1 to 4 must be pressed in order, and each correct press shows child 1 of the
 * matching buttonGrid entry. A wrong press flashes child 0 of the pressed button, locks the nine
 * sibling buttons for 0.3 s, clears all marks and restarts the count. Once four correct presses
 * are made, every entry hides child 1 and shows child 2.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class Level30 : MonoBehaviour
{
    [SerializeField]
    GameObject[] buttonGrid;

    /// <summary>
    /// Name of the next button expected; reaching 5 means buttons 1 to 4 were pressed in order.
    /// </summary>
    int buttonCounter = 1;
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    public void GridCheck()
    {
        GameObject obj = EventSystem.current.currentSelectedGameObject.gameObject;
        // The pressed button's name must parse as an integer, or int.Parse throws.
        int num = int.Parse(EventSystem.current.currentSelectedGameObject.name);

        if (num == buttonCounter)
        {
            buttonGrid[num - 1].transform.GetChild(1).gameObject.SetActive(true);
            buttonCounter++;
        }
        else
        {
            GameObject parent = EventSystem.current.currentSelectedGameObject.gameObject.transform.parent.gameObject;
            // The parent needs at least nine children with a Button, and they stay locked until
            // Cross re-enables them.
            for (int i = 0; i < 9; i++)
            {
                parent.transform.GetChild(i).GetComponent<Button>().interactable = false;
            }

            StartCoroutine(Cross(parent, obj));
            
            for (int i = 0; i < buttonGrid.Length; i++)
            {
                buttonGrid[i].transform.GetChild(1).gameObject.SetActive(false);
            }
            buttonCounter = 1;
        }

        if (buttonCounter == 5)
        {
            for (int i = 0; i < buttonGrid.Length; i++)
            {
                buttonGrid[i].transform.GetChild(1).gameObject.SetActive(false);
                buttonGrid[i].transform.GetChild(2).gameObject.SetActive(true);
            }
        }
    }

    IEnumerator Cross(GameObject parent, GameObject current)
    {
        current.transform.GetChild(0).gameObject.SetActive(true);
        yield return new WaitForSeconds(.3f);
        current.transform.GetChild(0).gameObject.SetActive(false);
        for (int i = 0; i < 9; i++)
        {
            parent.transform.GetChild(i).GetComponent<Button>().interactable = true;
        }
    }
}
