/*
 * Hatches a fish at the egg's position after about 3 seconds of smoothed frame time, then
 * deactivates the egg with its timer reset to 3, so the same object can be shown again.
 */
using UnityEngine;

public class Fish_Egg : MonoBehaviour
{
    public FishObject FishObject;

    float leftTime_hatch = 3f;

    public void EggSetActive_False()
    {
        leftTime_hatch = 3f;
        gameObject.SetActive(false);
    }

    void Update()
    {
        leftTime_hatch -= Time.smoothDeltaTime;

        if (leftTime_hatch < 0f)
        {
            FishObject.LevelFishInsertFromEgg(transform.position);
            EggSetActive_False();
        }
    }
}
