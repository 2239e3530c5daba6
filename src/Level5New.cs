/*
 * Finds its targets from the pressed button, so one instance can serve many boxes. OpenLid opens
 * the button's parent box and hides its child 2 after a second. OpenCodesheet plays OpenInPlace on
 * child 1 of the button's parent.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class Level5New : MonoBehaviour
{
    /// <summary>
    /// Both fields are overwritten on every call, so they hold only the last box or sheet pressed.
    /// </summary>
    GameObject box;
    Animator codeSheetAnim;

    public void OpenLid()
    {
        box = EventSystem.current.currentSelectedGameObject.gameObject.transform.parent.gameObject;
        Animator anim = box.GetComponent<Animator>();
        StartCoroutine(OpenLidAnim(anim));

    }

    IEnumerator OpenLidAnim(Animator anim)
    {
        anim.Play("LidOpen");
        yield return new WaitForSeconds(1f);
        anim.transform.GetChild(2).gameObject.SetActive(false);
    }

    public void OpenCodesheet()
    {
        GameObject button = EventSystem.current.currentSelectedGameObject.gameObject;
        codeSheetAnim = button.transform.parent.gameObject.transform.GetChild(1).GetComponent<Animator>();
        StartCoroutine(OpenSheetAnim());
    }

    IEnumerator OpenSheetAnim()
    {
        codeSheetAnim.Play("OpenInPlace");
        yield return new WaitForSeconds(1f);
    }
}
