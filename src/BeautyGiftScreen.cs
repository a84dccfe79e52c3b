/*
 * Shows the drops from the last result held by BeautyGiftManager as a row of item cards. On enable
 * it hides the title parts, tips, get label and button, builds one card per drop from a template,
 * and after a short wait starts a coroutine that bounces in the titles and then places the cards
 * from left to right. The confirm button is shown and wired only after every card is placed. Its
 * click stops the audio started on enable, resumes background music and switches to the collect
 * screen. BeautyGiftManager.Clear is called on disable, and a halo spins every frame.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using App.Smithy;
using Display;
using Strings;

[Obfuscation(Exclude = true)]
public class BeautyGiftScreen : BaseUI
{
    #region 界面对象

    private GameObject mDemoReward;  //物品原件

    private GameObject mTable;       //桌布上节点

    private GameObject mBtn;         //确定按钮

    private GameObject mTitleBack;   //标题背板

    private GameObject mTitleLabel;  //标题文字

    private GameObject mTips;        //提示文字

    private GameObject mGetLabel;    //获得字样

    private Transform mHalo;         //背景的光环/风霞球

    #endregion

    #region 基本数据

    /// <summary>
    /// Horizontal distance in local units between the centres of neighbouring cards; ItemAnimation
    /// also uses it to centre the row around x = 0.
    /// </summary>
    private const int RW_GAP = 150;

    /// <summary>
    /// Number of drops in the current list, set in PrepareAllGift and read by ItemAnimation to
    /// centre the row; null entries are counted here even though they get no card.
    /// </summary>
    private int mRewardCount;          //实际个数

    /// <summary>
    /// Cards for the current list; PrepareAllGift destroys and clears the previous set before
    /// building new ones, so reopening the screen does not stack cards.
    /// </summary>
    private List<GameObject> mItemObjList = new List<GameObject>();

    /// <summary>
    /// Halo angle in degrees, advanced in LateUpdate and reset to 0 once it reaches 360.
    /// </summary>
    private float mCurrentR;           //光环当前的角度

    #endregion

    #region 临时变量


    /// <summary>
    /// Audio object handed back by PlayAudio in LogicOnEnable; OnSureClick stops its AudioSource.
    /// </summary>
    private GameObject targetAudioPlayer;

    /// <summary>
    /// Cards are created at mFromScale (1.3) and tween down to this scale when ItemAnimation places
    /// them.
    /// </summary>
    private Vector3 mOriginalScale = new Vector3(1f, 1f, 1f);
    private Vector3 mFromScale = new Vector3(1.3f, 1.3f, 1.3f);

    #endregion

    #region 基本方法

    void Awake()
    {
        // Child widgets are looked up once here and cached; the later methods rely on these
        // references.
        mDemoReward = transform.FindChild(EncodedStringCache.aPd()).gameObject;
        mTable = transform.FindChild(EncodedStringCache.aPE()).gameObject;
        mBtn = transform.FindChild(EncodedStringCache.aPe()).gameObject;
        mHalo = transform.FindChild(EncodedStringCache.aPF());
        mTitleBack = transform.FindChild(EncodedStringCache.aPf()).gameObject;
        mTitleLabel = transform.FindChild(EncodedStringCache.aPG()).gameObject;
        mTips = transform.FindChild(EncodedStringCache.aPg()).gameObject;
        mGetLabel = transform.FindChild(EncodedStringCache.aPH()).gameObject;
    }

    /// <summary>
    /// EndLogic is called with false before anything is built, and with true only at the very end
    /// of ItemAnimation.
    /// </summary>
    protected override void LogicOnEnable()
    {
        EndLogic(false);
        InitWidets();
        StartCoroutine(PrepareAllGift());

        AudioPlayer.Instance.PlayAudio(out targetAudioPlayer, 28);    //抽到华丽物品
    }

    /// <summary>
    /// Hides every widget that ItemAnimation reveals later, checking each for null first; the get
    /// label also receives localized text 15012 here.
    /// </summary>
    private void InitWidets()
    {
        if (mBtn != null)
        {
            mBtn.SetActive(false);
        }
        if (mTitleBack != null)
        {
            mTitleBack.SetActive(false);
        }
        if (mTitleLabel != null)
        {
            mTitleLabel.SetActive(false);
        }
        if (mTips != null)
        {
            mTips.SetActive(false);
        }
        if (mGetLabel != null)
        {
            mGetLabel.GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(15012));
            mGetLabel.SetActive(false);
        }
    }

    protected override void LogicOnDisable()
    {
        // PrepareAllGift reads from this same manager on the next enable.
        BeautyGiftManager.GetInstance().Clear();
    }
    #endregion



    #region 展示掉落列表

    /// <summary>
    /// Reads the drops, rebuilds the cards, then waits 0.05 s per drop before starting
    /// ItemAnimation; for example, 4 drops wait 0.2 s.
    /// </summary>
    private IEnumerator PrepareAllGift()
    {
        GameProtocol.DropInfoList dropList = BeautyGiftManager.GetInstance().GetLastBeautyGift();
        mRewardCount = dropList.stSingleDropInfo.Count;

        // Old cards are hidden before they are destroyed, so they vanish in this frame and not
        // only when Destroy takes effect.
        for (int i = 0; i < mItemObjList.Count; i++)
        {
            if (mItemObjList[i] != null)
            {
                mItemObjList[i].SetActive(false);
                Destroy(mItemObjList[i]);
            }
        }
        mItemObjList.Clear();

        //下面布置掉落物件

        for (int i = 0; i < dropList.stSingleDropInfo.Count; i++)
        {
            GameProtocol.SingleDropInfo singleInfo = dropList.stSingleDropInfo[i];
            if (singleInfo != null)
            {
                GameObject go = UnityMiddleWare.InstantiateGameObject(mDemoReward);
                if (go != null)
                {
                    // Each card name gets its list index as a suffix, so sibling cards have
                    // distinct names.
                    go.name = EncodedStringCache.GetString148() + i.ToString();
                    go.transform.parent = mTable.transform;
                    // New cards are parked at x = 150000, far outside the visible row, until
                    // ItemAnimation moves them to their slots.
                    go.transform.localPosition = new Vector3(150000f, 0f, -1f);
                    go.transform.localScale = mFromScale;
                    go.SetActive(true);
                    mItemObjList.Add(go);
                    InitOneReward(singleInfo.iDropID, (GameConfig.enResourceType)singleInfo.iDropType, go);
                }
            }
        }

        yield return new WaitForSeconds(0.05f * dropList.stSingleDropInfo.Count);
        StartCoroutine(ItemAnimation());
    }

    /// <summary>
    /// Fills one card. The name id and quality come from the equipment config or the prop config;
    /// when no config is found, the name id stays 0 and the quality stays ORANGE. For a prop of
    /// type EQUIP, the equipment config named by its UseParam is fetched only for the suit check.
    /// </summary>
    private void InitOneReward(int rewardID, GameConfig.enResourceType rewardType, GameObject item)
    {
        int iNameID = 0;
        string strEquipResPath = string.Empty;

        EquipConfig config = null;
        ITEM_QUALITY itemQua = ITEM_QUALITY.ORANGE;

        switch (rewardType)
        {
            case GameConfig.enResourceType.TYPE_EQUIPMENT:
                config = QMConfigCenter.Instance.EquipmentConfigManager.GetEquipmentConfig(rewardID);
                if (config != null)
                {
                    iNameID = config.Name;
                    itemQua = config.Quality;
                }
                break;
            case GameConfig.enResourceType.TYPE_ITEM:
                PropConfig itemConf = QMConfigCenter.Instance.PropConfigManager.GetPropConfig(rewardID);
                if (itemConf != null)
                {
                    iNameID = itemConf.NameId;
                    itemQua = itemConf.Quality;
                }

                //如果是装备
                if (itemConf != null && itemConf.Type == PROP_TYPE.EQUIP)
                {
                    config = QMConfigCenter.Instance.EquipmentConfigManager.GetEquipmentConfig(itemConf.UseParam);
                }

                break;
        }

        // The effect child starts hidden. It is turned on only when the resolved config is a
        // NormalEquipConfig with a non-zero SuitId.
        Transform xiaoguo = item.transform.FindChild(EncodedStringCache.Hb());
        //先全部隐藏掉
        xiaoguo.gameObject.SetActive(false);

        if (config != null)
        {
            //如果是装备
            if (config is NormalEquipConfig)
            {
                //有套装
                if (((NormalEquipConfig)config).SuitId != 0)
                {
                    //显示套装光效
                    xiaoguo.gameObject.SetActive(true);
                }
            }
        }

        item.transform.FindChild(EncodedStringCache.go()).GetComponent<QuaAndIconAttach>().Init(
            ConfigTypeConverter.ConvertResourceType((int)rewardType),
            rewardID, QuaAndIconAttach.CheckType.NOT_NEED_CHECK);

        ColorTag fontColorType = QMNGUITools.GetFontColorByQuality(itemQua);
        Color32 effectColor = QMNGUITools.GetEquipQualityEffectColor(itemQua);

        QMUILabelExtend rewardLabel = item.transform.FindChild(EncodedStringCache.Hx()).GetComponent<QMUILabelExtend>();
        rewardLabel.SetText(iNameID, fontColorType);
        // A Tone1 name gets no label effect at all; every other colour uses the quality's effect
        // colour.
        if (fontColorType != ColorTag.Tone1)
        {
            rewardLabel.effectColor = effectColor;
        }
        else
        {
            rewardLabel.effectStyle = UILabel.Effect.None;
        }
    }

    /// <summary>
    /// Each title part present bounces from scale 3 down to 1 over 0.5 s, with a 0.5 s wait after
    /// it. With all three present, the cards start after about 1.5 s.
    /// </summary>
    private IEnumerator ItemAnimation()
    {

        //标题字样进场
        if (mTitleBack != null)
        {
            mTitleBack.SetActive(true);
            mTitleBack.transform.localScale = new Vector3(3f, 3f, 3f);
            TweenScale sc = TweenScale.Begin(mTitleBack, 0.5f, Vector3.one);
            sc.method = UITweener.Method.BounceIn;
            yield return new WaitForSeconds(0.5f);
        }

        if (mTitleLabel != null)
        {
            mTitleLabel.SetActive(true);
            mTitleLabel.transform.localScale = new Vector3(3f, 3f, 3f);
            TweenScale sc = TweenScale.Begin(mTitleLabel, 0.5f, Vector3.one);
            sc.method = UITweener.Method.BounceIn;
            yield return new WaitForSeconds(0.5f);
        }

        if (mTips != null)
        {
            mTips.SetActive(true);
            mTips.transform.localScale = new Vector3(3f, 3f, 3f);
            TweenScale sc = TweenScale.Begin(mTips, 0.5f, Vector3.one);
            sc.method = UITweener.Method.BounceIn;
            yield return new WaitForSeconds(0.5f);
        }

        if (mGetLabel != null)
        {
            mGetLabel.SetActive(true);
        }

        //物件进场
        //先来确定第1个对象的位置，奇数直接从中间往左
        int yushu = mRewardCount % 2;
        float firstPosX = 0;
        if (yushu == 0)
        {
            // Even count n: the first x is -(75 + 150·(n/2 − 1)). For 4 cards that is -225, which
            // gives -225, -75, 75 and 225, symmetric about 0.
            firstPosX = -(75 + RW_GAP * (mRewardCount / 2 - 1));
        }
        else
        {
            // Odd count, using integer division: for 3 cards, -((3 − 1)/2)·150 = -150, which gives
            // -150, 0 and 150.
            firstPosX = -((mRewardCount - 1) / 2) * RW_GAP;
        }

        yield return 0;

        float rollPosX = firstPosX;
        for (int i = 0; i < mItemObjList.Count; i++)
        {
            if (mItemObjList[i] != null)
            {
                mItemObjList[i].transform.localPosition = new Vector3(rollPosX, 0f, -1f);
                TweenScale.Begin(mItemObjList[i], 0.1f, mOriginalScale);
                // The position advances only for non-null cards, so the gaps stay even. Each
                // placed card is followed by a 0.2 s pause.
                rollPosX += RW_GAP;
                yield return new WaitForSeconds(0.2f);
            }
        }

        yield return new WaitForSeconds(0.1f);

        // The confirm button gets its click handler only here, after every card is placed, so this
        // button cannot leave the screen mid-animation.
        mBtn.SetActive(true);
        UIEventListener.Get(mBtn).onClick = OnSureClick;

        EndLogic(true);
    }
    #endregion

    #region 控件事件

    /// <summary>
    /// Stops the gift audio if one was started, resumes the background music player, and switches
    /// to BEAUTY_COLLECT.
    /// </summary>
    private void OnSureClick(GameObject go)
    {

        if (targetAudioPlayer != null)
        {
            targetAudioPlayer.GetComponent<AudioSource>().Stop();

        }
        BgmPlayer.Instance.Play();
        RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.BEAUTY_COLLECT, SCREEN_TYPE.UNKOWN);
    }

    #endregion

    #region 界面变换

    private void LateUpdate()
    {
        if (mHalo != null)
        {
            // 0.2 degrees per rendered frame, so at 60 frames per second one full turn takes 30 s.
            mCurrentR += 0.2f;
            mHalo.localEulerAngles = new Vector3(0f, 0f, mCurrentR);
            if (mCurrentR >= 360)
            {
                mCurrentR = 0f;
            }
        }
    }
    #endregion

}
