/*
 * Toggles two image pairs on each button press: children 0 and 1 of imagePanel and of clockImages
 * swap which is active, and state records which child is showing.
 */
using UnityEngine;

public class Level55 : MonoBehaviour
{
    [SerializeField] private GameObject imagePanel;
    [SerializeField] private GameObject clockImages;

    /// <summary>
    /// 0 means child 0 is shown and 1 means child 1. It starts at 0, so the first press activates
    /// child 1, and any other value makes presses do nothing.
    /// </summary>
    private int state;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public void ButtonPressedChangeImage()
    {
        if (state == 0)
        {
            state = 1;
            imagePanel.transform.GetChild(0).gameObject.SetActive(false);
            imagePanel.transform.GetChild(1).gameObject.SetActive(true);

            clockImages.transform.GetChild(0).gameObject.SetActive(false);
            clockImages.transform.GetChild(1).gameObject.SetActive(true);
        }
        else if (state == 1)
        {
            state = 0;
            imagePanel.transform.GetChild(1).gameObject.SetActive(false);
            imagePanel.transform.GetChild(0).gameObject.SetActive(true);

            clockImages.transform.GetChild(1).gameObject.SetActive(false);
            clockImages.transform.GetChild(0).gameObject.SetActive(true);
        }

    }
}
