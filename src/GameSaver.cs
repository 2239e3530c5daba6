/*
 * Builds the level-unlock array at startup from stored player preferences. Awake sizes the array
 * from a stored level count before InitializeGame fills it. A first run unlocks only level 0 and
 * records a marker key, and later runs unlock from a stored highest level.
 */
using UnityEngine;
using UnityEngine.UI;

public class GameSaver : MonoBehaviour {

    bool isTheGameStartedForTheFirstTime;

    public bool[] doorLevels;

    void Awake()
    {
        doorLevels = new bool[PlayerPrefs.GetInt("MaxLevelsSet")];
        InitializeGame();

        // Level 0 ends up unlocked on both paths, including for returning players.
        doorLevels[0] = true;
    }

    private void InitializeGame()
    {
        if (!PlayerPrefs.HasKey("Played"))
        {

            doorLevels[0] = true;

                for (int i = 1; i < doorLevels.Length; i++)
                {
                    doorLevels[i] = false;
                }
                PlayerPrefs.SetString("Played", "yes");
            
        }
        else
        {
            // Starts at 1 and stops before the stored value, so a stored 4 unlocks indexes 1 to 3.
            for (int i = 1; i < PlayerPrefs.GetInt("maxLevel"); i++)
            {

                doorLevels[i] = true;

            }
        }
    }
}
