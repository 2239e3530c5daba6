// Stand-in for Unity's event system (UnityEngine.EventSystems): the selected object that button
// handlers read, and the EventTrigger entries that drags call. The host selects and drags (Host.cs).
using System.Collections.Generic;

namespace UnityEngine.EventSystems
{
    public class EventSystem
    {
        public static EventSystem current { get; set; }
        public GameObject currentSelectedGameObject { get; internal set; }
    }

    public class BaseEventData { }

    public class PointerEventData : BaseEventData
    {
        public Vector2 position { get; set; }
    }

    public enum EventTriggerType
    {
        Drag
    }

    public partial class EventTrigger : Component
    {
        public List<Entry> triggers { get; } = new List<Entry>();

        public class Entry
        {
            public EventTriggerType eventID;
            public TriggerEvent callback = new TriggerEvent();
        }

        public class TriggerEvent
        {
            internal System.Action<BaseEventData> listeners;

            public void AddListener(System.Action<BaseEventData> call)
            {
                listeners += call;
            }
        }
    }
}
