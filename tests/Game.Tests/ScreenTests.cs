/*
 * Tests for screenshots and sharing, camera zoom levels and full-screen mode, each on a freshly
 * loaded scene. Saved images are checked by reading their pixel size from the PNG header. Share
 * and store actions are checked by the lines the example prints, and menu state by the active
 * flags of the UI objects.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class ScreenTests : SceneTest
{
    /// <summary>
    /// By the PNG standard the 8-byte signature, 4-byte chunk length and "IHDR" tag come first, so
    /// width and height are big-endian 32-bit ints at bytes 16 and 20.
    /// </summary>
    static int[] PngSize(string file)
    {
        byte[] png = File.ReadAllBytes(file);
        return new[] { System.Buffers.Binary.BinaryPrimitives.ReadInt32BigEndian(png.AsSpan(16)), System.Buffers.Binary.BinaryPrimitives.ReadInt32BigEndian(png.AsSpan(20)) };
    }

    [Fact]
    public void TheBoastButtonSharesTheScreenAboveTheBanner()
    {
        Load();
        Scene.Get<Boast_Menu>().FishSetAndActive(3);
        Assert.Equal("3", Scene.Get<Boast_Menu>().LevelText.text);
        Run("call Boast_Menu.BoastBtn_OnClick");
        // The share line is printed during the 0.1 s wait after the button, not by the click
        // itself.
        string shared = Run("wait 0.1");
        // The shot is 1080 × 1770 and is written as ScreenShot.png in the test's data folder,
        // which is the file the share stream names.
        Assert.Equal(new[] { 1080, 1770 }, PngSize(Data.screenShotFile));
        Assert.Equal(Path.Combine(DataDir, "ScreenShot.png"), Data.screenShotFile);
        Assert.Contains("share: action=android.intent.action.SEND type=image/* text=" + Data.GooglePlayURL
            + " stream=content://calraren.raising.butterflies.fileprovider/ScreenShot.png", shared);
    }

    [Fact]
    public void APictureIsPreviewedSavedToTheAlbumAndShared()
    {
        Load();
        // The menu buttons are opened first so the test can see the capture hide them.
        Run("call UI_Control.MainMenuAppearBtn_Onclick", "call UI_Control.ScreenShotCapture 1");
        Assert.False(Scene.Get<UI_Control>().MainMenuBtns.gameObject.activeSelf);
        Run("wait 0.1");
        var picture = Scene.Get<Picture_Menu>();
        Assert.True(picture.ActiveStateGet());
        Vector2 size = picture.PictureImage.GetComponent<RectTransform>().sizeDelta;
        Assert.Equal(500f, size.x);
        // The preview keeps the shot's shape: 500 × 1770 / 1080 ≈ 819.44.
        Assert.Equal(819.44f, size.y, 0.01f);
        Run("call Picture_Menu.SaveBtn_OnClick");
        string saved = Directory.GetFiles(Data.saveImgFilePath).Single();
        // The saved file name is two groups of six digits joined by an underscore.
        Assert.Matches(@"\d{6}_\d{6}\.png$", saved);
        Assert.Equal(new[] { 1080, 1770 }, PngSize(saved));
        Assert.Contains("type=image/*", Run("call Picture_Menu.BoastBtn_OnClick"));
    }

    [Fact]
    public void TheStoreLinkIsSharedAsText()
    {
        Load();
        Assert.Contains("share: action=android.intent.action.SEND type=text/plain text=" + Data.GooglePlayURL + " stream=", Run("call UI_Control.ShareAndroid_UrlText"));
    }

    [Fact]
    public void ZoomLevelsSetTheCameraSize()
    {
        Load();
        // Levels 1 to 6 step by 0.5 from 4 to 6.5, while levels 0 and 7 both give 7.
        float[] sizes = { 7f, 4f, 4.5f, 5f, 5.5f, 6f, 6.5f, 7f };
        for (int level = 0; level < sizes.Length; level++)
        {
            Run("call UI_Control.CaremaSetByLevel " + level);
            Assert.Equal(sizes[level], Camera.main.orthographicSize);
        }
        // The right limit is size 7 times the 1080/1770 aspect, about 4.271.
        Assert.Equal(7f * 1080f / 1770f, MainCamera.rightLimit, 0.001f);
        Run("call UI_Control.CaremaSetPanel_Setting");
        Assert.True(Scene.Get<UI_Control>().CaremaSetPanel.activeSelf);
        Run("call UI_Control.CaremaSetPanel_Setting");
        Assert.False(Scene.Get<UI_Control>().CaremaSetPanel.activeSelf);
    }

    [Fact]
    public void FullScreenHidesTheMenusAndBackRestoresThem()
    {
        Load();
        var ui = Scene.Get<UI_Control>();
        Run("call UI_Control.MainMenuAppearBtn_Onclick");
        Assert.True(ui.MainMenuBtns.gameObject.activeSelf);
        Assert.False(ui.MainMenuAppearBtn.gameObject.activeSelf);
        // Full screen hides the main menu, coin view and menu buttons, and back restores the menu
        // and coin view and clears Data.FullSizeScreen.
        Run("call UI_Control.FullSizeScreen_Set");
        Assert.False(ui.Main_Menu.activeSelf);
        Assert.False(ui.CoinView.activeSelf);
        Assert.False(ui.MainMenuBtns.gameObject.activeSelf);
        Assert.True(ui.FullSizeScreen.activeSelf);
        Run("back");
        Assert.True(ui.Main_Menu.activeSelf);
        Assert.True(ui.CoinView.activeSelf);
        Assert.False(ui.FullSizeScreen.activeSelf);
        Assert.False(Data.FullSizeScreen);
    }
}
