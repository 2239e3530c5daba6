/*
 * A bird-order puzzle: birds named 23, 21, 52 and 14 must be pressed in that order among the first
 * twenty children of their parent. Correct presses tint the bird half-transparent green and clear
 * any red marker; a wrong press clears every bird, marks it half-transparent red and restarts. The
 * full order turns both texts green, and later presses are ignored.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class Level129 : MonoBehaviour
{
    int count;
    [SerializeField] Text text, text1;
    // Start is called before the first frame update
    private void Start()
    {
        
    }

    // Update is called once per frame
    private void Update()
    {
        
    }
    public void BirdPressed()
    {
        int[] order = new int[]{23, 21, 52, 14};
        if(count == order.Length) return;
        GameObject obj = EventSystem.current.currentSelectedGameObject.gameObject;
        if(int.Parse(EventSystem.current.currentSelectedGameObject.name) == order[count])
        {
            GameObject parent = EventSystem.current.currentSelectedGameObject.gameObject.transform.parent.gameObject;
            for (int i = 0; i < 20; i++)
            {
                Color color1 = parent.transform.GetChild(i).GetComponent<Image>().color;
                Color color2 = Color.red;
                color2.a = 0.5f;
                // Only the half-transparent red marker from an earlier wrong press is hidden here;
                // green marks of earlier correct birds stay.
                if(color1 == color2)
                {
                    color1.a = 0;
                    parent.transform.GetChild(i).GetComponent<Image>().color = color1;
                }
            }
            count++;
            obj.GetComponent<Image>().color = Color.green;
            Color color = obj.GetComponent<Image>().color;
            color.a = 0.5f;
            obj.GetComponent<Image>().color = color;
        }
        else
        {
            GameObject parent = EventSystem.current.currentSelectedGameObject.gameObject.transform.parent.gameObject;
            for (int i = 0; i < 20; i++)
            {
                // Setting white then alpha 0 clears both green and red marks, so all twenty are
                // invisible before the new red mark.
                parent.transform.GetChild(i).GetComponent<Image>().color = Color.white;
                Color color1 = parent.transform.GetChild(i).GetComponent<Image>().color;
                color1.a = 0;
                parent.transform.GetChild(i).GetComponent<Image>().color = color1;
            }
            obj.GetComponent<Image>().color = Color.red;
            Color color = obj.GetComponent<Image>().color;
            color.a = 0.5f;
            obj.GetComponent<Image>().color = color;
            count = 0;            
        }

        if(count == order.Length)
        {
            text.color = Color.green;
            text1.color = Color.green;
        }

    }
}
