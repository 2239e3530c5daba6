/*
 * Drags this object vertically with the pointer and shifts the plank board the opposite way. Start
 * adds a Drag listener to the attached EventTrigger, and each drag projects the pointer ray out to
 * this object's camera distance to get a new height.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class DragRope : MonoBehaviour
{
    [SerializeField] private GameObject plankBoard;

    void Start()
    {
        EventTrigger trigger = GetComponent<EventTrigger>();
        EventTrigger.Entry entry = new EventTrigger.Entry();
        entry.eventID = EventTriggerType.Drag;
        entry.callback.AddListener((data) => { OnDragDelegate((PointerEventData)data); });
        trigger.triggers.Add(entry);

    }

    public void OnDragDelegate(PointerEventData data)
    {
        Ray ray = Camera.main.ScreenPointToRay(data.position);
        float newPos = ray.GetPoint(Vector3.Distance(transform.position, Camera.main.transform.position)).y;
        // This is old height minus new height, so dragging from 2 to 2.5 gives -0.5 and lowers the
        // plank by 0.5.
        float diff = transform.position.y - newPos;
        Debug.Log("" + newPos);

        if(newPos>1&&newPos<3)
        {
            transform.position = new Vector3(transform.position.x, newPos, transform.position.z);

            plankBoard.transform.position = new Vector3(plankBoard.transform.position.x, plankBoard.transform.position.y +
                diff, plankBoard.transform.position.z);
        }
    }

}
