/*
 * Plays the letter's open and close animation states when buttons call OpenLetter or CloseLetter.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class Level12 : MonoBehaviour
{
    [SerializeField] private Animator letterAnim;
    // Start is called before the first frame update
    private void Start()
    {
        
    }

    // Update is called once per frame
    private void Update()
    {
        
    }

    public void OpenLetter()
    {
        StartCoroutine(OpenLetterAnim());
    }
    public void CloseLetter()
    {
        StartCoroutine(CloseLetterAnim());
    }

    IEnumerator OpenLetterAnim()
    {
        letterAnim.Play("LetterIn");
        // Nothing follows the wait, so it delays no later step and each call only starts the
        // animation state.
        yield return new WaitForSeconds(2);
    }
    IEnumerator CloseLetterAnim()
    {
        letterAnim.Play("LetterOut");
        yield return new WaitForSeconds(1);
    }
}
