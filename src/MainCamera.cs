/*
 * Sets up the view and handles taps for the scene. ViewSetting runs from Start: it fits the camera
 * above an optional ad banner strip and measures the visible world area in y (up) and z (right).
 * It then publishes play-area limits as static fields that LuckyItem and others read. Each frame
 * Update forwards the Android back key to UI_Control and calls touchClick, which handles taps on
 * open water, on the lucky item and on fish. Fish are paired with two taps, with FishObject's
 * catchFish_01 fields holding the pending first choice.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SocialPlatforms.GameCenter;

public class MainCamera : MonoBehaviour
{
    public Camera mainCamera;

    public Sound_Control Sound_Control;

    public LuckyItem LuckyItem;

    public GameObject BackgroundImage;

    public SpriteRenderer BackgroundImageSpriteRenderer;
    public List<Sprite> BackgroundImageList;

    public UI_Control UI_Control;

    public FishObject FishObject;

    public GameObject BubbleParticle_0, BubbleParticle_1;

    public static float escapeDistanceFromHit = 0f;
    private float viewHeight, viewWidth;
    public static float lockyItemDownLimit = 0f;

    /// <summary>
    /// One tenth of the visible height and width, the unit for every inset limit ViewSetting
    /// computes.
    /// </summary>
    public static float viewUnit_H, viewUnit_W;

    /// <summary>
    /// Defaults until ViewSetting overwrites them from the real view. InseartLuckyItem places lucky
    /// items within the narrower egg limits.
    /// </summary>
    public static float rightLimit = 3f, leftLimit = -3f, upLimit = 2f, downLimit = -2f
                       , eggRightLimit = 3f, eggLeftLimit = -3f, eggUpLimit = 2f, eggDownLimit = -2f;

    public float AdSmartBannerHeight_rate;
    public int AdSmartBannerHeight_pixel;

    float viewRight = 3f, viewLeft = -3f, viewUp = 2f, viewDown = -2f;

    Vector3 BackgroundImageScale = Vector3.zero;
    Vector3 BackgroundImagePosition = new Vector3(-80f, 0, 0);
    Vector3 BubbleParticlePosition = new Vector3(-70f, 0, 0);
    RaycastHit hit;
    Ray touchray;
    GameObject catchFish;
    FishMove catchFishMove;

    float distance;
    Vector3 hitViewPosition = new Vector3(-2f, 0, 0);
    private void Start()
    {
        ViewSetting();
    }
    void AdSmartBannerHeightSet()
    {
        // With ads removed no strip is reserved. Otherwise the banner takes 50 pixels per rounded
        // 160-dpi step: 480 dpi gives 3, so 150 pixels, or 0.078 of a 1920-pixel-high screen.
        if (Data.AD_ViewRemove == 1)
        {
            AdSmartBannerHeight_rate = 0;
            AdSmartBannerHeight_pixel = 0;
        }
        else
        {
            int dpiRate = Mathf.RoundToInt(Screen.dpi / 160);
            AdSmartBannerHeight_pixel = 50 * dpiRate;
            AdSmartBannerHeight_rate = (float)AdSmartBannerHeight_pixel / Screen.height;
        }
    }

    
    public void ViewSetting()
    {
        Camera.main.orthographicSize = Data.orthographicSize;

        AdSmartBannerHeightSet();
        // The viewport starts above the banner strip, so every world bound below covers only the
        // area left for the game.
        Camera.main.rect = new Rect(0f, AdSmartBannerHeight_rate, 1f, 1f - AdSmartBannerHeight_rate);

        // Viewport corners are converted to world points; z gives the horizontal extent and y the
        // vertical.
        Vector3 camRatio = mainCamera.ViewportToWorldPoint(new Vector3(1f, 1f, 0));
        viewRight = camRatio.z;
        viewUp = camRatio.y;

        camRatio = mainCamera.ViewportToWorldPoint(new Vector3(0f, 0f, 0));
        viewLeft = camRatio.z;
        viewDown = camRatio.y;


        viewHeight = viewUp - viewDown;
        viewWidth = viewRight - viewLeft;

        viewUnit_H = viewHeight / 10f;
        viewUnit_W = viewWidth / 10f;

        rightLimit = viewRight;
        leftLimit = viewLeft;
        // The upper bound sits one unit below the top and the lower bound 1.2 units above the
        // bottom. The egg limits stay half a unit in from each side and four units above the
        // bottom.
        upLimit = viewUp - viewUnit_H;
        downLimit = viewDown + (viewUnit_H * 1.2f);

        eggRightLimit = viewRight - (viewUnit_W * 0.5f);
        eggLeftLimit = viewLeft + (viewUnit_W * 0.5f);
        eggUpLimit = viewUp - viewUnit_H;
        eggDownLimit = viewDown + (viewUnit_H * 4f);

        // Two units below the visible bottom, so LuckyItem hides only after dropping past the edge
        // of the view.
        lockyItemDownLimit = viewDown - (viewUnit_H * 2f);

        // The shorter side sets the flee radius; a view 6 wide and 10 high gives 6 / 3.5 ≈ 1.71.
        if (viewWidth < viewHeight)
            escapeDistanceFromHit = viewWidth / 3.5f;
        else
            escapeDistanceFromHit = viewHeight / 3.5f;

        // The background is scaled uniformly from the view width, then raised by half of how much
        // its scaled height (18.43 per unit of scale) exceeds the view height. With width 6 and
        // height 10, the scale is about 0.586 and y is about (10.8 - 10) / 2 = 0.4.
        BackgroundImageScale.z = viewWidth / 10.24f;
        BackgroundImageScale.x = BackgroundImageScale.y = BackgroundImageScale.z;
        BackgroundImage.transform.localScale = BackgroundImageScale;


        BackgroundImagePosition.y = ((18.43f * BackgroundImageScale.z) - viewHeight) * 0.5f;
        BackgroundImage.transform.localPosition = BackgroundImagePosition;
    }
    public void BackgroundImageSprite_Set(int index)
    {
        // The index is saved to Data and also selects from BackgroundImageList, so it must be
        // valid for that list.
        Data.BackgroundIndex = index;
        BackgroundImageSpriteRenderer.sprite = BackgroundImageList[index];
        Sound_Control.NewFishSound_Play();
    }

    private void Update()
    {
        if (Application.platform == RuntimePlatform.Android && Input.GetKeyDown(KeyCode.Escape))
        {
            UI_Control.EscapeKeyDown();
        }

        touchClick();
    }

    #region TestScreenShot
    IEnumerator TestScreenShot()
    {
       // The file name is the save folder plus the current time to the second.
       string NewFile = Data.saveImgFilePath + System.IO.Path.DirectorySeparatorChar + System.DateTime.Now.ToString("yyMMdd_HHmmss") + ".png";
        // Waiting for the end of the frame lets rendering finish before ReadPixels copies the
        // screen.
        yield return new WaitForEndOfFrame();

        var tex = new Texture2D(Screen.width, Screen.height - AdSmartBannerHeight_pixel, TextureFormat.RGB24, true);
        // The read starts above the banner strip, so the saved image leaves out the ad area.
        tex.ReadPixels(new Rect(0, AdSmartBannerHeight_pixel, Screen.width, Screen.height - AdSmartBannerHeight_pixel), 0, 0, true);
        tex.Apply();

        byte[] imageByte = tex.EncodeToPNG();
        System.IO.File.WriteAllBytes(NewFile, imageByte);
       
        DestroyImmediate(tex);
    }
    #endregion

    void touchClick()
    {
        // Taps over UI elements are ignored; pointer id 0 covers the first touch and -1 the mouse.
        if (Input.GetMouseButtonDown(0) && !UnityEngine.EventSystems.EventSystem.current.IsPointerOverGameObject(0) && !UnityEngine.EventSystems.EventSystem.current.IsPointerOverGameObject(-1))
        {

            touchray = mainCamera.ScreenPointToRay(Input.mousePosition);
            Physics.Raycast(touchray, out hit);
            

            // A ray that hits nothing leaves hit.collider null, which means the tap landed on open
            // water and any pending selection is cancelled.
            if (hit.collider == null)
            {
                if (FishObject.catchFish_01_Object != null)
                {
                    FishObject.catchFish_01_FishMove.BubbleObjectRemove();
                    FishObject.catchFish_01_Object = null;
                }

                hitViewPosition.y = touchray.origin.y;
                hitViewPosition.z = touchray.origin.z;
                FishObject.AppearParticleInstanceGet(hitViewPosition);


                Sound_Control.WaterTicBicSound_Play();
                // LevelFish_List and LevelFishMove_List are read by the same index, so they must
                // stay in step. Only active, unpaired fish scatter.
                for (int i = 0; i < FishObject.LevelFish_List.Count; i++)
                {
                    if (FishObject.LevelFish_List[i].activeSelf)
                    {
                        if (FishObject.LevelFishMove_List[i].matchFish == null)
                        {
                            distance = Mathf.Sqrt(Mathf.Pow(hitViewPosition.y - FishObject.LevelFish_List[i].transform.position.y, 2) + Mathf.Pow(hitViewPosition.z - FishObject.LevelFish_List[i].transform.position.z, 2));
                            if (distance < escapeDistanceFromHit)
                            {
                                // A fish within the radius flees from the tap: a tap at a smaller
                                // z sends it right. The sign of UpDownValue follows whether the
                                // tap is below or above the fish, and the fish gets speed 3 plus
                                // fresh random timers.
                                if (hitViewPosition.z < FishObject.LevelFish_List[i].transform.position.z)
                                    FishObject.LevelFishMove_List[i].MoveRight = true;
                                else
                                    FishObject.LevelFishMove_List[i].MoveRight = false;

                                FishObject.LevelFishMove_List[i].speedRandomLeftTime = UnityEngine.Random.Range(0.5f, 1f);
                                FishObject.LevelFishMove_List[i].Speed = 3f;
                                FishObject.LevelFishMove_List[i].SpeedNow = 3f;
                                FishObject.LevelFishMove_List[i].xRandomLeftTime = UnityEngine.Random.Range(0.1f, 0.5f);

                                if (hitViewPosition.y < FishObject.LevelFish_List[i].transform.position.y)
                                    FishObject.LevelFishMove_List[i].UpDownValue = UnityEngine.Random.Range(-40f, -5f);
                                else
                                    FishObject.LevelFishMove_List[i].UpDownValue = UnityEngine.Random.Range(40f, 5);
                                FishObject.LevelFishMove_List[i].escape = true;

                                // Fly_Animation starts only if the fish is not already flying, so
                                // repeated taps don't restart it.
                                if(!FishObject.LevelFishMove_List[i].fly_Ing)
                                    FishObject.LevelFishMove_List[i].Fly_Animation(true, false);
                            }

                        }
                    }
                }

            }
            else
            {
                catchFish = hit.collider.gameObject;
                if (catchFish.tag == "Lucky")
                {
                    LuckyItem.HitCommand();
                }
                else
                {
                    catchFishMove = catchFish.GetComponent<FishMove>();
                    // On a first tap, a fish that already carries a bubble (already selected or
                    // paired) is skipped.
                    if (FishObject.catchFish_01_Object == null)
                    {
                        if (catchFishMove.BubbleObject != null)
                            return;

                        FishObject.catchFish_01_Object = catchFish;
                        FishObject.catchFish_01_FishMove = catchFishMove;
                        FishObject.catchFish_01_Level = catchFishMove.fishLevel;
                        catchFishMove.BubbleObjectSet(FishObject.BubbleInstanceGet(), false);
                        Sound_Control.FishCatchSound_Play();
                    }
                    else
                    {
                        if (FishObject.catchFish_01_Object == catchFish)
                        {
                            catchFishMove.BubbleObjectRemove();

                            FishObject.catchFish_01_Object = null;
                        }
                        else
                        {
                            // A second, free fish is linked to the pending one in both directions.
                            // The second fish becomes matchFishMain, and the pending selection is
                            // cleared.
                            if (catchFishMove.BubbleObject != null)
                                return;
                            catchFishMove.BubbleObjectSet(FishObject.BubbleInstanceGet(), false);
                            Sound_Control.FishCatchSound_Play();
                            catchFishMove.matchFish = FishObject.catchFish_01_Object;
                            catchFishMove.matchFishFishMove = FishObject.catchFish_01_FishMove;
                            catchFishMove.matchFishMain = true;

                            FishObject.catchFish_01_FishMove.matchFish = catchFish;
                            FishObject.catchFish_01_FishMove.matchFishFishMove = catchFishMove;
                            FishObject.catchFish_01_FishMove.matchFishMain = false;

                            FishObject.catchFish_01_Object = null;
                            FishObject.catchFish_01_FishMove = null;
                        }

                    }

                    // Every fish tap not stopped by a return above reverses the fish's direction,
                    // including a deselect.
                    catchFishMove.MoveRight = !catchFishMove.MoveRight;
                }

                
            }

        }
    }
}
