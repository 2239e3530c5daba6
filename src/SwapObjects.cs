using UnityEngine;
using UnityEngine.EventSystems;

public class SwapObjects : MonoBehaviour
{
    [SerializeField] private GameObject blankPos;

    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    /// <summary>
    /// The pressed button and blankPos trade world positions. blankObjectPosition holds the pressed
    /// button's position, not the blank's.
    /// </summary>
    public void SwapPositions()
    {
        // swap the positions of the selected object and the blank position
        Vector3 blankObjectPosition = EventSystem.current.currentSelectedGameObject.transform.position; 
        Vector3 targetPosition = blankPos.transform.position;

        EventSystem.current.currentSelectedGameObject.transform.position = targetPosition;
        blankPos.transform.position = blankObjectPosition;
    }
}
