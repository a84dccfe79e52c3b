/*
 * Shows one reward choice: its icon, name and an optional suit marker, plus a select button. Init
 * sets the reward, whether it can be picked, and a callback. When it can be picked, the button
 * gets one sprite, an outlined label and a click handler. Otherwise it gets another sprite, a
 * plain label and no handler. A click passes the reward to the callback, which is cleared when the
 * object is disabled.
 */
using Display;
using GameConfig;
using Strings;
using UnityEngine;

[System.Reflection.ObfuscationAttribute(Exclude = true)]
public class ScoreRewardSelectItem : MonoBehaviour
{
    private Transform mTran;
    private QMPVPRandomReward mRewardConfig;
    private bool mIsCanSelect;
    private ScoreRewardSelectScreen.SelectOverDelegate mSelectOverDelegate;

    private void Awake()
    {
        mTran = transform;
        var btnObj = mTran.FindChild(EncodedStringCache.HQ());
        btnObj.FindChild(EncodedStringCache.fl()).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(270200));
        // This handler is wired in Awake, but Init replaces it or removes it depending on the
        // select flag.
        UIEventListener.Get(btnObj.gameObject).onClick = OnSelectClick;
    }

    private void OnDisable()
    {
        // Cleared so that a click after re-enabling does nothing until Init supplies a new
        // callback.
        mSelectOverDelegate = null;
    }

    public void Init(QMPVPRandomReward pprr, bool isCanSelect, ScoreRewardSelectScreen.SelectOverDelegate selectOverDelegate)
    {
        mRewardConfig = pprr;
        mIsCanSelect = isCanSelect;
        mSelectOverDelegate = selectOverDelegate;
        Init();
    }

    private void Init()
    {
        ECONOMY_RESOURCE_TYPE rewardType = ConfigTypeConverter.ConvertResourceType(mRewardConfig.iItemType);

        mTran.FindChild(EncodedStringCache.go()).GetComponent<QuaAndIconAttach>().Init(rewardType, mRewardConfig.iItemID, QuaAndIconAttach.CheckType.PREVIEW);

        var nameLabel = mTran.FindChild(EncodedStringCache.HA()).GetComponent<QMUILabelExtend>();
        GameUtility.SetResourceLabel(nameLabel, rewardType, mRewardConfig.iItemID);

        ShowLight(mTran, rewardType, mRewardConfig.iItemID);

        var btnObj = mTran.FindChild(EncodedStringCache.HQ());
        if (mIsCanSelect)
        {
            btnObj.FindChild(EncodedStringCache.gx()).GetComponent<UISprite>().spriteName = EncodedStringCache.gY();
            btnObj.FindChild(EncodedStringCache.fl()).GetComponent<QMUILabelExtend>().effectStyle = UILabel.Effect.Outline;
            UIEventListener.Get(btnObj.gameObject).onClick = OnSelectClick;
        }
        else
        {
            btnObj.FindChild(EncodedStringCache.gx()).GetComponent<UISprite>().spriteName = EncodedStringCache.gy();
            btnObj.FindChild(EncodedStringCache.fl()).GetComponent<QMUILabelExtend>().effectStyle = UILabel.Effect.None;
            UIEventListener.Get(btnObj.gameObject).onClick = null;
        }
    }

    private void ShowLight(Transform item, ECONOMY_RESOURCE_TYPE rewardType, int reward_id)
    {
        // The marker is hidden first, so a reused item never keeps a marker from a previous
        // reward.
        var lightObj = item.FindChild(EncodedStringCache.Hb());
        if (lightObj != null)
        {
            lightObj.gameObject.SetActive(false);
        }
        EquipConfig ec = null;
        switch (rewardType)
        {
            // Equipment is looked up by its own id. A prop counts only when its type is
            // PROP_EQUIP, and then its UseParam is used as the equipment id.
            case ECONOMY_RESOURCE_TYPE.EQUIPMENT:
                ec = QMConfigCenter.Instance.EquipmentConfigManager.GetEquipmentConfig(reward_id);
                break;
            case ECONOMY_RESOURCE_TYPE.PROP:
                PropConfig pc = QMConfigCenter.Instance.PropConfigManager.GetPropConfig(reward_id);
                if (pc != null && pc.Type == PROP_TYPE.PROP_EQUIP)
                {
                    ec = QMConfigCenter.Instance.EquipmentConfigManager.GetEquipmentConfig(pc.UseParam);
                }
                break;
            default:
                break;
        }
        // The is check is false for null, so rewards with no equipment config leave the marker
        // hidden. A SuitId of 0 also leaves it hidden.
        if (ec is NormalEquipConfig && lightObj != null && ((NormalEquipConfig)ec).SuitId != 0)
        {
            lightObj.gameObject.SetActive(true);
        }
    }

    #region click
    private void OnSelectClick(GameObject go)
    {
        if (mSelectOverDelegate != null)
        {
            // Passes this item's own reward config.
            mSelectOverDelegate(mRewardConfig);
        }
    }
    #endregion
}
