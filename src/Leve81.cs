/*
 * Swaps the tapped UI element with one of its siblings. A cycling index picks that sibling, so
 * successive taps exchange places with a different child of the same parent each time.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class Leve81 : MonoBehaviour
{
    GameObject blankPos;
    /// <summary>
    /// Index of the sibling to swap with. The first call moves it from 0 to 1, and later calls
    /// cycle it 2, 3, 4, 0, 1, and so on.
    /// </summary>
    int position;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    public void SwapPositions()
    {
        // The tapped element's position is saved before it moves, so the sibling can be placed
        // there afterwards.
        Vector3 tappedImgPos = EventSystem.current.currentSelectedGameObject.transform.position;
        

        GameObject parent = EventSystem.current.currentSelectedGameObject.transform.parent.gameObject;

        Debug.Log("position:" + position);

        // Wraps 4 to 0, so the parent needs at least five children.
        if (position == 4)
        {
            position = 0;
            blankPos = parent.transform.GetChild(position).gameObject;
        }
        else
        {
            position++;
            blankPos = parent.transform.GetChild(position).gameObject;
        }
        Debug.Log(blankPos.name);

        Vector3 blankImgPos = blankPos.transform.position;
        EventSystem.current.currentSelectedGameObject.transform.position = blankImgPos;
        blankPos.transform.position = tappedImgPos;
    }
}
