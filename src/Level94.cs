/*
 * Each handler plays an animation on the tapped object. Tapping the magnifier also makes the note
 * clickable, so the note can only be opened after the magnifier has been used.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class Level94 : MonoBehaviour
{
    [SerializeField] private GameObject note;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

   public void magnifierPressed()
    {
        EventSystem.current.currentSelectedGameObject.GetComponent<Animator>().Play("Pop");
        // The note object must carry a Button component.
        note.GetComponent<Button>().interactable = true;
    }
   public void notePressed()
    {
        EventSystem.current.currentSelectedGameObject.GetComponent<Animator>().Play("noteOpen");
    }
   public void ironGridPressed()
    {
        EventSystem.current.currentSelectedGameObject.GetComponent<Animator>().Play("Pop");
    }
}
