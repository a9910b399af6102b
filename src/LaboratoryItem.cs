/*
 * Holds the references for one laboratory row: its title and content texts, the upgrade button
 * with its label, price text and images, and its coin price, with no behavior of its own.
 */
using UnityEngine;
using UnityEngine.UI;

public class LaboratoryItem : MonoBehaviour {
    public Text TitleText;
    public Text ContentText;
    public Text UpgradeBtnText;
    public Text UpgradeBtnValueText;
    public Image UpgradeBtnValueImg;
    public Image DisableBtnImage;
    public Image FullBtnImage;
    public GameObject UpgradeBtn;
    public int CoinValue;
}
