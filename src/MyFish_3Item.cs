/*
 * Holds the buttons, level labels and lock and back images for three fish slots. LevelTextSet
 * writes a level into slot 0 or 1, and any other index goes to slot 2.
 */
using UnityEngine;
using UnityEngine.UI;

public class MyFish_3Item : MonoBehaviour
{
    public Button Btn_0, Btn_1, Btn_2;
    public Text LevelTxt_0, LevelTxt_1, LevelTxt_2;
    public Image LockImg_0, LockImg_1, LockImg_2, BackImg_0, BackImg_1, BackImg_2;


    public void LevelTextSet(int index, int level)
    {
        if (index == 0)
            LevelTxt_0.text = level.ToString();
        else if (index == 1)
            LevelTxt_1.text = level.ToString();
        else
            LevelTxt_2.text = level.ToString();
    }
}
