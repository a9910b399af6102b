/*
 * Starts a reward value display from the fixed position (901, 0, 0) through the base Insert.
 */
using UnityEngine;

public class RewardItemValue : LuckItemValue
{
    Vector3 startPosition = new Vector3(901f, 0f, 0f);

    public void Insert(int value)
    {
        Insert(startPosition, value);
    }
}
