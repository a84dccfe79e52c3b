/*
 * Shows the details of one reward box: its level number and up to three items, each with a count,
 * an icon and a quality-based effect colour. Awake caches the child references and the original
 * local positions of the three item slots. Init stores the box, and InitDetail fills the slots and
 * calls setItemPostion to re-centre them when there are fewer than three. The close button and the
 * mask both switch the screen to NONE.
 */
using System.Reflection;
using System.Collections.Generic;
using System.Collections;
using UnityEngine;
using System;
using App.Smithy;
using Buffs;
using Display;
using IntroBehaviours;
using Strings;



/// <summary>
/// 宝箱详细(激活进行领取)
/// </summary>

[ObfuscationAttribute(Exclude = true)]
public class RewardBoxScreen : BaseUI
{

    /// <summary>
    /// Assigned in the inspector. Awake makes a click on it close the screen, the same as the close
    /// button.
    /// </summary>
    public GameObject mask;


    private Transform m_rewardTable;

    private RewardBoxEntry m_rewardBox; //当前宝箱




    /// <summary>
    /// Original local positions, captured in Awake. setItemPostion restores them before each
    /// re-centring, so repeated Init calls do not add up shifts.
    /// </summary>
    private Vector3 item1Postion;

    private Vector3 item2Postion;

    private Vector3 item3Postion;

    private Vector3 mPanelPosition = Vector3.zero;

    private Vector4 mPanelRange = Vector4.zero;


    void Awake()
    {
        m_rewardTable = base.transform.FindChild(EncodedStringCache.RewardTablePath());
        UIEventListener.Get(base.transform.FindChild(EncodedStringCache.BoxCloseButtonPath()).gameObject).onClick = OnCloseClick;
        UIEventListener.Get(mask).onClick = OnCloseClick;

        mPanelPosition = base.transform.FindChild(EncodedStringCache.ScrollPanelPath()).localPosition;
        mPanelRange = base.transform.FindChild(EncodedStringCache.ScrollPanelPath()).GetComponent<UIPanel>().clipRange;

        item1Postion = base.transform.FindChild(EncodedStringCache.Item1Path()).localPosition;
        item2Postion = base.transform.FindChild(EncodedStringCache.Item2Path()).localPosition;
        item3Postion = base.transform.FindChild(EncodedStringCache.Item3Path()).localPosition;
        
    }

    public void Init(RewardBoxEntry tempBox)
    {
        m_rewardBox = tempBox;
        InitDetail();
    }

    /// <summary>
    /// Triggers the PASS_CP_BOX_TIP handler each time the screen is enabled, then calls EndLogic.
    /// </summary>
    protected override void LogicOnEnable()
    {
        HandlerRegistry.GetInstance().TriggerHandler(GameProtocol.ProtocolMsgID.PASS_CP_BOX_TIP);
        EndLogic();
    }

    protected override void LogicOnDisable()
    {
        
    }

    /// <summary>
    /// Coroutine that activates the reward table a frame later; WaitForSeconds(0) still suspends
    /// until a later frame.
    /// </summary>
    IEnumerator SetRewardTableView()
    {
        
        yield return new WaitForSeconds(0);
        m_rewardTable.gameObject.SetActive(true);
    }



    #region 物品详细初始化
    /// <summary>
    /// Must run after Init has set m_rewardBox; it is called only from Init.
    /// </summary>
    private void InitDetail()
    {
        base.transform.FindChild(EncodedStringCache.ChestNumberPath()).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(m_rewardBox.Level.ToString()));

        // Slot i shows Items[i - 1], and any slot past Items.Count is hidden.
        for (int i = 1; i <= 3; i++)  //3件物品
        {
            if (i <= m_rewardBox.Items.Count)
            {

                GameObject item = base.transform.FindChild(EncodedStringCache.ItemPrefix() + i.ToString()).gameObject;
                item.SetActive(true);
                item.transform.FindChild(EncodedStringCache.CountTextPath()).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(m_rewardBox.Items[i -1].iItemCount.ToString(), ColorTag.Tone1));
                item.transform.FindChild(EncodedStringCache.IconTransformPath()).GetComponent<BackFitLabel>().repositionNow = true;
                ECONOMY_RESOURCE_TYPE m_itemType = ConfigTypeConverter.ConvertResourceType(m_rewardBox.Items[i-1].iType);
                string colorName = QMNGUITools.GetColoredName(m_itemType, m_rewardBox.Items[i - 1].iItemId);
                item.transform.FindChild(EncodedStringCache.NamePath()).GetComponent<QMUILabelExtend>().SetText(string.Empty);
                item.transform.FindChild(EncodedStringCache.NamePath()).GetComponent<QMUILabelExtend>().effectColor = getEffectColor(i);


                ECONOMY_RESOURCE_TYPE type = ConfigTypeConverter.ConvertResourceType(m_rewardBox.Items[i-1].iType);
                item.transform.FindChild(EncodedStringCache.QualityAndIconPath()).GetComponent<QuaAndIconAttach>().Init(type, m_rewardBox.Items[i - 1].iItemId, QuaAndIconAttach.CheckType.PREVIEW);
            }
            else
            {
                base.transform.FindChild(EncodedStringCache.ItemPrefix() + i.ToString()).gameObject.SetActive(false);
            }
        }

        // Positioning runs after the slots are filled, so it sees the final item count.
        setItemPostion();
    }


    /// <summary>
    /// First restores all three slots to their cached positions, then moves them by item count.
    /// With one item, slot 1 goes to slot 2's spot in the middle. With two items, both shift right
    /// by half the gap: originals at x = -100 and 0 give -50 and 50, both using slot 1's y and z =
    /// 0. Three or more items keep the original layout.
    /// </summary>
    private void setItemPostion()
    {
        base.transform.FindChild(EncodedStringCache.Item1Path()).localPosition = item1Postion;
        base.transform.FindChild(EncodedStringCache.Item2Path()).localPosition = item2Postion;
        base.transform.FindChild(EncodedStringCache.Item3Path()).localPosition = item3Postion;

        if(m_rewardBox.Items.Count == 1)
        {
            base.transform.FindChild(EncodedStringCache.Item1Path()).localPosition = item2Postion;
        }
        else if(m_rewardBox.Items.Count == 2)
        {
            base.transform.FindChild(EncodedStringCache.Item1Path()).localPosition = new Vector3((item1Postion.x + (item2Postion.x - item1Postion.x) / 2), item1Postion.y,0);
            base.transform.FindChild(EncodedStringCache.Item2Path()).localPosition = new Vector3((item2Postion.x + (item2Postion.x - item1Postion.x) / 2), item1Postion.y, 0);
        }        
    }

    #endregion

    /// <summary>
    /// Builds runtime equipment, jewelry or prop objects from the item ID to read their quality. An
    /// equipment config that is neither normal equipment nor jewelry falls through to the fixed
    /// colour, as do all other resource types.
    /// </summary>
    private Color32 getEffectColor(int index)
    {
        if (m_rewardBox.Items[index - 1].iType == (int)GameConfig.enResourceType.Equip)
        {
            EquipConfig config = QMConfigCenter.Instance.EquipmentConfigManager.GetEquipmentConfig(m_rewardBox.Items[index - 1].iItemId);
            if (config is NormalEquipConfig)
            {
                NormalEquipment normalEquip = new NormalEquipment(m_rewardBox.Items[index - 1].iItemId);
                return QMNGUITools.GetEquipQualityEffectColor(normalEquip.GetQuality());
            }
            else if (config is JewelryConfig)
            {
                JewelryItem2 jewelry = new JewelryItem2(m_rewardBox.Items[index - 1].iItemId);
                return QMNGUITools.GetEquipQualityEffectColor(jewelry.GetQuality());   
            }
        }
        else if (m_rewardBox.Items[index - 1].iType == (int)GameConfig.enResourceType.Item)
        {
            PropItem prop = new PropItem(m_rewardBox.Items[index - 1].iItemId);
            return QMNGUITools.GetEquipQualityEffectColor(prop.GetQuality());
        }
        return new Color32(57, 41, 27, 255);
    }




    private void OnCloseClick(GameObject go)
    {
        // Switches to NONE with the REWARD_BOX screen as the one being left.
        RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.REWARD_BOX, SCREEN_TYPE.NONE);
    }
}
