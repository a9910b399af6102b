/*
 * Moves a coin-value bubble upward at 0.3 units per second and deactivates it after one second.
 */
using UnityEngine;

public class FishCoinBubble : MonoBehaviour
{
    public TextMesh ValueText;
    public TextMesh ValueBackText;
    float updataLeftTime = 0;
    float leftTime_CoinAppear = 1f;
    Vector3 coinVector = new Vector3(0, 0.3f, 0);

    void Update()
    {
        updataLeftTime = Time.smoothDeltaTime;
        leftTime_CoinAppear -= updataLeftTime;
        transform.position += coinVector * updataLeftTime;

        if (leftTime_CoinAppear < 0)
        {
            // The timer is reset before deactivation, so the bubble runs for a full second again
            // the next time it is activated.
            leftTime_CoinAppear = 1f;
            gameObject.SetActive(false);
        }
    }
}
