/*
 * Swaps the selected UI object with one of its siblings, chosen in rotation. Each call takes the
 * sibling at the current index and then advances it, wrapping from 6 back to 0, so seven calls
 * cycle through children 0 to 6.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class Level98 : MonoBehaviour
{
    GameObject blankPos;
    int position;
    void Start()
    {

    }
    public void SwapPositions()
    {
        Vector3 selectCurrPos = EventSystem.current.currentSelectedGameObject.transform.position;
        GameObject parent = EventSystem.current.currentSelectedGameObject.transform.parent.gameObject;

        Debug.Log("position:" + position);
        // Index 6 is read before the reset, so the seventh call needs the parent to have at least
        // seven children.
        if (position == 6)
        {
            blankPos = parent.transform.GetChild(position).gameObject;
            position = 0;
        }
        else
        {

            blankPos = parent.transform.GetChild(position).gameObject;
            position++;
        }
        Debug.Log(blankPos.name);
        Vector3 newPos = blankPos.transform.position;

        EventSystem.current.currentSelectedGameObject.transform.position = newPos;
        blankPos.transform.position = selectCurrPos;
    }
}
