/*
 * Shows one day cell of the check-in grid. The manager passes a day's config and itself to Init.
 * Show then fills the double-reward tag, the day number, the first reward item with its amount and
 * the today mark, and SetSignInState sets the signed tag and background. All state is read from
 * SignInData's static state, so the cell is fully redrawn on Init, and its signed and make-up look
 * is redrawn again on each enable. A click hands the day index to the onClick delegate, which the
 * manager points at its own handler.
 */
using System.Reflection;
using UnityEngine;
using App.Smithy;
using GameConfig;
using Strings;

[Obfuscation(Exclude = true)]
public class SignInRewardItem : MonoBehaviour
{
    /// <summary>
    /// Carries the clicked cell's day index, the config's iDayIndex, to the handler.
    /// </summary>
    public delegate void VoidDelegate(int dayIndex);

    private QMSignInConfig mConfig;
    private bool mSelfInited = false;
    /// <summary>
    /// Set by Init; until then mConfig is null, so OnEnable and Show skip every step that reads it.
    /// </summary>
    private bool mDataInited = false;
    private Transform mDoubleTag;
    private GameObject mSignedInTag;
    private QMUILabelExtend mDayIndex;
    private QMUILabelExtend mRewardAmount;
    private QuaAndIconAttach mQuaAndIcon;
    private UISprite mBg;
    private GameObject mTodaytag;
    public VoidDelegate onClick;
    /// <summary>
    /// The grid that created this cell, set again on each Init.
    /// </summary>
    private SignInRewardItemsManager mManager;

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
            mDoubleTag = transform.FindChild(EncodedStringCache.RI());
            mSignedInTag = transform.FindChild(EncodedStringCache.Ri()).gameObject;
            mDayIndex = transform.FindChild(EncodedStringCache.RJ()).GetComponent<QMUILabelExtend>();
            mRewardAmount = transform.FindChild(EncodedStringCache.gP()).GetComponent<QMUILabelExtend>();
            mQuaAndIcon = transform.FindChild(EncodedStringCache.go()).GetComponent<QuaAndIconAttach>();
            mBg = transform.FindChild(EncodedStringCache.Hz()).GetComponent<UISprite>();
            mTodaytag = transform.FindChild(EncodedStringCache.Rj()).gameObject;
        }
    }

    /// <summary>
    /// Refreshes the signed and make-up state on every enable, since these change by date and
    /// server replies while the grid is hidden; before Init there is no config to read.
    /// </summary>
    private void OnEnable()
    {
        if (mDataInited)
        {
            SetSignInState();
        }
    }

    /// <summary>
    /// Can be called again on the same cell with another day's config, as the grid does when it
    /// reuses cells for a new month or after a reward reply.
    /// </summary>
    public void Init(QMSignInConfig config, SignInRewardItemsManager sri)
    {
        mConfig = config;
        mDataInited = true;
        mManager = sri;
        Show();
    }

    private void Show()
    {
        if (!mSelfInited)
        {
            InitSelf();
        }
        if (mDataInited)
        {
            // A double VIP level of 0 means the day has no double reward, so the tag is hidden;
            // otherwise its label shows the level after a fixed prefix.
            int vipLevel = mConfig.iDoubleVipLevel;
            if (vipLevel == 0)
            {
                mDoubleTag.gameObject.SetActive(false);
            }
            else
            {
                mDoubleTag.gameObject.SetActive(true);
                mDoubleTag.FindChild(EncodedStringCache.RK()).GetComponent<QMUILabelExtend>().SetText(EncodedStringCache.fs() + vipLevel.ToString());
            }
            mDayIndex.SetText(mConfig.iDayIndex.ToString());
            QMRewardBoxConfig rewardBoxCfg = QMConfigCenter.Instance.RewardBoxConfigManager.GetQMRewardBoxConfig(mConfig.iChestId);
            // Without a reward box config, the icon, amount and backing keep whatever they showed
            // before.
            if (rewardBoxCfg != null)
            {
                QMRewardBoxItem rewardBoxItem = rewardBoxCfg.astRewardBoxItemList[0];
                ECONOMY_RESOURCE_TYPE type = ConfigTypeConverter.ConvertResourceType(rewardBoxItem.iType);
                int itemID = rewardBoxItem.iItemId;
                string amount = rewardBoxItem.iItemCount.ToString();
                mQuaAndIcon.Init(type, itemID, QuaAndIconAttach.CheckType.NOT_NEED_CHECK);
                // Reports each icon name to the manager, which releases these resources when it
                // is destroyed.
                mManager.SetResourceName(mQuaAndIcon.GetIconName());
                mRewardAmount.SetText(amount);
                Transform tf = mRewardAmount.transform.parent.FindChild(EncodedStringCache.Hz());
                Vector3 scale = tf.localScale;
                // Same backing width rule as the make-up dialog: 18.5 per digit, clamped to
                // 28..85, so "12" gives 37.
                scale.x = amount.Length * 18.5f;
                if (scale.x > 85f)
                {
                    scale.x = 85f;
                }
                if (scale.x < 28f)
                {
                    scale.x = 28f;
                }
                tf.localScale = scale;
            }
            // The today mark is shown only while today is not yet signed.
            if (SignInData.IsCurrentDay(mConfig.iDayIndex) && !SignInData.IsDaySignedIn(mConfig.iDayIndex))
            {
                mTodaytag.SetActive(true);
            }
            else
            {
                mTodaytag.SetActive(false);
            }
            SetSignInState();
        }
    }

    /// <summary>
    /// The signed tag follows IsDaySignedIn. The background takes one sprite while CanRepairDay is
    /// true for this day, that is for a past day that is not signed, and the other sprite in every
    /// other case.
    /// </summary>
    private void SetSignInState()
    {
        bool signedIn = SignInData.IsDaySignedIn(mConfig.iDayIndex);
        mSignedInTag.gameObject.SetActive(signedIn);
        bool needFinishRepairSignIn = SignInData.CanRepairDay(mConfig.iDayIndex);
        if (needFinishRepairSignIn)
        {
            mBg.spriteName = EncodedStringCache.Rk();
        }
        else
        {
            mBg.spriteName = EncodedStringCache.RL();
        }
    }

    /// <summary>
    /// Sends this cell's day index to the manager's click handler.
    /// </summary>
    private void OnClick()
    {
        // With no handler the click is ignored; the manager sets one when it creates the cell.
        if (onClick != null)
        {
            onClick(mConfig.iDayIndex);
        }
    }
}
