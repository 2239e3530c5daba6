/*
 * Blink plays a sequence across a row of bulbs in which bulb i flashes blinkTimes[i] times. It
 * hides the on button and shows the off button until the whole sequence has finished.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class Level29 : MonoBehaviour
{
    [SerializeField]
    Animator[] bulbAnim;

    /// <summary>
    /// Read by index alongside bulbAnim, so it needs at least as many entries as there are bulbs.
    /// </summary>
    [SerializeField]
    int[] blinkTimes;

    [SerializeField]
    GameObject onButton, offButton;

    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public void Blink()
    {
        StartCoroutine(BlinkBulbAnim());
        
        onButton.SetActive(false);
        offButton.SetActive(true);
    }

    IEnumerator BlinkBulbAnim()
    {
        for(int i = 0; i < bulbAnim.Length; i++)
        {
            for(int j = 0; j < blinkTimes[i]; j++)
            {
                bulbAnim[i].Play("bulbBlink");
                // Each flash is 0.8 s lit and then 0.3 s idle; blinkTimes {2, 3} gives five
                // flashes over 5.5 s.
                yield return new WaitForSeconds(0.8f);
                bulbAnim[i].Play("Idle");
                yield return new WaitForSeconds(0.3f);
            }
        }
        onButton.SetActive(true);
        offButton.SetActive(false);
    }
}
