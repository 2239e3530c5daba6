/*
 * Swaps the positions of the currently selected UI object and the serialized blank object, so
 * whichever object triggers SwapPositions trades places with the blank.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class Level99 : MonoBehaviour
{
    [SerializeField] private GameObject blankPos;

    public void SwapPositions()
    {
        Vector3 selectCurrPos = EventSystem.current.currentSelectedGameObject.transform.position;
        Vector3 newPos = blankPos.transform.position;

        EventSystem.current.currentSelectedGameObject.transform.position = newPos;
        blankPos.transform.position = selectCurrPos;
    }
}
