/*
 * A sliding puzzle on a 4×4 grid. pieces holds the board in row-major order, and each piece is
 * named with its solved 1-based index. SwapPositions swaps the tapped piece with blankPos both in
 * the array and on screen. It then hides any row whose four pieces all sit in their solved slots.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class Level34 : MonoBehaviour
{
    [SerializeField]
    GameObject blankPos;

    [SerializeField]
    GameObject[] pieces;

    int pos1;
    int pos2;

    public void SwapPositions()
    {
  
        // Finds the array slots of the tapped piece and of the blank by comparing their parsed
        // names.
        for (int i = 0; i < pieces.Length; i++)
        {
            if (int.Parse(pieces[i].name) == int.Parse(EventSystem.current.currentSelectedGameObject.name))
                pos1 = i;
            else if (int.Parse(pieces[i].name) == int.Parse(blankPos.transform.name))
                pos2 = i;
        }

        pieces[pos2] = EventSystem.current.currentSelectedGameObject;
        pieces[pos1] = blankPos;

        Vector3 tappedPos = EventSystem.current.currentSelectedGameObject.transform.position;
        Vector3 emptyPos = blankPos.transform.position;

        EventSystem.current.currentSelectedGameObject.transform.position = emptyPos;
        blankPos.transform.position = tappedPos;


        int[] rowCount = new int[4];
        for (int row = 0; row < 4; row++)
        {
  
            for (int col = 0; col < 4; col++)
            {
                
                // Slot 4*row+col is correct when it holds the piece named slot+1; for example,
                // slot 5 needs piece 6.
                if (4 * row + col == int.Parse(pieces[4 * row + col].name) - 1)
                    rowCount[row]++;

                

                    // The count reaches 4 only at col 3, so i walks back over the whole row from
                    // 4*row+3 to 4*row.
                    if (rowCount[row] == 4)
                        {
                            for (int i = 0; i < 4; i++)
                            {
                                pieces[4 * row + col - i].SetActive(false);
                            }
                        }
                   
            }
        }
    }
}
