/*
 * Tests for the back key, quit dialog, leaderboard and achievements, and saved options. They also
 * cover cloud save and load, language texts and notice timing. A second Load on the same data
 * folder acts as a restart, so settings written before "quit" must come back from saved data.
 */
using UnityEngine;
using Xunit;

public class SystemTests : SceneTest
{
    [Fact]
    public void BackClosesWhatIsOpenThenAsksToQuitAndYesSavesAndQuits()
    {
        Load();
        // One back with the shop and laboratory both open closes both and leaves no notice
        // showing.
        Run("call UI_Control.FishShop_Menu_Open", "call UI_Control.Laboratory_Menu_Open", "back");
        Assert.False(Scene.Get<FishShop_Menu>().ActiveStateGet());
        Assert.False(Scene.Get<Laboratory_Menu>().ActiveStateGet());
        Assert.False(Scene.Get<DisplayTextPanel>().ActiveStateGet());
        // The next back opens the quit dialog, and a further back closes it again.
        Run("back");
        Assert.True(Scene.Get<Finish_Menu>().ActiveStateGet());
        Run("back");
        Assert.False(Scene.Get<Finish_Menu>().ActiveStateGet());
        Assert.Contains("url: market://details?id=calraren.healing.aqua", Run("call Finish_Menu.Recommend_Btn_OnClick 10"));
        Data.fishCoin = 4321;
        // Yes on the quit dialog hides the banner, requests quit, clears the interstitial and
        // saves the current coins to "MyAquarium".
        string quit = Run("back", "call Finish_Menu.FinishYesBtn_OnClick");
        Assert.Contains("banner hidden", quit);
        Assert.True(Host.QuitRequested);
        Assert.Null(Scene.Get<AdMob>().InterstitialView);
        Assert.Contains("\"fishCoin\":4321", PlayerPrefs.GetString("MyAquarium"));
    }

    [Fact]
    public void TheLeaderboardShowsTheReportedTopLevelAndAchievementsShow()
    {
        Load();
        Data.fishLevel = 12;
        Assert.Contains("leaderboard " + GPGSIds.leaderboard_fish_level + ": 12", Run("call UI_Control.PlayGameLeaderBoardShow_OnClick"));
        Data.fishLevel = 3;
        // After the level drops to 3 the leaderboard still shows 12, so it keeps the highest level
        // reported.
        Assert.Contains("leaderboard " + GPGSIds.leaderboard_fish_level + ": 12", Run("call UI_Control.PlayGameLeaderBoardShow_OnClick"));
        Assert.Contains("achievements", Run("call UI_Control.PlayGameAchievementShow_OnClick"));
    }

    [Fact]
    public void MusicSoundAndBackgroundAreKeptAcrossARestart()
    {
        Load();
        var sound = Scene.Get<Sound_Control>();
        Assert.True(sound.Music_Audio.isPlaying);
        Run("call Option_Menu.Option_Menu_Open", "call Option_Menu.MusicBtn_OnClick", "call Option_Menu.SoundBtn_OnClick");
        Assert.False(sound.Music_Audio.isPlaying);
        // With sound off, a button press prints no "sound:" line.
        Assert.DoesNotContain("sound:", Run("call UI_Control.CaremaSetPanel_Setting"));
        // Background 2 and both toggles are set before "quit", and the reload reads them back.
        Run("call MainCamera.BackgroundImageSprite_Set 2", "quit");
        Load();
        Assert.Equal(0, Data.MusicOn);
        Assert.False(Scene.Get<Sound_Control>().Music_Audio.isPlaying);
        Assert.Equal(0, Data.SoundOn);
        Assert.Equal("Background_2", Scene.Get<MainCamera>().BackgroundImageSpriteRenderer.sprite.name);
        Run("call Option_Menu.SoundBtn_OnClick");
        Assert.Contains("sound: ButtonPushSound_Clip", Run("call UI_Control.CaremaSetPanel_Setting"));
    }

    [Fact]
    public void ACloudLoadBringsBackTheCloudSave()
    {
        Load();
        Run("call Option_Menu.CloudSaveBtn_OnClick");
        Assert.False(Scene.Get<Option_Menu>().CloudInfoImgActiveStateGet());
        // The taps and wait change the garden and the coins are set to 5 after the cloud save. The
        // load must restore the saved six level 0 butterflies and 100 coins and write them to
        // PlayerPrefs.
        Tap(0);
        Tap(0);
        Run("wait 3");
        Data.fishCoin = 5;
        Run("call Option_Menu.CloudLoadBtn_OnClick");
        Assert.Equal(6, Fish().Length);
        Assert.All(Fish(), f => Assert.Equal("0", f[1]));
        Assert.Equal(100, Data.fishCoin);
        Assert.Contains("\"fishCoin\":100", PlayerPrefs.GetString("MyAquarium"));
    }

    [Fact]
    public void TheBackKeyWaitsWhileTheCloudNoticeShows()
    {
        Load();
        Run("call Option_Menu.Option_Menu_Open");
        // While the cloud notice image is active, back leaves the option menu open; once hidden,
        // back closes it.
        Scene.Get<Option_Menu>().CloudInfoImg.SetActive(true);
        Run("back");
        Assert.True(Scene.Get<Option_Menu>().ActiveStateGet());
        Scene.Get<Option_Menu>().CloudInfoImg.SetActive(false);
        Run("back");
        Assert.False(Scene.Get<Option_Menu>().ActiveStateGet());
    }

    [Fact]
    public void TheLanguageSetsTheTexts()
    {
        Load(SystemLanguage.Korean);
        Assert.Equal("나비 최대수 증가", Scene.Get<Laboratory_Menu>().Fish_MaxCount.TitleText.text);
        Assert.Equal("저장중입니다.", Localizing.saveIngText);
        Load(SystemLanguage.Spanish);
        // Spanish gets the English title, and the no-ads item's button text matches the first
        // purchase item's.
        Assert.Equal("Increase the maximum number of garden butterfly", Scene.Get<Laboratory_Menu>().Fish_MaxCount.TitleText.text);
        Assert.Equal(Scene.Get<Purchase_Menu>().AD_NO_Item.PurchaseBtnText.text, Scene.Get<Purchase_Menu>().PurchaseItemList[0].PurchaseBtnText.text);
    }

    [Fact]
    public void ANoticeHidesItselfAfterItsTimeAndOnlyOneShows()
    {
        Load();
        var notices = Scene.Get<DisplayTextPanel>();
        // Notice 1 shows only the full-garden text, never the first-click one, and hides between
        // 2.9 s and 3.1 s.
        Run("call DisplayTextPanel.DisplayTextPanelActive 1");
        Assert.True(notices.AquariumFishFullTextBtn.gameObject.activeSelf);
        Assert.False(notices.FirstClickTextBtn.gameObject.activeSelf);
        Run("wait 2.9");
        Assert.True(notices.ActiveStateGet());
        Run("wait 0.2");
        Assert.False(notices.ActiveStateGet());
    }
}
