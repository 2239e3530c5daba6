using UnityEngine;
using UnityEngine.EventSystems;

public class Level58 : MonoBehaviour
{
    //explosive barrel
    //this array contains information about how many times an order must be clicked
    private int[] tapCount = {1, 3, 4, 2, 3, 1 };

    private int order = 0;
    //this array contains how many times an object was clicked
    private int[] count = new int[6];
    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }


    /// <summary>
    /// Each barrel's GameObject name must be its index 0-5, since int.Parse throws on other names.
    /// Barrels must be cleared in order, with 1, 3, 4, 2, 3 and 1 taps. A tap on any other barrel
    /// sets the current barrel's counter back to 0. For example, tapping barrel 1 twice and then
    /// barrel 2 means barrel 1 needs 3 taps again.
    /// </summary>
    public void Tap()
    {


        //checking to see if the tap was clicked in the right order
        //if the player taps on the right order, count the taps for that object
        //if the player taps in wrong order,  count this object clicks from 0
        if (order == int.Parse(EventSystem.current.currentSelectedGameObject.name))
        {
            for (int i = 0; i < count.Length; i++)
            {
                //if object is bomb save its counter(i)
                if (i == int.Parse(EventSystem.current.currentSelectedGameObject.name))
                {
                    //increase counter of specific object
                    count[i]++;
                    //if player tapped as many times as required, destroy it
                    if (count[i] == tapCount[i])
                    {
                        // An inactive barrel gets no more taps. order then moves to the next index
                        // and ends at 6.
                        EventSystem.current.currentSelectedGameObject.SetActive(false);
                        //decide that the next tap will be another numbered tap
                        order++;
                    }
                }

            }
            return;
        }
        else
        {
            //clear specific tap counter 
            count[order] = 0;

        }

    }


}
