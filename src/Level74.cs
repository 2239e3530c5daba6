/*
 * Runs a two-row sliding puzzle over ten slots: slots 0 to 4 form one row and 5 to 9 the other.
 * Pieces are named by number, and the blanks are named 100 and 200. A tapped piece trades places
 * with the blank in its own row, while Swap exchanges slots 4 and 9 between the rows. After each
 * tap, any row whose first four slots are solved has those pieces hidden.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class Level74 : MonoBehaviour
{
    [SerializeField] private GameObject blankPos1, blankPos2;
    [SerializeField] private GameObject[] pieces;
    private int pos1;
    private int pos2;

    public void SwapPositions()
    {
        // hasBlankpos stops the row scan at the first blank. swapTarget is the object that will
        // move into the tapped slot.
        bool hasBlankpos = false;
        GameObject swapTarget = null;
        for (int i = 0; i < 10; i++)
        {
            if (int.Parse(pieces[i].name) == int.Parse(EventSystem.current.currentSelectedGameObject.name))
            {
                pos1 = i;
               

                // The row searched for a blank is chosen from the tapped slot's index.
                if (pos1 < 5)
                {
                    for (int j = 0; j < 5; j++)
                    {
                        if (!hasBlankpos)
                        {
                            // Until a blank is found, each non-blank slot resets the target to the
                            // tapped slot itself. If the row has no blank, the piece swaps with
                            // itself and nothing moves.
                            if (int.Parse(pieces[j].name) == 100 || int.Parse(pieces[j].name) == 200)
                            {
                                pos2 = j;
                                swapTarget = pieces[j];
                                hasBlankpos = true;
                            }
                            else 
                            {
                                pos2 = pos1;
                                swapTarget = pieces[pos1];
                            }
                        }
                    }
                }
                else if (pos1 >= 5)
                {
                    for (int j = 5; j < 10; j++)
                    {
                        if (!hasBlankpos)
                        {
                            if (int.Parse(pieces[j].name) == 100 || int.Parse(pieces[j].name) == 200)
                            {
                                pos2 = j;
                                swapTarget = pieces[j];
                                hasBlankpos = true;
                            }
                            else
                            {
                                pos2 = pos1;
                                swapTarget = pieces[pos1];
                            }
                        }
                    }
                }


            }
        }
        pieces[pos2] = EventSystem.current.currentSelectedGameObject;
        pieces[pos1] = swapTarget;

        // The objects are already swapped in the array, so exchanging the positions of the two
        // slots sends the blank to the tapped piece's old place and the tapped piece to the
        // blank's old place.
        Vector3 pos1Position = pieces[pos1].transform.position;
        Vector3 pos2Position = pieces[pos2].transform.position;
        pieces[pos1].transform.position = pos2Position;
        pieces[pos2].transform.position = pos1Position;

        // Element 0 counts correct slots in the first row, and element 1 in the second.
        int[] correctCount1 = new int[2];
        for (int i = 0; i < 4; i++)
        {
            // A first-row slot i is correct when its piece is named i+1; for example, slot 0 holds
            // "1". The pieces are hidden once the count reaches 4.
            if (i == int.Parse(pieces[i].name) - 1)
            {
                correctCount1[0]++;
            }
            if (correctCount1[0] == 4)
            {
                for (int j = 0; j < 4; j++)
                {
                    pieces[j].SetActive(false);
                }
            }
        }
        for (int i = 5; i < 9; i++)
        {
            // A second-row slot is correct when its piece's name equals the slot index, so slots 5
            // to 8 must hold "5" to "8". Slots 4 and 9 are never checked.
            if (i == int.Parse(pieces[i].name))
            {
                correctCount1[1]++;
            }
            if (correctCount1[1] == 4)
            {
                for (int j = 5; j < 9; j++)
                {
                    pieces[j].SetActive(false);
                }
            }
        }


    }
    public void Swap()
    {
        // Exchanges whatever sits in slots 4 and 9, blanks included, without running the solved
        // checks.
        GameObject temp1 = pieces[4];
        GameObject temp2 = pieces[9];
        pieces[9] = temp1;
        pieces[4] = temp2;

        Vector3 pos1Position = pieces[4].transform.position;
        Vector3 pos2Position = pieces[9].transform.position;
        pieces[4].transform.position = pos2Position;
        pieces[9].transform.position = pos1Position;
    }
}
