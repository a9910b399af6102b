/*
 * Shows one shop row: the level number and a count. The down button appears only when the count is
 * positive and the row is either the final level or below the lowest egg level.
 */
using UnityEngine;
using UnityEngine.UI;

public class FishShopItem : MonoBehaviour {
    public Image CubeImage;
    public Image FishBack;
    public Text CountText;
    public Text LevelText;
    public Image CoinImg;
    public Text CoinText;
    public Button UpBtn;
    public Button DownBtn;
    public int CoinValue;
    private int itemLevel;

    public void LevelSet(int level) {
        itemLevel = level;
        LevelText.text = level.ToString();
    }

    /// <summary>
    /// A count below 1 blanks the text and always hides the down button, whatever the level.
    /// </summary>
    public void CountSet(int value, bool finalLevel) {
        if(value < 1) {
            CountText.text = string.Empty;
            DownBtn.gameObject.SetActive(false);
        }
        else {
            CountText.text = value.ToString();
            if(finalLevel) {
                DownBtn.gameObject.SetActive(true); 
            } else if(itemLevel < Data.eggToFishLevel_Down) {
                DownBtn.gameObject.SetActive(true); 
            } else {
                DownBtn.gameObject.SetActive(false);
            }
        }
    }
}
