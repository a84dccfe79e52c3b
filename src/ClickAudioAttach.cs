using Display;
using UnityEngine;

/// <summary>
/// Plays its audio when NGUI reports a click on the object.
/// </summary>
public class ClickAudioAttach : MonoBehaviour
{
    public Palette audioType;

    void OnClick()
    {
        AudioPlayer.Instance.PlayAudio((int)audioType);
    }
}
