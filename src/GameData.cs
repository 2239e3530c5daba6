/*
 * Serializable container for per-level unlock flags, with 100 slots by default, and a first-launch
 * flag, read and written through getter and setter pairs.
 */
using UnityEngine;

[System.Serializable]
public class GameData {

    bool[] doorLevels = new bool[100];
    bool isTheGameStartedForTheFirstTime;
    void Start() {
        // Only level 0 starts unlocked, and every later index is cleared to false.
        doorLevels[0] = true;

        for (int i = 1; i < doorLevels.Length; i++) {
            doorLevels[i] = false;
        }

}

    public void SetGameLevels(bool[] gameLevels) {
        // Keeps the caller's array reference, so its length replaces the default 100 and later
        // edits are shared by both sides.
        this.doorLevels = gameLevels;
    }

    public bool[] GetGameLevels() {
        return doorLevels;
    }
    public void SetIsTheGameStartedForTheFirstTime(bool isTheGameStartedForTheFirstTime)
    {
        this.isTheGameStartedForTheFirstTime = isTheGameStartedForTheFirstTime;
    }

    public bool GetIsTheGameStartedForTheFirstTime()
    {
        return isTheGameStartedForTheFirstTime;
    }
}
