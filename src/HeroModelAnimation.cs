/*
 * Plays idle variety on a hero model. Once ChangeModel has found a BoneAnimation among the
 * children, Update counts time and every three seconds picks a random clip, cross-fades into it
 * once and queues a looping clip to return to. GetRandomAnimName maps a random number to a clip
 * pair, and PlayQueue applies it, cross-fading to the default clip when either clip of the pair
 * does not exist.
 */
using System;
using UnityEngine;
using SmoothMoves;
using Strings;

[System.Reflection.ObfuscationAttribute(Exclude = true)]
public class HeroModelAnimation : MonoBehaviour
{
    private const float GAP_TIME = 3f;

    private void OnEnable()
    {
        if (mCurrentAnimation != null)
        {
            mCurrentAnimation.Stop();
            mCurrentAnimation.Play(EncodedStringCache.GetString248());
        }
    }

    void Update()
    {
        if (mCurrentAnimation != null)
        {
            mTime += Time.deltaTime;
            if(mTime > GAP_TIME)
            {
                mTime = 0f;
                
                // The integer overload yields 50 to 399, so each of the seven 50-wide bands in
                // GetRandomAnimName can be reached; for example, 120 selects the second clip.
                int rand = UnityEngine.Random.Range(50, 400);
                string fromAnim = EncodedStringCache.GetString248();
                string toAnim = EncodedStringCache.GetString248();
                GetRandomAnimName(rand, out fromAnim, out toAnim);
                PlayQueue(fromAnim, toAnim);
            }
        }
    }

    // 随机一个动作和回近战的animation名字
    void GetRandomAnimName(int rand, out string fromAnim, out string toAnim)
    {
        toAnim = EncodedStringCache.GetString248();
        if (rand >= 50 && rand < 100)
        {
            fromAnim = EncodedStringCache.GetString1151();
        }
        else if (rand >= 100 && rand < 150)
        {
            fromAnim = EncodedStringCache.GetString1152();
        }
        else if (rand >= 150 && rand < 200)
        {
            fromAnim = EncodedStringCache.GetString1153();
        }
        else if (rand >= 200 && rand < 250)
        {
            fromAnim = EncodedStringCache.GetString1154();
        }
        else if (rand >= 250 && rand < 300)
        {
            fromAnim = EncodedStringCache.GetString1155();
        }
        else if(rand >= 300 && rand < 350)
        {
            fromAnim = EncodedStringCache.GetString1156();
        }
        else
        {
            // Values from 350 to 399 use the same clip as both the one-shot and the loop.
            fromAnim = EncodedStringCache.GetString1157();
            toAnim = EncodedStringCache.GetString1157();
        }
    }

    //将当前循环的动作和回近战动作作为队列, 包括渐变的一些处理
    void PlayQueue(string fromAnim, string toAnim)
    {
        if (mCurrentAnimation != null && mCurrentAnimation.AnimationClipExists(fromAnim) && mCurrentAnimation.AnimationClipExists(toAnim))
        {
            if (mCurrentAnimation[fromAnim] != null)
            {
                // The one-shot plays once at speed 1.1; the loop clip is queued with
                // CompleteOthers and a one-second fade, so it starts after the other animations
                // have finished.
                mCurrentAnimation.wrapMode = WrapMode.Once;
                mCurrentAnimation[fromAnim].speed = 1.1f;
                mCurrentAnimation.CrossFade(fromAnim);
            }
            else
            {
                // Setting the timer past GAP_TIME makes the next Update try another pick at once.
                mTime = GAP_TIME * 2;
                return;
            }

            if (mCurrentAnimation[toAnim] != null)
            {
                mCurrentAnimation[toAnim].wrapMode = WrapMode.Loop;
                mCurrentAnimation.CrossFadeQueued(toAnim, 1f, QueueMode.CompleteOthers);
            }
        }
        else
        {
            if(mCurrentAnimation != null)
            {
                mCurrentAnimation.CrossFade(EncodedStringCache.GetString248());
            }
        }
    }

    //动作更换
    public void ChangeModel()
    {
        mCurrentAnimation = UnityMiddleWare.GetComponentInChildren<BoneAnimation>(gameObject, false);
        // Starting above GAP_TIME makes the first Update after a model change play a clip
        // immediately.
        mTime = GAP_TIME + 2;
    }

    private float mTime = GAP_TIME;
    private BoneAnimation mCurrentAnimation;
}
