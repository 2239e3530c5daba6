/*
 * Starts the pressed object's fly animation and, for one second, disables the first four buttons
 * under its parent before clearing the fly flag.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;

public class Level127 : MonoBehaviour
{
    // Start is called before the first frame update
    private void Start()
    {
        
    }

    // Update is called once per frame
    private void Update()
    {
        
    }

    public void Fly()
    {
        GameObject parent = EventSystem.current.currentSelectedGameObject.transform.parent.gameObject;
        GameObject obj = EventSystem.current.currentSelectedGameObject.gameObject;
        obj.GetComponent<Animator>().SetBool("fly", true);
        StartCoroutine(waitAndActivate(obj, parent));
    }

    IEnumerator waitAndActivate(GameObject obj, GameObject parent)
    {
        for (int i = 0; i < 4; i++)
        {
            // Blocks further presses while the animation runs; the parent needs at least four
            // children, each with a Button.
            parent.transform.GetChild(i).gameObject.GetComponent<UnityEngine.UI.Button>().interactable = false;
        }
        yield return new WaitForSeconds(1f);
        for (int i = 0; i < 4; i++)
        {
            parent.transform.GetChild(i).gameObject.GetComponent<UnityEngine.UI.Button>().interactable = true;
        }
        // The flag is reset only after the wait, so the animator sees fly true for about a second.
        obj.GetComponent<Animator>().SetBool("fly", false);
    }
}
