/*
 * Drives an upgrade menu where the player spends the Data.fishCoin balance to raise limits and
 * shorten timers, and watches rewarded videos for a coin doubling or a coin payout. Each upgrade
 * has a *_Set method that derives its current level from the shared Data values, prices the next
 * step through CoinValueByLevel_Set and toggles its full, disabled and upgrade buttons. The
 * matching *_OnClick method checks the cap and the price stored by the last *_Set call, pays,
 * raises the value and calls *_Set again to refresh. LaboratoryMenuActive must run first so every
 * CoinValue is filled before any click.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;

public class Laboratory_Menu : MonoBehaviour
{

    //Laboratory_Menu
    public AdMob                    AdMob;
    public UI_Control               UI_Control;
    public FishObject               FishObject;

    public Text                     MainLevelText;
    public LaboratoryItem           FishCoin_Double;
    public LaboratoryItem           FishCoin_Reward;
    public LaboratoryItem           Fish_MaxCount;
    public LaboratoryItem           FishCoin_Time;
    public LaboratoryItem           FishEgg_MaxCount;
    public LaboratoryItem           FishEgg_Time;
    public LaboratoryItem           FishLevel_Max;
    public LaboratoryItem           FishLevel_Min;

    /// <summary>
    /// Scratch values shared by every pricing method; each call overwrites them, so they only hold
    /// the last item priced.
    /// </summary>
    int CoinValue_int;
    float CoinValue_float;
    /// <summary>
    /// Scratch level of whichever item is being refreshed; each *_Set method recomputes it from
    /// Data before use.
    /// </summary>
    int NowLevel;
    //ShowResult AdType
    int AD_Type;

    /// <summary>
    /// Highest eggToFishLevel_Up allowed for the current Data.fishLevel; recomputed before every
    /// use because the fish level can change between calls.
    /// </summary>
    int FishLevel_Max_GapValue;

    ///////Laboratory
    void CoinValueByLevel_Set(float firstValue, int level, float levelUnitValue, LaboratoryItem LaboratoryItem)
    {
        CoinValue_float = firstValue;
        for (int i = 1; i <= level; i++)
        {
            CoinValue_float *= levelUnitValue;
        }

        // Below 10000 the price is truncated toward zero and shown as is with the Coin5Img sprite.
        if (CoinValue_float < 10000)
        {
            LaboratoryItem.UpgradeBtnValueImg.GetComponent<Image>().sprite = UI_Control.Coin5Img;
            CoinValue_int = (int)CoinValue_float;
            LaboratoryItem.UpgradeBtnValueText.text = CoinValue_int.ToString();
        }
        else
        {
            // From 10000 up the label shows the price in units of 10000 with the Gem5Img sprite,
            // e.g. 23600 shows 2, and the stored price is that rounded figure times 10000, here
            // 20000, so the amount charged always matches the label.
            LaboratoryItem.UpgradeBtnValueImg.GetComponent<Image>().sprite = UI_Control.Gem5Img;
            CoinValue_int = Mathf.RoundToInt(CoinValue_float / 10000);
            LaboratoryItem.UpgradeBtnValueText.text = CoinValue_int.ToString();
            CoinValue_int *= 10000;
        }
        LaboratoryItem.CoinValue = CoinValue_int;
    }

    /// <summary>
    /// Once the doubling has been bought the button stays disabled for good; otherwise it is
    /// offered only with a network connection and a ready rewarded video.
    /// </summary>
    public void FishCoin_Double_Set()
    {
        if (Data.FishCoin_Double == true)
        {
            FishCoin_Double.DisableBtnImage.gameObject.SetActive(true);
            FishCoin_Double.FullBtnImage.gameObject.SetActive(false);
            FishCoin_Double.UpgradeBtn.SetActive(false);
        }
        else
        {
            // With no network or no ad ready both video buttons are disabled here, while the ready
            // case only enables the doubling button and leaves the reward button to
            // FishCoin_Reward_Set.
            if(Application.internetReachability == NetworkReachability.NotReachable)
            {
                FishCoin_Double.DisableBtnImage.gameObject.SetActive(true);
                FishCoin_Double.FullBtnImage.gameObject.SetActive(false);
                FishCoin_Double.UpgradeBtn.SetActive(false);
                FishCoin_Reward.DisableBtnImage.gameObject.SetActive(true);
                FishCoin_Reward.FullBtnImage.gameObject.SetActive(false);
                FishCoin_Reward.UpgradeBtn.SetActive(false);
            }
            else if(Advertisement.IsReady("rewardedVideo") == false)
            {
                FishCoin_Double.DisableBtnImage.gameObject.SetActive(true);
                FishCoin_Double.FullBtnImage.gameObject.SetActive(false);
                FishCoin_Double.UpgradeBtn.SetActive(false);
                FishCoin_Reward.DisableBtnImage.gameObject.SetActive(true);
                FishCoin_Reward.FullBtnImage.gameObject.SetActive(false);
                FishCoin_Reward.UpgradeBtn.SetActive(false);
            }
            else
            {
                FishCoin_Double.DisableBtnImage.gameObject.SetActive(false);
                FishCoin_Double.FullBtnImage.gameObject.SetActive(false);
                FishCoin_Double.UpgradeBtn.SetActive(true);
            }
        }
    }
    /// <summary>
    /// Prices the video payout from FishObject and formats it like CoinValueByLevel_Set with a "+ "
    /// prefix, then shows the button only when the cooldown is off, the device is online and an ad
    /// is ready.
    /// </summary>
    public void FishCoin_Reward_Set()
    {
        CoinValue_float = FishObject.MovieRewardCoin_Value_Get(false);
        if (CoinValue_float < 10000)
        {
            FishCoin_Reward.UpgradeBtnValueImg.GetComponent<Image>().sprite = UI_Control.Coin5Img;
            CoinValue_int = (int)CoinValue_float;
            FishCoin_Reward.UpgradeBtnValueText.text = "+ " + CoinValue_int.ToString();
        }
        else
        {
            FishCoin_Reward.UpgradeBtnValueImg.GetComponent<Image>().sprite = UI_Control.Gem5Img;
            CoinValue_int = Mathf.RoundToInt(CoinValue_float / 10000);
            FishCoin_Reward.UpgradeBtnValueText.text = "+ " + CoinValue_int.ToString();
            CoinValue_int *= 10000;
        }
        // The full amount, already multiplied back by 10000 in the large case, is what
        // HandleShowResult later adds to the balance.
        FishCoin_Reward.CoinValue = CoinValue_int;
        
        if (Data.FishCoin_Reward_CoolTime == true)
        {
            FishCoin_Reward.DisableBtnImage.gameObject.SetActive(true);
            FishCoin_Reward.FullBtnImage.gameObject.SetActive(false);
            FishCoin_Reward.UpgradeBtn.SetActive(false);
        }
        else
        {
            if (Application.internetReachability == NetworkReachability.NotReachable)
            {
                FishCoin_Double.DisableBtnImage.gameObject.SetActive(true);
                FishCoin_Double.FullBtnImage.gameObject.SetActive(false);
                FishCoin_Double.UpgradeBtn.SetActive(false);
                FishCoin_Reward.DisableBtnImage.gameObject.SetActive(true);
                FishCoin_Reward.FullBtnImage.gameObject.SetActive(false);
                FishCoin_Reward.UpgradeBtn.SetActive(false);
            }
            else if (Advertisement.IsReady("rewardedVideo") == false)
            {
                FishCoin_Double.DisableBtnImage.gameObject.SetActive(true);
                FishCoin_Double.FullBtnImage.gameObject.SetActive(false);
                FishCoin_Double.UpgradeBtn.SetActive(false);
                FishCoin_Reward.DisableBtnImage.gameObject.SetActive(true);
                FishCoin_Reward.FullBtnImage.gameObject.SetActive(false);
                FishCoin_Reward.UpgradeBtn.SetActive(false);
            }
            else
            {
                FishCoin_Reward.DisableBtnImage.gameObject.SetActive(false);
                FishCoin_Reward.FullBtnImage.gameObject.SetActive(false);
                FishCoin_Reward.UpgradeBtn.SetActive(true);
            }
        }
    }
    /// <summary>
    /// Level is the count limit above its base of 6; at level 64 the limit is 70 and the item is
    /// shown as full.
    /// </summary>
    void Fish_MaxCount_Set()
    {
        NowLevel = Data.fishcountLimit - 6;
        if (NowLevel >= 64)
        {
            Fish_MaxCount.ContentText.text = "70";
            Fish_MaxCount.FullBtnImage.gameObject.SetActive(true);
            Fish_MaxCount.UpgradeBtn.SetActive(false);
        }
        else
        {
            CoinValueByLevel_Set(200, NowLevel, 1.23f, Fish_MaxCount);
            // Shows the current and next limit, e.g. "10 -> 11" for a limit of 10.
            Fish_MaxCount.ContentText.text = Data.fishcountLimit.ToString() + " -> " + (Data.fishcountLimit + 1).ToString();
            Fish_MaxCount.FullBtnImage.gameObject.SetActive(false);
            Fish_MaxCount.UpgradeBtn.SetActive(true);
        }
    }
    /// <summary>
    /// Each upgrade takes 0.2 off a base time of 6, so the level is (6 - time) / 0.2, e.g. 5.0
    /// gives 5. Rounding absorbs the float drift that repeated subtraction of 0.2f builds up.
    /// </summary>
    void FishCoin_Time_Set()
    {
        NowLevel = Mathf.RoundToInt(((6 - Data.fishCoinCreateTime) / 0.2f));
        if (NowLevel >= 20)
        {
            // At level 20 the time is 6 - 20 * 0.2 = 2.0; writing the exact value back removes any
            // accumulated float error.
            Data.fishCoinCreateTime = 2.0f;
            FishCoin_Time.ContentText.text = "2.0";
            FishCoin_Time.FullBtnImage.gameObject.SetActive(true);
            FishCoin_Time.UpgradeBtn.SetActive(false);
        }
        else
        {
            CoinValueByLevel_Set(200, NowLevel, 1.68f, FishCoin_Time);
            FishCoin_Time.ContentText.text = string.Format("{0:F1}", Data.fishCoinCreateTime) + " -> " + string.Format("{0:F1}", Data.fishCoinCreateTime - 0.2f);
            FishCoin_Time.FullBtnImage.gameObject.SetActive(false);
            FishCoin_Time.UpgradeBtn.SetActive(true);
        }
    }
    /// <summary>
    /// Same scheme as the fish limit, with a base of 6 and a cap of 44 levels, so the limit ends at
    /// 50.
    /// </summary>
    void FishEgg_MaxCount_Set()
    {
        NowLevel = Data.eggcountLimit - 6;
        if (NowLevel >= 44)
        {
            FishEgg_MaxCount.ContentText.text = "50";
            FishEgg_MaxCount.FullBtnImage.gameObject.SetActive(true);
            FishEgg_MaxCount.UpgradeBtn.SetActive(false);
        }
        else
        {
            CoinValueByLevel_Set(200, NowLevel, 1.34f, FishEgg_MaxCount);
            FishEgg_MaxCount.ContentText.text = Data.eggcountLimit.ToString() + " -> " + (Data.eggcountLimit + 1).ToString();
            FishEgg_MaxCount.FullBtnImage.gameObject.SetActive(false);
            FishEgg_MaxCount.UpgradeBtn.SetActive(true);
        }
    }
    /// <summary>
    /// Like the coin timer, with 0.2 steps from 6 down to 1.0 after 25 levels, and a steeper growth
    /// rate of 1.45 per level.
    /// </summary>
    void FishEgg_Time_Set()
    {
        NowLevel = Mathf.RoundToInt(((6 - Data.eggTimeGap) / 0.2f));
        if (NowLevel >= 25)
        {
            Data.eggTimeGap = 1.0f;
            FishEgg_Time.ContentText.text = "1.0";
            FishEgg_Time.FullBtnImage.gameObject.SetActive(true);
            FishEgg_Time.UpgradeBtn.SetActive(false);
        }
        else
        {
            CoinValueByLevel_Set(200, NowLevel, 1.45f, FishEgg_Time);
            FishEgg_Time.ContentText.text = string.Format("{0:F1}", Data.eggTimeGap) + " -> " + string.Format("{0:F1}", Data.eggTimeGap - 0.2f);
            FishEgg_Time.FullBtnImage.gameObject.SetActive(false);
            FishEgg_Time.UpgradeBtn.SetActive(true);
        }
        
    }
    /// <summary>
    /// The upgrade is capped at 64 and must also stay below a gap tied to Data.fishLevel: fishLevel
    /// minus 6 up to 56 and minus 7 above, e.g. fish level 20 allows up to 14 and fish level 60
    /// allows up to 53.
    /// </summary>
    void FishLevel_Max_Set()
    {
        NowLevel = Data.eggToFishLevel_Up;
        if(Data.fishLevel <= 56)
        {
            FishLevel_Max_GapValue = Data.fishLevel - 6;
        }
        else
        {
            FishLevel_Max_GapValue = Data.fishLevel - 7;
        }

        if (NowLevel >= 64)
        {
            FishLevel_Max.ContentText.text = "64";
            FishLevel_Max.FullBtnImage.gameObject.SetActive(true);
            FishLevel_Max.DisableBtnImage.gameObject.SetActive(false);
            FishLevel_Max.UpgradeBtn.SetActive(false);
        }
        else if(NowLevel >= FishLevel_Max_GapValue)
        {
            CoinValueByLevel_Set(1000, NowLevel, 1.19f, FishLevel_Max);
            FishLevel_Max.ContentText.text = NowLevel.ToString() + " -> " + (NowLevel + 1).ToString();
            FishLevel_Max.FullBtnImage.gameObject.SetActive(false);
            FishLevel_Max.DisableBtnImage.gameObject.SetActive(true);
            FishLevel_Max.UpgradeBtn.SetActive(false);
        }
        else
        {
            CoinValueByLevel_Set(1000, NowLevel, 1.19f, FishLevel_Max);
            FishLevel_Max.ContentText.text = NowLevel.ToString() + " -> " + (NowLevel + 1).ToString();
            FishLevel_Max.FullBtnImage.gameObject.SetActive(false);
            FishLevel_Max.DisableBtnImage.gameObject.SetActive(false);
            FishLevel_Max.UpgradeBtn.SetActive(true);
        }
    }
    /// <summary>
    /// Capped at 58 and kept below eggToFishLevel_Up minus 6, so raising the Up value can unlock
    /// this item; priced from a base of 3000.
    /// </summary>
    void FishLevel_Min_Set()
    {
        NowLevel = Data.eggToFishLevel_Down;
        if (NowLevel >= 58)
        {
            FishLevel_Min.ContentText.text = "58";
            FishLevel_Min.FullBtnImage.gameObject.SetActive(true);
            FishLevel_Min.DisableBtnImage.gameObject.SetActive(false);
            FishLevel_Min.UpgradeBtn.SetActive(false);
        }
        else if (NowLevel >= (Data.eggToFishLevel_Up - 6))
        {
            CoinValueByLevel_Set(3000, NowLevel, 1.19f, FishLevel_Min);
            FishLevel_Min.ContentText.text = NowLevel.ToString() + " -> " + (NowLevel + 1).ToString();
            FishLevel_Min.FullBtnImage.gameObject.SetActive(false);
            FishLevel_Min.DisableBtnImage.gameObject.SetActive(true);
            FishLevel_Min.UpgradeBtn.SetActive(false);
        }
        else
        {
            CoinValueByLevel_Set(3000, NowLevel, 1.19f, FishLevel_Min);
            FishLevel_Min.ContentText.text = NowLevel.ToString() + " -> " + (NowLevel + 1).ToString();
            FishLevel_Min.FullBtnImage.gameObject.SetActive(false);
            FishLevel_Min.DisableBtnImage.gameObject.SetActive(false);
            FishLevel_Min.UpgradeBtn.SetActive(true);
        }
    }
    /// <summary>
    /// Callback from Advertisement.Show. Only a finished video grants the reward; skipped and
    /// failed results just refresh the button so it reflects the current ad state.
    /// </summary>
    void HandleShowResult(ShowResult result)
    {
        if (AD_Type == 0)
        {
            switch (result)
            {
                case ShowResult.Finished:
                    // The doubling is applied in FishObject, after which FishCoin_Double_Set sees
                    // the purchased flag and disables the button.
                    FishObject.FishCoin_Double_Set();
                    FishCoin_Double_Set();
                    break;
                case ShowResult.Skipped:
                    FishCoin_Double_Set();
                    break;
                case ShowResult.Failed:
                    FishCoin_Double_Set();
                    break;
            }
        }
        else
        {
            switch (result)
            {
                case ShowResult.Finished:
                    // Pays the amount priced by the last FishCoin_Reward_Set call, updates the
                    // coin label and starts the cooldown before the button is refreshed.
                    Data.fishCoin += FishCoin_Reward.CoinValue;
                    FishObject.FishCoinUI_Set();
                    FishObject.FishCoin_Reward_CoolTime_Set();
                    FishCoin_Reward_Set();
                    break;
                case ShowResult.Skipped:
                    FishCoin_Reward_Set();
                    break;
                case ShowResult.Failed:
                    FishCoin_Reward_Set();
                    break;
            }
        }
    }
    /// <summary>
    /// AD_Type is assigned before Show because HandleShowResult reads it when the result arrives;
    /// when no ad is ready both video buttons are refreshed instead.
    /// </summary>
    public void FishCoin_Double_OnClick()
    {
        if (Advertisement.IsReady("rewardedVideo") == true)
        {
            UI_Control.Sound_Control.ButtonPushSound_Play();
            AD_Type = 0;
            ShowOptions options = new ShowOptions { resultCallback = HandleShowResult };
            Advertisement.Show("rewardedVideo", options);
        }
        else
        {
            FishCoin_Double_Set();
            FishCoin_Reward_Set();
        }
    }
    /// <summary>
    /// Same flow as FishCoin_Double_OnClick but tags the ad as the coin payout.
    /// </summary>
    public void FishCoin_Reward_OnClick()
    {
        if (Advertisement.IsReady("rewardedVideo") == true)
        {
            UI_Control.Sound_Control.ButtonPushSound_Play();
            AD_Type = 1;
            ShowOptions options = new ShowOptions { resultCallback = HandleShowResult };
            Advertisement.Show("rewardedVideo", options);
        }
        else
        {
            FishCoin_Double_Set();
            FishCoin_Reward_Set();
        }
    }
    /// <summary>
    /// The cap check repeats the limit of 70 shown by Fish_MaxCount_Set, and the price check uses
    /// the CoinValue stored by its last refresh.
    /// </summary>
    public void Fish_MaxCount_OnClick()
    {
        if (Data.fishcountLimit >= 70)
            return;
        if (Data.fishCoin < Fish_MaxCount.CoinValue)
            return;
        UI_Control.Sound_Control.ButtonPushSound_Play();
        Data.fishCoin -= Fish_MaxCount.CoinValue;
        FishObject.FishCoinUI_Set();
        Data.fishcountLimit += 1;
        FishObject.FishCountUI_Set();
        Fish_MaxCount_Set();
    }
    public void FishCoin_Time_OnClick()
    {
        // Compares against 2.1 instead of 2.0 so a time that has drifted a little above 2.0 is not
        // treated as upgradable; from 2.2 one more step reaches about 2.0.
        if (Data.fishCoinCreateTime <= 2.1f)
            return;
        if (Data.fishCoin < FishCoin_Time.CoinValue)
            return;
        UI_Control.Sound_Control.ButtonPushSound_Play();
        Data.fishCoin -= FishCoin_Time.CoinValue;
        FishObject.FishCoinUI_Set();
        // After the subtraction the refresh recomputes the level and snaps the time to 2.0 once
        // the cap is reached.
        Data.fishCoinCreateTime -= 0.2f;
        FishCoin_Time_Set();
    }
    /// <summary>
    /// Refreshes the egg count label in FishObject after the limit rises, then reprices the item.
    /// </summary>
    public void FishEgg_MaxCount_OnClick()
    {
        if (Data.eggcountLimit >= 50)
            return;
        if (Data.fishCoin < FishEgg_MaxCount.CoinValue)
            return;
        UI_Control.Sound_Control.ButtonPushSound_Play();
        Data.fishCoin -= FishEgg_MaxCount.CoinValue;
        FishObject.FishCoinUI_Set();
        Data.eggcountLimit += 1;
        FishObject.eggCountTextUI_Set();
        FishEgg_MaxCount_Set();
    }
    public void FishEgg_Time_OnClick()
    {
        // The 1.1 threshold gives the same float tolerance for the 1.0 floor.
        if (Data.eggTimeGap <= 1.1f)
            return;
        if (Data.fishCoin < FishEgg_Time.CoinValue)
            return;
        UI_Control.Sound_Control.ButtonPushSound_Play();
        Data.fishCoin -= FishEgg_Time.CoinValue;
        FishObject.FishCoinUI_Set();
        Data.eggTimeGap -= 0.2f;
        FishEgg_Time_Set();
    }
    /// <summary>
    /// The gap is recomputed here because Data.fishLevel may have changed since the menu last
    /// priced this item.
    /// </summary>
    public void FishLevel_Max_OnClick()
    {
        if (Data.fishLevel <= 56)
        {
            FishLevel_Max_GapValue = Data.fishLevel - 6;
        }
        else
        {
            FishLevel_Max_GapValue = Data.fishLevel - 7;
        }

        if (Data.eggToFishLevel_Up >= 64)
            return;
        if (Data.eggToFishLevel_Up >= FishLevel_Max_GapValue)
            return;
        if (Data.fishCoin < FishLevel_Max.CoinValue)
            return;
        UI_Control.Sound_Control.ButtonPushSound_Play();

        Data.fishCoin -= FishLevel_Max.CoinValue;
        FishObject.FishCoinUI_Set();
        Data.eggToFishLevel_Up += 1;
        // FishLevel_Min_Set also runs because its limit is eggToFishLevel_Up minus 6, so this
        // purchase can enable it.
        FishLevel_Max_Set();
        FishLevel_Min_Set();
    }
    public void FishLevel_Min_OnClick()
    {
        // Mirrors the two limits checked in FishLevel_Min_Set.
        if (Data.eggToFishLevel_Down >= 58)
            return;
        if (Data.eggToFishLevel_Down >= (Data.eggToFishLevel_Up - 6))
            return;
        if (Data.fishCoin < FishLevel_Min.CoinValue)
            return;
        UI_Control.Sound_Control.ButtonPushSound_Play();
        Data.fishCoin -= FishLevel_Min.CoinValue;
        FishObject.FishCoinUI_Set();
        Data.eggToFishLevel_Down += 1;
        FishLevel_Min_Set();
    }
    ////////////Laboratory_END


    public void LaboratoryMenuActive()
    {
        // Every item is priced and laid out before the menu becomes visible, so no click can read
        // a stale CoinValue. FishCoin_Reward_Set runs after FishCoin_Double_Set and decides the
        // reward button's final state.
        MainLevelText.text = Data.fishLevel.ToString();
        FishCoin_Double_Set();
        FishCoin_Reward_Set();
        Fish_MaxCount_Set();
        FishCoin_Time_Set();
        FishEgg_MaxCount_Set();
        FishEgg_Time_Set();
        FishLevel_Max_Set();
        FishLevel_Min_Set();
        gameObject.SetActive(true);
    }
    public void ColseBtn_OnClick()
    {
        // Asks DataControl to save before the menu hides.
        FishObject.DataControl.DataSaveCheckAndCommand();
        gameObject.SetActive(false);
    }
    public bool ActiveStateGet()
    {
        // Reports this object's own active flag, not whether it is visible through its parents.
        return gameObject.activeSelf;
    }
}
