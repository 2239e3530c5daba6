/*
 * Three puzzles share this component, each driven by a UI button: an ordered box-opening sequence
 * (OpenLid, with OpenCodesheet for the sheet), an ordered coin-flip sequence (FlipCoin) and a 4×4
 * sliding puzzle (SwapPositions). Each handler reads the pressed object from EventSystem.current
 * and parses a name as an integer, so buttons must be named with numbers. The puzzles keep
 * separate counters and arrays and do not affect one another.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class LevelAnims31To40 : MonoBehaviour
{
    [SerializeField]
    GameObject[] boxes;
    
    [SerializeField]
    GameObject[] coins;

    [SerializeField]
    Animator codeSheetAnim;

    [SerializeField]
    Text codeText;

    [SerializeField]
    GameObject blankPos;

    [SerializeField]
    GameObject[] pieces;

    [SerializeField]
    AudioSource audioSource;

    [SerializeField]
    AudioClip buttonClickClip;

    /// <summary>
    /// Array slots of the tapped piece and of the blank, found again on each SwapPositions call.
    /// </summary>
    int pos1;
    int pos2;

    /// <summary>
    /// Next box button expected by OpenLid; 8 means buttons 1 to 7 were pressed in order.
    /// </summary>
    int buttonCounter = 1;
    /// <summary>
    /// Next coin expected by Flip; 5 means coins 1 to 4 were flipped in order.
    /// </summary>
    int coinCounter = 1;
    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    public void OpenLid()
    {
        int num = int.Parse(EventSystem.current.currentSelectedGameObject.name);
        if (num == buttonCounter)
        {
            Animator anim = boxes[num - 1].GetComponent<Animator>();
            StartCoroutine(OpenLidAnim(anim));
            buttonCounter++;
        }
        else
        {
            // A wrong press restarts the sequence and closes every lid that has left its Idle
            // clip.
            for (int i = 0; i < boxes.Length; i++)
            {
                StartCoroutine(CloseLidIfOpen(boxes[i].GetComponent<Animator>()));
            }
            buttonCounter = 1;
        }
        if (buttonCounter == 8)
        {
            EventSystem.current.currentSelectedGameObject.SetActive(false);

            // Touches only the first six boxes, so boxes needs at least six entries.
            for (int i = 0; i < 6; i++)
            {
                boxes[i].transform.GetChild(1).gameObject.SetActive(false);
            }
        }
     
    }

    IEnumerator OpenLidAnim(Animator anim)
    {
        anim.Play("LidOpen");
        yield return new WaitForSeconds(1f);
    }

    IEnumerator CloseLidIfOpen(Animator anim)
    {

        if (!(anim.GetCurrentAnimatorClipInfo(0)[0].clip.name).Equals("Idle"))
        {
            anim.Play("LidClose");
            yield return new WaitForSeconds(1f);
        }
    }

    public void OpenCodesheet()
    {
        StartCoroutine(OpenSheetAnim());
    }

    IEnumerator OpenSheetAnim()
    {
        codeSheetAnim.Play("CodeOpen");
        yield return new WaitForSeconds(1f);
    }

    public void FlipCoin()
    {
        StartCoroutine(Flip());
    }

    IEnumerator Flip()
    {
        if(PlayerPrefs.GetInt("Play Sound")==1)
        {
            audioSource.PlayOneShot(buttonClickClip);
        }

        GameObject parent = EventSystem.current.currentSelectedGameObject.transform.parent.gameObject;
        Debug.Log("yes :" + parent.transform.name);
        parent.transform.GetChild(0).gameObject.SetActive(true);
        yield return new WaitForSeconds(.2f);

        // A wrong coin clears every revealed face, including the one just shown, and restarts at
        // 1.
        if (int.Parse(parent.name) != coinCounter)
        {
            for(int i=0; i<coins.Length; i++)
            {
                coins[i].transform.GetChild(0).gameObject.SetActive(false);
            }
            coinCounter = 1;
        }
        else
        {
            coinCounter++;
        }


        if (coinCounter == 5)
        {
            for (int i = 0; i < coins.Length; i++)
            {
                coins[i].transform.GetChild(1).gameObject.SetActive(false);
            }
            codeText.text = "4587";
        }
    }


    public void SwapPositions()
    {

        // Piece names are solved 1-based positions, and matching them locates the tapped piece and
        // the blank in the row-major board.
        for (int i = 0; i < pieces.Length; i++)
        {
            if (int.Parse(pieces[i].name) == int.Parse(EventSystem.current.currentSelectedGameObject.name))
                pos1 = i;
            else if (int.Parse(pieces[i].name) == int.Parse(blankPos.transform.name))
                pos2 = i;
        }

        pieces[pos2] = EventSystem.current.currentSelectedGameObject;
        pieces[pos1] = blankPos;

        Vector3 tappedPos = EventSystem.current.currentSelectedGameObject.transform.position;
        Vector3 emptyPos = blankPos.transform.position;

        EventSystem.current.currentSelectedGameObject.transform.position = emptyPos;
        blankPos.transform.position = tappedPos;


        int[] rowCount = new int[4];
        for (int row = 0; row < 4; row++)
        {

            for (int col = 0; col < 4; col++)
            {

                // Slot 4*row+col is in place when it holds the piece named one more; for example,
                // slot 0 needs piece 1.
                if (4 * row + col == int.Parse(pieces[4 * row + col].name) - 1)
                    rowCount[row]++;



                // True only at col 3, so i steps back from 4*row+3 to 4*row and hides the full
                // row.
                if (rowCount[row] == 4)
                {
                    for (int i = 0; i < 4; i++)
                    {
                        pieces[4 * row + col - i].SetActive(false);
                    }
                }

            }
        }
    }


}
