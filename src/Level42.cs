/*
 * Coins named 1 to 4 must be flipped in order, and each FlipCoin shows child 0 of the pressed
 * button's parent coin for the flip. A wrong coin hides every revealed face and restarts the
 * count. The fourth correct flip hides child 1 of every coin and writes a code into codeText.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class Level42 : MonoBehaviour
{
    int coinCounter = 1;

    [SerializeField]
    GameObject[] coins;

    [SerializeField]
    Text codeText;

    [SerializeField]
    AudioSource audioSource;

    [SerializeField]
    AudioClip buttonClickClip;

    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    public void FlipCoin()
    {
        StartCoroutine(Flip());
    }

    IEnumerator Flip()
    {
        // The click sound plays only when the Play Sound preference is 1; PlayerPrefs.GetInt
        // returns 0 for a missing key.
        if (PlayerPrefs.GetInt("Play Sound") == 1)
        {
            audioSource.PlayOneShot(buttonClickClip);
        }

        // Read before the yield, so the coin comes from the selection at the moment of the click.
        GameObject parent = EventSystem.current.currentSelectedGameObject.transform.parent.gameObject;
        Debug.Log("yes :" + parent.transform.name);
        parent.transform.GetChild(0).gameObject.SetActive(true);
        yield return new WaitForSeconds(.2f);

        if (int.Parse(parent.name) != coinCounter)
        {
            for (int i = 0; i < coins.Length; i++)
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
}
