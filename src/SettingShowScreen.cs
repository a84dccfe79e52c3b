/*
 * A settings popup with music and sound toggles backed by AudioController. Each button flips its
 * flag on the controller and then repaints its background sprite from the new flag. OnEnable
 * repaints both, so the sprites match the controller whenever the popup opens. Clicking the mask
 * hides the popup's own GameObject, which is the view that the profile screen's settings button
 * shows.
 */
using System.Reflection;
using UnityEngine;
using GameProtocol;

[Obfuscation(Exclude = true)]
public class SettingShowScreen : MonoBehaviour
{
    /// <summary>
    /// 音乐按钮
    /// </summary>
    private Transform mMusicBtn;

    /// <summary>
    /// 音效按钮
    /// </summary>
    private Transform mSoundBtn;

    /// <summary>
    /// mask的按钮
    /// </summary>
    private Transform mSprite;

    /// <summary>
    /// label
    /// </summary>
    private Transform mMusicText;

    /// <summary>
    /// lable
    /// </summary>
    private Transform mSoundText;

    private Transform mTitle;

    void Awake()
    {
        mMusicBtn = transform.FindChild(StringKeysWapper.kSTR_MusicBtn);
        mSoundBtn = transform.FindChild(StringKeysWapper.kSTR_SoundBtn);
        mSprite = transform.FindChild(StringKeysWapper.kSTR_Mask);
        mMusicText = transform.FindChild(StringKeysWapper.kSTR_MusicText);
        mSoundText = transform.FindChild(StringKeysWapper.kSTR_SoundText);
        UIEventListener.Get(mMusicBtn.gameObject).onClick = MusicControlBtn;
        UIEventListener.Get(mSoundBtn.gameObject).onClick = SoundControlBtn;
        UIEventListener.Get(mSprite.gameObject).onClick = CloseScreenBtn;
    }

    void OnEnable()
    {
        // Repainted on every open, so the sprites follow the controller's current flags rather
        // than the state left from the last visit.
        SetBgmControlBg();
        SetAudioControlBg();
    }

    /// <summary>
    /// mask点击响应
    /// </summary>
    /// <param name="go"></param>
    void CloseScreenBtn(GameObject go)
    {
        // Only deactivates this popup; the profile screen underneath stays open.
        gameObject.SetActive(false);
    }

    /// <summary>
    /// 音乐控制按钮
    /// </summary>
    void MusicControlBtn(GameObject go)
    {
        // Toggles first and repaints second, so the sprite shows the new state.
        ChangeBgmState();
        SetBgmControlBg();
    }

    /// <summary>
    /// 音效控制按钮
    /// </summary>
    /// <param name="go"></param>
    void SoundControlBtn(GameObject go)
    {
        ChangeAudioState();
        SetAudioControlBg();
    }

    /// <summary>
    /// 切换bgm的状态
    /// </summary>
    void ChangeBgmState()
    {
        // Reads the current flag and calls the opposite method, so each click inverts the music
        // state.
        if (AudioController.Instance.IsBgmOn)
        {
            AudioController.Instance.TurnOffBgm();
        }
        else
        {
            AudioController.Instance.TurnOnBgm();
        }
    }

    /// <summary>
    /// 音乐控制的背景
    /// </summary>
    void SetBgmControlBg()
    {
        if (AudioController.Instance.IsBgmOn)
        {
            // On and off each map to a fixed sprite name; the sound button uses its own pair
            // below.
            mMusicBtn.FindChild(StringKeysWapper.kSTR_Bg).GetComponent<UISprite>().spriteName = StringKeysWapper.kSTR_PlayerAdventure;
        }
        else
        {
            mMusicBtn.FindChild(StringKeysWapper.kSTR_Bg).GetComponent<UISprite>().spriteName = StringKeysWapper.kSTR_ActivityBtnBg;
        }
    }

    /// <summary>
    /// 切换音效的状态
    /// </summary>
    void ChangeAudioState()
    {
        // Same inversion as the music toggle, applied to the sound-effect flag.
        if (AudioController.Instance.IsAudioOn)
        {
            AudioController.Instance.TurnOffAudio();
        }
        else
        {
            AudioController.Instance.TurnOnAudio();
        }
    }

    /// <summary>
    /// 音效控制的背景
    /// </summary>
    void SetAudioControlBg()
    {
        if (AudioController.Instance.IsAudioOn)
        {
            mSoundBtn.FindChild(StringKeysWapper.kSTR_Bg).GetComponent<UISprite>().spriteName = StringKeysWapper.kSTR_music;
        }
        else
        {
            mSoundBtn.FindChild(StringKeysWapper.kSTR_Bg).GetComponent<UISprite>().spriteName = StringKeysWapper.kSTR_ActivityBtn;
        }
    }
}
