/*
 * Shows one score milestone reward. Init stores the TailorReward, and Show fills the required
 * score, colored name, amount and icon, then sets the item's state from the player's current
 * tailor score. The gotten tag follows the reward's tagged flag. The can-get tag appears when the
 * reward is untagged and its score is reached. The optional line turns yellow once the score is
 * reached. A glow child turns on for rewards that resolve to a normal equipment config with a
 * non-zero suit id.
 */
using System.Reflection;
using Activities;
using Display;
using UnityEngine;

[Obfuscation(Exclude = true)]
public class TailorRewardItem : MonoBehaviour
{
    /// <summary>
    /// Makes the child lookups happen once, whether from Awake or from the first Show.
    /// </summary>
    private bool mSelfInited;
    private TailorReward mData;

    private QMUILabelExtend mNeedScoreLabel;
    private QMUILabelExtend mNameLabel;
    private QMUILabelExtend mAmountLabel;
    private QuaAndIconAttach mQuaAndIcon;
    private GameObject mGottentTag;
    private GameObject mCanGetTag;
    public UISprite mLine;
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

            mNeedScoreLabel = transform.FindChild("Need_Txt").GetComponent<QMUILabelExtend>();
            mNameLabel = transform.FindChild("Name_Txt").GetComponent<QMUILabelExtend>();
            mAmountLabel = transform.FindChild("Amount_Txt").GetComponent<QMUILabelExtend>();
            mQuaAndIcon = transform.FindChild("PicLoader").GetComponent<QuaAndIconAttach>();
            mGottentTag = transform.FindChild("Gotten_Tag").gameObject;
            mCanGetTag = transform.FindChild("CanGet_Tag").gameObject;
        }
    }

    // 外部调用的初始化
    public void Init(TailorReward data)
    {
        mData = data;

        Show();
    }

    private void Show()
    {
        if (!mSelfInited)
        {
            InitSelf();
        }

        mNeedScoreLabel.SetText(mData.GetScore().ToString() + LocalizedText2.GetTextById(17837));

        var name = QMNGUITools.GetColoredName(mData.GetResourceType(), mData.GetDropId());
        
        mNameLabel.SetText(name);

        string amount = mData.GetDropAmount().ToString();
        mAmountLabel.SetText(amount);
        // The background width starts at 27 and grows by 11 per extra digit, capped at 81. For
        // example, "5" gives 27, "1234" gives 60, and six digits would give 82, which is clamped
        // to 81.
        int lenth = 27 + (amount.Length - 1)*11;
        if (lenth > 81)
        {
            lenth = 81;
        }
        Transform picbg = mAmountLabel.transform.parent.FindChild("bg");
        // The width is applied through the x scale of the sibling "bg", not through a size
        // property.
        Vector3 pos = picbg.localScale;
        pos.x = lenth;
        picbg.localScale = pos;
           
        //设置图样,品质，和item对应的外发光
        mQuaAndIcon.Init(mData.GetResourceType(), mData.GetDropId(), QuaAndIconAttach.CheckType.NOT_NEED_CHECK);





        mGottentTag.SetActive(mData.GetIsTagged());
        // A tagged reward never shows the can-get tag, even when the score is high enough.
        if (!mData.GetIsTagged() && TailorData.GetScore() >= mData.GetScore())
        {
            mCanGetTag.SetActive(true);
        }
        else
        {
            mCanGetTag.SetActive(false);
        }
        //设置线的状态
        if (mLine != null)
        {
            // The line color depends only on the score, not on whether the reward has been
            // claimed.
            if (TailorData.GetScore() >= mData.GetScore())
            {
                mLine.spriteName = "img_common_line_yellow";
            }
            else
            {
                mLine.spriteName = "img_common_line_gray";
            }
        }
        //设置物品的流光效果
        SetStreamLightState();



    }
    /// <summary>
    /// 设置装备，小饰品，手机皮肤的流光效果，翻译是光效环节的特效
    /// </summary>
    private void SetStreamLightState()
    {
        ECONOMY_RESOURCE_TYPE mResType = mData.GetResourceType();
        int mResId = mData.GetDropId();

        var mLightEffectFromWhichTransform = transform.FindChild("weapen2");

        var mLightEffectGo = mLightEffectFromWhichTransform.gameObject;


        EquipConfig mEquipConfigCorrespondingWithItem = null;
        if (mResType == ECONOMY_RESOURCE_TYPE.RES_TYPE_PROP)//如果他是道具
        {
            PropConfig mCfg = QMConfigCenter.Instance.PropConfigManager.GetPropConfig(mResId);
            // An equip-info prop resolves to an equipment config through its UseParam.
            if (mCfg.Type == PROP_TYPE.PROP_TYPE_EQUIPINFO)
            {
                mEquipConfigCorrespondingWithItem = QMConfigCenter.Instance.EquipmentConfigManager.GetEquipmentConfig(mCfg.UseParam);
            }
        }
        else if (mResType == ECONOMY_RESOURCE_TYPE.RES_TYPE_EQUIP)//如果他是装备
        {
            mEquipConfigCorrespondingWithItem = QMConfigCenter.Instance.EquipmentConfigManager.GetEquipmentConfig(mResId);
        }


        // Cleared first, so a reused item does not keep the glow from its earlier data.
        mLightEffectGo.SetActive(false);
        if (mEquipConfigCorrespondingWithItem != null && mEquipConfigCorrespondingWithItem is NormalEquipConfig)//如果他是小饰品
        {
            if (((NormalEquipConfig) mEquipConfigCorrespondingWithItem).SuitId != 0)
            {
                mLightEffectGo.SetActive(true);
            }
        }

    }
}
