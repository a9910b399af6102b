/*
 * Holds the game's global state in static fields and saves it to PlayerPrefs. Start initializes
 * Google Play Games, builds file paths, loads settings and the JSON-encoded aquarium, rebuilds the
 * fish in the scene from per-level counts and sets up ads. Only after all that does it set
 * LoadedCheck. Saving recounts the active fish by level, copies the statics into a JsonDataClass
 * and stores its JSON under one key; this runs on pause and on quit unless the finish menu already
 * saved. Loading copies the fields back, so the field lists in DataToJsonObject and JsonStrToData
 * must match.
 */
using System.IO;
using UnityEngine;
using GooglePlayGames;
using GooglePlayGames.BasicApi.SavedGame;
using UnityEngine.SocialPlatforms;

public class Data : MonoBehaviour
{
    public Sound_Control Sound_Control;
    public AdMob Admob;
    /// <summary>
    /// Set only while DataSave runs, so DataSaveCheckAndCommand skips any nested save request.
    /// </summary>
    public static bool dataSaveCheck = false;
    //----
    public static int OneAuto_Left_Count = 0;
    public static int ReviewCheck = 0;
    public static int ScreenSizePushCheck = 0;
    /// <summary>
    /// 1 means ads are removed; AdMob reads it, and JsonStrToData never replaces a 1 with the saved
    /// value.
    /// </summary>
    public static int AD_ViewRemove = 0;
    public static int MusicOn = 1;
    public static int SoundOn = 1;
    public static int BackgroundIndex = 2;
    public static float orthographicSize = 5.5f;
    //------
    public static int fishLevel = 0;

    public static int eggToFishLevel_Down = 0;
    public static int eggToFishLevel_Up = 0;
    public static int fishCountNow = 0;
    public static int fishcountLimit = 6;
    public static int eggCountNow = 3;
    public static int eggcountLimit = 6;
    public static float eggTimeGap = 6f;
    public static long fishCoin = 100;
    public static float fishCoinCreateTime = 6f;
    public static int OneAuto_Count = 0;

    public static bool FishCoin_Double = false;
    public static bool FishCoin_Reward_CoolTime = false;

    public static bool FullSizeScreen = false;

    /// <summary>
    /// One slot per fish level, 0 to 75, matching the JsonDataClass array and the final level 75
    /// used by coupons.
    /// </summary>
    int[] FishLevelCount_List = new int[76];
    Vector3 newFishPosition = Vector3.zero;
    public MainCamera MainCamera;
    public FishObject FishObject;
    int randomInt;
    Quaternion insertFishRotation;

    public static string saveImgFilePath = "";
    public static string screenShotFile = "";
    public static string dataFile = "";

    /// <summary>
    /// Set at the end of a successful Start, so a pause or quit before loading finishes never
    /// overwrites saved data with initial values.
    /// </summary>
    public static bool LoadedCheck = false;

    /// <summary>
    /// Set by the finish menu after its own save, so the pause and quit handlers do not save again.
    /// </summary>
    public static bool FinishSavedCheck = false;


    public static string GooglePlayURL = "https://play.google.com/store/apps/details?id=calraren.raising.butterflies";
    public static string GooglePlayMarketURL = "market://details?id=calraren.raising.butterflies";

    [SerializeField]
    public class JsonDataClass
    {
        public int AD_ViewRemove = 0;

        //------
        public int fishLevel = 0;
        public float orthographicSize = 5;
        public int eggToFishLevel_Down = 0;
        public int eggToFishLevel_Up = 0;
        public int fishCountNow = 0;
        public int fishcountLimit = 100;
        public int[] FishLevelCount_List = new int[76];
        //------
        public int eggCountNow = 0;
        public int eggcountLimit = 100;
        public float eggTimeGap = 0.1f;
        //------
        public long fishCoin = 999999;
        public float fishCoinCreateTime = 6f;
        public int OneAuto_Count = 0;
    }

    public void GooglePlayGameSet()
    {
        // The config must enable saved games and be passed to InitializeInstance before Activate
        // makes this the active Social platform.
        GooglePlayGames.BasicApi.PlayGamesClientConfiguration config = new GooglePlayGames.BasicApi.PlayGamesClientConfiguration.Builder()
        // 클라우드 저장을 사용할 수 있도록 설정합니다.
        .EnableSavedGames()
        .Build();
        GooglePlayGames.PlayGamesPlatform.InitializeInstance(config);
        GooglePlayGames.PlayGamesPlatform.DebugLogEnabled = false;
        GooglePlayGames.PlayGamesPlatform.Activate();
        
        // login google account
        Social.localUser.Authenticate((bool success) =>
        {
        });
    }

    //-------
    void DataLoad()
    {
        ReviewCheck = PlayerPrefs.GetInt("ReviewCheck", 0);
        ScreenSizePushCheck = PlayerPrefs.GetInt("ScreenSizePushCheck", 0);
        MusicOn = PlayerPrefs.GetInt("MusicOn", 1);
        if(MusicOn == 1)
        {
            Sound_Control.Music_Audio.Play();
        }

        SoundOn = PlayerPrefs.GetInt("SoundOn", 1);

        // A missing key yields 4, which is used directly as an index into BackgroundImageList.
        BackgroundIndex = PlayerPrefs.GetInt("BackgroundIndex", 4);
        MainCamera.BackgroundImageSpriteRenderer.sprite = MainCamera.BackgroundImageList[BackgroundIndex];

        // Without a saved aquarium, the static fields keep their initial values and
        // FishLevelCount_List stays all zero.
        if (PlayerPrefs.HasKey("MyAquarium"))
        {
            string jsonObject = PlayerPrefs.GetString("MyAquarium");
            JsonStrToData(jsonObject);
        }
    }
    /// <summary>
    /// Clears every active egg and fish from the scene, then respawns fish from FishLevelCount_List
    /// and refreshes the coin, count, egg and auto UI.
    /// </summary>
    public void DataCommand()
    {
        MainCamera.ViewSetting();
        //-----
        //-----FishEggList reset
        for (int i = 0; i < FishObject.FishEggList.Count; ++i)
        {
            if (FishObject.FishEggList[i].activeSelf)
            {
                FishObject.FishEggList[i].GetComponent<Fish_Egg>().EggSetActive_False();
            }
        }
        //-----FishList reset
        for (int i = 0; i < FishObject.LevelFish_List.Count; ++i)
        {
            if (FishObject.LevelFish_List[i].activeSelf)
            {
                FishObject.LevelFish_List[i].SetActive(false);
                FishObject.LevelFishMove_List[i].matchFish = null;
                FishObject.LevelFishMove_List[i].BubbleObjectRemove();
            }
        }
        FishObject.catchFish_01_Object = null;
        FishObject.catchFish_01_FishMove = null;
        //------
        int sumFish = 0;
        for (int i = 0; i < FishLevelCount_List.Length; ++i)
        {
            sumFish += FishLevelCount_List[i];
        }
        // Example: on a first launch with no saved aquarium, every count is 0, so six level-0 fish
        // are spawned.
        if(sumFish == 0)
        {
            FishLevelCount_List[0] = 6;
        }

        for (int level = 0; level < FishLevelCount_List.Length; ++level)
        {
            for (int i = 0; i < FishLevelCount_List[level]; ++i)
            {
                // Each fish gets a random y and z inside the camera limits, a random ±20 degree
                // tilt, and faces one of two opposite directions.
                newFishPosition.y = UnityEngine.Random.Range(MainCamera.downLimit, MainCamera.upLimit);
                newFishPosition.z = UnityEngine.Random.Range(MainCamera.eggLeftLimit, MainCamera.eggRightLimit);
                randomInt = UnityEngine.Random.Range(0, 2);
                if (randomInt == 0)
                {
                    insertFishRotation = Quaternion.Euler(UnityEngine.Random.Range(-20f, 20f), 0, 0);
                    
                }
                else
                {
                    insertFishRotation = Quaternion.Euler(UnityEngine.Random.Range(-20f, 20f), 180, 0);
                }
                FishObject.LevelFishInsert(level, newFishPosition, insertFishRotation, false, true);
            }
        }
        FishObject.FishCoinUI_Set();
        FishObject.FishCountUI_Set();
        FishObject.eggCountTextUI_Set();
        FishObject.OneAutoUI_Set();
        // The first hint panel is shown while the player's fish level is below 3.
        if (fishLevel < 3)
        {
            FishObject.DisplayTextPanel.DisplayTextPanelActive(0);
        }
    }
    public void DataSaveCheckAndCommand()
    {
        if(LoadedCheck && !(dataSaveCheck))
        {
            dataSaveCheck = true;
            DataSave();
            dataSaveCheck = false;
        }
    }
    /// <summary>
    /// Stores the settings and the aquarium JSON in PlayerPrefs and returns that JSON string.
    /// </summary>
    public string DataSave()
    {
        PlayerPrefs.SetInt("ReviewCheck", ReviewCheck);
        PlayerPrefs.SetInt("ScreenSizePushCheck", ScreenSizePushCheck);
        PlayerPrefs.SetInt("MusicOn", MusicOn);
        PlayerPrefs.SetInt("SoundOn", SoundOn);
        PlayerPrefs.SetInt("BackgroundIndex", BackgroundIndex);
        JsonDataClass dataObject = DataToJsonObject();
        string jsonObject = JsonUtility.ToJson(dataObject);
        PlayerPrefs.SetString("MyAquarium", jsonObject);
        return jsonObject;
    }

    JsonDataClass DataToJsonObject()
    {
        // Counts are rebuilt from the scene rather than kept current. Each active fish adds one to
        // the slot for its fishLevel, which must lie in 0 to 75.
        for (int i = 0; i < FishLevelCount_List.Length; ++i)
        {
            FishLevelCount_List[i] = 0;
        }
        for (int i = 0; i < FishObject.LevelFish_List.Count; ++i)
        {
            if (FishObject.LevelFish_List[i].activeSelf)
            {
                FishLevelCount_List[FishObject.LevelFishMove_List[i].fishLevel] += 1;
            }
        }

        JsonDataClass dataObject = new JsonDataClass();
        for (int i = 0; i < dataObject.FishLevelCount_List.Length; ++i)
        {
            dataObject.FishLevelCount_List[i] = FishLevelCount_List[i];
        }
        dataObject.AD_ViewRemove = AD_ViewRemove;
        dataObject.orthographicSize = orthographicSize;
        dataObject.fishLevel = Data.fishLevel;
        dataObject.eggToFishLevel_Down = Data.eggToFishLevel_Down;
        dataObject.eggToFishLevel_Up = Data.eggToFishLevel_Up;
        dataObject.fishCountNow = Data.fishCountNow;
        dataObject.fishcountLimit = Data.fishcountLimit;
        dataObject.eggCountNow = Data.eggCountNow;
        dataObject.eggcountLimit = Data.eggcountLimit;
        dataObject.eggTimeGap = Data.eggTimeGap;
        dataObject.fishCoin = Data.fishCoin;
        dataObject.fishCoinCreateTime = Data.fishCoinCreateTime;
        dataObject.OneAuto_Count = OneAuto_Count;
        return dataObject;
    }
    public void JsonStrToData(string jsonObject_Str)
    {
        JsonDataClass dataObject = JsonUtility.FromJson<JsonDataClass>(jsonObject_Str);
        for (int i = 0; i < FishLevelCount_List.Length; ++i)
        {
            FishLevelCount_List[i] = 0;
        }
        // Copies over the saved array's own length; if the saved array is shorter, the remaining
        // levels stay at the zero set just above.
        for (int i = 0; i < dataObject.FishLevelCount_List.Length; ++i)
        {
            FishLevelCount_List[i] = dataObject.FishLevelCount_List[i];
        }
        // Once ads are removed in this session, a saved 0 cannot turn them back on.
        if(AD_ViewRemove != 1)
        {
            AD_ViewRemove = dataObject.AD_ViewRemove;
        }
        orthographicSize = dataObject.orthographicSize;
        Data.fishLevel = dataObject.fishLevel;
        Data.eggToFishLevel_Down = dataObject.eggToFishLevel_Down;
        Data.eggToFishLevel_Up = dataObject.eggToFishLevel_Up;
        Data.fishCountNow = dataObject.fishCountNow;
        Data.fishcountLimit = dataObject.fishcountLimit;
        Data.eggCountNow = dataObject.eggCountNow;
        Data.eggcountLimit = dataObject.eggcountLimit;
        Data.eggTimeGap = dataObject.eggTimeGap;
        Data.fishCoin = dataObject.fishCoin;
        Data.fishCoinCreateTime = dataObject.fishCoinCreateTime;
        OneAuto_Count = dataObject.OneAuto_Count;
    }
    
    //--------
    void CreateDirPath(string sDirPath)
    {
        DirectoryInfo dir_info = new DirectoryInfo(sDirPath);
        if (dir_info.Exists == false)
        {
            dir_info.Create();
        }
    }
    void Start()
    {
        try
        {
            GooglePlayGameSet();
            dataFile = Application.persistentDataPath;
            // Drops the last path segment: for example, "/x/y/files" becomes "/x/y", and both
            // files below are placed there.
            dataFile = dataFile.Substring(0, dataFile.LastIndexOf('/'));
            screenShotFile = dataFile + Path.DirectorySeparatorChar + "ScreenShot.png";
            saveImgFilePath = dataFile + Path.DirectorySeparatorChar + "RaisingButterflies";
            CreateDirPath(saveImgFilePath);
            DataLoad();
            DataCommand();
            Admob.AdMob_Set();
            LoadedCheck = true;
        }
        catch
        {
            // Any startup exception quits the app. LoadedCheck stays false, so the quit handler
            // does not save partly loaded state.
            Application.Quit();
        }
    }
    void OnApplicationPause(bool pause)
    {
        // Saves only when the app goes into the background, not when it resumes.
        if (pause)
        {
            if (!FinishSavedCheck)
            {
                DataSaveCheckAndCommand();
            }
        }
    }
    void OnApplicationQuit()
    {
        if (!FinishSavedCheck)
        {
            DataSaveCheckAndCommand();
        }
    }
}
