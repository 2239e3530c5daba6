/*
 * Runs a sliding puzzle. The tapped piece trades places with the blank, both in the pieces array
 * and on screen. Once the first five slots hold pieces named 1 to 5, those five are hidden.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class Level61 : MonoBehaviour
{
    [SerializeField] private GameObject blankPos;
    [SerializeField] private GameObject[] pieces;
    private int pos1;
    private int pos2;

    public void SwapPositions()
    {
        // Scans all six slots by name to find the tapped slot (pos1) and the blank slot (pos2).
        // Because of the else-if, tapping the blank itself sets pos1.
        for (int i = 0; i < 6; i++)
        {
            if(int.Parse(pieces[i].name) == int.Parse(EventSystem.current.currentSelectedGameObject.name))
            {
                pos1 = i;
            }
            else if(int.Parse(pieces[i].name) == int.Parse(blankPos.transform.name))
            {
                pos2 = i;
            }
        }
        // The array swap keeps slot order in step with the positions on screen, which the solved
        // check below relies on.
        pieces[pos2] = EventSystem.current.currentSelectedGameObject;
        pieces[pos1] = blankPos;

        Vector3 pos1Position = EventSystem.current.currentSelectedGameObject.transform.position;
        Vector3 pos2Position = blankPos.transform.position;
        EventSystem.current.currentSelectedGameObject.transform.position = pos2Position;
        blankPos.transform.position = pos1Position;
        int count = 0;
        for (int i = 0; i < 5; i++)
        {
            // Slot i is correct when its piece is named i+1; for example, slot 0 must hold "1".
            // Slot 5 is not checked.
            if(i == int.Parse(pieces[i].name) - 1)
            {
                count++;
            }
        }
        if(count == 5)
        {
            for (int i = 0; i < 5; i++)
            {
                pieces[i].SetActive(false);
            }
        }
    }

}
