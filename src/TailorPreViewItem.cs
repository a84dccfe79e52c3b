/*
 * Shows one score reward from the tailor reward config in the preview list. Init resolves the
 * reward's resource type, and Show fills the colored name label and the quality icon. The child
 * lookups run again on every Init call. A helper turns a glow child on only for items that resolve
 * to a normal equipment config with a non-zero suit id.
 */
using System.Reflection;
using UnityEngine;
[Obfuscation(Exclude = true)]
public class TailorPreViewItem : MonoBehaviour
{
    private bool mSelfInited;
    private GameConfig.QMTailorScoreRewardConfig mData;

    private QMUILabelExtend mNameLabel;
    private QuaAndIconAttach mQuaAndIcon;
    private ECONOMY_RESOURCE_TYPE resourseType;

    private void InitSelf()
    {
      
        mNameLabel = transform.FindChild("itemname").GetComponent<QMUILabelExtend>();
        mQuaAndIcon = transform.FindChild("itemImg").GetComponent<QuaAndIconAttach>();
    }

    // 外部调用的初始化
    public void Init(GameConfig.QMTailorScoreRewardConfig data)
    {
        InitSelf();
        mData = data;
        // Converted once here and then reused by Show.
        resourseType = ConfigTypeConverter.ConvertResourceType(mData.iRewardType);
        Show();
    }

    private void Show()
    {
        //设置物品的品质颜色
        var name = QMNGUITools.GetColoredName(resourseType, mData.iRewardID);
        mNameLabel.SetText(name);

       
        //设置名字
        mNameLabel.SetText(name);

        //设置图样,品质，和item对应的外发光
        mQuaAndIcon.Init(resourseType, mData.iRewardID, QuaAndIconAttach.CheckType.PREVIEW);

    }
    /// <summary>
    /// 设置装备，小饰品，手机皮肤的流光效果，翻译是光效环节的特效
    /// </summary>
    private void SetStreamLightState()
    {
        // Recomputes the resource type from the config instead of reading the cached field.
        ECONOMY_RESOURCE_TYPE mResType = ConfigTypeConverter.ConvertResourceType(mData.iRewardType);
        int mResId = mData.iRewardID;

        var mLightEffectFromWhichTransform = transform.FindChild("weapen2");

        var mLightEffectGo = mLightEffectFromWhichTransform.gameObject;


        EquipConfig mEquipConfigCorrespondingWithItem = null;
        // A prop counts only when its type is equip-info; its UseParam is then used as the
        // equipment id.
        if (mResType == ECONOMY_RESOURCE_TYPE.RES_TYPE_PROP)//如果他是道具
        {
            PropConfig mCfg = QMConfigCenter.Instance.PropConfigManager.GetPropConfig(mResId);
            if (mCfg.Type == PROP_TYPE.PROP_TYPE_EQUIPINFO)
            {
                mEquipConfigCorrespondingWithItem = QMConfigCenter.Instance.EquipmentConfigManager.GetEquipmentConfig(mCfg.UseParam);
            }
        }
        else if (mResType == ECONOMY_RESOURCE_TYPE.RES_TYPE_EQUIP)//如果他是装备
        {
            mEquipConfigCorrespondingWithItem = QMConfigCenter.Instance.EquipmentConfigManager.GetEquipmentConfig(mResId);
        }


        // Hidden first, so the glow stays off in every other case.
        mLightEffectGo.SetActive(false);
        if (mEquipConfigCorrespondingWithItem != null && mEquipConfigCorrespondingWithItem is NormalEquipConfig)//如果他是小饰品
        {
            if (((NormalEquipConfig)mEquipConfigCorrespondingWithItem).SuitId != 0)
            {
                mLightEffectGo.SetActive(true);
            }
        }

    }
}
