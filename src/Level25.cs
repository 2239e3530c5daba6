/*
 * Each call to ZoomMobile plays either the zoom-in or the zoom-out state on mobileAnim,
 * alternating between them through the clicked flag.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class Level25 : MonoBehaviour
{
    [SerializeField]
    Animator mobileAnim;

    /// <summary>
    /// False means the next call zooms in; true means it zooms out.
    /// </summary>
    bool clicked;
    // Start is called before the first frame update
    void Start()
    {
        clicked = false;
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public void ZoomMobile()
    {
        if(!clicked)
        {
            StartCoroutine(ZoomMobileAnim("ZoomMobile"));
            clicked = true;
        }
        else
        {
            StartCoroutine(ZoomMobileAnim("ZoomMobileOut"));
            clicked = false;
        }
    }

    IEnumerator ZoomMobileAnim(string anim)
    {
        mobileAnim.Play(anim);
        yield return new WaitForSeconds(0.5f);
    }

}
