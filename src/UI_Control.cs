/*
 * Drives the main game screen. It opens and closes the menus it holds, turns full-screen viewing
 * on and off, sets the camera zoom, reports the fish level to the game-services leaderboard, and
 * captures or shares screenshots. Most public methods are button callbacks that play the button
 * sound first. MenuActiveCheckAndClose is the shared reset: it closes every open panel and reports
 * whether anything was open, and the back key, full-screen mode and its exit all go through it.
 * Screenshots are taken in a coroutine that writes a PNG to Data.screenShotFile for sharing and
 * keeps the texture in tex for the picture preview.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SocialPlatforms;
using GooglePlayGames;
using GooglePlayGames.BasicApi;

/// <summary>
/// Game-services IDs. The leaderboard ID is passed both to score reporting and to leaderboard
/// display below, so both always refer to the same board.
/// </summary>
public static class GPGSIds
{
    public const string leaderboard_fish_level = "LEADERBOARD_FISH_LEVEL_ID";
    public const string achievement_fish_level_45 = "ACHIEVEMENT_FISH_LEVEL_45_ID";
    public const string achievement_fish_level_60 = "ACHIEVEMENT_FISH_LEVEL_60_ID";
    public const string achievement_fish_level_75 = "ACHIEVEMENT_FISH_LEVEL_75_ID";
    public const string achievement_fish_level_15 = "ACHIEVEMENT_FISH_LEVEL_15_ID";
    public const string achievement_fish_level_30 = "ACHIEVEMENT_FISH_LEVEL_30_ID";
}

public class UI_Control : MonoBehaviour
{
    public AdMob AdMob;
    public Localizing Localizing;
    public Sound_Control Sound_Control;

    public FishObject FishObject;
    public MainCamera MainCamera;
    public MyFish_Menu MyFish_Menu;
    public FishShop_Menu FishShop_Menu;
    public Laboratory_Menu Laboratory_Menu;
    public Boast_Menu Boast_Menu;
    public Reward_Menu Reward_Menu;
    public Finish_Menu Finish_Menu;
    public Purchase_Menu Purchase_Menu;
    public Picture_Menu Picture_Menu;
    public Option_Menu Option_Menu;
    public Coupon_Menu Coupon_Menu;
    public DisplayTextPanel DisplayTextPanel;

    public GameObject Main_Menu;
    public GameObject CoinView;
    public GameObject FullSizeScreen;
    public Sprite ButtonShadowImg;
    public List<Sprite> ButtonImgList;
    public List<Color32> BackImgColorList;
    public List<Sprite> LuckItmeImgList;
    public Sprite Coin5Img;
    public Sprite Gem5Img;
    public GameObject CaremaSetPanel;
    public GameObject RewardItemValue_Prefeb;
    /// <summary>
    /// Pool of reward value popups. RewardItemValue_Insert grows it on demand and never removes
    /// entries, and an entry is reused once it turns inactive.
    /// </summary>
    public List<GameObject> RewardItemValueList = new List<GameObject>();

    public Image MainMenuBtns;
    public Button MainMenuAppearBtn;
    
    /// <summary>
    /// Size given to the picture preview. x is always set to 500, and y is recomputed from each
    /// capture's aspect ratio.
    /// </summary>
    private Vector2 pictureImageSize = Vector2.zero;

    /// <summary>
    /// Last captured screenshot. It stays alive because the preview sprite is built on it, and it
    /// is destroyed at the start of the next capture.
    /// </summary>
    public Texture2D tex;

    /// <summary>
    /// Shows a value using the first inactive pooled popup. A new one is instantiated only when
    /// every entry is active or the list is empty, so the pool size equals the most popups ever
    /// shown at once.
    /// </summary>
    public void RewardItemValue_Insert(int Value)
    {
        for (int i = 0; i < RewardItemValueList.Count; i++)
        {
            if (!RewardItemValueList[i].activeSelf)
            {
                RewardItemValueList[i].GetComponent<RewardItemValue>().Insert(Value);
                return;
            }
        }

        // New popups start at (901, 0, 0), rotated -90 degrees about Y. FishObject is assigned
        // only here, so a reused entry keeps the reference it got when it was created.
        this.RewardItemValueList.Add(Instantiate(RewardItemValue_Prefeb, new Vector3(901, 0, 0), Quaternion.Euler(0, -90f, 0)));

        RewardItemValue value = RewardItemValueList[RewardItemValueList.Count - 1].GetComponent<RewardItemValue>();
        value.FishObject = this.FishObject;
        value.Insert(Value);
    }

    /// <summary>
    /// One-time setup, run in this order: both fish menus, then purchasing, then localized text.
    /// </summary>
    private void Start()
    {
        this.MyFish_Menu.FirstSetting();
        this.FishShop_Menu.FirstSetting();
        this.Purchase_Menu.InitializePurchasing();
        this.Localizing.LanguageSet();
    }

    public void FullSizeScreen_Set()
    {
        this.Sound_Control.ButtonPushSound_Play();
        
        // Closes every open panel first. If full-screen view was already on, this closes it, and
        // the rest of the method turns it back on.
        MenuActiveCheckAndClose();

        Data.FullSizeScreen = true;
        Main_Menu.SetActive(false);
        CoinView.SetActive(false);

        // The double-coin badge is hidden with the rest of the main UI, and only when the bonus is
        // on. FullSizeScreen_Close restores it under the same check.
        if (Data.FishCoin_Double)
        {
            this.FishObject.FishCoinDouble_Img.SetActive(false);
        }

        FullSizeScreen.SetActive(true);
    }

    public void FullSizeScreen_Close()
    {
        // The flag and panel are cleared before MenuActiveCheckAndClose because that method calls
        // back here whenever FullSizeScreen is active. In the other order, the two methods would
        // keep calling each other without end.
        Data.FullSizeScreen = false;
        FullSizeScreen.SetActive(false);

        MenuActiveCheckAndClose();

        // The main screen is restored after the close pass, so it ends up visible even though
        // FullSizeScreen_Set hid it.
        Main_Menu.SetActive(true);
        CoinView.SetActive(true);

        if (Data.FishCoin_Double)
        {
            this.FishObject.FishCoinDouble_Img.SetActive(true);
        }
    }

    /// <summary>
    /// Reports the current fish level and then shows the leaderboard. When the user is not signed
    /// in, it first asks them to sign in and does both only if that succeeds; if sign-in fails,
    /// nothing happens. The report's callback is ignored, so the board opens without waiting for
    /// the score to arrive. Social.Active must be a PlayGamesPlatform, or the cast throws
    /// InvalidCastException.
    /// </summary>
    public void PlayGameLeaderBoardShow_OnClick()
    {
        this.Sound_Control.ButtonPushSound_Play();

        if (Social.localUser.authenticated)
        {
            Social.ReportScore(Data.fishLevel, GPGSIds.leaderboard_fish_level, (bool sucess) => { });

            ((PlayGamesPlatform)Social.Active).ShowLeaderboardUI(GPGSIds.leaderboard_fish_level); //리더보드 ID
        }
        else
        {
            Social.localUser.Authenticate((bool sucess) =>
            {
                if (sucess)
                {
                    Social.ReportScore(Data.fishLevel, GPGSIds.leaderboard_fish_level, (bool sucess2) => { });
                    ((PlayGamesPlatform)Social.Active).ShowLeaderboardUI(GPGSIds.leaderboard_fish_level); //리더보드 ID
                }
                else
                {
                }
            });
        }
    }

    /// <summary>
    /// Shows achievements only when the user is already signed in. It never starts a sign-in and
    /// plays no button sound.
    /// </summary>
    public void PlayGameAchievementShow_OnClick()
    {
        if (Social.localUser.authenticated)
        {
            Social.ShowAchievementsUI();
        }
    }

    /// <summary>
    /// Closes every open panel rather than just the topmost one, and returns true if at least one
    /// was open. Full-screen view is checked first and the main menu buttons last, so a visible
    /// button strip also counts as something to close. Example: with the shop and the options open,
    /// both close and the result is true.
    /// </summary>
    public bool MenuActiveCheckAndClose()
    {
        bool menuClosed = false;

        if (FullSizeScreen.activeSelf)
        {
            menuClosed = true;
            this.FullSizeScreen_Close();
        }

        if(this.MyFish_Menu.ActiveStateGet())
        {
            menuClosed = true;
            this.MyFish_Menu.SetActiveFalse();
        }

        if (this.FishShop_Menu.ActiveStateGet())
        {
            menuClosed = true;
            this.FishShop_Menu.SetActiveFalse();
        }

        if (this.Laboratory_Menu.ActiveStateGet())
        {
            menuClosed = true;
            this.Laboratory_Menu.ColseBtn_OnClick();
        }

        if (this.Purchase_Menu.ActiveStateGet())
        {
            menuClosed = true;
            this.Purchase_Menu.ColseBtn_OnClick();
        }
		
		if(this.Boast_Menu.ActiveStateGet())
		{
            menuClosed = true;
            this.Boast_Menu.ColseBtn_OnClick();
        }
		
		if(this.Reward_Menu.ActiveStateGet())
		{
            menuClosed = true;
            this.Reward_Menu.ColseBtn_OnClick();
        }

        if (this.Option_Menu.ActiveStateGet())
        {
            menuClosed = true;
            this.Option_Menu.Option_Menu_Close();
        }

        if (this.Coupon_Menu.ActiveStateGet())
        {
            menuClosed = true;
            this.Coupon_Menu.ColseBtn_OnClick();
        }

        if (this.Finish_Menu.ActiveStateGet())
        {
            menuClosed = true;
            this.Finish_Menu.Finish_Menu_Close();
        }

        if (this.Picture_Menu.ActiveStateGet())
        {
            menuClosed = true;
            this.Picture_Menu.Picture_Menu_Close();
        }

        if (this.DisplayTextPanel.ActiveStateGet())
        {
            menuClosed = true;
            this.DisplayTextPanel.DisplayTextPanel_Close();
        }

        if (this.MainMenuBtns.gameObject.activeSelf)
        {
            menuClosed = true;
            this.MainMenuDisppearBtn_Onclick();
        }

        return menuClosed;
    }

    /// <summary>
    /// Back-key handler. It is ignored while the options cloud info image is up. Otherwise it
    /// closes whatever is open, and only when nothing was open does it bring up the finish menu.
    /// </summary>
    public void EscapeKeyDown()
    {
        if (Option_Menu.CloudInfoImgActiveStateGet())
            return;

        if (!MenuActiveCheckAndClose())
        {
            this.Finish_Menu.Finish_Menu_SetActive();
        }
    }

    public void CaremaSetPanel_Setting()
    {
        this.Sound_Control.ButtonPushSound_Play();
        if (CaremaSetPanel.activeSelf)
            CaremaSetPanel.SetActive(false);
        else
            CaremaSetPanel.SetActive(true);
    }

    /// <summary>
    /// Maps zoom levels 1 to 6 onto orthographic sizes 4 to 6.5 in steps of 0.5 (size = 3.5 + 0.5 ×
    /// level, so level 3 gives 5). Any other level, including 0 or a negative number, gives 7. The
    /// size is stored in Data before MainCamera.ViewSetting runs.
    /// </summary>
    public void CaremaSetByLevel(int level)
    {
        this.Sound_Control.ButtonPushSound_Play();
        Data.ScreenSizePushCheck = 1;

        if (level == 1)
            Data.orthographicSize = 4f;
        else if (level == 2)
            Data.orthographicSize = 4.5f;
        else if (level == 3)
            Data.orthographicSize = 5f;
        else if (level == 4)
            Data.orthographicSize = 5.5f;
        else if (level == 5)
            Data.orthographicSize = 6f;
        else if (level == 6)
            Data.orthographicSize = 6.5f;
        else
            Data.orthographicSize = 7f;

        this.MainCamera.ViewSetting();
    }

    /// <summary>
    /// Appear and disappear mirror each other: exactly one of the button strip and its appear
    /// button is visible, and the camera panel is closed either way.
    /// </summary>
    public void MainMenuAppearBtn_Onclick()
    {
        this.MainMenuAppearBtn.gameObject.SetActive(false);
        this.CaremaSetPanel.SetActive(false);
        this.MainMenuBtns.gameObject.SetActive(true);
    }

    public void MainMenuDisppearBtn_Onclick()
    {
        this.MainMenuBtns.gameObject.SetActive(false);
        this.CaremaSetPanel.SetActive(false);
        this.MainMenuAppearBtn.gameObject.SetActive(true);
    }

    /// <summary>
    /// This opener and the next two show an interstitial before the sound and the menu. The
    /// purchase menu opener does not.
    /// </summary>
    public void MyFish_Menu_Open()
    {
        this.AdMob.InterstitialViewShow();
        this.Sound_Control.ButtonPushSound_Play();
        this.MyFish_Menu.MyFishMenuSetAndActive();
    }

    public void FishShop_Menu_Open()
    {
        this.AdMob.InterstitialViewShow();
        this.Sound_Control.ButtonPushSound_Play();
        this.FishShop_Menu.FishShop_MenuSetAndActive();
    }

    public void Laboratory_Menu_Open()
    {
        this.AdMob.InterstitialViewShow();
        this.Sound_Control.ButtonPushSound_Play();
        this.Laboratory_Menu.LaboratoryMenuActive();
    }

    public void Purchase_Menu_Open()
    {
        this.Sound_Control.ButtonPushSound_Play();
        this.Purchase_Menu.PurchaseMenuActive();
    }

    /// <summary>
    /// Starts an Android ACTION_SEND intent from Unity's current activity, carrying
    /// Data.GooglePlayURL as plain text with an empty subject and title. AndroidJavaClass reaches
    /// the Java runtime only in an Android player.
    /// </summary>
    public void ShareAndroid_UrlText()
    {
        this.Sound_Control.ButtonPushSound_Play();
        string subject = string.Empty;
        AndroidJavaClass intentClass = new AndroidJavaClass("android.content.Intent");
        AndroidJavaObject intentObject = new AndroidJavaObject("android.content.Intent");
        intentObject.Call<AndroidJavaObject>("setAction", intentClass.GetStatic<string>("ACTION_SEND"));
        intentObject.Call<AndroidJavaObject>("setType", "text/plain");
        intentObject.Call<AndroidJavaObject>("putExtra", intentClass.GetStatic<string>("EXTRA_SUBJECT"), subject);
        intentObject.Call<AndroidJavaObject>("putExtra", intentClass.GetStatic<string>("EXTRA_TITLE"), subject);
        intentObject.Call<AndroidJavaObject>("putExtra", intentClass.GetStatic<string>("EXTRA_TEXT"), Data.GooglePlayURL);
        AndroidJavaClass unity = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        AndroidJavaObject currentActivity = unity.GetStatic<AndroidJavaObject>("currentActivity");
        currentActivity.Call("startActivity", intentObject);
    }

    public void ShareAndroidScreenShotWithText()
    {
        string subject = string.Empty;
        AndroidJavaClass intentClass = new AndroidJavaClass("android.content.Intent");
        AndroidJavaObject intentObject = new AndroidJavaObject("android.content.Intent", new object[0]);

        intentObject.Call<AndroidJavaObject>("setAction", intentClass.GetStatic<string>("ACTION_SEND"));
        intentObject.Call<AndroidJavaObject>("setType", "image/*");
        intentObject.Call<AndroidJavaObject>("putExtra", intentClass.GetStatic<string>("EXTRA_SUBJECT"), subject);
        intentObject.Call<AndroidJavaObject>("putExtra", intentClass.GetStatic<string>("EXTRA_TITLE"), subject);
        intentObject.Call<AndroidJavaObject>("putExtra", intentClass.GetStatic<string>("EXTRA_TEXT"), Data.GooglePlayURL);
        
        // 예전 안드로이드 버전 에서는 파일위치를 권한에 입력해 주어야 했지만, 최근 안드로이드에선 필요 없음.
        AndroidJavaClass unity = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        AndroidJavaObject currentActivity = unity.GetStatic<AndroidJavaObject>("currentActivity");

        // FileProvider turns the file path into a content URI that other apps can read. The
        // authority must match a provider declared in the app manifest, or getUriForFile throws.
        AndroidJavaClass fileProviderClass = new AndroidJavaClass("android.support.v4.content.FileProvider");
        AndroidJavaObject androidFile = new AndroidJavaObject("java.io.File", new object[1] { Data.screenShotFile });
        AndroidJavaObject authority = new AndroidJavaObject("java.lang.String", new object[1] { "calraren.raising.butterflies.fileprovider" });
        AndroidJavaObject uri = fileProviderClass.CallStatic<AndroidJavaObject>("getUriForFile", new object[3] { currentActivity, authority, androidFile });
        bool fileExists = androidFile.Call<bool>("exists"); //파일 존재 여부 체크

        if (fileExists)
        {
            intentObject.Call<AndroidJavaObject>("putExtra", intentClass.GetStatic<string>("EXTRA_STREAM"), uri);
        }

        currentActivity.Call("startActivity", intentObject);
    }

    /// <summary>
    /// Type 1 hides the main menu buttons first so they are absent from the capture. Type 0
    /// captures the screen as it is.
    /// </summary>
    public void ScreenShotCapture(int type) //type , 0 = share, 1 = picture popup window
    {
        if (type == 1)
            this.MainMenuDisppearBtn_Onclick();
        
        StartCoroutine(this.ScreenShot(type));
    }

    /// <summary>
    /// Waits for the end of the frame because ReadPixels copies from the rendered frame. It then
    /// saves a PNG to Data.screenShotFile, replacing the previous one, before sharing (type 0) or
    /// previewing (type 1). Any other type only saves the file.
    /// </summary>
    private IEnumerator ScreenShot(int type)
    {
        // Frees the previous capture. For type 1, the preview sprite that used it is replaced
        // further down.
        if (tex != null)
            DestroyImmediate(tex);

        yield return new WaitForEndOfFrame();

        // Leaves out the bottom strip of AdSmartBannerHeight_pixel rows: screen coordinates start
        // at the bottom, so reading from y equal to the banner height skips the banner. Example: a
        // 1080×1920 screen with a 150-pixel banner gives a 1080×1770 texture.
        tex = new Texture2D(Screen.width, Screen.height - MainCamera.AdSmartBannerHeight_pixel, TextureFormat.RGB24, true);
        tex.ReadPixels(new Rect(0, MainCamera.AdSmartBannerHeight_pixel, Screen.width, Screen.height - MainCamera.AdSmartBannerHeight_pixel), 0, 0, true);
        tex.Apply();

        byte[] imageByte = tex.EncodeToPNG();

        System.IO.File.WriteAllBytes(Data.screenShotFile, imageByte);

        if (type == 0)
        {
            ShareAndroidScreenShotWithText();
        }
        else if (type == 1)
        {
            // Fixes the preview width at 500 and sets the height to keep the capture's aspect
            // ratio. For the example above, 500 × 1770 / 1080 ≈ 819.4.
            pictureImageSize.x = 500;
            pictureImageSize.y = pictureImageSize.x * tex.height / tex.width;
            this.Picture_Menu.PictureImage.transform.gameObject.GetComponent<RectTransform>().sizeDelta = pictureImageSize;

            // The sprite is centred and uses tex directly, which is why tex is kept until the next
            // capture.
            this.Picture_Menu.PictureImage.sprite = Sprite.Create(tex, new Rect(0, 0, tex.width, tex.height), new Vector2(0.5f, 0.5f));
            this.Picture_Menu.Picture_Menu_ActiveTrue();
        }
    }
}
