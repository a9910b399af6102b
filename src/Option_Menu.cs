/*
 * Runs the options menu: toggling music and sound flags kept in Data, and saving or loading the
 * game data to one Google Play Games saved-game slot. Cloud actions go through CloudCommand, which
 * signs the user in if needed, then SavedGameOpen, which opens the slot and passes it to the
 * action's callback. CloudInfoImg stays visible from the moment the slot is being opened until the
 * action finishes or the open fails. Every settings change and every cloud load ends with
 * DataSaveCheckAndCommand.
 */
using System;
using System.Text;
using UnityEngine;
using UnityEngine.UI;
using GooglePlayGames;
using GooglePlayGames.BasicApi;
using GooglePlayGames.BasicApi.SavedGame;

public class Option_Menu : MonoBehaviour
{
    public Data DataControl;
    public Sound_Control Sound_Control;
    //----------
    public Text CloudSaveText;
    public Text CloudLoadText;
    public Text CloudNoticeText;
    //----------
    public GameObject CloudInfoImg;
    public Text CloudInfoText;
    const string SavedGameFileName = "MyAquarium";
    //----------
    public void Option_Menu_Open()
    {
        gameObject.SetActive(true);
    }
    public void Option_Menu_Close()
    {
        gameObject.SetActive(false);
    }
    public void MusicBtn_OnClick()
    {
        // Only the value 1 counts as on. Any other value turns music on and starts playback.
        if (Data.MusicOn == 1)
        {
            Data.MusicOn = 0;
            Sound_Control.Music_Audio.Stop();
        }
        else
        {
            Data.MusicOn = 1;
            Sound_Control.Music_Audio.Play();
        }
        // Saves the changed flag.
        DataControl.DataSaveCheckAndCommand();
    }
    public void SoundBtn_OnClick()
    {
        if (Data.SoundOn == 1)
        {
            Data.SoundOn = 0;
        }
        else
        {
            Data.SoundOn = 1;
        }
        DataControl.DataSaveCheckAndCommand();
    }
    //----------
    void CloudCommand(string infoText, Action<ISavedGameClient, ISavedGameMetadata> command)
    {
        if (Social.localUser.authenticated)
        {
            SavedGameOpen(infoText, command);
        }
        else
        {
            // If sign-in fails, nothing happens and the info image is never shown.
            Social.localUser.Authenticate((bool success) =>
            {
                if (success)
                {
                    SavedGameOpen(infoText, command);
                }
            });
        }
    }
    void SavedGameOpen(string infoText, Action<ISavedGameClient, ISavedGameMetadata> command)
    {
        CloudInfoText.text = infoText;
        CloudInfoImg.SetActive(true);
        ISavedGameClient savedGameClient = PlayGamesPlatform.Instance.SavedGame;
        // Opens the slot named by SavedGameFileName. Conflicting copies are resolved by keeping
        // the one with the longest playtime.
        savedGameClient.OpenWithAutomaticConflictResolution(SavedGameFileName, DataSource.ReadCacheOrNetwork, ConflictResolutionStrategy.UseLongestPlaytime,
            (SavedGameRequestStatus status, ISavedGameMetadata game) =>
            {
                if (status == SavedGameRequestStatus.Success)
                {
                    command(savedGameClient, game);
                }
                else
                {
                    // On a failed open the callback never runs, so the info image is hidden here
                    // instead.
                    CloudInfoImg.SetActive(false);
                }
            });
    }
    public void CloudSaveBtn_OnClick()
    {
        Sound_Control.ButtonPushSound_Play();
        CloudCommand(Localizing.saveIngText, (ISavedGameClient savedGameClient, ISavedGameMetadata game) =>
        {
            // The save is DataSave's string, encoded as UTF-8. An empty metadata update leaves the
            // slot's description unchanged.
            byte[] savedData = Encoding.UTF8.GetBytes(DataControl.DataSave());
            SavedGameMetadataUpdate update = new SavedGameMetadataUpdate.Builder().Build();
            savedGameClient.CommitUpdate(game, update, savedData, (SavedGameRequestStatus status, ISavedGameMetadata savedGame) =>
            {
                // Hides the info image whatever the commit status.
                CloudInfoImg.SetActive(false);
            });
        });
    }
    public void CloudLoadBtn_OnClick()
    {
        Sound_Control.ButtonPushSound_Play();
        CloudCommand(Localizing.loadIngText, (ISavedGameClient savedGameClient, ISavedGameMetadata game) =>
        {
            savedGameClient.ReadBinaryData(game, (SavedGameRequestStatus status, byte[] savedData) =>
            {
                // A failed or empty read leaves the local data as it was.
                if (status == SavedGameRequestStatus.Success && savedData != null && savedData.Length > 0)
                {
                    // Order: parse the JSON into Data, apply it, then save it locally.
                    DataControl.JsonStrToData(Encoding.UTF8.GetString(savedData));
                    DataControl.DataCommand();
                    DataControl.DataSaveCheckAndCommand();
                }
                CloudInfoImg.SetActive(false);
            });
        });
    }
    //----------
    public bool ActiveStateGet()
    {
        return gameObject.activeSelf;
    }
    /// <summary>
    /// Reports whether a cloud action is still in progress.
    /// </summary>
    public bool CloudInfoImgActiveStateGet()
    {
        return CloudInfoImg.activeSelf;
    }
}
