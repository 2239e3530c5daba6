// The shortest host for the game's scripts: it plays the engine's part on the stand-in (stubs/),
// builds the first scene, the HUD and Level103 as their scenes wire them, and prints each step.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using static StandIn.Host;

Launch();
// RandomLevel has to run first. It saves MaxLevelsSet and deals the level order that the HUD and
// the hint panel index into.
Add<RandomLevel>("first scene");
Console.WriteLine($"First scene: {PlayerPrefs.GetInt("MaxLevelsSet")} levels, played in the order {string.Join(" ", RandomLevel.randomLevelOrder.Take(5).Select(l => l + 1))} ...");

Text coinText = Add<Text>("coins");
GameObject share = Make("share"), shop = Make("shop"), panel = Make("hint answer panel", children: 1);
GameObject displays = Make("displays", panel);
Image hint = Add<Image>("hint", displays, 3), answer = Add<Image>("answer", displays, 3);
Add<AnswerVideos>("videos");
CoinCount coins = Add<CoinCount>("hud");
Set(coins, "coinText", coinText, "shareScreenshotPanel", share, "coinShopPanel", shop, "hintAnswerPanel", panel);
GameObject banner = Make("banner"), shopMenu = Make("shop menu");
Set(Add<AdsController>("ads"), "banner", banner);
MyIAPManager store = Add<MyIAPManager>("store");
Set(store, "adFreePrice", Add<Text>("price", Make("row", Make("card"))), "coin1000Price", Add<Text>("price", Make("row", Make("card"))),
    "coin5000Price", Add<Text>("price", Make("row", Make("card"))), "shopMenuPanel", shopMenu);

Level103 level = Add<Level103>("level 103");
Animator drop = Add<Animator>("panel", null, 3);
// Level103 also sends an animator on the panel's third child back to Idle when the panel drops, so
// there must be one there.
Child(drop.gameObject, 2).AddComponent<Animator>();
GameObject clocks = Make("clocks");
for (int i = 0; i < 5; i++)
    Make(i.ToString(), clocks, 1);
Set(level, "panel", drop);

Frame(0.02f, 3);
Console.WriteLine($"HUD: {coinText.text} coins, banner shown: {banner.activeInHierarchy}");

// Clock i is tapped i + 1 times. The last tap, the fifth on clock 4, drops the panel.
TapChildren(level.ClockPressed, clocks, 0, 1, 1, 2, 2, 2, 3, 3, 3, 3, 4);
Console.WriteLine($"Level103: clocks tapped 1, 2, 3, 4, 1 times; the panel plays {drop.currentState}");

coins.ShowPanel();
Console.WriteLine($"Hint panel for level {RandomLevel.randomLevelOrder[SelectLevel.selectedLevel] + 1}: open {panel.activeInHierarchy}, hint {hint.sprite.name}, answer {answer.sprite.name}");
coins.RevealHintNew();
coins.RevealAnswerNew();
Frame();
Console.WriteLine($"Revealed: hint {hint.sprite.name}, answer {answer.sprite.name}; coins now {coinText.text}");

// Every purchase is declined through OnPurchaseFailed, so the coin count stays as it was.
store.Buy500Coin();
Frame();
Console.WriteLine($"Store, 500 coins: {Log.Last()}; coins still {coinText.text}");
