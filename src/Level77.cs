/*
 * Six scrollbars must each reach a target value. When a tapped scrollbar, matched by name,
 * changes, its value is recorded. When all six recorded values equal the answers, child 0 of the
 * first scrollbar's parent is shown and the scrollbars are hidden.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class Level77 : MonoBehaviour
{
    [SerializeField] private Scrollbar[] scrolls;
    /// <summary>
    /// These are the recorded values before any scrollbar is touched. Indices 2 and 3 already match
    /// their answers.
    /// </summary>
    private float[] values = new float[] { 0, 1f, 0.5f, 0, 0.5f, 0 };
    private float[] answers = new float[] { 0.5f, 0f, 0.5f, 0, 1, 0.5f };
    int count;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public void CheckValue()
    {
        count = 0;
        for (int i = 0; i < scrolls.Length; i++)
        {
            // Scrollbars are matched by name, so their names must be unique.
            if(scrolls[i].name == EventSystem.current.currentSelectedGameObject.name)
            {
                values[i] = scrolls[i].value;
            }
        }

        for (int i = 0; i < values.Length; i++)
        {
            // Uses exact float equality, so a value must land exactly on its answer (0, 0.5 or 1)
            // to count.
            if(values[i] == answers[i])
            {
                count++;
                Debug.Log("position:" + i + "count " + count);
            }
        }
        // count is reset at the start of each call, so it reflects only the current values.
        if(count == 6)
        {
            scrolls[0].gameObject.transform.parent.GetChild(0).gameObject.SetActive(true);
            for (int i = 0; i < scrolls.Length; i++)
            {
                scrolls[i].gameObject.SetActive(false);
            }
        }
    }
}
