using UnityEngine;
using UnityEngine.EventSystems;

public class RotateButton : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }


    public void Rotate()
    {
        // The pressed button's parent is the tile that turns. Each press turns it 90 degrees
        // clockwise.
        GameObject obj = EventSystem.current.currentSelectedGameObject.transform.parent.gameObject;
        obj.transform.Rotate(0, 0, -90);
        CheckCode(obj);
    }

    /// <summary>
    /// The tile's parent must hold the four tiles as children 0-3 and the full image as child 4.
    /// The image is shown only at 90, 180, 270 and 0 degrees, each angle read to the nearest degree.
    /// </summary>
    private void CheckCode(GameObject obj)
    {
        float[] angle = new float[4];
        GameObject panel = obj.transform.parent.gameObject;

        //go through all four parts of the picture
        //check how much have they rotated
        for (int i = 0; i < 4; i++)
        {
            angle[i] = Mathf.Round(panel.transform.GetChild(i).rotation.eulerAngles.z) % 360;
            Debug.Log("angle" + i + " " + angle[i]);
        }


        //if rotation is right, display the full picture
        if (angle[0] == 90f && angle[1] == 180f && angle[2] == 270f && angle[3] == 0f)
        {
            //show rotated image
            panel.transform.GetChild(4).transform.gameObject.SetActive(true);
        }
    }

}
