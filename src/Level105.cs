/*
 * Requires buttons, named by number, to be tapped in the order 1, 2, 3, 4. Each correct tap hides
 * the matching box's second child and opens its lid. A wrong tap closes any open lids and restarts
 * the sequence. After the fourth correct tap, both code objects are shown.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;

public class Level105 : MonoBehaviour
{
    [SerializeField] private GameObject[] boxes;
    /// <summary>
    /// The next expected button number, counted from 1. Button n maps to boxes[n-1].
    /// </summary>
    int buttonCounter = 1;
    [SerializeField] private GameObject code1, code2;
    // Start is called before the first frame update
    void Start()
    {
       
    }

    // Update is called once per frame
    void Update()
    {
       
    }

    public void OpenLid()
    {
        
        int tappedButton = int.Parse(EventSystem.current.currentSelectedGameObject.name);

        if(tappedButton == buttonCounter)
        {
           
            boxes[tappedButton- 1].gameObject.transform.GetChild(1).gameObject.SetActive(false);
            Animator anim = boxes[tappedButton - 1].GetComponent<Animator>();
            StartCoroutine(OpenLidAnim(anim));

            buttonCounter++;
        }
        else
        {
            // Every box gets a close coroutine. Boxes still playing Idle are skipped inside it.
            for (int i = 0; i < boxes.Length; i++)
            {
                StartCoroutine(CloseLidIfOpen(boxes[i].GetComponent<Animator>()));
            }
            // The sequence starts over from button 1.
            buttonCounter = 1;
        }
        // A value of 5 means buttons 1 to 4 were tapped in order.
        if(buttonCounter == 5)
        {
            code1.SetActive(true);
            code2.SetActive(true);
        }
    }

    IEnumerator OpenLidAnim(Animator anim)
    {
        anim.Play("LidOpen");
        // The wait has no effect after it, because the coroutine simply ends there.
        yield return new WaitForSeconds(1);
    }
    IEnumerator CloseLidIfOpen(Animator anim)
    {
        // Reads the first clip playing on layer 0. The box's second child comes back only after
        // the one-second wait, giving the close animation time to play.
        if (!anim.GetCurrentAnimatorClipInfo(0)[0].clip.name.Equals("Idle"))
        {
            anim.Play("LidClose");
            yield return new WaitForSeconds(1);
            anim.gameObject.transform.GetChild(1).gameObject.SetActive(true);
        }
    }

    public void OpenCodesheet()
    {
        StartCoroutine(OpenSheetAnim());
    }
    IEnumerator OpenSheetAnim()
    {

        yield return new WaitForSeconds(1);
    }
}
