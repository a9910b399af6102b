using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;

public class Reward_Menu : MonoBehaviour
{
    public UI_Control UI_Control;
    public FishObject FishObject;
    //----------
    public GameObject CoinRewardPanel;
    public GameObject ReviewRewardPanel;
    //----------
    public Text CoinAskText;
    public Text CoinRewardYesText;
    public Text CoinRewardCloseText;
    public Text ReviewAskText;
    public Text ReviewRewardYesText;
    //----------
    public void Reward_SetActive(bool coinReward)
    {
        // Exactly one of the two panels is visible.
        CoinRewardPanel.SetActive(coinReward);
        ReviewRewardPanel.SetActive(!coinReward);
        gameObject.SetActive(true);
    }
    void HandleShowResult(ShowResult result)
    {
        // Only a fully watched video pays. A skipped or failed video gives no coins.
        if (result == ShowResult.Finished)
        {
            UI_Control.RewardItemValue_Insert((int)FishObject.MovieRewardCoin_Value_Get(true));
        }
    }
    public void CoinRewardYesBtn_OnClick()
    {
        UI_Control.Sound_Control.ButtonPushSound_Play();
        // If no video is ready, the menu closes with no reward.
        if (Advertisement.IsReady("rewardedVideo") == true)
        {
            ShowOptions options = new ShowOptions { resultCallback = HandleShowResult };
            Advertisement.Show("rewardedVideo", options);
        }
        gameObject.SetActive(false);
    }
    public void ReviewRewardYesBtn_OnClick()
    {
        UI_Control.Sound_Control.ButtonPushSound_Play();
        // The review is marked as done before the store page opens.
        Data.ReviewCheck = 1;
        Application.OpenURL(Data.GooglePlayMarketURL);
        gameObject.SetActive(false);
    }
    public void ColseBtn_OnClick()
    {
        gameObject.SetActive(false);
    }
    public bool ActiveStateGet()
    {
        return gameObject.activeSelf;
    }
}
