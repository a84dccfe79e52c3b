/*
 * Fills one row of the reward preview list, either for a tower layer or for a fight-master rank
 * band. Each public Init overload records the mode and its config, then runs the shared Init. That
 * Init picks a chest config, writes the row heading and calls FillRewardList to fill the numbered
 * item cells. Tower rows also fill a separate suit cell through FillSuitReward, GetRewardByBox and
 * SetStreamLightState, which share the chosen suit entry through msuitItem. The row hides itself
 * when no chest config is found.
 */
using UnityEngine;
using GameConfig;
using Display;
using ZoneRequests;
using GameProtocol;
using Activities;
using Battle2;
using System;

[System.Reflection.Obfuscation(Exclude = true)]
/// <summary>
/// 征途回馈的单元格
/// </summary>
public class ConquerTowerRewardPreviewItem : MonoBehaviour
{
    //道具格子名称
    private const string ITEM_NAME = "item";
    //奖励类型
    ConquerTowerRewardPreviewScreen.REWARD_TYPE_CTRPC mRewardType;
    /// <summary>
    /// Cached in Awake. Init reads it again when it is still null, which covers a call that reaches
    /// Init before Awake.
    /// </summary>
    Transform mTran;
    //傲世登仙的奖励表 / 攻防荣耀的奖励表
    GameConfig.QMConquestTowerSmallLevelConfig mConfig_tower;
    GameConfig.QMFightMasterOrderRewardsConfig mConfig_fightMaster;
    /// <summary>
    /// Chest chosen by Init for the current mode; its item list drives the numbered cells.
    /// </summary>
    GameConfig.QMChestConfig mChestConfig;
    /// <summary>
    /// First entry of the tower's suit chest, set by FillSuitReward and read by
    /// SetStreamLightState.
    /// </summary>
    GameConfig.QMRewardBoxItem msuitItem = null;  //套装显示道具
    //最多支持的奖励个数
    private int MAX_REWARD_COUNT = 2;

    private void Awake()
    {
        mTran = this.transform;
    }

    /// <summary>
    /// 征途奖励 入口
    /// </summary>
    public void Init(QMConquestTowerSmallLevelConfig ctslc)
    {
        mRewardType = ConquerTowerRewardPreviewScreen.REWARD_TYPE_CTRPC.TOWER;
        mConfig_tower = ctslc;
        Init();
    }

    /// <summary>
    /// 攻防荣耀 入口
    /// </summary>
    public void Init(QMFightMasterOrderRewardsConfig reward_fightMaster)
    {
        mRewardType = ConquerTowerRewardPreviewScreen.REWARD_TYPE_CTRPC.FIGHT_MASTER;
        mConfig_fightMaster = reward_fightMaster;
        Init();
    }

    private void Init()
    {
        if (mTran == null)
        {
            mTran = this.transform;
        }

        if (mRewardType == ConquerTowerRewardPreviewScreen.REWARD_TYPE_CTRPC.TOWER)
        {
            // The cap is reassigned on every Init, so a component initialised again for the other
            // mode hides cells up to the right count: 2 for tower rows, 4 for fight-master rows.
            MAX_REWARD_COUNT = 2;
            //根据VIP等级
            int attachVip = GameContext.GetInstance().GetPlayerData().GetAttachVipLevel();

            // A player whose attached VIP level reaches the layer's iVipLevel sees the VIP chest.
            // For example, attached level 5 against iVipLevel 5 uses iVipRewardId, while level 4
            // uses iRewardId.
            if (attachVip >= mConfig_tower.iVipLevel)
            {
                //读取VIP配置的加成奖励
                mChestConfig = QMConfigCenter.Instance.ChestConfigManager.GetChestConfig(mConfig_tower.iVipRewardId);
            }
            else
            {
                mChestConfig = QMConfigCenter.Instance.ChestConfigManager.GetChestConfig(mConfig_tower.iRewardId);
            }
        }
        else if (mRewardType == ConquerTowerRewardPreviewScreen.REWARD_TYPE_CTRPC.FIGHT_MASTER)
        {
            MAX_REWARD_COUNT = 4;
            mChestConfig = QMConfigCenter.Instance.ChestConfigManager.GetChestConfig(mConfig_fightMaster.iChestID);
        }

        // A missing chest hides the whole row and skips both the heading and the item cells.
        if (mChestConfig == null)
        {
            this.gameObject.SetActive(false);
            return;
        }

        QMUILabelExtend layerIndex_txt = mTran.FindChild(UIConstString.TITLE).GetComponent<QMUILabelExtend>();
        if (mRewardType == ConquerTowerRewardPreviewScreen.REWARD_TYPE_CTRPC.TOWER)
        {
            LocalizedText2 tPara = new LocalizedText2
                (
                  13787, ColorTag.Tone1
                );
            // The tower heading joins three colored pieces in order: a fixed text, the layer index
            // in Tone22, then a second fixed text.
            tPara += new LocalizedText2(mConfig_tower.iLayerIndex.ToString(), ColorTag.Tone22);
            tPara += new LocalizedText2(13788, ColorTag.Tone1);

            layerIndex_txt.SetText(tPara); 
        }
        else if (mRewardType == ConquerTowerRewardPreviewScreen.REWARD_TYPE_CTRPC.FIGHT_MASTER)
        {
            string tStr = string.Empty;

            string cur_minOrder = mConfig_fightMaster.iMinOrder.ToString();
            string cur_maxOrder = mConfig_fightMaster.iMaxOrder.ToString();
            // Equal bounds show one rank. A band whose lower bound differs from the manager's
            // WorstOrder shows min, ConstString.LINK and max; a band starting at WorstOrder uses a
            // different text with only iMinOrder. For example, bounds 3 and 3 give "3", and bounds
            // 4 and 10 give "4" LINK "10".
            if (cur_minOrder == cur_maxOrder)
                tStr = LocalizedText2.GetTextByIdColoredFormat(13812, ColorTag.Tone1, new object[] { LocalizedText2.ApplyColor(cur_minOrder, ColorTag.Tone24) });
            else if (mConfig_fightMaster.iMinOrder != QMConfigCenter.Instance.FightMasterOrderRewardsConfigMgr.WorstOrder)
                tStr = LocalizedText2.GetTextByIdColoredFormat(13812, ColorTag.Tone1, new object[] { LocalizedText2.ApplyColor(cur_minOrder + ConstString.LINK + cur_maxOrder, ColorTag.Tone24) });
            else
                tStr = LocalizedText2.GetTextByIdColoredFormat(13814, ColorTag.Tone1, new object[] { LocalizedText2.ApplyColor(cur_minOrder, ColorTag.Tone24) });

            layerIndex_txt.SetText(tStr);
        }
        FillRewardList();
    }

    private void FillRewardList()
    {
        Transform mRewardList = mTran.FindChild(UIConstString.LIST);

        if (mRewardType == ConquerTowerRewardPreviewScreen.REWARD_TYPE_CTRPC.TOWER)
            mRewardList.FindChild(UIConstString.HEAD_TEXT).GetComponent<QMUILabelExtend>().SetText(138024);

        // Cells are named item1, item2, and so on, and are filled from 1 upwards; tItemIdx is the
        // next free cell.
        int tItemIdx = 1;
        for (int i = 0; i < mChestConfig.iChestItemCount; ++i)
        {
            GameConfig.QMRewardBoxItem tChestReward = mChestConfig.astChestItemList[i];
            ECONOMY_RESOURCE_TYPE castType = ConfigTypeConverter.ConvertResourceType(tChestReward.iType);
            // Entries of resource type 8 take no cell and do not advance tItemIdx.
            if (castType == ECONOMY_RESOURCE_TYPE.ECONOMY_RESOURCE_8)
            {
                continue;
            }
            Transform itemCell = mRewardList.FindChild(ITEM_NAME + tItemIdx.ToString());
            itemCell.gameObject.SetActive(true);
            FillRewardContent(itemCell, tChestReward);
            ++tItemIdx;
        }

        // Hides the unused cells up to the mode's cap. For a tower chest with three entries where
        // one is type 8, items 1 and 2 are filled and tItemIdx ends at 3, so nothing is hidden.
        // With only one visible entry, item2 is hidden.
        for (int i = tItemIdx; i <= MAX_REWARD_COUNT; ++i)
        {
            Transform itemCell = mRewardList.FindChild(ITEM_NAME + i.ToString());
            itemCell.gameObject.SetActive(false);
        }

        // For tower rows the item3 cell is handled here, apart from the hide loop above, which
        // stops at the cap of 2.
        if (mRewardType == ConquerTowerRewardPreviewScreen.REWARD_TYPE_CTRPC.TOWER)
        {
            //填充套装装备物品
            FillSuitReward(mRewardList);
        }
    }

    private void FillSuitReward(Transform listTrans)
    {
        Transform suitItem = listTrans.FindChild("item3");
        // A suit box id of 0 hides the suit cell; a nonzero id fills it from that chest's first
        // entry.
        if (mConfig_tower.iSuitBoxID !=  0)
        {
            //同样需要判读是否存在
            msuitItem = GetRewardByBox(mConfig_tower.iSuitBoxID);
            if (msuitItem != null)
            {
                suitItem.gameObject.SetActive(true);
                suitItem.FindChild(UIConstString.HEAD_TEXT).GetComponent<QMUILabelExtend>().SetText(138025);
                ECONOMY_RESOURCE_TYPE castType = ConfigTypeConverter.ConvertResourceType(msuitItem.iType);
                string colorName = QMNGUITools.GetColoredName(castType, msuitItem.iItemId);
                suitItem.FindChild("name").GetComponent<QMUILabelExtend>().SetText(colorName);
                suitItem.FindChild("name").GetComponent<QMUILabelExtend>().SetText(string.Empty);

                // The icon is set up in PREVIEW mode from the converted resource type and item id,
                // and the count is drawn in Tone1.
                suitItem.FindChild("icon").GetComponent<QuaAndIconAttach>().Init(castType, msuitItem.iItemId, QuaAndIconAttach.CheckType.PREVIEW);
                // msuitItem is assigned above, before SetStreamLightState reads it.
                suitItem.FindChild("count").GetComponent<QMUILabelExtend>().SetText(LocalizedText2.ApplyColor(msuitItem.iItemCount.ToString(), ColorTag.Tone1));

                //套装道具 检测是否为流光特效
                SetStreamLightState(suitItem, castType);
            }
        }
        else
        {
            suitItem.gameObject.SetActive(false);
        }
    }

    //读取方法
    private GameConfig.QMRewardBoxItem GetRewardByBox(int boxID)
    {
        GameConfig.QMRewardBoxItem rBox = null;
        GameConfig.QMChestConfig tChestConfig = QMConfigCenter.Instance.ChestConfigManager.GetChestConfig(boxID);
        if (tChestConfig != null)
        {
            // Only the chest's first entry is used. A missing chest yields null, which
            // FillSuitReward checks.
            rBox = tChestConfig.astChestItemList[0];
        }
        return rBox;
    }

    private void SetStreamLightState(Transform trans, ECONOMY_RESOURCE_TYPE rType)
    {
        // Reads msuitItem rather than a parameter, so it only works after FillSuitReward has set
        // that field.
        int id = msuitItem.iItemId;
        GameObject StreamLight = trans.FindChild("_StreamLight").gameObject;

        EquipConfig ec = null;
        // Type 5 entries are looked up as props and reach equipment only when the prop is
        // PROP_EQUIP, through its UseParam. Type 6 entries are looked up as equipment by id
        // directly. Any other type leaves ec null.
        if (rType == ECONOMY_RESOURCE_TYPE.ECONOMY_RESOURCE_5)
        {
            PropConfig pc = QMConfigCenter.Instance.PropConfigManager.GetPropConfig(id);
            if (pc.Type == PROP_TYPE.PROP_EQUIP)
            {
                ec = QMConfigCenter.Instance.EquipmentConfigManager.GetEquipmentConfig(pc.UseParam);
            }
        }
        else if (rType == ECONOMY_RESOURCE_TYPE.ECONOMY_RESOURCE_6)
        {
            ec = QMConfigCenter.Instance.EquipmentConfigManager.GetEquipmentConfig(id);
        }
        // The light is switched off first so a cell does not keep it from an earlier item. It
        // comes back on only for a NormalEquipConfig whose SuitId is nonzero.
        StreamLight.SetActive(false);

        if (ec != null)
        {
            if (ec is NormalEquipConfig && ((NormalEquipConfig)ec).SuitId != 0)
            {
                StreamLight.SetActive(true);
            }
        }
    }

    /// <summary>
    /// 填充奖励物品单元格
    /// </summary>
    private void FillRewardContent(Transform item, GameConfig.QMRewardBoxItem qcr)
    {
        Transform name = item.FindChild("name");
        // Count, name and icon all come from the same chest entry, with iType converted to a
        // resource type before the icon lookup.
        item.FindChild("count").GetComponent<QMUILabelExtend>().SetText(LocalizedText2.ApplyColor(qcr.iItemCount.ToString(), ColorTag.Tone1));
        SetName(name, qcr);

        ECONOMY_RESOURCE_TYPE castType = ConfigTypeConverter.ConvertResourceType(qcr.iType);
        item.FindChild("icon").GetComponent<QuaAndIconAttach>().Init(castType, qcr.iItemId, QuaAndIconAttach.CheckType.PREVIEW);
    }

    /// <summary>
    /// 设置名字
    /// </summary>
    private void SetName(Transform nameTran, GameConfig.QMRewardBoxItem qcr)
    {
        // The name's color depends on both the converted resource type and the item id.
        ECONOMY_RESOURCE_TYPE castType = ConfigTypeConverter.ConvertResourceType(qcr.iType);
        string colorName = QMNGUITools.GetColoredName(castType, qcr.iItemId);
        nameTran.GetComponent<QMUILabelExtend>().SetText(colorName);
        nameTran.GetComponent<QMUILabelExtend>().SetText(string.Empty);
    }

}
