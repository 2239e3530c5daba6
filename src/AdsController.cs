using UnityEngine;

public class AdsController : MonoBehaviour
{
    public static AdsController instance;
    [SerializeField] GameObject banner;

    private void Awake()
    {
        instance = this;
    }

    private void Start()
    {
        // The ad-free purchase is saved, so the banner stays hidden on later launches.
        if (PlayerPrefs.GetInt("Bought Ad free") == 1)
        {
            HideBannerAd();
        }
    }

    public void HideBannerAd()
    {
        banner.SetActive(false);
    }
}
