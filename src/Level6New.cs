/*
 * Each press flashes the pressed button's child 0 for 0.2 s. When the button's name equals
 * orderCount, child orderCount of codePanel is shown and the count advances.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class Level6New : MonoBehaviour
{
    [SerializeField]
    GameObject codePanel;
    /// <summary>
    /// Starts at 0, so the first button expected is the one named 0; a wrong press does not reset
    /// it.
    /// </summary>
    int orderCount;
    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    IEnumerator Blink(GameObject obj)
    {
        obj.SetActive(true);
        yield return new WaitForSeconds(.2f);
        obj.SetActive(false);
    }


    public void ButtonPressed()
    {
        int num = int.Parse(EventSystem.current.currentSelectedGameObject.name);
        GameObject obj = EventSystem.current.currentSelectedGameObject.transform.GetChild(0).gameObject;
        StartCoroutine(Blink(obj));

        if (num == orderCount)
        {
            codePanel.transform.GetChild(orderCount).gameObject.SetActive(true);
            orderCount++;
        }
    }

}
