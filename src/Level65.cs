/*
 * Registers a drag handler at Start on this object's EventTrigger. While the pointer's world y
 * stays between 1 and 3, the object follows it vertically and plankBoard moves the same distance
 * in the opposite direction. Dragging into a low band reveals the current text child. Dragging
 * into a high band hides that text and advances to the next one, cycling through five.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class Level65 : MonoBehaviour
{
    [SerializeField]private GameObject plankBoard;
    [SerializeField] private GameObject textsPanel;
    private int counter;
    // Start is called before the first frame update
    void Start()
    {
        //Addings Events Triggers in the eventTriggerList  
        EventTrigger trigger = GetComponent<EventTrigger>();
       
        EventTrigger.Entry ondrag = new EventTrigger.Entry
        {
            eventID = EventTriggerType.Drag
        };
        ondrag.callback.AddListener((data) => { OnDragDelegate((PointerEventData)data); });
        trigger.triggers.Add(ondrag);
      
    }

    public void OnDragDelegate(PointerEventData data)
    {
        Ray touchRay = Camera.main.ScreenPointToRay(data.position);
        // Projects the pointer ray out to the object's distance from the camera and takes the
        // world y at that point.
        float currentPos = touchRay.GetPoint(Vector3.Distance(transform.position, Camera.main.transform.position)).y;
        // Computed before the object moves. Dragging up by 0.5 gives -0.5, which lowers plankBoard
        // by 0.5.
        float move = transform.position.y - currentPos;
        Debug.Log("" + currentPos);
        if (currentPos > 1 && currentPos<3)
        {
            transform.position = new Vector3(transform.position.x, currentPos, transform.position.z);
            plankBoard.transform.position = new Vector3(plankBoard.transform.position.x, plankBoard.transform.position.y + move, plankBoard.transform.position.z);
        }
        // This check is independent of the movement range, so it fires whenever the pointer is
        // between 0.8 and 1.4.
        if(currentPos <1.4 && currentPos>0.8)
        {
            textsPanel.transform.GetChild(counter).gameObject.SetActive(true);
        }
        // Advancing requires the current text to be active, so each text must first be revealed in
        // the low band. The counter wraps 5 to 0, so textsPanel needs at least five children.
        if ((currentPos >2.8 && currentPos<3.3)  && textsPanel.transform.GetChild(counter).gameObject.activeInHierarchy)
        {
            textsPanel.transform.GetChild(counter).gameObject.SetActive(false);
            counter++;
            Debug.Log("counter = " + counter);
            if (counter == 5)
                counter = 0;

        }
        
        
        
    }


}
