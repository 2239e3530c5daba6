/*
 * Checks the HUD and first-scene scripts: coin seeding and saving, the paid hint and answer panel,
 * the shop, video links, door unlocking in GameSaver, GameData, HandAnim and a Games API wrapper.
 * Most tests start a run with Launch, and Hud's constructor does this too. They build objects with
 * Add and Make, wire serialized fields by name with Set and run frames with Frame. The assembly
 * attribute turns off parallel runs because the tests share statics such as CoinCount.coinTotal,
 * SelectLevel.selectedLevel, RandomLevel.randomLevelOrder and the in-memory PlayerPrefs.
 */
using System;
using System.Linq;
using Com.Google.Android.Gms.Common.Api;
using Com.Google.Android.Gms.Games;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static StandIn.Host;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>The first scene and the HUD, built as their scenes wire them.</summary>
public class Hud
{
    public Text coinText;
    public GameObject share, shop, panel;
    public Image hint, answer;
    public CoinCount coins;

    public Hud(bool firstInstall = true)
    {
        Launch(firstInstall);
        // Added first so that RandomLevel.randomLevelOrder is dealt, because SelectLevelNumber
        // searches that array.
        Add<RandomLevel>("first scene");
        coinText = Add<Text>("coins");
        share = Make("share");
        shop = Make("shop");
        // The panel gets one child here, and displays becomes its second. Hint and answer get
        // three children each. The tests treat child 0 as the cover and the answer's child 2 as
        // the video button.
        panel = Make("hint answer panel", children: 1);
        GameObject displays = Make("displays", panel);
        hint = Add<Image>("hint", displays, 3);
        answer = Add<Image>("answer", displays, 3);
        Add<AnswerVideos>("videos");
        coins = Add<CoinCount>("hud");
        // Pairs of field name and value, wired onto CoinCount as its scene does.
        Set(coins, "coinText", coinText, "shareScreenshotPanel", share, "coinShopPanel", shop, "hintAnswerPanel", panel);
        // This first frame runs the scripts' start-up. Afterwards the coin text already reads 100
        // on a first install.
        Frame();
    }

    /// <summary>Selects the slot that holds the given 1-based level.</summary>
    public void SelectLevelNumber(int level) => SelectLevel.selectedLevel = Array.IndexOf(RandomLevel.randomLevelOrder, level - 1);

    /// <summary>
    /// Uses activeInHierarchy, so a child counts as hidden when it, the image or any parent is
    /// inactive.
    /// </summary>
    public static bool Active(Component c, int child) => c.transform.GetChild(child).gameObject.activeInHierarchy;
}

public class HudTests
{
    [Fact]
    public void RandomLevelSavesTheCountAndDealsTheOrderOncePerRun()
    {
        Launch();
        Add<RandomLevel>();
        // RandomLevel deals a permutation of 0 to 131 and saves the level count under
        // MaxLevelsSet.
        int[] order = RandomLevel.randomLevelOrder;
        Assert.Equal(132, PlayerPrefs.GetInt("MaxLevelsSet"));
        Assert.Equal(Enumerable.Range(0, 132), order.OrderBy(level => level));
        // A second RandomLevel in the same run keeps the very same array. Only a new Launch deals
        // a fresh one.
        Add<RandomLevel>();
        Assert.Same(order, RandomLevel.randomLevelOrder);
        Launch(false);
        Add<RandomLevel>();
        Assert.NotSame(order, RandomLevel.randomLevelOrder);
    }

    [Fact]
    public void CoinsAreSeededOnceShownEveryFrameAndSaved()
    {
        Hud hud = new Hud();
        Assert.Equal("100", hud.coinText.text);
        hud.coins.AddCoins(5);
        // The sum is 100 seeded, plus 5, plus the 200 that TestAddCoins must add, which gives 305.
        // The text shows it only after the next frame, and the total is saved under coins.
        hud.coins.TestAddCoins();
        Frame();
        Assert.Equal("305", hud.coinText.text);
        Assert.Equal(305, PlayerPrefs.GetInt("coins"));

        // A later launch keeps PlayerPrefs, so the saved 305 appears instead of a fresh 100.
        hud = new Hud(firstInstall: false);
        Assert.Equal("305", hud.coinText.text);
    }

    [Fact]
    public void PanelShowsCoversUntilPaidAndKeepsPaidItemsWhenReopened()
    {
        Hud hud = new Hud();
        hud.SelectLevelNumber(5);
        hud.coins.ShowPanel();
        Assert.True(hud.panel.activeInHierarchy);
        Assert.True(Hud.Active(hud.hint, 0));
        Assert.Equal("default", hud.hint.sprite.name);
        Assert.Equal("default", hud.answer.sprite.name);
        Assert.False(Hud.Active(hud.answer, 2));

        hud.coins.RevealHintNew();
        hud.coins.ClosePanel();
        // Closing the panel brings the share panel back.
        Assert.True(hud.share.activeInHierarchy);
        Assert.False(hud.panel.activeInHierarchy);
        // Clearing the sprite proves that ShowPanel sets it again from the paid hint rather than
        // keeping the last one.
        hud.hint.sprite = null;
        hud.coins.ShowPanel();
        Assert.Equal("1_hint", hud.hint.sprite.name);
        Assert.False(Hud.Active(hud.hint, 0));
        Assert.Equal("default", hud.answer.sprite.name);
    }

    [Fact]
    public void HintCostsTenCoinsAndIsRememberedForTheSlot()
    {
        Hud hud = new Hud();
        hud.SelectLevelNumber(7);
        hud.coins.ShowPanel();
        hud.coins.RevealHintNew();
        // 100 − 10 = 90. The paid hint is stored by slot, not by level number.
        Assert.Equal(90, CoinCount.coinTotal);
        Assert.Equal("1_hint", hud.hint.sprite.name);
        Assert.False(Hud.Active(hud.hint, 0));
        Assert.True(CoinCount.hintOpen[SelectLevel.selectedLevel]);
    }

    [Fact]
    public void TooFewCoinsForAHintKeepTheCoverAndOpenTheShop()
    {
        Hud hud = new Hud();
        hud.coins.ShowPanel();
        // 100 − 91 = 9 coins, one short of a hint. The cover stays, nothing is charged and the
        // shop opens.
        hud.coins.AddCoins(-91);
        hud.coins.RevealHintNew();
        Assert.Equal(9, CoinCount.coinTotal);
        Assert.True(Hud.Active(hud.hint, 0));
        Assert.True(hud.shop.activeInHierarchy);
        Assert.False(CoinCount.hintOpen[SelectLevel.selectedLevel]);
    }

    [Fact]
    public void AnswerCostsTwentyAndOpensTheLevelsVideo()
    {
        Hud hud = new Hud();
        hud.SelectLevelNumber(11);
        hud.coins.ShowPanel();
        hud.coins.RevealAnswerNew();
        // 100 − 20 = 80. Level 11 has a video, so child 2 shows and OpenUrl opens its link, the
        // only address recorded in this run.
        Assert.Equal(80, CoinCount.coinTotal);
        Assert.Equal("2_answer", hud.answer.sprite.name);
        Assert.True(Hud.Active(hud.answer, 2));
        hud.coins.OpenUrl();
        Assert.Equal("https://www.youtube.com/watch?v=eihB27XcIWE", OpenedUrls.Single());
    }

    [Fact]
    public void AnswerForALevelWithoutAVideoShowsNoVideoButton()
    {
        Hud hud = new Hud();
        hud.SelectLevelNumber(12);
        hud.coins.ShowPanel();
        hud.coins.RevealAnswerNew();
        Assert.Equal("2_answer", hud.answer.sprite.name);
        Assert.False(Hud.Active(hud.answer, 2));
        // Revealing level 11's answer turns the video button on, and reopening level 12 must turn
        // it off again.
        hud.SelectLevelNumber(11);
        hud.coins.ShowPanel();
        hud.coins.RevealAnswerNew();
        hud.SelectLevelNumber(12);
        hud.coins.ShowPanel();
        Assert.False(Hud.Active(hud.answer, 2));
    }

    [Fact]
    public void TooFewCoinsForAnAnswerHideTheVideoButtonAndOpenTheShop()
    {
        Hud hud = new Hud();
        hud.SelectLevelNumber(11);
        hud.coins.ShowPanel();
        // Forced on first, so the test proves that a failed purchase hides it.
        hud.answer.transform.GetChild(2).gameObject.SetActive(true);
        // 100 − 81 = 19, one short of an answer.
        hud.coins.AddCoins(-81);
        hud.coins.RevealAnswerNew();
        Assert.Equal(19, CoinCount.coinTotal);
        Assert.True(Hud.Active(hud.answer, 0));
        Assert.False(Hud.Active(hud.answer, 2));
        Assert.True(hud.shop.activeInHierarchy);
    }

    [Fact]
    public void ShopOpensAndCloses()
    {
        Hud hud = new Hud();
        hud.coins.ShopCoins();
        Assert.True(hud.shop.activeInHierarchy);
        hud.coins.CloseShopCoins();
        Assert.False(hud.shop.activeInHierarchy);
    }

    [Fact]
    public void EachFixedVideoOpenerOpensItsLevelsLink()
    {
        Launch();
        AnswerVideos videos = Add<AnswerVideos>();
        Frame();
        videos.OpenLink("https://example.org/");
        Assert.Equal("https://example.org/", OpenedUrls.Last());
        // Each key needs a method named OpenLink followed by that number. If one is missing,
        // GetMethod returns null and Invoke throws.
        foreach (int level in videos.videoLinks.Keys)
        {
            typeof(AnswerVideos).GetMethod("OpenLink" + level).Invoke(videos, null);
            Assert.Equal(videos.videoLinks[level], OpenedUrls.Last());
        }
    }

    [Fact]
    public void GameSaverOpensOnlyTheFirstLevelOnAFirstLaunch()
    {
        Launch();
        Add<RandomLevel>();
        bool[] doors = Add<GameSaver>().doorLevels;
        Assert.Equal(132, doors.Length);
        // On a first launch only door 0 opens, and the Played key is written.
        Assert.Equal(new[] { 0 }, Enumerable.Range(0, 132).Where(i => doors[i]));
        Assert.True(PlayerPrefs.HasKey("Played"));
    }

    [Fact]
    public void GameSaverOpensLevelsBelowMaxLevelOnALaterLaunch()
    {
        Launch();
        Add<RandomLevel>();
        Add<GameSaver>();
        // With maxLevel 4 saved, the next launch opens doors 0 to 3.
        PlayerPrefs.SetInt("maxLevel", 4);
        Launch(false);
        Add<RandomLevel>();
        bool[] doors = Add<GameSaver>().doorLevels;
        Assert.Equal(new[] { 0, 1, 2, 3 }, Enumerable.Range(0, 132).Where(i => doors[i]));
    }

    [Fact]
    public void GameDataKeepsTheDoorLevelsAndTheFirstStartFlag()
    {
        GameData data = new GameData();
        // The default array holds 100 entries, and SetGameLevels keeps the given array itself
        // rather than a copy.
        Assert.Equal(100, data.GetGameLevels().Length);
        bool[] levels = { true, false };
        data.SetGameLevels(levels);
        data.SetIsTheGameStartedForTheFirstTime(true);
        Assert.Same(levels, data.GetGameLevels());
        Assert.True(data.GetIsTheGameStartedForTheFirstTime());
    }

    [Fact]
    public void HandHidesOnceItsPanelIsOpen()
    {
        Launch();
        GameObject hand = Make("hand"), panel = Make("panel");
        panel.SetActive(false);
        Set(Add<HandAnim>(), "hand", hand, "panelThatOpens", panel);
        // HandAnim watches the panel frame by frame. The hand stays while the panel is hidden and
        // is gone by the frame after the panel opens.
        Frame();
        Assert.True(hand.activeInHierarchy);
        panel.SetActive(true);
        Frame();
        Assert.False(hand.activeInHierarchy);
    }

    [Fact]
    public void GamesApiMethodCreatesItsJavaObjectOrWrapsAHandle()
    {
        GoogleApiClient client = new GoogleApiClient();
        Games_BaseGamesApiMethodImpl<Result> created = new Games_BaseGamesApiMethodImpl<Result>(client);
        // The client constructor records the Java class path and passes the client as its single
        // argument. The IntPtr constructor keeps the handle as RawObject.
        Assert.Equal("com/google/android/gms/games/Games$BaseGamesApiMethodImpl", created.recordedClassPath);
        Assert.Same(client, created.recordedArguments.Single());
        Assert.Equal((IntPtr)42, new Games_BaseGamesApiMethodImpl<Result>((IntPtr)42).RawObject);
    }
}
