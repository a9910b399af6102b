/*
 * Plays sound effects. Each public method passes its clip to EffectSound_Play, which uses the
 * shared Effect_Audio source and plays only while Data.SoundOn is 1. Music runs on the separate
 * Music_Audio source, which this class does not start or stop.
 */
using UnityEngine;

public class Sound_Control : MonoBehaviour
{
    public AudioSource Music_Audio;
    public AudioSource Effect_Audio;

    public AudioClip BubbleSound_Clip;
    public AudioClip ButtonPushSound_Clip;
    public AudioClip EggCreate_Clip;
    public AudioClip EggToButterfly_Clip;
    public AudioClip FishCatchSound_Clip;
    public AudioClip FishCreate_False_Clip;
    public AudioClip FishCreate_True_Clip;
    public AudioClip LuckItemAppear_Clip;
    public AudioClip NewFishSound_Clip;
    public AudioClip OneAutoCommand_Clip;
    public AudioClip WaterTicBicSound_Clip;
    public AudioClip WaterTicSound_Clip;

    /// <summary>
    /// PlayOneShot lets effects overlap on the one source instead of cutting each other off.
    /// </summary>
    void EffectSound_Play(AudioClip clip)
    {
        if (Data.SoundOn == 1)
        {
            Effect_Audio.PlayOneShot(clip);
        }
    }
    public void BubbleSound_Play()
    {
        EffectSound_Play(BubbleSound_Clip);
    }
    public void ButtonPushSound_Play()
    {
        EffectSound_Play(ButtonPushSound_Clip);
    }
    public void EggCreate_Play()
    {
        EffectSound_Play(EggCreate_Clip);
    }
    public void EggToButterfly_Play()
    {
        EffectSound_Play(EggToButterfly_Clip);
    }
    public void FishCatchSound_Play()
    {
        EffectSound_Play(FishCatchSound_Clip);
    }
    public void FishCreate_False_Play()
    {
        EffectSound_Play(FishCreate_False_Clip);
    }
    public void FishCreate_True_Play()
    {
        EffectSound_Play(FishCreate_True_Clip);
    }
    public void LuckItemAppear_Play()
    {
        EffectSound_Play(LuckItemAppear_Clip);
    }
    public void NewFishSound_Play()
    {
        EffectSound_Play(NewFishSound_Clip);
    }
    public void OneAutoCommand_Play()
    {
        EffectSound_Play(OneAutoCommand_Clip);
    }
    public void WaterTicBicSound_Play()
    {
        EffectSound_Play(WaterTicBicSound_Clip);
    }
    public void WaterTicSound_Play()
    {
        EffectSound_Play(WaterTicSound_Clip);
    }
}
