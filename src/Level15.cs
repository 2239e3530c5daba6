/*
 * Plays the slide panel's SlideLeft state or returns it to Idle, as wired to the two public
 * methods.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;

public class Level15 : MonoBehaviour
{
    [SerializeField] private Animator slidePanelAnim;

    // Start is called before the first frame update
    private void Start()
    {
        
    }

    // Update is called once per frame
    private void Update()
    {
        
    }
    public void SlidePanel()
    {
        StartCoroutine(SlidePanelAnim());
    }
    IEnumerator SlidePanelAnim()
    {
        slidePanelAnim.Play("SlideLeft");
        // Nothing runs after the wait, so the half-second pause doesn't delay the state change or
        // block another call.
        yield return new WaitForSeconds(0.5f);
    }
    public void SlideIdle()
    {
        StartCoroutine(SlideIdleAnim());
    }
    IEnumerator SlideIdleAnim()
    {
        slidePanelAnim.Play("Idle");
        yield return new WaitForSeconds(0.5f);
    }
}
