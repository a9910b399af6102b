/*
 * Holds the label text of one purchase button.
 */
using UnityEngine;
using UnityEngine.UI;

public class PurchaseItem : MonoBehaviour {
    public Text PurchaseBtnText;
}
