using UnityEngine;

/// <summary>
/// First scene: saves the level count as "MaxLevelsSet" and deals the levels into a random order
/// once per run; CoinCount reads randomLevelOrder[SelectLevel.selectedLevel].
/// </summary>
public class RandomLevel : MonoBehaviour
{
    public static int[] randomLevelOrder;
    // The highest level that has a script.
    [SerializeField] int maxLevels = 132;

    private void Awake()
    {
        PlayerPrefs.SetInt("MaxLevelsSet", maxLevels);
        if (randomLevelOrder == null)
        {
            randomLevelOrder = new int[maxLevels];
            for (int i = 0; i < maxLevels; i++)
            {
                randomLevelOrder[i] = i;
            }
            for (int i = maxLevels - 1; i > 0; i--)
            {
                int j = Random.Range(0, i + 1);
                int temp = randomLevelOrder[i];
                randomLevelOrder[i] = randomLevelOrder[j];
                randomLevelOrder[j] = temp;
            }
        }
    }
}
