/*
 * Drives one level's UI animations and a press-in-order button puzzle from button callbacks. Most
 * public methods start a coroutine that plays a named Animator state and then waits. Some also
 * show or hide a close button around that animation. The clicked flag makes the phone zoom
 * alternate between in and out. buttonCounter tracks progress through the button grid, and Blink
 * swaps the on and off buttons for as long as the bulbs are blinking.
 */
using Com.Google.Android.Gms.Games;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;

public class LevelAnimations : MonoBehaviour
{
    [SerializeField] private Animator letterAnim;
    [SerializeField] private Animator slidePanelAnim;
    [SerializeField] private Animator mobileAnim;
    [SerializeField] private Animator cardsAnim;
    [SerializeField] private Animator pinkSheetAnim;
    [SerializeField] private Animator creamSheetAnim;
    [SerializeField] private Animator blueSheetAnim;
    /// <summary>
    /// Parallel to blinkTimes: bulb i blinks blinkTimes[i] times, so blinkTimes needs at least as
    /// many entries as bulbAnim.
    /// </summary>
    [SerializeField] private Animator[] bulbAnim;
    [SerializeField] private int[] blinkTimes;
    [SerializeField] private GameObject onButton;
    [SerializeField] private GameObject offButton;
    [SerializeField] private GameObject[] buttonGrid;
    [SerializeField] private GameObject closeCardsButton;
    [SerializeField] private GameObject closeSheetsButton;

    /// <summary>
    /// True while the phone is zoomed in, so the next ZoomMobile call zooms out.
    /// </summary>
    bool clicked = false;
    /// <summary>
    /// Number of the next grid button expected. It starts at 1 and goes back to 1 after a wrong
    /// press.
    /// </summary>
    private int buttonCounter = 1;

    void Start()
    {
        clicked = false;
    }

    void Update()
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
        yield return new WaitForSeconds(2f);
    }


    IEnumerator CloseLetterAnim()
    {
        letterAnim.Play("LetterOut");
        yield return new WaitForSeconds(1f);
    }

    public void SlidePanel()
    {
        StartCoroutine(SlidePanelAnim());
    }

    IEnumerator SlidePanelAnim()
    {
        slidePanelAnim.Play("SlideLeft");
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
    /// <summary>
    /// Each call flips the zoom: the first plays ZoomMobile, the second ZoomMobileOut, and so on.
    /// </summary>
    public void ZoomMobile()
    {
        if (!clicked)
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
    public void OpenCards()
    {
        StartCoroutine(OpenCardsAnim());

        //Close Button
        closeCardsButton.SetActive(true);
    }

    public void CloseCards()
    {
        //Close Button
        closeCardsButton.SetActive(false);
        StartCoroutine(CloseCardsAnim());
    }

    IEnumerator OpenCardsAnim()
    {
        cardsAnim.Play("cardZoom");
        yield return new WaitForSeconds(2f);
    }


    IEnumerator CloseCardsAnim()
    {
        cardsAnim.Play("cardZoomOut");
        yield return new WaitForSeconds(1f);
    }
    public void OpenPinkSheet()
    {
       StartCoroutine(OpenSheetsAnim(pinkSheetAnim));
       closeSheetsButton.SetActive(true);
    }

    public void OpenCreamSheet()
    {
        StartCoroutine(OpenSheetsAnim(creamSheetAnim));
        closeSheetsButton.SetActive(true);
    }

    public void OpenBlueSheet()
    {
        StartCoroutine(OpenSheetsAnim(blueSheetAnim));
        closeSheetsButton.SetActive(true);
    }
    public void CloseSheets()
    {
        closeSheetsButton.SetActive(false);
        StartCoroutine(CloseSheetsAnim());
    }
    IEnumerator OpenSheetsAnim(Animator anim)
    {
        anim.Play("FadeIn");
        yield return new WaitForSeconds(.5f);
    }
    /// <summary>
    /// All three sheets fade out whichever one was opened, so the single close button serves every
    /// sheet.
    /// </summary>
    IEnumerator CloseSheetsAnim()
    {
        pinkSheetAnim.Play("FadeOut");
        creamSheetAnim.Play("FadeOut");
        blueSheetAnim.Play("FadeOut");
        yield return new WaitForSeconds(.5f);
    }

    /// <summary>
    /// The on button stays hidden until BlinkBulbAnim ends and restores it.
    /// </summary>
    public void Blink()
    {
        StartCoroutine(BlinkBulbAnim());
        onButton.SetActive(false);
        offButton.SetActive(true);
    }

    /// <summary>
    /// Bulbs blink one after another, 1.1 s per blink; for example, blinkTimes {2, 3} gives two
    /// blinks of bulb 0 and then three of bulb 1, 5.5 s in total.
    /// </summary>
    IEnumerator BlinkBulbAnim()
    {
        for (int i = 0; i < bulbAnim.Length; i++)
        {
            for (int j = 0; j < blinkTimes[i]; j++)
            {
                bulbAnim[i].Play("bulbBlink");
                yield return new WaitForSeconds(0.8f);
                bulbAnim[i].Play("Idle");
                yield return new WaitForSeconds(0.3f);
            }
        }
        onButton.SetActive(true);
        offButton.SetActive(false);
    }

    public void GridCheck()
    {
        // The pressed button's name must be an integer, since int.Parse throws otherwise; the
        // button named n maps to buttonGrid[n - 1].
        GameObject g = EventSystem.current.currentSelectedGameObject.gameObject;
        int n = int.Parse(g.name);

        // Pressing 1, 2, 3 shows child 0 on each button and raises the counter to 4. Pressing 3
        // first hides every mark and restarts at 1.
        if (n == buttonCounter)
        {
            buttonGrid[n - 1].transform.GetChild(0).gameObject.SetActive(true);
            buttonCounter += 1;
        }
        else
        {
            for (int i = 0; i < buttonGrid.Length; i++)
            {
                buttonGrid[i].transform.GetChild(0).gameObject.SetActive(false);
            }
            buttonCounter = 1;
        }

        // A counter of 5 means four correct presses: child 0 (the marks) is hidden and child 1 is
        // shown on every grid button.
        if (buttonCounter == 5)
        {
            for (int i = 0; i < buttonGrid.Length; i++)
            {
                buttonGrid[i].transform.GetChild(0).gameObject.SetActive(false);
                buttonGrid[i].transform.GetChild(1).gameObject.SetActive(true);
            }
        }
    }
}
