/*
 * Drives the butterfly garden through taps, waits and direct calls. It checks merging two
 * same-level butterflies, letting go of a selection, parting different levels and scattering on
 * open water. It also covers auto-merge charges, egg hatching and refusal, coin earnings with and
 * without double coins, and the lucky item. Saving is checked on the sixty-second autosave, on
 * pause and on quit.
 */
using System.IO;
using System.Linq;
using Xunit;

public class GardenTests : SceneTest
{
    FishObject Garden => Scene.Get<FishObject>();

    [Fact]
    public void SaveAndRestoreBringBackTheMergedButterflyCoinsAndEggs()
    {
        Load();
        // Two taps on the first butterfly select it and then match it with a partner of the same
        // level.
        Tap(0);
        Tap(0);
        Run("wait 3");
        Data.eggCountNow = 1;
        Run("quit");
        long coins = Data.fishCoin;
        Load();
        // Six level-0 butterflies less the merged pair leaves one level-1 and four level-0 after
        // the reload.
        Assert.Single(Garden.LevelFishMove_List, f => f.gameObject.activeSelf && f.fishLevel == 1);
        Assert.Equal(4, Garden.LevelFishMove_List.Count(f => f.gameObject.activeSelf && f.fishLevel == 0));
        Assert.Equal(coins, Data.fishCoin);
        Assert.Equal("1/6", Garden.EggCountTxt.text);
    }

    [Fact]
    public void AutosaveRunsEverySixtySecondsAndOnPause()
    {
        Load();
        // PlayerPrefs are kept in the stub's playerprefs.json under the test's data directory.
        string prefs = Path.Combine(DataDir, "files", "playerprefs.json");
        Run("wait 59");
        // No file at 59 seconds but one by 61 shows that the first autosave falls between them.
        Assert.False(File.Exists(prefs));
        Run("wait 2");
        Assert.Contains("MyAquarium", File.ReadAllText(prefs));
        Data.fishCoin = 777;
        Run("pause");
        Assert.Contains("\\u0022fishCoin\\u0022:777", File.ReadAllText(prefs));
    }

    [Fact]
    public void AnEggHatchesIntoAButterflyBetweenTheBirthLevels()
    {
        Load();
        // The limit is raised to 8 so an egg fits beside the six starting butterflies; the birth
        // levels 1 to 2 bound the hatched level.
        Data.fishcountLimit = 8;
        Data.eggToFishLevel_Down = 1;
        Data.eggToFishLevel_Up = 2;
        Run("call FishObject.InsertNewEgg");
        // Inserting the egg uses one of the three eggs (3/6 becomes 2/6) and counts it as a
        // seventh inhabitant.
        Assert.Equal("2/6", Garden.EggCountTxt.text);
        Assert.Equal(7, Data.fishCountNow);
        Run("wait 3.2");
        Assert.Equal(7, Active(Garden.LevelFish_List));
        Assert.InRange(Garden.LevelFishMove_List.Last().fishLevel, 1, 2);
        Run("wait 3");
        // Three seconds later the egg count is back at 3/6.
        Assert.Equal("3/6", Garden.EggCountTxt.text);
    }

    [Fact]
    public void EggsAreRefusedWhenTheGardenIsFullOrNoEggIsLeft()
    {
        // With six butterflies and the default limit, the egg is refused, the count stays 3/6 and
        // the full-garden notice shows.
        Load();
        Run("call FishObject.InsertNewEgg");
        Assert.Equal("3/6", Garden.EggCountTxt.text);
        Assert.True(Scene.Get<DisplayTextPanel>().AquariumFishFullTextBtn.gameObject.activeSelf);
        Data.fishcountLimit = 8;
        Data.eggCountNow = 0;
        // With room but no egg left, nothing is added and no egg object exists.
        Run("call FishObject.InsertNewEgg");
        Assert.Equal(6, Data.fishCountNow);
        Assert.Empty(Garden.FishEggList);
    }

    [Fact]
    public void ButterfliesEarnTheirCoinValueTwiceUnderDoubleCoins()
    {
        Load();
        Run("wait 6.1");
        // After 6.1 seconds each of the six butterflies has paid +2 once: 100 + 6 × 2 = 112.
        Assert.Equal(112, Data.fishCoin);
        Assert.Contains("FishCoinBubble.ValueText: +2", Run("show"));
        Garden.FishCoin_Double_Set();
        Run("wait 6");
        // Double coins pay 4 per butterfly: 6 × 4 = 24.
        Assert.Equal(112 + 24, Data.fishCoin);
        Data.fishCoin = 123456789012;
        Garden.FishCoinUI_Set();
        // The total is split into four-digit groups, lowest first: 123456789012 gives 9012, 5678,
        // 1234.
        Assert.Equal(new[] { "9012", "5678", "1234" }, Garden.FishCoinTextUIList.Select(t => t.text));
    }

    [Fact]
    public void TwoTappedButterfliesOfOneLevelMergeIntoTheNextLevel()
    {
        Load();
        Assert.Contains("sound: FishCatchSound_Clip", Tap(0));
        Assert.Single(Fish(), f => f.Contains("selected"));
        Tap(0);
        Assert.Equal(2, Fish().Count(f => f.Contains("matched")));
        Run("wait 3");
        Assert.Single(Fish(), f => f[1] == "1");
        Assert.Equal(5, Active(Garden.LevelFish_List));
        Assert.Equal(1, Data.fishLevel);
        Assert.True(Scene.Get<Boast_Menu>().ActiveStateGet());
        Assert.Equal("1", Scene.Get<Boast_Menu>().LevelText.text);
        Assert.True(Scene.Get<DisplayTextPanel>().CreateBaseFishTextBtn.gameObject.activeSelf);
        // One merge counts one step toward the ten-merge auto charge.
        Assert.Equal(1, Data.OneAuto_Left_Count);
    }

    [Fact]
    public void ATapOnTheSelectedOneLetsGoAndDifferentLevelsPart()
    {
        Load();
        Tap(0);
        // Fish() entries hold the level at index 1 and screen x and y at 2 and 3; entries longer
        // than four carry a state such as selected or matched.
        string[] selected = Fish().Single(f => f.Contains("selected"));
        // Tapping the selected butterfly's own position releases it.
        Run("tap " + selected[2] + " " + selected[3]);
        Assert.DoesNotContain(Fish(), f => f.Length > 4);
        Tap(0);
        Tap(0);
        Run("wait 3");
        Assert.Equal(1, Data.OneAuto_Left_Count);
        Tap(1);
        Tap(0);
        Run("wait 4");
        Assert.DoesNotContain(Fish(), f => f.Length > 4);
        Assert.Equal(4, Fish().Count(f => f[1] == "0"));
        // Pairing different levels parts them without a merge and resets the merge streak to 0.
        Assert.Equal(0, Data.OneAuto_Left_Count);
    }

    [Fact]
    public void ATapOnOpenWaterScattersTheButterfliesNearIt()
    {
        Load();
        string[] fish = Fish()[0];
        // A tap 60 pixels off the first butterfly hits open water and sets it escaping and flying.
        Run("tap " + (int.Parse(fish[2]) + 60) + " " + (int.Parse(fish[3]) + 60));
        Assert.True(Garden.LevelFishMove_List[0].escape);
        Assert.True(Garden.LevelFishMove_List[0].fly_Ing);
    }

    [Fact]
    public void AutoMergeWithAChargePairsTheSelectedOneFirst()
    {
        Load();
        // With no charge, auto merge selects or matches nothing.
        Run("call FishObject.OneAuto_Btn_OnClick");
        Assert.DoesNotContain(Fish(), f => f.Length > 4);
        Data.OneAuto_Count = 1;
        Tap(0);
        int selected = Garden.LevelFish_List.IndexOf(Garden.catchFish_01_Object);
        Assert.Contains("sound: OneAutoCommand_Clip", Run("call FishObject.OneAuto_Btn_OnClick"));
        Assert.Equal(0, Data.OneAuto_Count);
        Assert.NotNull(Garden.LevelFishMove_List[selected].matchFish);
        Run("wait 3");
        Assert.Single(Fish(), f => f[1] == "1");
        // A charged auto merge does not add to the merge streak.
        Assert.Equal(0, Data.OneAuto_Left_Count);
    }

    [Fact]
    public void TenMergesInARowGiveAnAutoCharge()
    {
        Load();
        // Nine merges so far plus the one below make ten, which grants one charge.
        Data.OneAuto_Left_Count = 9;
        Tap(0);
        Tap(0);
        Run("wait 3");
        Assert.Equal(1, Data.OneAuto_Count);
        Assert.Equal("1", Garden.OneAuto_Text.text);
    }

    [Fact]
    public void ThreeTapsOnTheLuckyItemGiveACoinPopupOffline()
    {
        Load(offline: true);
        Run("wait 60.1");
        Assert.True(Scene.Get<LuckyItem>().gameObject.activeSelf);
        StopButterflyCoins();
        long coins = Data.fishCoin;
        for (int i = 0; i < 3; i++)
        {
            // The screen position is recomputed for each tap, since the lucky item can move
            // between taps.
            var screen = UnityEngine.Camera.main.WorldToScreenPoint(Scene.Get<LuckyItem>().transform.position);
            Run("tap " + (int)screen.x + " " + (int)screen.y);
        }
        Assert.False(Scene.Get<LuckyItem>().gameObject.activeSelf);
        Assert.Equal("100", Scene.Get<LuckItemValue>().ValueText.text);
        Run("wait 1.3");
        Assert.Equal(coins + 100, Data.fishCoin);
        Data.fishLevel = 30;
        Scene.Get<LuckyItem>().hitCount = 1;
        // Setting hitCount to 1 and calling HitCommand once expects a payout of 14 times the
        // level-30 coin value.
        Run("call LuckyItem.HitCommand", "wait 1.3");
        Assert.Equal(coins + 100 + 14 * Garden.FishEachCoinValue_List[30], Data.fishCoin);
    }
}
