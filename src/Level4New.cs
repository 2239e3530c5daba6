/*
 * OpenLid plays LidOpen on the box and hides the box's child 2 one second later. OpenCodesheet
 * plays PaperOpen on codeSheetAnim.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class Level4New : MonoBehaviour
{
    [SerializeField]
    GameObject box;
    [SerializeField]
    Animator codeSheetAnim;

    public void OpenLid()
    {
     
        Animator anim = box.GetComponent<Animator>();
        StartCoroutine(OpenLidAnim(anim));

    }

    IEnumerator OpenLidAnim(Animator anim)
    {
        anim.Play("LidOpen");
        yield return new WaitForSeconds(1f);
        // Runs only after the one-second wait, following the start of LidOpen.
        box.transform.GetChild(2).gameObject.SetActive(false);
    }

    public void OpenCodesheet()
    {
        StartCoroutine(OpenSheetAnim());
    }

    IEnumerator OpenSheetAnim()
    {
        codeSheetAnim.Play("PaperOpen");
        yield return new WaitForSeconds(1f);
    }
}
