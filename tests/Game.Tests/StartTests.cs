/*
 * Tests that a first start on an empty data folder shows six level 0 butterflies, a 6 / 6 count,
 * 100 coins, 3/6 eggs and the first-click notice but not the full-garden notice.
 */
using Xunit;

public class StartTests : SceneTest
{
    [Fact]
    public void FirstStartHasSixLevelZeroButterfliesAndTheFirstClickNotice()
    {
        Load();
        string shown = Run("show", "fish");
        Assert.Equal(6, Scene.Get<FishObject>().LevelFish_List.FindAll(f => f.activeSelf).Count);
        Assert.Contains("FishObject.FishCountTxt: 6 / 6", shown);
        Assert.Contains("FishObject.FishCoinTextUIList[0]: 100", shown);
        Assert.Contains("FishObject.EggCountTxt: 3/6", shown);
        Assert.Contains("DisplayTextPanel.FirstClickText: Click on the same butterfly", shown);
        Assert.DoesNotContain("AquariumFishFullText", shown);
        // The "fish" command prints one "fish 0 " line per level 0 butterfly, so six matches.
        Assert.Equal(6, System.Text.RegularExpressions.Regex.Matches(shown, "fish 0 ").Count);
    }
}
