/*
 * Runs the butterfly tank: it spawns and pools level-numbered butterflies, eggs, particles,
 * bubbles and coin pop-ups, and reuses any inactive instance before instantiating a new one.
 * Update drives the timers for autosave, coin doubling, the reward cooldown, lucky items and egg
 * regeneration, and it writes shared state into the static Data fields. Eggs hatch through
 * LevelFishInsertFromEgg into LevelFishInsert. LevelFish_List, LevelFishMove_List and
 * LevelFishLevelNum_List are parallel lists: one index names the same butterfly in all three. The
 * OneAuto button pairs two active, unmatched butterflies of equal level by linking their FishMove
 * components to each other.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class FishObject : MonoBehaviour {
    public RuntimeAnimatorController Butterfly_all_Ani;
    public RuntimeAnimatorController Butterfly_Fly_Ani;
    public RuntimeAnimatorController Butterfly_all_Ani2;
    public RuntimeAnimatorController Butterfly_Fly_Ani2;
    public Data DataControl;
    public Sound_Control Sound_Control;
    public GameObject CreateEggPushImg;
    public FishShop_Menu FishShop_Menu;
    public FishObject fishObject;
    public Laboratory_Menu Laboratory_Menu;
    public Boast_Menu Boast_Menu;
    public LuckyItem LuckyItem;
    public DisplayTextPanel DisplayTextPanel;
    public List<int> FishEachCoinValue_List;
    public List<GameObject> LevelFishPrefab_List;
    public List<GameObject> LevelFish_List = new List<GameObject>();
    public List<FishMove> LevelFishMove_List = new List<FishMove>();
    /// <summary>
    /// Holds the level of each entry in LevelFish_List at the same index, so the pool lookup can
    /// match on level without reading the FishMove component.
    /// </summary>
    private List<int> LevelFishLevelNum_List = new List<int>();
    private FishMove insertFishMove;
    private GameObject insertFishInstantiate;
    private int rightTemp;
    private float MovieRewardCoin_Value;
    private int MovieRewardCoin_Level;
    private Quaternion insertFishRotation;
    private int randomInt;
    private Vector3 scaleVector_2_1 = new Vector3(2.1f, 2.1f, 2.1f);
    private int randomFishLevel;
    /// <summary>
    /// Starts at -1, which no real level equals, so the first egg roll is never rejected as a
    /// repeat.
    /// </summary>
    private int randomFishLevel_Last = -1;
    public GameObject FishEgg_Prefab;
    public List<GameObject> FishEggList = new List<GameObject>();
    private Vector3 insertEggPosition = new Vector3(-2.0f, 0f, 0f);
    public GameObject catchFish_01_Object;
    public FishMove catchFish_01_FishMove;
    public int catchFish_01_Level;
    public ParticleSystem appearParticle_Prefab;
    private ParticleSystem AppearParticleInstance;
    private List<ParticleSystem> AppearParticleList = new List<ParticleSystem>();
    public GameObject bubble_Prefab;
    private List<GameObject> BubbleList = new List<GameObject>();
    public GameObject catchedRound_Prefab;
    private List<GameObject> CatchedRoundList = new List<GameObject>();
    public GameObject FishCoinBubblePrefab;
    private GameObject FishCoinBubbleInstantiate;
    private FishCoinBubble FishCoinBubbleClass;
    public List<GameObject> FishCoinBubble_List = new List<GameObject>();
    public List<FishCoinBubble> FishCoinBubbleClass_List = new List<FishCoinBubble>();
    public GameObject FishCoinDouble_Img;
    public Image FishCoinDoubleProgress;
    public Image FishCoin_Double_CoolTime_Progress;
    private float FishCoin_Double_LeftTime;
    private float FishCoin_Reward_CoolTime_LeftTime;
    public Image FishCoin_Reward_CoolTime_Progress;
    public Image EggCountProgress;
    public Text EggCountTxt;
    private float eggLeftTime;
    private float updataTime;
    /// <summary>
    /// Length in seconds of both the coin-double effect and the reward cooldown, and also the
    /// divisor that turns their remaining time into a 0–1 fill amount.
    /// </summary>
    private float coolTimeFullValue = 300f;
    private int ScreenSizePushCount;
    private float dataSaveLeftTime = 60f;
    public Image FishCountProgress;
    public Text FishCountTxt;
    private int FishCount;
    public List<Text> FishCoinTextUIList;
    private long fishCoin_quotient;
    private long fishCoin_remainder;
    public Image OneAutoFrontImg;
    public Text OneAuto_Text;
    private int fishlevel_temp;
    /// <summary>
    /// Indexed by fish level 0–74; for each level, slot 00 holds the list index of the first
    /// eligible butterfly and slot 01 the second, with -1 meaning none found yet.
    /// </summary>
    private int[] OneAutoCheckList_00 = new int[75];
    private int[] OneAutoCheckList_01 = new int[75];
    private int fishIndex_00;
    private int fishIndex_01;
    /// <summary>
    /// Bounds in seconds for the random delay between lucky-item spawns; the first spawn comes
    /// after 60 seconds.
    /// </summary>
    private float luckItemInsertLeftTime_up = 120f;
    private float luckItemInsertLeftTime_down = 60f;
    private float luckItemInsertLeftTime = 60f;

    public void BubbleSound_Play() {
        Sound_Control.BubbleSound_Play();
    }

    public void FishCreate_False_Play() {
        Sound_Control.FishCreate_False_Play();
    }

    public void WaterTicSound_Play() {
        Sound_Control.WaterTicSound_Play();
    }

    /// <summary>
    /// Reward is taken from the coin value of the middle egg level, times the fish limit, times
    /// coins per minute. For example, Down 10 and Up 20 give level 15; with a coin value of 50, a
    /// limit of 10 and a create time of 5 s, that is 50*10*12 = 6000. This becomes 27000 when
    /// FromView is true and 24000 otherwise, and the result is never less than 1000.
    /// </summary>
    public float MovieRewardCoin_Value_Get(bool FromView) {
        MovieRewardCoin_Level = Data.eggToFishLevel_Down + (int)((Data.eggToFishLevel_Up - Data.eggToFishLevel_Down)/2f);
        MovieRewardCoin_Value = (float)FishEachCoinValue_List[MovieRewardCoin_Level] * Data.fishcountLimit * (60f / Data.fishCoinCreateTime);

        if(FromView) {MovieRewardCoin_Value *= 4.5f;}
        else {MovieRewardCoin_Value *= 4f;}
        
        if(MovieRewardCoin_Value < 1000f) {MovieRewardCoin_Value = 1000f;}

        return MovieRewardCoin_Value;
    }

    /// <summary>
    /// The x of the passed position is always replaced with a random 0–900 value. The method
    /// returns false only when no prefab exists for the level. It reuses an inactive pooled
    /// butterfly of the same level when there is one, and otherwise instantiates and configures a
    /// new one.
    /// </summary>
    public bool LevelFishInsert(int level, Vector3 position, Quaternion rotation, bool appearParticle = true, bool gameDataLoad = false) {
        position.x = Random.Range(0f, 900f);
        if(LevelFishPrefab_List.Count <= level) { return false; }

        // A level above the recorded best becomes the new best, is saved at once, and shows the
        // new-fish sound and boast panel; levels 1 and 75 also show their own text panels.
        if(level > Data.fishLevel) {
            Data.fishLevel = level;
            DataControl.DataSaveCheckAndCommand();
            if(level == 1) {DisplayTextPanel.DisplayTextPanelActive(2);}
            else if(level == 75) {DisplayTextPanel.DisplayTextPanelActive(4);}
            Sound_Control.NewFishSound_Play();
            Boast_Menu.FishSetAndActive(level);
        }

        for(int a = 0; a < LevelFish_List.Count; a++) {
            if(LevelFishLevelNum_List[a] == level && !LevelFish_List[a].activeSelf) {
                LevelFish_List[a].transform.position = position;
                LevelFish_List[a].transform.rotation = rotation;
                if(appearParticle) {LevelFishMove_List[a].AppearPartic = AppearParticleInstanceGet(position);}
                // On game load, each butterfly gets a random first coin time in 0.1 to
                // fishCoinCreateTime, so the first coins of restored butterflies are spread out;
                // new spawns wait the full interval.
                if(gameDataLoad){
                    LevelFishMove_List[a].fishCoinCreateLeftTime = Random.Range(0.1f, Data.fishCoinCreateTime);
                    LevelFishMove_List[a].Fly_Animation(false,true);
                } else{
                    LevelFishMove_List[a].fishCoinCreateLeftTime = Data.fishCoinCreateTime;
                    LevelFishMove_List[a].Fly_Animation(true,false);
                }
                LevelFish_List[a].SetActive(true);
                return true;
            }
        }

        insertFishInstantiate = Instantiate(LevelFishPrefab_List[level], position, rotation);
        // Levels 71–75 are scaled up in steps, from 1.05x to 1.22x of the base 2.1 scale; all
        // other levels use 2.1.
        if(level == 71 || level == 72) { insertFishInstantiate.transform.localScale = scaleVector_2_1 * 1.05f;}
        else if(level == 73) { insertFishInstantiate.transform.localScale = scaleVector_2_1 * 1.1f;}
        else if(level == 74) { insertFishInstantiate.transform.localScale = scaleVector_2_1 * 1.15f;}
        else if(level == 75) { insertFishInstantiate.transform.localScale = scaleVector_2_1 * 1.22f;}
        else { insertFishInstantiate.transform.localScale = scaleVector_2_1;}
        
        insertFishMove = insertFishInstantiate.GetComponent<FishMove>();
        insertFishMove.fishLevel = level;
        insertFishMove.fishEachCoinValue = FishEachCoinValue_List[level];
        insertFishMove.FishObject = fishObject; 
        // Collider size is multiplied by the x scale so FishMove gets the world-sized box, e.g.
        // size 1 at level 75 gives 2.562.
        insertFishMove.MyBoxColliderSize = insertFishInstantiate.GetComponent<BoxCollider>().size * insertFishInstantiate.transform.localScale.x;
        insertFishMove.ButterflyAnimator = insertFishInstantiate.transform.GetChild(0).gameObject.GetComponent<Animator>();
        // The variant is chosen by comparing the child animator's controller with
        // Butterfly_Fly_Ani: version 1 on a match, version 2 for any other controller.
        if(insertFishMove.ButterflyAnimator.runtimeAnimatorController == Butterfly_Fly_Ani ) { insertFishMove.Butterfly_Version = 1; }
        else { insertFishMove.Butterfly_Version = 2; }
        //bool MoveRight
        rightTemp = Random.Range(0,2);
        if(rightTemp == 0) { insertFishMove.MoveRight = true; } 
        else { insertFishMove.MoveRight = false; }
        //float UpDownValue
        insertFishMove.UpDownValue = Random.Range(-20f, 20f);

        // These three adds must stay together and in this order so one index keeps naming the same
        // butterfly in all parallel lists.
        LevelFish_List.Add(insertFishInstantiate);
        LevelFishMove_List.Add(insertFishMove);
        LevelFishLevelNum_List.Add(level);
        if(appearParticle) {insertFishMove.AppearPartic = AppearParticleInstanceGet(position);}
        if(gameDataLoad){
            insertFishMove.fishCoinCreateLeftTime = Random.Range(0.1f, Data.fishCoinCreateTime);
            insertFishMove.Fly_Animation(false,true);
        } else{
            insertFishMove.fishCoinCreateLeftTime = Data.fishCoinCreateTime;
            insertFishMove.Fly_Animation(true,false);
        }

        return true;
    }

    /// <summary>
    /// The call is ignored unless a prefab exists for eggToFishLevel_Up. The new butterfly faces
    /// either 0 or 180 degrees of yaw, chosen at random, with a random pitch of ±20 degrees.
    /// </summary>
    public void LevelFishInsertFromEgg(Vector3 insertFishPosition) {
        if(LevelFishPrefab_List.Count <= Data.eggToFishLevel_Up) { return; }
        Sound_Control.EggToButterfly_Play();
        insertFishPosition.x = Random.Range(0f, 900f);

        randomInt = Random.Range(0,2);
        if(randomInt == 0) { insertFishRotation = Quaternion.Euler(Random.Range(-20f, 20f), 0f, 0f); }
        else { insertFishRotation = Quaternion.Euler(Random.Range(-20f, 20f), 180f, 0f); }

        // The upper egg level is clamped to 75, the highest level the code treats specially.
        if(Data.eggToFishLevel_Up > 75) {Data.eggToFishLevel_Up = 75;}
        // When the range holds one level, the reroll loop is skipped; otherwise that loop could
        // never find a level different from the last one.
        if(Data.eggToFishLevel_Down == Data.eggToFishLevel_Up) { randomFishLevel = Data.eggToFishLevel_Up; }
        else { 
            randomFishLevel = Random.Range(Data.eggToFishLevel_Down, Data.eggToFishLevel_Up+1);
            // Rerolls until the level differs from the previous egg's level, so two eggs in a row
            // never give the same level while the range holds two or more levels.
            while(randomFishLevel == randomFishLevel_Last) { randomFishLevel = Random.Range(Data.eggToFishLevel_Down, Data.eggToFishLevel_Up+1); }
            randomFishLevel_Last = randomFishLevel;
        }

        LevelFishInsert(randomFishLevel, insertFishPosition, insertFishRotation, true, false);
        // The shop's per-level counts are refreshed only while the shop is open.
        if(FishShop_Menu.ActiveStateGet()) {FishShop_Menu.FishLevelCount_Set();}
    }

    public void eggCountTextUI_Set() {
        EggCountTxt.text = Data.eggCountNow.ToString() + "/" + Data.eggcountLimit.ToString();
    }

    /// <summary>
    /// The steps run in this order: prefab guard, tank-full check (the full-tank message shows only
    /// while the limit is below 7), then the egg stock check. After that one egg is taken from
    /// stock and placed at a random y/z inside the camera's egg limits, with x fixed at -2.
    /// </summary>
    public void InsertNewEgg() {
        if(LevelFishPrefab_List.Count <= Data.eggToFishLevel_Up) { return; }
        if(Data.fishCountNow >= Data.fishcountLimit) { if(Data.fishcountLimit < 7) {DisplayTextPanel.DisplayTextPanelActive(1);} return; } 
        if(Data.eggCountNow < 1) { return; }
        Sound_Control.EggCreate_Play();
        Data.eggCountNow--;
        eggCountTextUI_Set();
        insertEggPosition.y = Random.Range(MainCamera.eggDownLimit, MainCamera.eggUpLimit);
        insertEggPosition.z = Random.Range(MainCamera.eggLeftLimit, MainCamera.eggRightLimit);
        
        for(int a = 0; a < FishEggList.Count; a++) {
            if(!FishEggList[a].activeSelf) {
                FishEggList[a].transform.position = insertEggPosition;
                FishEggList[a].SetActive(true);
                // Count is refreshed after activation, because FishCountUI_Set counts active eggs
                // as well as butterflies.
                FishCountUI_Set();
                return;
            }
        }

        FishEggList.Add(Instantiate(FishEgg_Prefab,insertEggPosition, Quaternion.Euler(0f, -90f, 0f)));
        FishEggList[FishEggList.Count-1].GetComponent<Fish_Egg>().FishObject = fishObject;
        FishCountUI_Set();
        return;
    }

    /// <summary>
    /// The particle spawns 0.15 below the butterfly. A pooled system is reused as soon as it has
    /// stopped playing, with no need for deactivation.
    /// </summary>
    public ParticleSystem AppearParticleInstanceGet(Vector3 position) {
        position.y -= 0.15f;

        for(int a = 0; a < AppearParticleList.Count; a++) {
            if(!AppearParticleList[a].isPlaying) {
                AppearParticleList[a].transform.position = position;
                AppearParticleList[a].Play();
                return AppearParticleList[a];
            }
        }

        AppearParticleInstance = Instantiate(appearParticle_Prefab, position, Quaternion.Euler(0, 0, 0));
        AppearParticleInstance.Play();
        AppearParticleList.Add(AppearParticleInstance);
        return AppearParticleInstance;
    }

    /// <summary>
    /// Pool lookup: the first inactive bubble is reactivated. If none is found, a new one is
    /// created at the origin, appended and returned; the caller positions it.
    /// </summary>
    public GameObject BubbleInstanceGet() {
        for(int a = 0; a < BubbleList.Count; a++) {
            if(!BubbleList[a].activeSelf) {
                BubbleList[a].SetActive(true);
                return BubbleList[a];
            }
        }

        BubbleList.Add(Instantiate(bubble_Prefab, Vector3.zero, Quaternion.Euler(0f, -90f, 0f)));
        return BubbleList[BubbleList.Count-1];
    }

    /// <summary>
    /// Same pooling rule as the bubble pool, used for the markers that OneAuto puts on paired
    /// butterflies.
    /// </summary>
    public GameObject CatchedRoundInstanceGet() {
        for(int a = 0; a < CatchedRoundList.Count; a++) {
            if(!CatchedRoundList[a].activeSelf) {
                CatchedRoundList[a].SetActive(true);
                return CatchedRoundList[a];
            }
        }

        CatchedRoundList.Add(Instantiate(catchedRound_Prefab, Vector3.zero, Quaternion.Euler(0, 0, 0)));
        return CatchedRoundList[CatchedRoundList.Count-1];
    }

    void Start() {
        FishCountTxt.text = Data.fishCountNow.ToString() + " / " + Data.fishcountLimit.ToString();
        FishCountProgress.fillAmount = (float)Data.fishCountNow / Data.fishcountLimit;
        FishCoinUI_Set();
    }

    /// <summary>
    /// Coins are credited before the full-screen check, so in full-screen mode the value is still
    /// earned but no pop-up is shown. With doubling on, a value of 15 adds 30 and the pop-up reads
    /// "+30".
    /// </summary>
    public void InsertFishCoinBubble(Vector3 FishCoinBubblePosition, int FishCoinValue) {
        if(Data.FishCoin_Double) { FishCoinValue*=2; }
        Data.fishCoin += FishCoinValue;
        FishCoinUI_Set();

        if(Data.FullSizeScreen){
            return;
        }
        
        for(int a = 0; a < FishCoinBubble_List.Count; a++) {
            if(!FishCoinBubble_List[a].activeSelf) {
                FishCoinBubble_List[a].transform.position = FishCoinBubblePosition;
                string FCB_BubbleValueString = ("+" + FishCoinValue.ToString());
                FishCoinBubbleClass_List[a].ValueBackText.text = FCB_BubbleValueString;
                FishCoinBubbleClass_List[a].ValueText.text = FCB_BubbleValueString;
                FishCoinBubble_List[a].SetActive(true);
                return;
            }
        }

        FishCoinBubbleInstantiate = Instantiate(FishCoinBubblePrefab, FishCoinBubblePosition, Quaternion.Euler(0, 0, 0));
        FishCoinBubbleClass = FishCoinBubbleInstantiate.GetComponent<FishCoinBubble>();
        string FCB_BubbleValueString_01 = ("+" + FishCoinValue.ToString());
        FishCoinBubbleClass.ValueBackText.text = FCB_BubbleValueString_01; 
        FishCoinBubbleClass.ValueText.text = FCB_BubbleValueString_01;
        // Both lists grow together, so FishCoinBubbleClass_List[a] is always the component of
        // FishCoinBubble_List[a].
        FishCoinBubble_List.Add(FishCoinBubbleInstantiate);
        FishCoinBubbleClass_List.Add(FishCoinBubbleClass);
    }
    
    /// <summary>
    /// Starts a 300 s doubling period; Update counts it down, then hides the icon and tells
    /// Laboratory_Menu when it ends.
    /// </summary>
    public void FishCoin_Double_Set() {
        FishCoin_Double_LeftTime = coolTimeFullValue;
        Data.FishCoin_Double = true;
        FishCoinDouble_Img.SetActive(true);
        FishCoinDoubleProgress.fillAmount = 1f;
        FishCoin_Double_CoolTime_Progress.fillAmount = 1f;
        FishCoin_Double_CoolTime_Progress.gameObject.SetActive(true);
    }

    public void FishCoin_Reward_CoolTime_Set() {
        FishCoin_Reward_CoolTime_LeftTime = coolTimeFullValue;
        Data.FishCoin_Reward_CoolTime = true;
        FishCoin_Reward_CoolTime_Progress.fillAmount = 1f;
        FishCoin_Reward_CoolTime_Progress.gameObject.SetActive(true);
    }

    void Update() {
        // All timers below use the smoothed frame delta, so they advance only while Update runs.
        updataTime = Time.smoothDeltaTime;
        
        dataSaveLeftTime -= updataTime;
        if(dataSaveLeftTime < 0f) {
            DataControl.DataSaveCheckAndCommand();
            dataSaveLeftTime = 60f;
        }

        if(Data.FishCoin_Double) {
            FishCoin_Double_LeftTime -= updataTime;
            if(FishCoin_Double_LeftTime < 0f) {
                Data.FishCoin_Double = false;
                FishCoinDouble_Img.SetActive(false);
                FishCoin_Double_CoolTime_Progress.gameObject.SetActive(false);
                Laboratory_Menu.FishCoin_Double_Set();
            } else {
                // Both bars show the same remaining fraction, e.g. 75 s left gives 0.25.
                FishCoinDoubleProgress.fillAmount = FishCoin_Double_CoolTime_Progress.fillAmount = (FishCoin_Double_LeftTime/coolTimeFullValue);
            }
        }

        if(Data.FishCoin_Reward_CoolTime) {
            FishCoin_Reward_CoolTime_LeftTime -= updataTime;
            if(FishCoin_Reward_CoolTime_LeftTime < 0f) {
                Data.FishCoin_Reward_CoolTime = false;
                FishCoin_Reward_CoolTime_Progress.gameObject.SetActive(false);
                Laboratory_Menu.FishCoin_Reward_Set();
            } else {
                FishCoin_Reward_CoolTime_Progress.fillAmount = (FishCoin_Reward_CoolTime_LeftTime/coolTimeFullValue);
            }
        }

        luckItemInsertLeftTime -= updataTime;
        // The next delay is rerolled even in full-screen mode; only the sound and the item are
        // skipped there.
        if(luckItemInsertLeftTime < 0f) {
            luckItemInsertLeftTime = Random.Range(luckItemInsertLeftTime_down, luckItemInsertLeftTime_up);
            if(!Data.FullSizeScreen) {
                Sound_Control.LuckItemAppear_Play();
                LuckyItem.InseartLuckyItem();
            }
        }

        eggLeftTime += updataTime;
        // While the egg stock is full, the timer is held at 0, so regeneration restarts from zero
        // after the next egg is used. Otherwise one egg is added each time eggTimeGap elapses.
        if(Data.eggCountNow >= Data.eggcountLimit) {
            EggCountProgress.fillAmount = 1f;
            eggLeftTime = 0f;
        } else if(eggLeftTime > Data.eggTimeGap) {
            eggLeftTime = 0f;
            Data.eggCountNow++;
            eggCountTextUI_Set();
        } else {
            EggCountProgress.fillAmount = (eggLeftTime / Data.eggTimeGap);
        }
    }

    /// <summary>
    /// fishCountNow is recomputed from the active butterflies plus the active eggs, so it reflects
    /// the pools rather than a running counter.
    /// </summary>
    public void FishCountUI_Set() {
        FishCount = 0;
        for(int a = 0; a < LevelFish_List.Count; a++) { if(LevelFish_List[a].activeSelf) { FishCount++; } }
        for(int a = 0; a < FishEggList.Count; a++) { if(FishEggList[a].activeSelf) { FishCount++; } }
        Data.fishCountNow = FishCount;
        FishCountTxt.text = Data.fishCountNow.ToString() + " / " + Data.fishcountLimit.ToString();
        FishCountProgress.fillAmount = (float)Data.fishCountNow / Data.fishcountLimit;

        // The create-egg hint stays visible only while the best level is below 3 and the tank has
        // room.
        if(Data.fishLevel < 3 && Data.fishCountNow < Data.fishcountLimit) {
            if(!CreateEggPushImg.activeSelf) { CreateEggPushImg.SetActive(true); }
        }
        else { if(CreateEggPushImg.activeSelf) { CreateEggPushImg.SetActive(false); } }

        // The screen-size hint shows when the count is exactly 20. After it has appeared 3 times
        // in this session, ScreenSizePushCheck is set to 1, which stops it.
        if(Data.ScreenSizePushCheck == 0 && Data.fishCountNow == 20) {
            ScreenSizePushCount++;
            if(ScreenSizePushCount > 2) { Data.ScreenSizePushCheck = 1; }
            DisplayTextPanel.DisplayTextPanelActive(3);
        }
    }

    /// <summary>
    /// Splits the coin total into groups of 10^8 and 10^4 across three texts. For example,
    /// 123456789012 gives "1234", "5678" and "9012". The top group shows "9999+" once it passes
    /// 9999, and empty higher groups show blank.
    /// </summary>
    public void FishCoinUI_Set() {
        // A negative total is replaced with long.MaxValue before display.
        if(Data.fishCoin < 0L) {
            Data.fishCoin = 9223372036854775807L;
        }
        fishCoin_quotient = Data.fishCoin/100000000L;
        fishCoin_remainder = Data.fishCoin%100000000L;
        
        if(fishCoin_quotient > 9999L) {
            FishCoinTextUIList[2].text = "9999+";
        } else if(fishCoin_quotient != 0L) {
            FishCoinTextUIList[2].text = fishCoin_quotient.ToString();
        } else {
            FishCoinTextUIList[2].text = string.Empty;
        }

        fishCoin_quotient = fishCoin_remainder;
        fishCoin_remainder = fishCoin_quotient%10000L;
        fishCoin_quotient = fishCoin_quotient/10000L;

        if(fishCoin_quotient != 0L) {
            FishCoinTextUIList[1].text = fishCoin_quotient.ToString();
        } else {
            FishCoinTextUIList[1].text = string.Empty;
        }

        FishCoinTextUIList[0].text = fishCoin_remainder.ToString();
    }

    public void OneAutoUI_Set() {
        // A left count of exactly 10 earns one more charge, capped at 99. A value above 10
        // restarts the cycle at 1, and the bar shows left/10.
        if(Data.OneAuto_Left_Count == 10) {
            Data.OneAuto_Count++;
            if(Data.OneAuto_Count > 99) {Data.OneAuto_Count = 99;}
        } else if(Data.OneAuto_Left_Count > 10) {
            Data.OneAuto_Left_Count = 1;
        }

        OneAutoFrontImg.fillAmount = Data.OneAuto_Left_Count / 10f;
        if(Data.OneAuto_Count == 0) { OneAuto_Text.text = string.Empty; }
        else { OneAuto_Text.text = Data.OneAuto_Count.ToString(); }
    }

    /// <summary>
    /// A charge is used only when a pair is made. Pairing first tries to match the butterfly
    /// already selected in catchFish_01 with another active, unmatched butterfly of the same level.
    /// Failing that, it pairs two unselected butterflies of the lowest level that has two.
    /// </summary>
    public void OneAuto_Btn_OnClick() {
        if(Data.OneAuto_Count < 1) { return; }
        if(catchFish_01_Object != null) {
            for(int a = 0; a < LevelFish_List.Count; a++) {
                if(LevelFish_List[a].activeSelf && LevelFish_List[a] != catchFish_01_Object 
                && LevelFishMove_List[a].matchFish == null && LevelFishMove_List[a].fishLevel == catchFish_01_FishMove.fishLevel) {
                    Sound_Control.OneAutoCommand_Play();
                    if(catchFish_01_FishMove.BubbleObject != null) { catchFish_01_FishMove.BubbleObjectRemove(); }
                    catchFish_01_FishMove.BubbleObjectSet(CatchedRoundInstanceGet(),true);
                    if(LevelFishMove_List[a].BubbleObject != null) { LevelFishMove_List[a].BubbleObjectRemove(); }
                    LevelFishMove_List[a].BubbleObjectSet(CatchedRoundInstanceGet(),true);
                    // The other butterfly becomes the main side of the pair, and the selection is
                    // cleared so it cannot be paired twice.
                    LevelFishMove_List[a].matchFish = catchFish_01_Object;
                    LevelFishMove_List[a].matchFishFishMove = catchFish_01_FishMove;
                    LevelFishMove_List[a].matchFishMain = true;
                    catchFish_01_FishMove.matchFish = LevelFish_List[a];
                    catchFish_01_FishMove.matchFishFishMove = LevelFishMove_List[a];
                    catchFish_01_FishMove.matchFishMain = false;
                    catchFish_01_Object = null;
                    catchFish_01_FishMove = null;

                    Data.OneAuto_Count--;
                    if(Data.OneAuto_Count == 0) { OneAuto_Text.text = string.Empty; }
                    else { OneAuto_Text.text = Data.OneAuto_Count.ToString(); }
                    return;
                }
            }
        }

        // Resets both per-level slots to -1 before each scan. Level 75 is left out, because the
        // arrays hold only indices 0–74.
        for(int a = 0; a < 75; a++) { OneAutoCheckList_00[a] = OneAutoCheckList_01[a] = -1; }
        for(int a = 0; a < LevelFish_List.Count; a++) {
            fishlevel_temp = LevelFishMove_List[a].fishLevel;
            if(LevelFish_List[a].activeSelf && LevelFish_List[a] != catchFish_01_Object && LevelFishMove_List[a].matchFish == null
            && fishlevel_temp < 75 && OneAutoCheckList_01[fishlevel_temp] == -1) {
                if(OneAutoCheckList_00[fishlevel_temp] == -1) {
                    OneAutoCheckList_00[fishlevel_temp] = a;
                } else {
                    OneAutoCheckList_01[fishlevel_temp] = a;
                }
            }
        }

        // Levels are scanned in ascending order, so the lowest level wins. For example, level-5
        // butterflies at indices 3 and 9 and level-2 ones at 7 and 12 pair 7 with 12, and 7
        // becomes the main one.
        for(int a = 0; a < OneAutoCheckList_01.Length; a++) {
            if(OneAutoCheckList_01[a] != -1) {
                fishIndex_00 = OneAutoCheckList_00[a];
                fishIndex_01 = OneAutoCheckList_01[a];
                Sound_Control.OneAutoCommand_Play();
                if(LevelFishMove_List[fishIndex_00].BubbleObject != null) { LevelFishMove_List[fishIndex_00].BubbleObjectRemove(); }
                LevelFishMove_List[fishIndex_00].BubbleObjectSet(CatchedRoundInstanceGet(),true);
                if(LevelFishMove_List[fishIndex_01].BubbleObject != null) { LevelFishMove_List[fishIndex_01].BubbleObjectRemove(); }
                LevelFishMove_List[fishIndex_01].BubbleObjectSet(CatchedRoundInstanceGet(),true);
                LevelFishMove_List[fishIndex_00].matchFish = LevelFish_List[fishIndex_01];
                LevelFishMove_List[fishIndex_00].matchFishFishMove = LevelFishMove_List[fishIndex_01];
                LevelFishMove_List[fishIndex_00].matchFishMain = true;
                LevelFishMove_List[fishIndex_01].matchFish = LevelFish_List[fishIndex_00];
                LevelFishMove_List[fishIndex_01].matchFishFishMove = LevelFishMove_List[fishIndex_00];
                LevelFishMove_List[fishIndex_01].matchFishMain = false;

                Data.OneAuto_Count--;
                if(Data.OneAuto_Count == 0) { OneAuto_Text.text = string.Empty; }
                else { OneAuto_Text.text = Data.OneAuto_Count.ToString(); }
                return;
            }
        }
    }
}
