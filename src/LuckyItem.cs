/*
 * Drives a lucky item that drifts down through the view while rocking, and pays out after three
 * taps. InseartLuckyItem reuses it at a random spot inside the MainCamera egg limits, and each tap
 * that MainCamera routes here runs HitCommand. The last tap either opens the reward menu or starts
 * a LuckItemValue coin popup, then hides the item. Update hides it once it falls past the lower
 * limit.
 */
using UnityEngine;
using UnityEngine.SocialPlatforms.GameCenter;
using UnityEngine.UI;

public class LuckyItem : MonoBehaviour
{
    public FishObject FishObject;
    public UI_Control UI_Control;
    public Sound_Control Sound_Control;

    public LuckItemValue LuckItemValue;
    public Reward_Menu Reward_Menu;

    public GameObject LuckyItemImg;
    
    int LuckItemValue_Coin;
    bool CoinReward, ReviewReward;

    float rotateValue, updataLeftTime;

    Vector3 hitParticlePosition = new Vector3(902f, 0, 0);
    Vector3 LuckItemValuePosition = new Vector3(903f, 0, 0);

    public int hitCount = 3;

    bool rotateRight = true;

    Vector3 lockyItemPosition = new Vector3(901f, 0, 0);
    public void HitCommand()
    {
        Sound_Control.WaterTicBicSound_Play();

        // The particle keeps its fixed x of 902 and takes only the item's y and z, which are the
        // axes MainCamera uses for up and right.
        hitParticlePosition.y = transform.position.y;
        hitParticlePosition.z = transform.position.z;
        FishObject.AppearParticleInstanceGet(hitParticlePosition);

        hitCount--;

        if (hitCount <= 0)
        {
            // Without a connection the reward menu is never offered, and the final tap always pays
            // coins.
            if (Application.internetReachability != NetworkReachability.NotReachable)
            {

                if (UnityEngine.Advertisements.Advertisement.IsReady("rewardedVideo"))
                    CoinReward = true;
                else
                    CoinReward = false;

                if (Data.fishLevel >= 6)
                {
                    if (Data.ReviewCheck == 1)
                        ReviewReward = false;
                    else
                        ReviewReward = true;
                }
                else
                    ReviewReward = false;

                // With both offers available, Range(0, 8) yields 0 to 7. Reward_SetActive(false)
                // and Reward_SetActive(true) each get 1 chance in 8, and the coin popup gets the
                // other 6.
                if(CoinReward && ReviewReward)
                {
                    int x = UnityEngine.Random.Range(0, 8);
                    if (x == 0)
                        Reward_Menu.Reward_SetActive(false);
                    else if (x == 1)
                        Reward_Menu.Reward_SetActive(true);
                    else
                        InsertLuckItemValue();
                }
                else if (!CoinReward && ReviewReward)
                {
                    // Here and in the next branch only one offer is available, so Range(0, 7)
                    // gives the menu 1 chance in 7 and coins 6 in 7.
                    int x = UnityEngine.Random.Range(0, 7);
                    if (x == 0)
                        Reward_Menu.Reward_SetActive(false);
                    else
                        InsertLuckItemValue();
                }
                else if (CoinReward && !ReviewReward)
                {
                    int x = UnityEngine.Random.Range(0, 7);
                    if (x == 0)
                        Reward_Menu.Reward_SetActive(true);
                    else
                        InsertLuckItemValue();
                }
                else
                    InsertLuckItemValue();
            }
            else
                InsertLuckItemValue();

            gameObject.SetActive(false);
        }
    }
    void InsertLuckItemValue()
    {
        Sound_Control.BubbleSound_Play();

        // The payout is fourteen times the current level's coin value, with a floor of 100. A
        // value of 5 gives 70, which is raised to 100, while 10 gives 140.
        LuckItemValue_Coin = FishObject.FishEachCoinValue_List[Data.fishLevel] * 14;
        if (LuckItemValue_Coin < 100)
            LuckItemValue_Coin = 100;

        LuckItemValuePosition.y = transform.position.y;
        LuckItemValuePosition.z = transform.position.z;
        LuckItemValue.Insert(LuckItemValuePosition, LuckItemValue_Coin);
    }

    public void InseartLuckyItem()
    {
        // Resetting the tap count here lets an item hidden by its last tap be shown and tapped
        // again.
        hitCount = 3;
        LuckyItemImg.GetComponent<SpriteRenderer>().sprite = UI_Control.LuckItmeImgList[Random.Range(0, UI_Control.LuckItmeImgList.Count)];

        lockyItemPosition.y = Random.Range(MainCamera.eggDownLimit, MainCamera.eggUpLimit);
        lockyItemPosition.z = Random.Range(MainCamera.eggLeftLimit, MainCamera.eggRightLimit);

        transform.position = lockyItemPosition;
        gameObject.SetActive(true);

    }

    private void Update()
    {

        updataLeftTime = Time.smoothDeltaTime;

        // The bounds are checked before stepping, so the angle can pass ±12 by one frame's step
        // (20 degrees per second) before it turns back.
        if (rotateValue > 12f)
            rotateRight = false;
        else if (rotateValue < -12f)
            rotateRight = true;

        if (rotateRight)
            rotateValue += (updataLeftTime * 20f);
        else
            rotateValue -= (updataLeftTime * 20f);
        transform.rotation = Quaternion.Euler(rotateValue, 0, 0);

        // Moves along the item's own down axis, which tilts with the swing, at 0.5 units per
        // second.
        transform.position += (-transform.up * updataLeftTime * 0.5f);

        if (transform.position.y < MainCamera.lockyItemDownLimit)
            gameObject.SetActive(false);
    }
}
