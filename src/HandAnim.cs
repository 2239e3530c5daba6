using UnityEngine;

public class HandAnim : MonoBehaviour
{

    [SerializeField] private GameObject hand;
    [SerializeField] private GameObject panelThatOpens;

    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        // Only hides the hand; closing the panel later never shows it again.
        if (panelThatOpens.activeInHierarchy)
        {
            hand.SetActive(false);
        }
    }
}
