/*
 * Runs a dance when the button is pressed: the button hides, the animator plays its rotation
 * state, and four note objects float upward in repeated random flights. A separate 25-second timer
 * then restores the button and the idle state, whether or not the flights have ended.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;

public class Level59 : MonoBehaviour
{
    [SerializeField] private GameObject pink;
    [SerializeField] private GameObject blue;
    [SerializeField] private GameObject yellow;
    [SerializeField] private GameObject red;
    [SerializeField] private GameObject button;
    [SerializeField] private Animator danceAnim;

    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    /// <summary>
    /// Each of count flights waits 0-1 s, rises in 40 steps of 0.2-0.3 up and up to 0.2 left, then
    /// snaps back to the start, so one flight climbs 8-12 units.
    /// </summary>
    IEnumerator NotesFlying(GameObject obj, int count)
    {
        Vector3 defaultPos = obj.transform.position;
        for (int j = 0; j < count; j++)
        {
            yield return new WaitForSeconds(Random.Range(0, 1f));
            for (int i = 0; i < 40; i++)
            {
                obj.transform.position += new Vector3(Random.Range(-0.2f, 0), Random.Range(0.2f, 0.3f), 0);

                yield return new WaitForSeconds(Random.Range(0.05f, 0.09f));
            }
            yield return new WaitForSeconds(Random.Range(0.05f, 0.2f));
            obj.transform.position = defaultPos;
        }
    }
    
    public void PlayNotes()
    {
        button.SetActive(false);
        danceAnim.Play("Rotation");

        StartCoroutine(NotesFlying(pink, 6));
        StartCoroutine(NotesFlying(red, 1));
        StartCoroutine(NotesFlying(blue, 2));
        StartCoroutine(NotesFlying(yellow, 4));


        StartCoroutine(Wait());
    }

    IEnumerator Wait()
    {
        yield return new WaitForSeconds(25);
        button.SetActive(true);
        danceAnim.Play("Idle");
    }
    
}
