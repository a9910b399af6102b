using UnityEngine;

public class RewardItemValue : MonoBehaviour
{
    public FishObject FishObject;

    public TextMesh ValueText;
    public TextMesh ValueText_Back;

    int coinValue;
    float updataLeftTime;
    float leftTime_remove = 1.2f;

    Vector3 startPosition = new Vector3(901f, 0f, 0f);
    Vector3 coinVector = new Vector3(0f, 0.5f, 0f);

    public void Insert(int value)
    {
        coinValue = value;
        leftTime_remove = 1.2f;

        transform.position = startPosition;
        ValueText.text = ValueText_Back.text = value.ToString();
        gameObject.SetActive(true);
    }

    void Update()
    {
        updataLeftTime = Time.smoothDeltaTime;

        leftTime_remove -= updataLeftTime;

        transform.position += coinVector * updataLeftTime;

        if (leftTime_remove < 0f)
        {
            Data.fishCoin += coinValue;
            FishObject.FishCoinUI_Set();
            leftTime_remove = 1.2f;
            gameObject.SetActive(false);
        }
    }
}
