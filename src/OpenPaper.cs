/*
 * Open plays the animation named by the public animationName field on the serialized Animator, so
 * one script can drive different animations set in the Inspector.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class OpenPaper : MonoBehaviour
{
    [SerializeField]
    Animator anim;
    public string animationName;
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    public void Open()
    {
 
        StartCoroutine(Anim(anim, animationName));
    }

    IEnumerator Anim(Animator anim, string name)
    {
        anim.Play(name);
        yield return new WaitForSeconds(1f);
    }
}
