/*
 * Lets the player pick one of three buttons (named 0 to 2) and reveals a digit by pushing the
 * scrollbar to either end. ButtonPressed records the pick in temp, centres the scrollbar and shows
 * a marker only on the picked button. ScrollMove then writes that button's digit for each end, or
 * blank in between.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class Level68 : MonoBehaviour
{
    [SerializeField] private Scrollbar scroll;
    [SerializeField] private Text text;
    /// <summary>
    /// The initializer value 123 matches no case, so ScrollMove leaves the text unchanged until a
    /// button is picked.
    /// </summary>
    public int temp = 123;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public void ButtonPressed()
    {
        // Centring the scrollbar means a newly picked button starts from a middle value, where
        // ScrollMove shows blank.
        scroll.value = 0.5f;

        temp = int.Parse(EventSystem.current.currentSelectedGameObject.name);
        GameObject parent = EventSystem.current.currentSelectedGameObject.transform.parent.gameObject;
       


        // Only the parent's first three children are visited. Child 0 of each is its selection
        // marker.
        for (int i = 0; i < 3; i++)
        {
            
            if (i == temp)
                parent.transform.GetChild(i).transform.GetChild(0).gameObject.SetActive(true);
            else
                parent.transform.GetChild(i).transform.GetChild(0).gameObject.SetActive(false);
        }
    }

    public void ScrollMove()
    {
        switch (temp)
        {
            case 0:
                // Uses exact float comparisons, so only values of exactly 0 or 1 show a digit; for
                // example, 0.999 shows blank.
                if (scroll.value == 0)
                    text.text = "5";
                else if (scroll.value == 1)
                    text.text = "4";
                else
                    text.text = "";
                break;
            case 1:
                if (scroll.value == 0)
                    text.text = "3";
                else if (scroll.value == 1)
                    text.text = "9";
                else
                    text.text = "";
                break;
            case 2:
                if (scroll.value == 0)
                    text.text = "8";
                else if (scroll.value == 1)
                    text.text = "2";
                else
                    text.text = "";
                break;

        }
    }
}
