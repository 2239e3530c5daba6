/*
 * Checks a five-dial combination. Each tap reads the dial's index from its object name, advances
 * that dial's counter through 1 to 4 and turns its first child a quarter turn. When all five
 * counters equal the answer, the panel animations play.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class Level103 : MonoBehaviour
{
    [SerializeField] private Animator panel;
    int[] taps;
    int[] answer;

    // Start is called before the first frame update
    void Start()
    {
        // The counters start at 0 and the answer values lie in 1..4, so no dial can match until it
        // has been tapped.
        answer = new int[] { 1, 2, 3, 4, 1 };
        taps = new int[5];
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public void ClockPressed()
    {
        
        for (int i = 0; i < 5; i++)
        {
            if(i == int.Parse(EventSystem.current.currentSelectedGameObject.name))
            {
                // The counter wraps from 4 back to 1, giving four positions per full turn. A dial
                // tapped five times reads 1 again.
                if (taps[i] == 4)
                    taps[i] = 1;
                else
                    taps[i]++;
            }
        }
        // A -90 degree turn on z is clockwise.
        EventSystem.current.currentSelectedGameObject.transform.GetChild(0).gameObject.transform.Rotate(0, 0, -90);

        int count = 0;
        for (int i = 0; i < 5; i++)
        {
            if (taps[i] == answer[i])
                count++;
        }
        if (count == 5)
        {
            // Child 2 of the panel is set to Idle before the panel itself plays its drop
            // animation.
            panel.gameObject.transform.GetChild(2).GetComponent<Animator>().Play("Idle");
            panel.Play("PanelDrop");
            Debug.Log("correct combination");
        }

    }

}
