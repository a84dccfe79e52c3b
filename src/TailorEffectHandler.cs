/*
 * Plays the tailor animations. A chosen stuff item flies either to the matching drawing slot,
 * which lights that drawing, or to the current end of the score progress bar, and a particle
 * effect follows. Init must run first to record the stuff, its slot index, the target drawing slot
 * and a copy of the drawing list. Callers then set CurrentEffectType and call StartShowEffect.
 * Both coroutines end by invoking OnLightenEffectFinish and resetting CurrentEffectType to NONE,
 * and OnDisable hides every effect object and item.
 */
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using Activities;
using UnityEngine;

[Obfuscation(Exclude = true)]
public class TailorEffectHandler : MonoBehaviour
{
    // 画稿需要用到的数据
    private List<TailorDrawing> mDrawingDatas = new List<TailorDrawing>();
    // 画稿图片item显示
    public List<TailorDrawingItem> mDrawingItems = new List<TailorDrawingItem>();
    // 画稿图片位置
    public List<Transform> mDrawingsPositions = new List<Transform>();
    // 物资的数据
    private TailorStuff mStuffData;
    // 物资item
    private TailorStuffItem mStuffItem;
    // 物资的item的位置索引（包含了该item的数据）
    private int mStuffPosIndex;
    // 选中的画稿的位置索引（用来拿到目标终点位置）
    private int mDrawingPosIndex;
    // 光效(适用于画稿点亮时的表现)
    private QMParticleBehaviour mParticleBehavior_Big;
    // 光效(适用于打磨和花卉的表现)
    private QMParticleBehaviour mParticleBehavior_Small;
    // 物资item的位置
    public List<Transform> mStuffsPositions = new List<Transform>();
    // 目标进度条
    public UISlider mScoreProgress;

    public delegate void VoidDelegate();
    /// <summary>
    /// Invoked at the end of either coroutine, even when the position lists are empty and nothing
    /// was animated.
    /// </summary>
    public VoidDelegate OnLightenEffectFinish;

    private bool mSelfInited;

    [HideInInspector]
    public TailorEffectType CurrentEffectType = TailorEffectType.NONE;

    /// <summary>
    /// 播放类型
    /// </summary>
    public enum TailorEffectType
    {
        NONE = 0,
        /// <summary>
        /// 点亮效果
        /// </summary>
        LIGHTEN_DRAWING = 1, // 点亮画稿
        /// <summary>
        /// 加积分的效果
        /// </summary>
        ADD_SCORE = 2, // 加积分
        /// <summary>
        /// NOTHING is an alias with the same value, 0, as NONE.
        /// </summary>
        NOTHING = NONE,
    }

    private void Awake()
    {
        if (!mSelfInited)
        {
            InitSelf();
        }
    }

    private void InitSelf()
    {
        if (!mSelfInited)
        {
            mSelfInited = true;

            mStuffItem = transform.FindChild("TailorStuffItem").GetComponent<TailorStuffItem>();
            mParticleBehavior_Big = transform.FindChild("TailorCanvas").GetComponent<QMParticleBehaviour>();
            mParticleBehavior_Small = transform.FindChild("PoshCanvas").GetComponent<QMParticleBehaviour>();
        }
    }

    // 禁用时清理掉光效
    private void OnDisable()
    {
        // Reset so that a later StartShowEffect does not reuse a stale type.
        CurrentEffectType = TailorEffectType.NONE;

        if (mParticleBehavior_Big != null && mParticleBehavior_Big.gameObject != null)
        {
            mParticleBehavior_Big.Stop();
            mParticleBehavior_Big.gameObject.SetActive(false);
        }
        if (mParticleBehavior_Small != null && mParticleBehavior_Small.gameObject != null)
        {
            mParticleBehavior_Small.Stop();
            mParticleBehavior_Small.gameObject.SetActive(false);
        }
        if (mStuffItem != null && mStuffItem.gameObject != null)
        {
            mStuffItem.gameObject.SetActive(false);
        }
        if (mDrawingItems != null)
        {
            for (int i = 0; i < mDrawingItems.Count; i++)
            {
                if (mDrawingItems[i] != null && mDrawingItems[i].gameObject != null)
                {
                    mDrawingItems[i].gameObject.SetActive(false);
                }
            }
        }
    }

    public void Init(TailorStuff selectedStuff)
    {
        if (!mSelfInited)
        {
            InitSelf();
        }

        mStuffData = selectedStuff;

        mStuffPosIndex = selectedStuff.GetIndex();
        // A stuff index outside the position list falls back to slot 0, so indexing in the
        // coroutines stays in range as long as the list is not empty.
        if (mStuffPosIndex < 0 || mStuffPosIndex >= mStuffsPositions.Count)
        {
            mStuffPosIndex = 0;
        }

        mDrawingPosIndex = -1;
        List<TailorDrawing> datas_Drawings = TailorData.GetDrawings();
        // Takes the first drawing that does not yet have its material and whose material id equals
        // the selected stuff's; that drawing's index is the flight target.
        for (int i = 0; i < datas_Drawings.Count; i++)
        {
            TailorDrawing data = datas_Drawings[i];
            if (!data.GetHasMaterial())
            {
                if (data.GetMaterialId() == selectedStuff.GetMaterialId())
                {
                    mDrawingPosIndex = data.GetIndex();
                    break;
                }
            }
        }

        // When nothing matched, or the index lies past the position list, the target falls back to
        // slot 0.
        if (mDrawingPosIndex < 0 || mDrawingPosIndex >= mDrawingsPositions.Count)
        {
            mDrawingPosIndex = 0;
        }

        // 只保留所有画稿数据
        mDrawingDatas.Clear();
        // A snapshot taken here; the coroutines count lit drawings from this copy, not from the
        // live list.
        mDrawingDatas.AddRange(TailorData.GetDrawings());
    }

    /// <summary>
    /// 播放点亮画稿的效果(作为外部入口，方便先注入需要的值)
    /// </summary>
    public void StartShowEffect()
    {
        // Any other value, NONE included, plays the add-score effect.
        if (CurrentEffectType == TailorEffectType.LIGHTEN_DRAWING)
        {
            StartCoroutine(ShowLightenDrawingEffect());
        }
        else
        {
            StartCoroutine(ShowAddScoreEffect());
        }
    }

    /// <summary>
    /// 播放点亮画稿的效果
    /// </summary>
    private IEnumerator ShowLightenDrawingEffect()
    {
        // Both position lists must be non-empty. Otherwise nothing animates, but the finish
        // callback still fires.
        if (mStuffsPositions.Count > 0 && mDrawingsPositions.Count > 0)
        {
            mStuffItem.gameObject.SetActive(true);
            mStuffItem.Init(mStuffData);
            mStuffItem.transform.localPosition = mStuffsPositions[mStuffPosIndex].localPosition;
            float flyDura = 0.3f;
            Vector3 targetDrawingPos = mDrawingsPositions[mDrawingPosIndex].localPosition;
            TweenPosition.Begin(mStuffItem.gameObject, flyDura, targetDrawingPos);
            yield return new WaitForSeconds(flyDura);
            mStuffItem.gameObject.SetActive(false);

            mParticleBehavior_Big.gameObject.SetActive(true);
            // The big effect is placed 117 units below the drawing slot and runs for 1.2 seconds.
            targetDrawingPos.y -= 117;
            mParticleBehavior_Big.transform.localPosition = targetDrawingPos;
            mParticleBehavior_Big.Play();
            yield return new WaitForSeconds(1.2f);
            mParticleBehavior_Big.Stop();
            mParticleBehavior_Big.gameObject.SetActive(false);

            // 最后一个画稿点亮后触发进度条增长并要联动显示的效果
            int fullCount = 4;
            // Counts drawings that already have a material in Init's snapshot, which excludes the
            // drawing lit now. Adding one for it, the full-set branch runs only when three were
            // lit before: 3 + 1 equals fullCount 4, while 4 + 1 does not.
            int currentLightenCount = 0;
            for (int i = 0; i < mDrawingDatas.Count; i++)
            {
                if (mDrawingDatas[i].GetHasMaterial())
                {
                    currentLightenCount += 1;
                }
            }
            // 先判定的点亮画稿的效果，加进度条时页面自动刷新了，所以这里直接默认加1即可
            if ((currentLightenCount + 1) == fullCount)
            {
                // 画稿 -> 向进度条移动的动画
                for (int i = 0; i < mDrawingItems.Count; i++)
                {
                    // Item i is placed at drawing slot i with drawing data i, so
                    // mDrawingsPositions and mDrawingDatas need at least as many entries as
                    // mDrawingItems.
                    TailorDrawingItem item = mDrawingItems[i];
                    item.gameObject.SetActive(true);
                    item.transform.localPosition = mDrawingsPositions[i].localPosition;
                    item.Init(mDrawingDatas[i]);
                }
                // The front sprite's position is read in world space and then converted below into
                // the local space of the small effect's parent.
                Vector3 targetPosition = mScoreProgress.transform.FindChild("Progress_Front").position;
                // 将世界坐标转换成特效显示的窗口下的坐标
                targetPosition = mParticleBehavior_Small.transform.parent.InverseTransformPoint(targetPosition);
                // 之前的进度已经变成了新的值，所以这里的目标绝对值位置需要加上之前的值
                targetPosition.x += 423.9f*mScoreProgress.sliderValue;
                // The x offset scales with the slider value; for example, a value of 0.5 moves the
                // target 211.95 units right. Then z is fixed at -30.
                targetPosition.z = -30;
                flyDura = 0.35f;
                for (int i = 0; i < mDrawingItems.Count; ++i)
                {
                    // All items fly to the same point at once, and the single wait after the loop
                    // covers all of them.
                    TweenPosition.Begin(mDrawingItems[i].gameObject, flyDura, targetPosition);
                }
                yield return new WaitForSeconds(flyDura);
                AudioPlayer.Instance.PlayAudio(166);
                for (int i = 0; i < mDrawingItems.Count; ++i)
                {
                    mDrawingItems[i].gameObject.SetActive(false);
                }
                // The big effect replays at the bar target, again 117 units lower, for another 1.2
                // seconds.
                mParticleBehavior_Big.gameObject.SetActive(true);
                targetPosition.y -= 117;
                mParticleBehavior_Big.transform.localPosition = targetPosition;
                mParticleBehavior_Big.Play();
                yield return new WaitForSeconds(1.2f);
                mParticleBehavior_Big.Stop();
                mParticleBehavior_Big.gameObject.SetActive(false);
            }
        }

        if (OnLightenEffectFinish != null)
        {
            OnLightenEffectFinish();
        }
        // Reset after the callback, so the callback still sees the type that was played.
        CurrentEffectType = TailorEffectType.NONE;
    }

    /// <summary>
    /// 播放加积分的效果
    /// </summary>
    private IEnumerator ShowAddScoreEffect()
    {
        if (mStuffsPositions.Count > 0 && mDrawingsPositions.Count > 0)
        {
            mStuffItem.gameObject.SetActive(true);
            mStuffItem.Init(mStuffData);
            mStuffItem.transform.localPosition = mStuffsPositions[mStuffPosIndex].localPosition;
            // This flight is shorter, 0.15 seconds, and its target is the bar rather than a
            // drawing slot.
            float flyDura = 0.15f;
            Vector3 targetPosition = mScoreProgress.transform.FindChild("Progress_Front").position;
            // 将世界坐标转换成特效显示的窗口下的坐标
            targetPosition = mParticleBehavior_Small.transform.parent.InverseTransformPoint(targetPosition);
            // 之前的进度已经变成了新的值，所以这里的目标绝对值位置需要加上之前的值
            targetPosition.x += 423.9f*mScoreProgress.sliderValue;
            targetPosition.z = -30;
            TweenPosition.Begin(mStuffItem.gameObject, flyDura, targetPosition);
            yield return new WaitForSeconds(flyDura);
            mStuffItem.gameObject.SetActive(false);

            // This branch uses the small effect, which runs for 0.7 seconds instead of 1.2.
            mParticleBehavior_Small.gameObject.SetActive(true);
            targetPosition.y -= 117;
            mParticleBehavior_Small.transform.localPosition = targetPosition;
            mParticleBehavior_Small.Play();
            yield return new WaitForSeconds(0.7f);
            mParticleBehavior_Small.Stop();
            mParticleBehavior_Small.gameObject.SetActive(false);
        }

        if (OnLightenEffectFinish != null)
        {
            OnLightenEffectFinish();
        }
        CurrentEffectType = TailorEffectType.NONE;
    }

}
