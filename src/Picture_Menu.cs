/*
 * Shows a screenshot and offers to share it or copy it into the picture folder.
 */
using System.IO;
using UnityEngine;
using UnityEngine.UI;

public class Picture_Menu : MonoBehaviour
{
    public UI_Control UI_Control;
    //----------
    public Image PictureImage;
    //----------
    public Text BoastText;
    public Text CloseText;
    public Text SaveText;
    //----------
    public void Picture_Menu_ActiveTrue()
    {
        gameObject.SetActive(true);
    }
    public void Picture_Menu_Close()
    {
        gameObject.SetActive(false);
    }
    public void SaveBtn_OnClick()
    {
        UI_Control.Sound_Control.ButtonPushSound_Play();
        // The name is the local time as two-digit year, month and day, an underscore, then hour,
        // minute and second. Two saves within the same second overwrite each other, because the
        // copy below overwrites.
        string NewFile = Data.saveImgFilePath + Path.DirectorySeparatorChar + System.DateTime.Now.ToString("yyMMdd_HHmmss") + ".png";
        File.Copy(Data.screenShotFile, NewFile, true);
    }
    public void BoastBtn_OnClick()
    {
        UI_Control.Sound_Control.ButtonPushSound_Play();
        UI_Control.ShareAndroidScreenShotWithText();
    }
    public bool ActiveStateGet()
    {
        return gameObject.activeSelf;
    }
}
