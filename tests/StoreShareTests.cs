using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.Purchasing;
using UnityEngine.UI;
using Xunit;
using static StandIn.Host;

public class StoreShareTests
{
    Hud hud;
    Text adFree, coin1000, coin5000;
    GameObject shopMenu, banner;
    MyIAPManager store;

    /// <summary>
    /// Builds a fresh store scene: a Hud, three priced products, a price Text per product nested
    /// under row and card objects, the shop menu, an ads banner and the store. Then one Frame runs
    /// their startup. Passing firstInstall as false keeps earlier saved state, which the ad-free
    /// test uses to simulate a second launch.
    /// </summary>
    void OpenStore(bool firstInstall = true)
    {
        hud = new Hud(firstInstall);
        SetPrice("ad_free", "$1.99");
        SetPrice("buy_1000_coins", "$2.99");
        SetPrice("buy_5000_coins", "$9.99");
        adFree = Add<Text>("price", Make("row", Make("card")));
        coin1000 = Add<Text>("price", Make("row", Make("card")));
        coin5000 = Add<Text>("price", Make("row", Make("card")));
        shopMenu = Make("shop menu");
        banner = Make("banner");
        Set(Add<AdsController>("ads"), "banner", banner);
        store = Add<MyIAPManager>("store");
        // Set takes name and value pairs, so each Text and the shop panel land in the store field
        // of that name.
        Set(store, "adFreePrice", adFree, "coin1000Price", coin1000, "coin5000Price", coin5000, "shopMenuPanel", shopMenu);
        Frame();
    }

    [Fact]
    public void StartRegistersTheFourProductsAndShowsTheirPrices()
    {
        OpenStore();
        // buy_500_coins is registered but has no price and no Text, so only three prices are
        // shown.
        Assert.Equal(new[] { ("ad_free", ProductType.NonConsumable), ("buy_500_coins", ProductType.Consumable),
            ("buy_1000_coins", ProductType.Consumable), ("buy_5000_coins", ProductType.Consumable) }, StoreProducts);
        Assert.Equal(new[] { "$1.99", "$2.99", "$9.99" }, new[] { adFree.text, coin1000.text, coin5000.text });
    }

    [Fact]
    public void TheStoreDeclinesAndNothingChanges()
    {
        OpenStore();
        // Without a StorePays call each request fails. The four buys should give four
        // OnPurchaseFailed log lines, leave the starting 100 coins and keep the banner, the menu
        // and the ad-free flag unchanged.
        store.Buy500Coin();
        store.Buy1000Coin();
        store.Buy5000Coin();
        store.BuyAdFree();
        Assert.Equal(4, Log.Count(line => line.StartsWith("OnPurchaseFailed")));
        Assert.Equal(100, CoinCount.coinTotal);
        Assert.True(banner.activeInHierarchy && shopMenu.activeInHierarchy);
        Assert.Equal(0, PlayerPrefs.GetInt("Bought Ad free"));
    }

    /// <summary>
    /// The expected totals are the starting 100 plus the pack size; for example, buy_1000_coins
    /// gives 100 + 1000 = 1100.
    /// </summary>
    [Theory]
    [InlineData("buy_500_coins", 600)]
    [InlineData("buy_1000_coins", 1100)]
    [InlineData("buy_5000_coins", 5100)]
    public void APaidCoinPackAddsCoinsAndClosesTheShopMenu(string product, int coins)
    {
        OpenStore();
        Assert.Equal(PurchaseProcessingResult.Complete, StorePays(product));
        Assert.Equal(coins, CoinCount.coinTotal);
        Assert.False(shopMenu.activeInHierarchy);
    }

    [Fact]
    public void PaidAdFreeHidesTheBannerNowAndOnTheNextLaunch()
    {
        OpenStore();
        StorePays("ad_free");
        Assert.Equal(1, PlayerPrefs.GetInt("Bought Ad free"));
        Assert.False(banner.activeInHierarchy);
        // Rebuilding with firstInstall false keeps the saved Bought Ad free flag, so the new
        // banner must start hidden too.
        OpenStore(firstInstall: false);
        Assert.False(banner.activeInHierarchy);
    }

    [Fact]
    public void AnUnknownProductIsOnlyLogged()
    {
        OpenStore();
        // An id outside the four registered ones should only produce a log line, with coins and
        // banner untouched.
        StorePays("gem_pack");
        Assert.Contains(Log, line => line.Contains("Unrecognized product: 'gem_pack'"));
        Assert.Equal(100, CoinCount.coinTotal);
        Assert.True(banner.activeInHierarchy);
    }

    [Fact]
    public void ScreenshotIsSavedAsAPngAndSharedThroughAChooser()
    {
        Launch();
        // The screen and the view rect share the same 30 by 20 size, which the PNG header check
        // depends on.
        SetScreen(30, 20);
        GameObject shareButton = Make("share"), topPanel = Make("top"), watermark = Make("watermark");
        watermark.SetActive(false);
        RectTransform rect = Make("view").AddComponent<RectTransform>();
        rect.SetSize(30, 20);
        ShareScreenController share = Add<ShareScreenController>();
        Set(share, "rectT", rect, "shareButton", shareButton, "topPanel", topPanel, "watermark", watermark);
        Frame();
        string file = Path.Combine(Application.persistentDataPath, "4DigitCode_highscore.png");
        // The file is deleted first, so reading it afterwards proves this capture wrote it.
        File.Delete(file);

        share.captureScreenshot();
        // During capture the share button and top panel are hidden and the watermark is shown. One
        // more Frame must restore all three.
        Assert.False(shareButton.activeInHierarchy || topPanel.activeInHierarchy);
        Assert.True(watermark.activeInHierarchy);
        Frame();
        Assert.True(shareButton.activeInHierarchy && topPanel.activeInHierarchy);
        Assert.False(watermark.activeInHierarchy);

        byte[] png = File.ReadAllBytes(file);
        // The first 24 bytes of the saved file must match this fixed header.
        Assert.Equal(new byte[] { 137, 80, 78, 71, 13, 10, 26, 10, 0, 0, 0, 13, 73, 72, 68, 82, 0, 0, 0, 30, 0, 0, 0, 20 }, png.Take(24));
        // Instance Intents are told apart from the AndroidJavaClass used for the static
        // createChooser call.
        AndroidJavaObject intent = AndroidObjects.First(o => o.javaClassName == "android.content.Intent" && !(o is AndroidJavaClass));
        Assert.Contains(intent.recordedCalls, c => c.member == "putExtra" && ((string)c.args[1]).StartsWith("Can you find the 4 digit code"));
        Assert.Contains(intent.recordedCalls, c => c.member == "putExtra" && (string)c.args[1] == "I challenge you to beat my high score in 4 Digit Code");
        AndroidJavaObject file0 = AndroidObjects.Single(o => o.javaClassName == "java.io.File");
        Assert.Equal(file, file0.constructorArgs.Single());
        AndroidJavaObject provider = AndroidObjects.Single(o => o.javaClassName == "android.support.v4.content.FileProvider");
        // The provider's third argument must be the same File object built from the saved path.
        Assert.Same(file0, provider.recordedCalls.Single().args[2]);
        Assert.Contains(intent.recordedCalls, c => c.member == "putExtra" && c.args[1] == provider.recordedCalls.Single().result);
        var chooser = AndroidObjects.First(o => o.javaClassName == "android.content.Intent" && o is AndroidJavaClass)
            .recordedCalls.Single(c => c.member == "createChooser");
        Assert.Same(intent, chooser.args[0]);
        // The current activity comes from UnityPlayer, and its last call must start the chooser
        // Intent.
        var activity = (AndroidJavaObject)AndroidObjects.Single(o => o.javaClassName == "com.unity3d.player.UnityPlayer").recordedCalls.Single().result;
        Assert.Equal(("startActivity", chooser.result), (activity.recordedCalls.Last().member, activity.recordedCalls.Last().args.Single()));
    }
}
