/*
 * Buttons named 1 to 7 must be pressed in order, and each correct press plays LidOpen on
 * boxes[num-1]. A wrong press plays LidClose on every box not on its Idle clip and restarts from
 * 1. After seven correct presses the pressed object is deactivated and child 1 of the first six
 * boxes is hidden. OpenCodesheet plays CodeOpen on codeSheetAnim on its own.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class Level32 : MonoBehaviour
{
    [SerializeField]
    GameObject[] boxes;

    [SerializeField]
    Animator codeSheetAnim;
    int buttonCounter = 1;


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
        int num = int.Parse(EventSystem.current.currentSelectedGameObject.name);
        if (num == buttonCounter)
        {
            Animator anim = boxes[num-1].GetComponent<Animator>();
            StartCoroutine(OpenLidAnim(anim));
            buttonCounter++;
        }
        else
        {
            for (int i = 0; i < boxes.Length; i++)
            {
                StartCoroutine(CloseLidIfOpen(boxes[i].GetComponent<Animator>()));
            }
            buttonCounter = 1;
        }
        // Reached only after seven correct presses in a row, since any miss sets the counter back
        // to 1.
        if (buttonCounter == 8)
        {
            EventSystem.current.currentSelectedGameObject.SetActive(false);

            for (int i = 0; i < 6; i++)
            {
                boxes[i].transform.GetChild(1).gameObject.SetActive(false);
            }
        }
    }

    IEnumerator OpenLidAnim(Animator anim)
    {
        anim.Play("LidOpen");
        yield return new WaitForSeconds(1f);
    }

    IEnumerator CloseLidIfOpen(Animator anim)
    {
   
        // Reads the first clip on layer 0; a box still on Idle is left alone, so only opened lids
        // play LidClose.
        if(!(anim.GetCurrentAnimatorClipInfo(0)[0].clip.name).Equals("Idle"))
        {
            anim.Play("LidClose");
            yield return new WaitForSeconds(1f);
        }    
    }

    public void OpenCodesheet()
    {
        StartCoroutine(OpenSheetAnim());
    }

    IEnumerator OpenSheetAnim()
    {
        codeSheetAnim.Play("CodeOpen");
        yield return new WaitForSeconds(1f);
    }

}
