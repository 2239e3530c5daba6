/*
 * A sliding-tile puzzle: pressing a tile swaps it with the blank in both the pieces array and on
 * screen, then checks every slot against a target list and plays the frame animation when all ten
 * match.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class Level120 : MonoBehaviour
{
    [SerializeField] private GameObject blankPos;
    [SerializeField] private Animator frame;
    [SerializeField] private GameObject[] pieces;
    private int pos1, pos2;

    public void SwapPositions()
    {
        for (int i = 0; i < 10; i++)
        {
            // Tiles and the blank are located by comparing their integer names.
            if(int.Parse(pieces[i].name) == int.Parse(EventSystem.current.currentSelectedGameObject.name))
            {
                pos1 = i;
            }
            else if(int.Parse(pieces[i].name) == int.Parse(blankPos.transform.name))
            {
                pos2 = i;
            }
        }
        pieces[pos2] = EventSystem.current.currentSelectedGameObject;
        pieces[pos1] = blankPos;


        Vector3 tappedPos = EventSystem.current.currentSelectedGameObject.transform.position;
        Vector3 emptyPos = blankPos.transform.position;
        EventSystem.current.currentSelectedGameObject.transform.position = emptyPos;
        blankPos.transform.position = tappedPos;

        //check for winning
        int[] numbers = new int[]{0,50,100,100,4,200,200,7,0,10};
        int count = 0;
        for (int i = 0; i < pieces.Length; i++)
        {
            // A slot matches when its tile's name is within 1 of the target: a target of 50
            // accepts tiles named 49, 50 or 51.
            if(numbers[i]<int.Parse(pieces[i].name)+2 && numbers[i]>int.Parse(pieces[i].name)-2)
            {
                count++;
            }
        }

        if(count == 10)
        {
            frame.Play("FrameFall");
        }
    }
}
