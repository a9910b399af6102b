/*
 * Builds the fish shop: one row per fish level, each with a price and buttons to buy or remove a
 * fish of that level. FirstSetting must run once first, because the row at index i of
 * FishShopItem_List is level i and every other method indexes it by level. Buying takes coins from
 * Data, inserts a fish through FishObject and then refreshes the coin, fish-count and per-level
 * count UI. Removing turns off one free fish of that level and refreshes the counts.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

public class FishShop_Menu : MonoBehaviour {

    public FishObject FishObject;
    public UI_Control UI_Control;
    public GameObject FishShopItem_Frefab;
    public GameObject FishShopContentPanel;

    public List<FishShopItem> FishShopItem_List = new List<FishShopItem>();

    private GameObject gameObjectTemp;
    private FishShopItem fishShopItem;
    private int fishCount;

    private Vector3 vectorZero = Vector3.zero;
    private Vector3 vectorOne = Vector3.one;
    private Quaternion rotationZero = Quaternion.Euler(0, 0, 0);

    private Vector3 insertFishPosition = Vector3.zero;
    private Quaternion insertFishRotation;

    public void FirstSetting() {
        // Rows are added in level order, so a row's list index equals its level.
        for(int i = 0; i < FishObject.LevelFishPrefab_List.Count; i++) {
            gameObjectTemp = Instantiate(FishShopItem_Frefab, vectorZero, rotationZero);
            fishShopItem = gameObjectTemp.GetComponent<FishShopItem>();
            gameObjectTemp.transform.parent = FishShopContentPanel.transform;
            gameObjectTemp.transform.localPosition = vectorZero;
            gameObjectTemp.transform.localScale = vectorOne;
            gameObjectTemp.transform.localRotation = rotationZero;

            fishShopItem.LevelSet(i);
            // The price is ten times the level's coin value. For example, a level with coin value
            // 18 costs 180.
            fishShopItem.CoinValue = FishObject.FishEachCoinValue_List[i] * 10;
            if(fishShopItem.CoinValue < 10000) {
                fishShopItem.CoinImg.sprite = UI_Control.Coin5Img;
                fishShopItem.CoinText.text = fishShopItem.CoinValue.ToString();
            } else {
                fishShopItem.CoinImg.sprite = UI_Control.Gem5Img;
                fishShopItem.CoinValue = Mathf.RoundToInt(fishShopItem.CoinValue / 10000f) * 10000;
                fishShopItem.CoinText.text = (fishShopItem.CoinValue / 10000).ToString();
            }

            // A per-iteration copy, so each listener keeps its own level and not the loop's final
            // value of i.
            int onClickIndex = i;
            fishShopItem.UpBtn.onClick.AddListener(() => UpBtn_OnClick(onClickIndex));
            fishShopItem.DownBtn.onClick.AddListener(() => DownBtn_OnClick(onClickIndex));
            FishShopItem_List.Add(fishShopItem);
        }
    }

    public void FishLevelCount_Set() {
        for(int level = 0; level < FishShopItem_List.Count; level++) {
            fishCount = 0;
            for(int a = 0; a < FishObject.LevelFish_List.Count; a++) {
                if(FishObject.LevelFish_List[a].activeSelf && FishObject.LevelFishMove_List[a].fishLevel == level) { fishCount++; }
            }
            // The second argument tells the row whether it is the highest level.
            FishShopItem_List[level].CountSet(fishCount, level == FishShopItem_List.Count - 1);
        }
    }

    private void UpBtn_OnClick(int level) {
        // Levels above the unlocked Data.fishLevel, too few coins or a full aquarium all return
        // silently, without the button sound or any charge.
        if(level > Data.fishLevel) { return; }
        if(Data.fishCoin < FishShopItem_List[level].CoinValue) { return; }
        if(Data.fishCountNow >= Data.fishcountLimit) { return; }
        UI_Control.Sound_Control.ButtonPushSound_Play();
        Data.fishCoin -= FishShopItem_List[level].CoinValue;

        // Only y and z are random, within the egg limits. x stays 0.
        insertFishPosition.y = Random.Range(MainCamera.eggDownLimit, MainCamera.eggUpLimit);
        insertFishPosition.z = Random.Range(MainCamera.eggLeftLimit, MainCamera.eggRightLimit);
        // Half the time the fish is turned 180° about y. Either way it is tilted up to ±20° about
        // x.
        if(Random.Range(0,2) == 0) { insertFishRotation = Quaternion.Euler(Random.Range(-20f, 20f), 0f, 0f); }
        else { insertFishRotation = Quaternion.Euler(Random.Range(-20f, 20f), 180f, 0f); }
        FishObject.LevelFishInsert(level, insertFishPosition, insertFishRotation, true, false);

        FishObject.FishCoinUI_Set();
        FishObject.FishCountUI_Set();
        FishLevelCount_Set();
    }

    private void DownBtn_OnClick(int level) {
        UI_Control.Sound_Control.ButtonPushSound_Play();
        for(int a = 0; a < FishObject.LevelFish_List.Count; a++) {
            // Skips the fish currently selected as catchFish_01_Object and any fish with a
            // matchFish, then removes only the first one that qualifies.
            if(FishObject.LevelFish_List[a].activeSelf && FishObject.LevelFishMove_List[a].fishLevel == level
            && FishObject.LevelFish_List[a] != FishObject.catchFish_01_Object && FishObject.LevelFishMove_List[a].matchFish == null) {
                FishObject.LevelFishMove_List[a].BubbleObjectRemove();
                FishObject.LevelFish_List[a].SetActive(false);
                break;
            }
        }
        // The counts refresh even when no fish qualified.
        FishObject.FishCountUI_Set();
        FishLevelCount_Set();
    }

    public void FishShop_MenuSetAndActive() {
        // Counts are refreshed before the menu is shown, so they are current when it opens.
        FishLevelCount_Set();
        this.gameObject.SetActive(true);
    }

    public void SetActiveFalse() {
        this.gameObject.SetActive(false);
    }

    public bool ActiveStateGet() {
        return this.gameObject.activeSelf;
    }
}
