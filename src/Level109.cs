/*
 * A four-clock puzzle: each press turns the pressed clock's hand a quarter turn and counts taps
 * per clock, and once every count matches the answer the frame animation plays.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class Level109 : MonoBehaviour
{
    [SerializeField] private Animator frame;
    [SerializeField] private GameObject tvImage;
    private int[] taps;
    private int[] answer;
    private void Start()
    {
        // Target tap count per clock, indexed by the clock button's numeric name.
        answer = new int[]{2,3,1,0};
        taps = new int[4];
    }

    private void Update()
    {
        
    }

    public void ClockPressed()
    {
        for (int i = 0; i < 4; i++)
        {
            if(i == int.Parse(EventSystem.current.currentSelectedGameObject.name))
            {
                // Counts wrap from 3 to 0, matching the hand: four quarter turns bring it back to
                // where it started.
                if(taps[i] == 3)
                {
                    taps[i] = 0;
                }
                else
                {
                taps[i]++;
                }
            }
        }
        EventSystem.current.currentSelectedGameObject.transform.GetChild(0).gameObject.transform.Rotate(0, 0, -90);

        int check = 0;
        for (int i = 0; i < 4; i++)
        {
            if(taps[i] == answer[i])
            {
                check++;
            }
        }
        if(check == 4)
        {
            frame.Play("FrameFall");
        }
    }

    public void RemotePressed()
    {
        Debug.Log("remote Pressed");
        tvImage.SetActive(true);
    }

}
