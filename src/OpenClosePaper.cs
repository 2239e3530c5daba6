/*
 * Opens and closes a paper by playing one of two named animator states and swapping which of the
 * close and door buttons is visible.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class OpenClosePaper : MonoBehaviour
{
    [SerializeField] private Animator anim;
    public string animationName1;
    public string animationName2;
    [SerializeField] private GameObject closeButton;
    [SerializeField] private GameObject doorButton;
    
    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }


    public void Open()
    {
        StartCoroutine(Anim(anim, animationName1));
        closeButton.SetActive(true);
        doorButton.SetActive(false);
    }

    /// <summary>
    /// The one-second wait only ends the coroutine and delays nothing, since Open and Close switch
    /// the buttons straight away.
    /// </summary>
    IEnumerator Anim(Animator anim, string name)
    {
        anim.Play(name);
        yield return new WaitForSeconds(1);

    }

    public void Close()
    {

        StartCoroutine(Anim(anim, animationName2));
        closeButton.SetActive(false);
        doorButton.SetActive(true);
    }

}
