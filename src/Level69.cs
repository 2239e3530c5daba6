/*
 * Tapping a wheel's button hides the button and turns the meter pointer by an angle chosen from
 * the wheel's index (its parent name, 0 to 3). The wheel then plays its Rotate animation. After
 * two seconds the pointer turns back and the wheel returns to Idle. The button reappears one
 * second later.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;

public class Level69 : MonoBehaviour
{
    [SerializeField] private GameObject meterPointer;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

   public void CheckMeter()
    {
        // Hiding the tapped button blocks repeat taps until RotateWheel reactivates it.
        EventSystem.current.currentSelectedGameObject.SetActive(false);
        GameObject wheelParent  = EventSystem.current.currentSelectedGameObject.transform.parent.gameObject;
        int index = int.Parse(wheelParent.name);

        Animator anim = wheelParent.GetComponent<Animator>();
        // An index outside 0 to 3 leaves the angle at 0, so the pointer does not move.
        int angle = 0;
        switch (index)
        {
            case 0:
                angle = -15;
                break;
            case 1:
                angle = -40;
                break;
            case 2:
                angle = -100;
                break;
            case 3:
                angle = 15;
                break;
        }
        meterPointer.transform.Rotate(0, 0, angle);
        StartCoroutine(RotateWheel(anim, angle, meterPointer));



    }
    IEnumerator RotateWheel(Animator anim, int angle, GameObject meterPointer)
    {
        anim.Play("Rotate");
        yield return new WaitForSeconds(2);
        // Turning by -angle undoes the earlier turn; for example, wheel 2 turns -100 and then
        // +100.
        meterPointer.transform.Rotate(0, 0, -angle);
        anim.Play("Idle");
        yield return new WaitForSeconds(1);
        // Child 0 of the wheel is taken to be the button hidden in CheckMeter.
        anim.gameObject.transform.GetChild(0).gameObject.SetActive(true);
    }

}
