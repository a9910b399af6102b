/*
 * Tests for the reward offer, review prompt, laboratory upgrades, butterfly collection and shop.
 * Each test loads a fresh scene on its own data folder and drives it with the example's "call",
 * "click", "wait", "tap" and "back" commands through SceneTest. It then checks the game data, the
 * UI objects and the printed output. Coins, levels and limits are often written straight into
 * Data, so a price, refusal or cap can be hit without playing up to it. Offline loads check that
 * ad offers print no ad and give nothing.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class MenuTests : SceneTest
{
    [Fact]
    public void TheRewardMenuCoinOfferPlaysAnAdAndGivesTheRewardCoins()
    {
        Load();
        // The butterflies' coin timers go to 1000 s, so the coin total moves only by the reward
        // during the 1.3 s wait; without this the equality at the end would drift.
        StopButterflyCoins();
        long coins = Data.fishCoin;
        Run("call Reward_Menu.Reward_SetActive true");
        Assert.True(Scene.Get<Reward_Menu>().CoinRewardPanel.activeInHierarchy);
        // The yes button prints the rewarded-video line and closes the reward menu, but the coins
        // have not arrived yet.
        Assert.Contains("ad: rewardedVideo", Run("call Reward_Menu.CoinRewardYesBtn_OnClick"));
        Assert.False(Scene.Get<Reward_Menu>().ActiveStateGet());
        Run("wait 1.3");
        // Expected total is the baseline plus MovieRewardCoin_Value_Get(true), the same value the
        // game reports for the ad reward.
        Assert.Equal(coins + (long)Scene.Get<FishObject>().MovieRewardCoin_Value_Get(true), Data.fishCoin);
    }

    [Fact]
    public void TheCoinOfferGivesNothingOffline()
    {
        Load(offline: true);
        Run("call Reward_Menu.Reward_SetActive true");
        // Offline the yes button prints no "ad:" line, and the empty RewardItemValueList shows no
        // reward was queued either.
        Assert.DoesNotContain("ad:", Run("call Reward_Menu.CoinRewardYesBtn_OnClick"));
        Assert.Empty(Scene.Get<UI_Control>().RewardItemValueList);
    }

    [Fact]
    public void TheReviewOpensTheStoreAndIsNotAskedAgain()
    {
        Load();
        // Level 6 is set before Reward_SetActive(false), and with that level the non-coin call
        // shows the review panel.
        Data.fishLevel = 6;
        Run("call Reward_Menu.Reward_SetActive false");
        Assert.True(Scene.Get<Reward_Menu>().ReviewRewardPanel.activeInHierarchy);
        Assert.Contains("url: " + Data.GooglePlayMarketURL, Run("call Reward_Menu.ReviewRewardYesBtn_OnClick"));
        // Pressing yes prints the store URL and sets ReviewCheck to 1, which is what later hits
        // check.
        Assert.Equal(1, Data.ReviewCheck);
        // Forty lucky-item hits with hitCount 1 must never bring the review panel back; closing
        // the reward menu after each hit lets the next hit start from a closed menu.
        for (int i = 0; i < 40; i++)
        {
            Scene.Get<LuckyItem>().hitCount = 1;
            Run("call LuckyItem.HitCommand");
            Assert.False(Scene.Get<Reward_Menu>().ReviewRewardPanel.activeInHierarchy);
            Scene.Get<Reward_Menu>().ColseBtn_OnClick();
        }
    }

    [Fact]
    public void TheLaboratoryUpgradeSpendsItsPriceUpToItsCap()
    {
        Load();
        Run("call UI_Control.Laboratory_Menu_Open");
        LaboratoryItem maxCount = Scene.Get<Laboratory_Menu>().Fish_MaxCount;
        Assert.Equal("200", maxCount.UpgradeBtnValueText.text);
        // The starting 100 coins are short of the price of 200, so the first click leaves the
        // limit at 6.
        Run("call Laboratory_Menu.Fish_MaxCount_OnClick");
        Assert.Equal(6, Data.fishcountLimit);
        Data.fishCoin = 1000;
        Run("call Laboratory_Menu.Fish_MaxCount_OnClick");
        Assert.Equal(7, Data.fishcountLimit);
        // With 1000 coins the upgrade costs 200 (1000 → 800), raises the limit to 7, and the next
        // price shows as 246.
        Assert.Equal(800, Data.fishCoin);
        Assert.Equal("7 -> 8", maxCount.ContentText.text);
        Assert.Equal("246", maxCount.UpgradeBtnValueText.text);
        Data.fishcountLimit = 70;
        Data.fishCoin = 1000000000;
        // At a limit of 70 even a billion coins buys nothing, so 70 is the cap.
        Run("call Laboratory_Menu.Fish_MaxCount_OnClick");
        Assert.Equal(70, Data.fishcountLimit);
        // Closing the menu saves: the "MyAquarium" PlayerPrefs JSON then holds the capped limit.
        Run("call Laboratory_Menu.ColseBtn_OnClick");
        Assert.Contains("\"fishcountLimit\":70", PlayerPrefs.GetString("MyAquarium"));
    }

    [Fact]
    public void TheLaboratoryAdOffersAreOffOffline()
    {
        Load(offline: true);
        Run("call UI_Control.Laboratory_Menu_Open");
        var lab = Scene.Get<Laboratory_Menu>();
        // Offline both ad upgrade buttons are hidden and the reward offer shows its disabled image
        // instead.
        Assert.False(lab.FishCoin_Double.UpgradeBtn.activeSelf);
        Assert.False(lab.FishCoin_Reward.UpgradeBtn.activeSelf);
        Assert.True(lab.FishCoin_Reward.DisableBtnImage.gameObject.activeSelf);
    }

    [Fact]
    public void TheDoubleCoinAdDoublesCoinsForFiveMinutesAndTheCoinAdCoolsDown()
    {
        Load();
        Run("call UI_Control.Laboratory_Menu_Open");
        var lab = Scene.Get<Laboratory_Menu>();
        // The double-coin ad prints the rewarded-video line, turns FishCoin_Double on and hides
        // its own button while active.
        Assert.Contains("ad: rewardedVideo", Run("call Laboratory_Menu.FishCoin_Double_OnClick"));
        Assert.True(Data.FishCoin_Double);
        Assert.False(lab.FishCoin_Double.UpgradeBtn.activeSelf);
        long coins = Data.fishCoin;
        Run("call Laboratory_Menu.FishCoin_Reward_OnClick");
        // The coin ad adds exactly its CoinValue and starts a cooldown.
        Assert.Equal(coins + lab.FishCoin_Reward.CoinValue, Data.fishCoin);
        Assert.True(Data.FishCoin_Reward_CoolTime);
        // The two waits bracket the five minutes: still doubled at 299 s, both double and cooldown
        // off by 301 s, with the double button shown again.
        Run("wait 299");
        Assert.True(Data.FishCoin_Double);
        Run("wait 2");
        Assert.False(Data.FishCoin_Double);
        Assert.False(Data.FishCoin_Reward_CoolTime);
        Assert.True(lab.FishCoin_Double.UpgradeBtn.activeSelf);
    }

    [Fact]
    public void TheCollectionShowsReachedLevelsInColourAndOpensTheirBoastPanel()
    {
        Load();
        Data.fishLevel = 2;
        Run("call UI_Control.MyFish_Menu_Open");
        var collection = Scene.Get<MyFish_Menu>();
        // The collection has 76 entries; with level 2 reached, entries 0 to 2 show in colour and
        // entry 3 is locked, with the shadow material and black wig colour.
        Assert.Equal(76, collection.MyFish_Button_List.Count);
        for (int level = 0; level <= 3; level++)
        {
            Assert.Equal(level == 3, collection.MyFish_LockImg_List[level].gameObject.activeSelf);
            Assert.Equal(level == 3, collection.MyFish_SkinnedMeshRenderer_Body_List[level].sharedMaterial == collection.FishShadowMaterial);
            Assert.Equal(level == 3, collection.MyFish_SkinnedMeshRenderer_Wigs_List[level].material.GetColor("_DiffuseColor").Equals(Color.black));
        }
        // The last entry (75) is locked as well.
        Assert.True(collection.MyFish_LockImg_List[75].gameObject.activeSelf);
        // A click on locked entry 5 opens nothing, while a click on reached entry 1 opens the
        // boast panel showing level "1".
        Run("click MyFish_Menu.MyFish_Button_List[5]");
        Assert.False(Scene.Get<Boast_Menu>().ActiveStateGet());
        Run("click MyFish_Menu.MyFish_Button_List[1]");
        Assert.True(Scene.Get<Boast_Menu>().ActiveStateGet());
        Assert.Equal("1", Scene.Get<Boast_Menu>().LevelText.text);
    }

    [Fact]
    public void TheShopSellsReachedLevelsWithRoomAndCoinsAndReleasesThem()
    {
        Load();
        Data.fishCoin = 1000;
        Run("call UI_Control.FishShop_Menu_Open");
        var shop = Scene.Get<FishShop_Menu>();
        Assert.Equal(76, shop.FishShopItem_List.Count);
        // Level 0 starts with 6 butterflies at a price of 20 coins.
        Assert.Equal("6", shop.FishShopItem_List[0].CountText.text);
        Assert.Equal("20", shop.FishShopItem_List[0].CoinText.text);
        // The count already equals the limit of 6, so buying does nothing until the limit is
        // raised to 8.
        Run("click FishShop_Menu.FishShopItem_List[0].UpBtn");
        Assert.Equal(6, Data.fishCountNow);
        Data.fishcountLimit = 8;
        Run("click FishShop_Menu.FishShopItem_List[1].UpBtn");
        // Buying level 1 takes no coins.
        Assert.Equal(1000, Data.fishCoin);
        Run("click FishShop_Menu.FishShopItem_List[0].UpBtn");
        // One level 0 purchase: 1000 − 20 = 980 coins, count 6 → 7, and the count text follows.
        Assert.Equal(980, Data.fishCoin);
        Assert.Equal(7, Data.fishCountNow);
        Assert.Equal("7", shop.FishShopItem_List[0].CountText.text);
        // 19 coins is one short of the price of 20, so the count stays at 7.
        Data.fishCoin = 19;
        Run("click FishShop_Menu.FishShopItem_List[0].UpBtn");
        Assert.Equal(7, Data.fishCountNow);
        // Releasing prints "refused" while eggToFishLevel_Down has its default. After setting it
        // to 1 and refreshing with FishLevelCount_Set, the same button releases one butterfly (7 →
        // 6).
        Assert.Contains("refused", Run("click FishShop_Menu.FishShopItem_List[0].DownBtn"));
        Data.eggToFishLevel_Down = 1;
        Run("call FishShop_Menu.FishLevelCount_Set", "click FishShop_Menu.FishShopItem_List[0].DownBtn");
        Assert.Equal(6, Data.fishCountNow);
        Assert.Equal("6", shop.FishShopItem_List[0].CountText.text);
        // Two taps on level 0 butterflies and a 3 s wait leave the shop at 4 level 0 and 1 level
        // 1, two fewer at level 0 and one more at level 1.
        Tap(0);
        Tap(0);
        Run("wait 3");
        Assert.Equal("4", shop.FishShopItem_List[0].CountText.text);
        Assert.Equal("1", shop.FishShopItem_List[1].CountText.text);
        Data.fishLevel = 30;
        Data.fishCoin = 100000;
        Run("click FishShop_Menu.FishShopItem_List[30].UpBtn");
        // At level 30, buying one level 30 butterfly takes the shown price text times 10000 from
        // 100000 coins.
        Assert.Equal(100000 - int.Parse(shop.FishShopItem_List[30].CoinText.text) * 10000, Data.fishCoin);
    }
}
