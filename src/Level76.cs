/*
 * One button press starts four car coroutines in parallel. Each car plays a randomly chosen
 * animation carsTimes[carNo] times. The shared count records finished cars, and when the fourth
 * finishes, the button is re-enabled and the first child of its parent is hidden again.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class Level76 : MonoBehaviour
{
    [SerializeField] private Animator[] cars;
    [SerializeField] private string[] animationNames;
    [SerializeField] private int[] carsTimes;
    int count = 0;
    /// <summary>
    /// Stored so that whichever coroutine finishes last can re-enable the button.
    /// </summary>
    Button btn;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public void MoveCars()
    {
        btn = EventSystem.current.currentSelectedGameObject.GetComponent<Button>();
        // Disabled so a second run cannot start while the coroutines share count.
        btn.interactable = false;
        count = 0;
        btn.gameObject.transform.parent.GetChild(0).gameObject.SetActive(true);
        StartCoroutine(Play(0));
        StartCoroutine(Play(1));
        StartCoroutine(Play(2));
        StartCoroutine(Play(3));
       
    }
   IEnumerator Play(int carNo)
    {
        for (int j = 0; j < carsTimes[carNo]; j++)
        {
            // The int overload of Random.Range excludes its maximum, so the wait is 2 or 3
            // seconds. Each round takes 5 to 6 seconds, so 2 rounds take 10 to 12 seconds.
            yield return new WaitForSeconds(UnityEngine.Random.Range(2, 4));
            // The maximum is excluded here too, so any index is valid, but animationNames must not
            // be empty.
            string name = animationNames[UnityEngine.Random.Range(0, animationNames.Length)];
            StartCoroutine(CarAnim(cars[carNo], name));
            yield return new WaitForSeconds(3);
            Debug.Log(" car no: " + carNo + "number:"+j +"animation:"+name);
        }
        count++;
        // Only the fourth car to finish, whichever it is, restores the button.
        if(count == 4)
        {
            btn.interactable = true;
            btn.gameObject.transform.parent.GetChild(0).gameObject.SetActive(false);
            Debug.Log("count:" + count + " car no: " + carNo + "times:" + carsTimes[carNo]);
        }
    }
    IEnumerator CarAnim(Animator anim, string name)
    {
        anim.Play(name);
        // CarAnim runs as its own coroutine, so the car returns to Idle 5 seconds after the
        // animation starts, independently of Play's 3-second wait.
        yield return new WaitForSeconds(5);
        anim.Play("Idle");
    }

}
