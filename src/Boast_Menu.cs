/*
 * Shows a popup with a static 3D preview of one fish level inside a UI image, plus a button that
 * captures a screenshot through UI_Control. FishSetAndActive destroys the previous preview and
 * instantiates the level's prefab from FishObject.LevelFishPrefab_List. It then removes the
 * prefab's FishMove and BoxCollider, parents it under FishBtnImg and scales it by the collider
 * depth. Last, it picks a frame sprite, panel size and offset for the level and activates the
 * menu. Levels 71 to 75 get the large frame with custom sizes, and other levels alternate between
 * two small frames by parity.
 */
using UnityEngine;
using UnityEngine.UI;

public class Boast_Menu : MonoBehaviour
{
    public FishObject fishObject;
    public UI_Control UI_Control;
    //----------
    public Text LevelText;
    public Text BoastText;
    public Text ClostText;
    //----------
    public Image FishBtnImg;
    public Image FishBaseImg;
    /// <summary>
    /// Holds the current preview so the next call can destroy it, which keeps at most one preview
    /// under FishBtnImg.
    /// </summary>
    GameObject gameObjectFishNow;
    GameObject gameObjectFish;
    BoxCollider boxCollider;
    float scaleFact;
    /// <summary>
    /// Reused as the preview's local position on every call; the level branches below change its y.
    /// </summary>
    Vector3 positionFish = new Vector3(0,0,-200);
    Quaternion rotationFish = Quaternion.Euler(0,90,0);
    public Sprite SmallBoxImg_1;
    public Sprite SmallBoxImg_2;
    public Sprite BicBoxImg;
    /// <summary>
    /// Looked up lazily from FishBtnImg on the first call and cached.
    /// </summary>
    RectTransform BackImgRectTransform;
    //----------
    public void FishSetAndActive(int level)
    {
        if (gameObjectFishNow != null)
        {
            Destroy(gameObjectFishNow);
        }
        LevelText.text = level.ToString();
        if(BackImgRectTransform == null)
        {
            BackImgRectTransform = FishBtnImg.GetComponent<RectTransform>();
        }
        gameObjectFish = Instantiate(fishObject.LevelFishPrefab_List[level], positionFish, rotationFish);
        Destroy(gameObjectFish.GetComponent<FishMove>());
        gameObjectFishNow = gameObjectFish;
        boxCollider = gameObjectFish.GetComponent<BoxCollider>();
        // The collider is read before it is destroyed. Example: size.z of 0.5 gives 0.85 / 0.5 =
        // 1.7, and then a local scale of 1.7 × 300 = 510 below.
        scaleFact = 0.85f / boxCollider.size.z;
        Destroy(boxCollider);

        // Rotation, scale and position are set after parenting, so they are relative to FishBtnImg
        // rather than to the world.
        gameObjectFish.transform.parent = FishBtnImg.transform;
        gameObjectFish.transform.localRotation = rotationFish;
        gameObjectFish.transform.localScale = Vector3.one * scaleFact * 300;

        // The field keeps its value between calls, so it must be reset here. Without the reset,
        // calling level 73 twice would leave the fish at y -20 instead of -10.
        positionFish.x = positionFish.y = 0;
        positionFish.z = -200;
        if (level == 71)
        {
            FishBaseImg.gameObject.SetActive(false);
            FishBtnImg.sprite = BicBoxImg;
            BackImgRectTransform.sizeDelta = new Vector2(600, 370);
            gameObjectFish.transform.localScale *= 1.1f;
            positionFish.y -= 5;
        }
        else if (level == 72)
        {
            FishBaseImg.gameObject.SetActive(false);
            FishBtnImg.sprite = BicBoxImg;
            BackImgRectTransform.sizeDelta = new Vector2(640, 390);
            positionFish.y -= 5;
        }
        else if (level == 73)
        {
            FishBaseImg.gameObject.SetActive(false);
            FishBtnImg.sprite = BicBoxImg;
            BackImgRectTransform.sizeDelta = new Vector2(670, 400);
            gameObjectFish.transform.localScale *= 1.1f;
            positionFish.y -= 10;
        }
        else if (level == 74)
        {
            FishBaseImg.gameObject.SetActive(false);
            FishBtnImg.sprite = BicBoxImg;
            BackImgRectTransform.sizeDelta = new Vector2(700, 430);
            gameObjectFish.transform.localScale *= 1.1f;
            positionFish.y -= 10;
        }
        else if (level == 75)
        {
            FishBaseImg.gameObject.SetActive(false);
            FishBtnImg.sprite = BicBoxImg;
            BackImgRectTransform.sizeDelta = new Vector2(740, 500);
            // Level 75 is first scaled by 1.1 on every axis, then by 1.2 more on z, so z ends at
            // 1.32 times the base scale.
            gameObjectFish.transform.localScale *= 1.1f;
            Vector3 fishScale = gameObjectFish.transform.localScale;
            fishScale.z *= 1.2f;
            gameObjectFish.transform.localScale = fishScale;
            positionFish.y -= 10;
        }
        else
        {
            FishBaseImg.gameObject.SetActive(true);
            // Odd levels use SmallBoxImg_1 and even levels use SmallBoxImg_2; e.g. level 5 gets
            // the first and level 6 the second.
            if (level % 2 == 1)
            {
                FishBtnImg.sprite = SmallBoxImg_1;
            }
            else
            {
                FishBtnImg.sprite = SmallBoxImg_2;
            }
            BackImgRectTransform.sizeDelta = new Vector2(500, 500);
        }
        gameObjectFish.transform.localPosition = positionFish;
        // Activated only after the preview and frame are fully set up.
        gameObject.SetActive(true);
    }
    public void ColseBtn_OnClick()
    {
        gameObject.SetActive(false);
    }
    public void BoastBtn_OnClick()
    {
        UI_Control.Sound_Control.ButtonPushSound_Play();
        UI_Control.ScreenShotCapture(0);
    }
    public bool ActiveStateGet()
    {
        return gameObject.activeSelf;
    }
}
