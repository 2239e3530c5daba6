/*
 * Four buttons, named 0 to 3, each step down 0.3 per tap for up to six steps. The seventh tap
 * returns a button to its start. When the step counts equal times (1, 3, 2, 5), the door button
 * appears and the plank falls.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class Level67 : MonoBehaviour
{
    [SerializeField] private GameObject doorButton, plank;
    [SerializeField] private GameObject[] buttons;

    int[] times = new int[] { 1, 3, 2, 5 };
    int[] moveCount = new int[4];
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public void MoveAandCheck()
    {
        int index = int.Parse(EventSystem.current.currentSelectedGameObject.name);
        // Example: at a count of 6, the next tap moves the button up 0.3 * 6 = 1.8, back to its
        // start, and resets the count to 0.
        if (moveCount[index] < 6)
        {
            EventSystem.current.currentSelectedGameObject.transform.position += new Vector3(0, -0.3f, 0);
            moveCount[index]++;
        }
        else
        {
            EventSystem.current.currentSelectedGameObject.transform.position += new Vector3(0, 0.3f * moveCount[index], 0);
            moveCount[index] = 0;

        }
        int count=0;
        for (int i = 0; i < moveCount.Length; i++)
        {
            if (times[i] == moveCount[i])
                count++;
        }
        // Checked on every tap, so the door and plank trigger again on each tap while all four
        // counts still match.
        if(count == 4)
        {
            doorButton.SetActive(true);
            plank.GetComponent<Animator>().Play("PlankFall");
        }
                

    }
}
