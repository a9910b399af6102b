/*
 * Shows one of five hint buttons in a popup panel, plays the panel's animation and hides it after
 * a timeout set for each hint. DisplayTextPanelActive turns on only the button for index 0 to 4,
 * sets the countdown, restarts the Animation component and activates the panel. Update counts the
 * timer down while the panel is active and closes the panel once the timer drops below zero. An
 * index outside 0 to 4 leaves the buttons and the timer as they were, but still plays the
 * animation and shows the panel.
 */
using UnityEngine;
using UnityEngine.UI;

public class DisplayTextPanel : MonoBehaviour
{
    public Button FirstClickTextBtn;
    public Button AquariumFishFullTextBtn;
    public Button CreateBaseFishTextBtn;
    public Button ViewSizeTextBtn;
    public Button FinalLevelTextBtn;

    public Text FirstClickText;
    public Text AquariumFishFullText;
    public Text CreateBaseFishText;
    public Text ViewSizeText;
    public Text FinalLevelText;
    //--------------
    Animation popupAni;
    /// <summary>
    /// Seconds left before the panel closes: 10, 3, 10, 5 or 300 for hints 0 to 4.
    /// </summary>
    float disAppealLeftTime = 5f;

    public void DisplayTextPanelActive(int index)
    {
        if (index == 0) //First Click
        {
            disAppealLeftTime = 10;
            FirstClickTextBtn.gameObject.SetActive(true);
            AquariumFishFullTextBtn.gameObject.SetActive(false);
            CreateBaseFishTextBtn.gameObject.SetActive(false);
            ViewSizeTextBtn.gameObject.SetActive(false);
            FinalLevelTextBtn.gameObject.SetActive(false);
        }
        else if (index == 1) //fish full
        {
            disAppealLeftTime = 3;
            FirstClickTextBtn.gameObject.SetActive(false);
            AquariumFishFullTextBtn.gameObject.SetActive(true);
            CreateBaseFishTextBtn.gameObject.SetActive(false);
            ViewSizeTextBtn.gameObject.SetActive(false);
            FinalLevelTextBtn.gameObject.SetActive(false);
        }
        else if (index == 2) //fish Create
        {
            disAppealLeftTime = 10;
            FirstClickTextBtn.gameObject.SetActive(false);
            AquariumFishFullTextBtn.gameObject.SetActive(false);
            CreateBaseFishTextBtn.gameObject.SetActive(true);
            ViewSizeTextBtn.gameObject.SetActive(false);
            FinalLevelTextBtn.gameObject.SetActive(false);
        }
        else if (index == 3) //ViewClick
        {
            disAppealLeftTime = 5;
            FirstClickTextBtn.gameObject.SetActive(false);
            AquariumFishFullTextBtn.gameObject.SetActive(false);
            CreateBaseFishTextBtn.gameObject.SetActive(false);
            ViewSizeTextBtn.gameObject.SetActive(true);
            FinalLevelTextBtn.gameObject.SetActive(false);
        }
        else if (index == 4) //FinalLevel
        {
            disAppealLeftTime = 300;
            FirstClickTextBtn.gameObject.SetActive(false);
            AquariumFishFullTextBtn.gameObject.SetActive(false);
            CreateBaseFishTextBtn.gameObject.SetActive(false);
            ViewSizeTextBtn.gameObject.SetActive(false);
            FinalLevelTextBtn.gameObject.SetActive(true);
        }

        if (popupAni == null)
        {
            // Looked up on the first call and cached for later calls.
            popupAni = gameObject.GetComponent<Animation>();
        }
        if (popupAni.isPlaying)
        {
            // A call made during playback stops the running clip before Play is called again.
            popupAni.Stop();
        }
        gameObject.SetActive(true);
        popupAni.Play();
    }
    public void DisplayTextPanel_Close()
    {
        gameObject.SetActive(false);
    }

    public bool ActiveStateGet()
    {
        return gameObject.activeSelf;
    }
    void Update()
    {
        // Update runs only while the panel is active, so the countdown stops while it is hidden.
        // Example: hint 1 closes on the first frame after about 3 seconds of smoothed frame time.
        disAppealLeftTime -= Time.smoothDeltaTime;
        if(disAppealLeftTime < 0)
        {
            DisplayTextPanel_Close();
        }
    }
}
