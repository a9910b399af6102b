/*
 * Asks the player to confirm quitting and links to other store listings. The yes button saves
 * through Data, marks the save as done, tears down the ads and quits. Recommend_Btn_OnClick opens
 * a market listing for index 0, 1, 10 or 50 and does nothing for any other index.
 */
using UnityEngine;
using UnityEngine.UI;

public class Finish_Menu : MonoBehaviour
{
    public AdMob AdMob;
    public Data DataControl;
    public Text FinishAskText;
    public Text FinishYesText;
    public Text FinishCloseText;
    public Text Recommend_Text;
    public void Finish_Menu_SetActive()
    {
        gameObject.SetActive(true);
    }
    public void FinishYesBtn_OnClick()
    {
        DataControl.DataSaveCheckAndCommand();
        // Must be set before Application.Quit, because quitting triggers Data.OnApplicationQuit,
        // which checks this flag before saving again.
        Data.FinishSavedCheck = true;
        AdMob.AdMob_Remove_ForFinish();
        Application.Quit();
    }
    public void Finish_Menu_Close()
    {
        gameObject.SetActive(false);
    }
    public void Recommend_Btn_OnClick(int index)
    {
        if(index == 0)
        {
            Application.OpenURL("market://details?id=calraren.aquarium");
        }
        else if(index == 1)
        {
            Application.OpenURL("market://details?id=calraren.raising.butterflies");
        }
        else if (index == 10)
        {
            Application.OpenURL("market://details?id=calraren.healing.aqua");
        }
        else if (index == 50)
        {
            Application.OpenURL("market://details?id=calraren.hungry_fish_3d");
        }
    }
    public bool ActiveStateGet()
    {
        return gameObject.activeSelf;
    }
}
