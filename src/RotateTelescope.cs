using UnityEngine;
using UnityEngine.EventSystems;

public class RotateTelescope : MonoBehaviour
{
    //objct that contains telescope
    [SerializeField] private GameObject telescope;
    //variable to see rotation direction left or right
    private int direction = 1;

    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }


    /// <summary>
    /// The direction flips to -1 above 130 and back to 1 below 40, so the telescope swings back and
    /// forth in 25-degree steps. Starting at 30 it goes 55, 80, 105, 130, 155, then 130, 105, and
    /// so on.
    /// </summary>
    public void Rotate()
    {
        Debug.Log("yes touched button");
        //telescope rotation z coordinate
        Debug.Log(" telescope " + telescope.transform.rotation.eulerAngles.z);

        //if telescope rotation z > 130, turn it to right
        if (telescope.transform.rotation.eulerAngles.z > 130)
        {
            direction = -1;
        }
        //if telescope rotation z < 40, turn it to left
        if (telescope.transform.rotation.eulerAngles.z < 40)
        {
            Debug.Log("before " + direction);
            direction = 1;
            Debug.Log("after " + direction);
        }

        float step = direction * 25;
        Debug.Log(" " + direction);

        //rotate telescope
        telescope.transform.Rotate(0, 0, step);
        CheckCode(telescope);
    }


    /// <summary>
    /// Children 0-3 of the telescope's parent are the pictures. All are reset to scale 1. A picture
    /// within 2 degrees of its angle in angles grows to scale 3.
    /// </summary>
    private void CheckCode(GameObject obj)
    {
        float angle = 0;
        GameObject panel = obj.transform.parent.gameObject;


        //return all pics to normal size
        for (int i = 0; i < 4; i++)
        {
            panel.transform.GetChild(i).transform.localScale = new Vector3(1f, 1f, 1f);
        }

        //current angle
        angle = obj.transform.rotation.eulerAngles.z;

        Debug.Log("angle " + angle);

        //desciding angles 
        float[] angles = new float[4] { 125, 100, 75, 50 };

        for (int i = 0; i < 4; i++)
        {
            //if angle is each of this angles approx, increase cuylar size
            if (angle < angles[i] + 2 && angle > angles[i] - 2)
            {
                Debug.Log("yes" + i);
                panel.transform.GetChild(i).transform.localScale += new Vector3(2f, 2f, 2f);
            }
        }

    }
}
