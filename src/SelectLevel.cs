using UnityEngine;

public class SelectLevel : MonoBehaviour
{
    /// <summary>
    /// The slot of the level being played; CoinCount indexes randomLevelOrder and the reveals by it.
    /// </summary>
    public static int selectedLevel;
}
