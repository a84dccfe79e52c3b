/*
 * Groups one audio track's type, asset path, AudioSource and loop flag. The constructor fills all
 * four public fields, and they stay writable afterwards.
 */
using GameConfig;
using UnityEngine;

namespace Display
{
    public class AudioTrackInfo
    {
        public AudioTrackInfo(QMAudioType qmAudioType, string effectClipPath, AudioSource clip, bool isLoop)
        {
            AudioType = qmAudioType;
            AssetName = effectClipPath;
            Source = clip;
            Loop = isLoop;
        }
        public string AssetName;
        public QMAudioType AudioType;
        public AudioSource Source;
        public bool Loop;
    }
}
