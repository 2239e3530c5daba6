/*
 * A four-dial code: each press turns the pressed dial a quarter turn clockwise, then reads the
 * first four children of its parent and, for angles 0, 90, 180, 270, shows the fifth child.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class Level122 : MonoBehaviour
{
    

    // Start is called before the first frame update
    private void Start()
    {
        
    }

    // Update is called once per frame
    private void Update()
    {
        
    }

    public void Rotate()
    {
        GameObject obj = EventSystem.current.currentSelectedGameObject.gameObject;
        obj.transform.Rotate(0, 0, -90);
        CheckCode(obj);
    }

    private void CheckCode(GameObject obj)
    {
        float[] codeRots = new float[4];
        GameObject parent = obj.transform.parent.gameObject;

        for (int i = 0; i < 4; i++)
        {
            // eulerAngles reports 0 to 360, so one press from 0 reads 270; rounding then % 360
            // turns 359.99 into 0.
            codeRots[i] = Mathf.Round(parent.transform.GetChild(i).rotation.eulerAngles.z) % 360;
            Debug.Log("angle" + i + " "+codeRots[i]);
        }
        if(codeRots[0] == 0 && codeRots[1]==90 && codeRots[2]==180 && codeRots[3]==270)
        {
            parent.transform.GetChild(4).transform.gameObject.SetActive(true);
        }

    }
}
