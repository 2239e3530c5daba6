using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class Level106 : MonoBehaviour
{
    int count;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    /// <summary>
    /// Only consecutive taps on the frame named 0 count, and any other frame resets. Only the fifth
    /// tap triggers, since count keeps rising after it.
    /// </summary>
    public void FrameTapped()
    {
        GameObject frame = EventSystem.current.currentSelectedGameObject;

        if (int.Parse(EventSystem.current.currentSelectedGameObject.name) == 0)
        {
            count++;
        }
        else
            count = 0;
        if (count == 5)
        {
            Debug.Log("tapped 5 times");
            frame.GetComponent<Animator>().Play("FrameFall");
        }
    }
}
