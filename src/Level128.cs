/*
 * Box lids must be opened in order: buttons named 1 to 8 open boxes[name - 1] when pressed in
 * sequence, a wrong press closes any open lid and restarts at 1, and the eighth correct press
 * hides that button and the second child of the first seven boxes. OpenCodesheet separately opens
 * the code sheet.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.EventSystems;

public class Level128 : MonoBehaviour
{
    [SerializeField]private GameObject[] boxes;
    [SerializeField]private GameObject paper;
    [SerializeField]private Animator codeSheetAnim;
    /// <summary>
    /// Name of the next expected button; it reaches 9 only after eight correct presses in a row.
    /// </summary>
    private int buttonCounter = 1;

    private void Start()
    {
        
    }

    private void Update()
    {
        
    }

    public void OpenLid()
    {
        int pressed = int.Parse(EventSystem.current.currentSelectedGameObject.name);
        Debug.Log("button counter " + buttonCounter);
        Debug.Log("pressed " + pressed);
        if(pressed == buttonCounter)
        {
            Animator anim = boxes[pressed-1].GetComponent<Animator>();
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
        if(buttonCounter == 9)
        {
            EventSystem.current.currentSelectedGameObject.SetActive(false);
            for (int i = 0; i < 7; i++)
            {
                boxes[i].transform.GetChild(1).gameObject.SetActive(false);
            }
        }
    }
    IEnumerator OpenLidAnim(Animator anim)
    {
        anim.Play("LidOpen");
        yield return new WaitForSeconds(1);
    }
    IEnumerator CloseLidIfOpen(Animator anim)
    {
        // Lids whose current clip on layer 0 is Idle are treated as closed and left alone.
        if(!anim.GetCurrentAnimatorClipInfo(0)[0].clip.name.Equals("Idle"))
        {
            anim.Play("LidClose");
            yield return new WaitForSeconds(1);
        }
    }
    public void OpenCodesheet()
    {
        StartCoroutine(OpenSheetAnim());
    }
    IEnumerator OpenSheetAnim()
    {
        codeSheetAnim.Play("CodeOpen");
        paper.SetActive(false);
        yield return new WaitForSeconds(1);
    }
}
