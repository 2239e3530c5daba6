/*
 * Counts presses of any button wired to ButtonPressed and, on every third one, toggles the second
 * child of the pressed button's parent.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class Level125 : MonoBehaviour
{
    int count;

    // Start is called before the first frame update
    private void Start()
    {
        
    }

    // Update is called once per frame
    private void Update()
    {
        
    }

    public void ButtonPressed()
    {
        count++;
        if(count == 3)
        {
            // The count is shared across buttons, so presses on different buttons add up toward
            // the same three.
            count = 0;
            GameObject parent = EventSystem.current.currentSelectedGameObject.transform.parent.gameObject;
            if(parent.transform.GetChild(1).gameObject.activeInHierarchy)
            {
                parent.transform.GetChild(1).gameObject.SetActive(false);
            }
            else
            {
                parent.transform.GetChild(1).gameObject.SetActive(true);
            }
        }
    }
}
