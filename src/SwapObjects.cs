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
    /// The pressed button and blankPos trade world positions.
    /// </summary>
    public void SwapPositions()
    {
        // swap the positions of the selected object and the blank position
        Vector3 pressedPosition = EventSystem.current.currentSelectedGameObject.transform.position; 
        Vector3 targetPosition = blankPos.transform.position;

        EventSystem.current.currentSelectedGameObject.transform.position = targetPosition;
        blankPos.transform.position = pressedPosition;
    }
}
