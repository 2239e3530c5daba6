/*
 * Keeps the player's coin balance and runs the hint-and-answer panel, where coins buy a level's
 * hint image for 10 or its answer image for 20. The balance and the per-level unlock flags are
 * static, so they last across scene loads for the session, and Update writes the balance to
 * PlayerPrefs every frame. ShowPanel and the two reveal methods use SelectLevel.selectedLevel and
 * RandomLevel.randomLevelOrder to pick the images and flags, and they get the answer video link
 * from AnswerVideos.instance. Start must run before the panel is shown, because it finds the
 * display objects.
 */
using UnityEngine;

public class CoinCount : MonoBehaviour
{
    public  static CoinCount instance;
    /// <summary>
    /// Static, so every scene shares one balance. Methods here only change this field, and Update
    /// copies it to the coins key.
    /// </summary>
    public static int coinTotal;
    int level;
    [SerializeField] UnityEngine.UI.Text coinText;
    [SerializeField] GameObject shareScreenshotPanel;
    [SerializeField] GameObject coinShopPanel;
    [SerializeField] GameObject hintAnswerPanel;
    GameObject hintDisplay;
    GameObject answerDisplay;
    Sprite[] sprites;
    /// <summary>
    /// Indexed by SelectLevel.selectedLevel, not by the shuffled level number. An entry becomes
    /// true once a purchase succeeds and is never reset here.
    /// </summary>
    public static bool[] hintOpen;
    public static bool[] answerOpen;
    /// <summary>
    /// Set only when a shown answer has a video link. OpenUrl passes it on.
    /// </summary>
    string URLLink;
  
    private void Awake()
    {
        instance= this;
        // The arrays are made once per session and sized from the stored MaxLevelsSet count, so
        // later scene loads keep the unlocks. A selected index at or above that count throws.
        if (hintOpen == null)
        {
            int maxLevels = PlayerPrefs.GetInt("MaxLevelsSet");
            hintOpen = new bool[maxLevels];
            answerOpen = new bool[maxLevels];
        }
        // On the first run there is no Initialized key, so the player gets 100 coins and they are
        // saved. Later runs skip this, and Start loads the stored balance.
        if (PlayerPrefs.HasKey("Initialized") == false)
        {
            coinTotal = 100;
            PlayerPrefs.SetInt("coins", coinTotal);
            PlayerPrefs.SetInt("Initialized", 123);
        }

    }
    private void Start()
    {
        // Resource folders are numbered one above the shuffled level index. For example,
        // randomLevelOrder[selectedLevel] of 10 loads HintsAnswers/11, and 11 is also the
        // videoLinks key.
        string path = "HintsAnswers/" + (RandomLevel.randomLevelOrder[SelectLevel.selectedLevel] + 1);
        print(path);
        sprites = Resources.LoadAll<Sprite>(path);
        // Depends on the panel layout. Child 1 of the panel holds the hint display at index 0 and
        // the answer display at index 1. Each display's child 0 is the cover over its image, and
        // the answer display's child 2 is the video button.
        hintDisplay = hintAnswerPanel.gameObject.transform.GetChild(1).gameObject.transform.GetChild(0).gameObject;
        answerDisplay = hintAnswerPanel.gameObject.transform.GetChild(1).gameObject.transform.GetChild(1).gameObject;

        coinTotal = PlayerPrefs.GetInt("coins");
        coinText.text = "" + coinTotal;



        level = SelectLevel.selectedLevel % 12;
    }

    private void Update()
    {
        level = SelectLevel.selectedLevel % 12;
        coinText.isProces = true;
        coinText.text = coinTotal + "";
        coinText.isProces = false;
        // Because the balance is saved every frame, AddCoins and the reveal costs are stored
        // within one frame without their own save calls.
        PlayerPrefs.SetInt("coins", coinTotal);

    }
    public void ShopCoins()
    {
        coinShopPanel.SetActive(true);
    }
    public void CloseShopCoins()
    {
        coinShopPanel.SetActive(false);
    }
    /// <summary>
    /// There is no bounds check, so a negative argument lowers the balance.
    /// </summary>
    public void AddCoins(int newCoins)
    {
        coinTotal += newCoins;
    }
    public void TestAddCoins()
    {
        // A fixed grant; for example, 100 coins becomes 300.
        coinTotal += 200;
    }
    public void ShowPanel()
    {
        // Reloads the sprites because the selected level may have changed since Start. Index 0 is
        // used as the hint and index 1 as the answer, so the folder needs at least two sprites.
        string path = "HintsAnswers/" + (RandomLevel.randomLevelOrder[SelectLevel.selectedLevel]+1);
        print(path);
        sprites = Resources.LoadAll<Sprite>(path);
        // An unlocked hint shows its image with the cover hidden. Otherwise the cover stays on
        // over the default image.
        if (hintOpen[SelectLevel.selectedLevel])
        {
            hintDisplay.gameObject.transform.GetChild(0).gameObject.SetActive(false);
            hintDisplay.GetComponent<UnityEngine.UI.Image>().color = Color.white;
            hintDisplay.GetComponent<UnityEngine.UI.Image>().sprite = sprites[0];

        }
        else
        {
            hintDisplay.gameObject.transform.GetChild(0).gameObject.SetActive(true);
            hintDisplay.GetComponent<UnityEngine.UI.Image>().color = Color.white;

            hintDisplay.GetComponent<UnityEngine.UI.Image>().sprite = Resources.Load<Sprite>("HintsAnswers/default");
        }
        if (answerOpen[SelectLevel.selectedLevel])
        {
            answerDisplay.gameObject.transform.GetChild(0).gameObject.SetActive(false);

            answerDisplay.GetComponent<UnityEngine.UI.Image>().color = Color.white;
            answerDisplay.GetComponent<UnityEngine.UI.Image>().sprite = sprites[1];
            // The video button appears only when the level's number has a videoLinks entry, and
            // that link is kept for OpenUrl.
            if (AnswerVideos.instance.videoLinks.ContainsKey(RandomLevel.randomLevelOrder[SelectLevel.selectedLevel] + 1))
            {
               
                    print("yes,haslink");
                    print(AnswerVideos.instance.videoLinks[RandomLevel.randomLevelOrder[SelectLevel.selectedLevel] + 1]);
                answerDisplay.gameObject.transform.GetChild(2).gameObject.SetActive(true);
                    URLLink = AnswerVideos.instance.videoLinks[RandomLevel.randomLevelOrder[SelectLevel.selectedLevel] + 1];

                
            }
            else
                answerDisplay.gameObject.transform.GetChild(2).gameObject.SetActive(false);

        }
        else
        {
            answerDisplay.gameObject.transform.GetChild(0).gameObject.SetActive(true);
            answerDisplay.GetComponent<UnityEngine.UI.Image>().color = Color.white;
            answerDisplay.GetComponent<UnityEngine.UI.Image>().sprite = Resources.Load<Sprite>("HintsAnswers/default");
            answerDisplay.gameObject.transform.GetChild(2).gameObject.SetActive(false);
        }
       
        hintAnswerPanel.SetActive(true);
    }
    /// <summary>
    /// Brings back the share-screenshot panel that a successful reveal hid.
    /// </summary>
    public void ClosePanel()
    {
        shareScreenshotPanel.SetActive(true);
        hintAnswerPanel.SetActive(false);
    }
    public void RevealHintNew()
    {
        //actual behavior: to replace the question mark with the hint,if player has enough coins
        if (coinTotal >= 10)//cost 10
        {
            // For example, 25 coins becomes 15. The flag set below keeps the hint visible when
            // ShowPanel reopens the panel.
            coinTotal -= 10;
            hintDisplay.gameObject.transform.GetChild(0).gameObject.SetActive(false);
            hintDisplay.GetComponent<UnityEngine.UI.Image>().color = Color.white;
            hintDisplay.GetComponent<UnityEngine.UI.Image>().sprite = sprites[0];
            shareScreenshotPanel.SetActive(false);
            hintOpen[SelectLevel.selectedLevel] = true;
        }
        else
        {//give player another chance to buy coins
            // With too few coins the cover stays, and the coin shop opens so the player can top up
            // and try again.
            hintDisplay.gameObject.transform.GetChild(0).gameObject.SetActive(true);
            shareScreenshotPanel.SetActive(true);
            ShopCoins();
        }
    }
    public void RevealAnswerNew()
    {
        // For example, 30 coins leaves 10, while 19 coins takes the else branch and opens the
        // shop.
        if (coinTotal >= 20)//cost 20
        {
            coinTotal -= 20;// to replace the question mark with the answer,if player has enough coins
            answerDisplay.gameObject.transform.GetChild(0).gameObject.SetActive(false);
            answerDisplay.GetComponent<UnityEngine.UI.Image>().color = Color.white;
            answerDisplay.GetComponent<UnityEngine.UI.Image>().sprite = sprites[1];
            shareScreenshotPanel.SetActive(false);
            // Marks the answer as owned for this selected index, so ShowPanel shows it without
            // charging again.
            answerOpen[SelectLevel.selectedLevel] = true;
            if (AnswerVideos.instance.videoLinks.ContainsKey(RandomLevel.randomLevelOrder[SelectLevel.selectedLevel] + 1))
            {
                print("yes,haslink");
                print(AnswerVideos.instance.videoLinks[RandomLevel.randomLevelOrder[SelectLevel.selectedLevel]+1]);
                answerDisplay.gameObject.transform.GetChild(2).gameObject.SetActive(true);
                URLLink = AnswerVideos.instance.videoLinks[RandomLevel.randomLevelOrder[SelectLevel.selectedLevel] + 1];


            }
        }
        else//give player another chance to buy coins
        {
            // A failed purchase also hides the video button while keeping the cover.
            answerDisplay.gameObject.transform.GetChild(0).gameObject.SetActive(true);
            answerDisplay.gameObject.transform.GetChild(2).gameObject.SetActive(false);

            shareScreenshotPanel.SetActive(true);
            ShopCoins();
        }
    }
    public void OpenUrl()
    {
        // Uses the last stored link. If no answer with a video has been shown this session,
        // URLLink is null.
        AnswerVideos.instance.OpenLink(URLLink);
    }
}
