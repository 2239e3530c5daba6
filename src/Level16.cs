/*
 * Zooms the card view in or out and shows the close button only while the cards are zoomed in.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;

public class Level16 : MonoBehaviour
{
    [SerializeField] private Animator cardsAnim;
    [SerializeField] private GameObject closeCardsButton;
    // Start is called before the first frame update
    private void Start()
    {
        
    }

    // Update is called once per frame
    private void Update()
    {
        
    }

    public void OpenCards()
    {
        StartCoroutine(OpenCardsAnim());
        closeCardsButton.SetActive(true);
    }
    public void CloseCards()
    {
        // The close button is hidden before the zoom-out starts, so it is gone while the animation
        // plays.
        closeCardsButton.SetActive(false);
        StartCoroutine(CloseCardsAnim());
    }

    IEnumerator OpenCardsAnim()
    {
        cardsAnim.Play("cardZoom");
        yield return new WaitForSeconds(2);
    }
    IEnumerator CloseCardsAnim()
    {
        cardsAnim.Play("cardZoomOut");
        yield return new WaitForSeconds(1);
    }
}
