/*
 * Drives the relive tab of the smithy. The add buttons fill the selection with one candidate, the
 * label shows the diamond cost of that selection, and confirming sends a hero revive or equipment
 * reborn request. Selection lives in SmithyItemsManager, and only its first entry is priced and
 * sent. Protocol callbacks are registered while the screen is enabled. A response with request
 * type 2 finishes the relive by clearing the selection and resetting the item locally, type 1
 * refreshes the cost and preview, and an error shows a notice and releases the input mask.
 */
using System.Collections.Generic;
using UnityEngine;
using Activities;
using App.Smithy;
using Battle2;
using Buffs;
using Display;
using ProgressRequests;
using Strings;
using Traps;

[System.Reflection.ObfuscationAttribute(Exclude = true)]
public class ReliveScreen : SubScreenInSmithyBasic
{
    /// <summary>
    /// Static handle set in Awake so other code can reach the screen.
    /// </summary>
    public static ReliveScreen Instance;

    public QMUILabelExtend m_diamondAmount;
    public GameObject m_confirmBtn;

    GameObject mAddHeroBtn;
    GameObject mAddAccBtn;
    GameObject mAddEquipBtn;
	
	void Awake()
	{
		Instance = this;

        // Buttons are found by child name, so renaming those children in the prefab breaks Awake
        // with a null reference.
        mAddHeroBtn = transform.FindChild("AddHeroButton").gameObject;
        mAddAccBtn = transform.FindChild("AddAccButton").gameObject;
        mAddEquipBtn = transform.FindChild("AddEquipButton").gameObject;

        UIEventListener.Get(m_confirmBtn).onClick = ConfirmBtnClick;
        UIEventListener.Get(mAddHeroBtn).onClick = AddHeroBtnClick;
        UIEventListener.Get(mAddEquipBtn).onClick = AddEquipBtnClick;
        UIEventListener.Get(mAddAccBtn).onClick = AddAccBtnClick;
	}
	
	void OnEnable()
	{
        ShowAddButtons();
        // Cost text is refreshed on each enable so the label matches the selection
        // SmithyItemsManager holds at that moment.
        m_diamondAmount.SetText(GetReliveCost().ToString());

        // Callbacks added here are removed in OnDisable in the same pairs, so responses are
        // handled only while the screen is active.
        HandlerRegistry.GetInstance().AddProtocolCallback(GameProtocol.ProtocolMsgID.Protocol_ReviveHero_Response, OnRecReliveHeroMsg);
        HandlerRegistry.GetInstance().AddProtocolCallback(GameProtocol.ProtocolMsgID.Protocol_Equip_Reborn_Response, OnRecReliveEquipMsg);
	}

    void OnDisable()
    {
        HandlerRegistry.GetInstance().RemoveProtocolCallback(GameProtocol.ProtocolMsgID.Protocol_ReviveHero_Response, OnRecReliveHeroMsg);
        HandlerRegistry.GetInstance().RemoveProtocolCallback(GameProtocol.ProtocolMsgID.Protocol_Equip_Reborn_Response, OnRecReliveEquipMsg);
    }

    void ConfirmBtnClick(GameObject go)
    {
        // The front mask goes up before any check to block further input. Every branch that does
        // not send a request lowers it again. After a send it stays up until a response arrives,
        // and ReliveFailed lowers it on error.
        mFrontMask.SetActive(true);
        List<SmithyItemsManager.SmithyItemData> selectedItemsData = SmithyItemsManager.GetSelectedDatas();
        if (selectedItemsData.Count > 0)
        {
            // Diamonds must cover the cost of the first selected item; when they fall short the
            // player is sent to the shop instead of shown an error.
            if (GameContext.GetInstance().GetPlayer().GetDiamond() >= GetReliveCost())
            {
                SendMsg();
            }
            else
            {
                mFrontMask.SetActive(false);
                RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.NONE, SCREEN_TYPE.ShopScreen);
            }
        }
        else
        {
            NoticeManager.Instance.PopNotice(string.Empty, 13260, ColorTag.Tone1, NoticeStyle.DefaultParam);
            mFrontMask.SetActive(false);
        }        
    }

    /// <summary>
    /// Only the first selected entry is sent, with request type 2, which the response handlers
    /// treat as the actual relive. Analytics sources are set before the send for the diamond, gold
    /// and item records.
    /// </summary>
    void SendMsg()
    {
        List<SmithyItemsManager.SmithyItemData> itemDatas = SmithyItemsManager.GetSelectedDatas();

        if (itemDatas[0].ResourceType == ECONOMY_RESOURCE_TYPE.ECONOMY_RESOURCE_TYPE_HERO)
        {
            AnalyticsManager.Instance().SetDiamondConsume(DiamondConsumeType.SmithyRelive, EncodedStringCache.GetReliveHeroSource());
            AnalyticsManager.Instance().SetGoldSource(ChatEventKey.SmithyRelive, EncodedStringCache.GetReliveHeroSource());
            AnalyticsManager.Instance().SetItemSource(ClaimStateKind.SmithyRelive, EncodedStringCache.GetReliveHeroSource());
            ReviveHeroRequest.Send(itemDatas[0], 2);            
        }
        else if (itemDatas[0].ResourceType == ECONOMY_RESOURCE_TYPE.ECONOMY_RESOURCE_TYPE_EQUIP)
        {
            AnalyticsManager.Instance().SetDiamondConsume(DiamondConsumeType.SmithyRelive, EncodedStringCache.GetReliveEquipSource());
            AnalyticsManager.Instance().SetGoldSource(ChatEventKey.SmithyRelive, EncodedStringCache.GetReliveEquipSource());
            AnalyticsManager.Instance().SetItemSource(ClaimStateKind.SmithyRelive, EncodedStringCache.GetReliveEquipSource());
            EquipRebornRequest.Send(itemDatas[0], 2);
        }
    }

    /// <summary>
    /// Returns 0 for an empty selection or for a resource type other than hero or equipment;
    /// callers display the value as text.
    /// </summary>
    int GetReliveCost()
    {
        List<SmithyItemsManager.SmithyItemData> datas = SmithyItemsManager.GetSelectedDatas();

        if (datas.Count > 0)
        {
            if (datas[0].ResourceType == ECONOMY_RESOURCE_TYPE.ECONOMY_RESOURCE_TYPE_HERO)
            {
                return GetReliveHeroCost();
            }
            else if (datas[0].ResourceType == ECONOMY_RESOURCE_TYPE.ECONOMY_RESOURCE_TYPE_EQUIP)
            {
                return GetReliveEquipCost();
            }
            return 0;
        }
        return 0;
    }

    /// <summary>
    /// Reached only through GetReliveCost after its non-empty check, since it reads the first
    /// selection without one. The cost comes from the hero stars config for the hero's aptitude and
    /// current star; when none exists it logs and returns 0.
    /// </summary>
    int GetReliveHeroCost()
    {
        List<SmithyItemsManager.SmithyItemData> datas = SmithyItemsManager.GetSelectedDatas();

        Hero heroData = GameContext.GetInstance().GetPlayer().GetHero(datas[0].SlotId);
        int cost = 0;
        GameConfig.QMHeroStarsConfig conf = QMConfigCenter.Instance.HeroStarsConfigManager.GetHeroStarsConfig(heroData.Config().IAptitude, heroData.Star());
        if (conf != null)
        {
            cost = conf.iRelive_cost_amount;
        }
        else
        {
            UnityMiddleWare.LogError("没有对应的等级星级表配置");
        }
        return cost;
    }

    /// <summary>
    /// Equipment and jewelry share the equipment resource type and are told apart by the config
    /// class. Normal equipment is priced from the resolve config for its quality and ObtainedTime,
    /// and jewelry from the refine config for its ItemCount, quality and EquipPos. A missing
    /// equipment config, equipment entry, jewelry entry or jewelry config leaves the cost at 0.
    /// </summary>
    int GetReliveEquipCost()
    {
        int cost = 0;

        List<SmithyItemsManager.SmithyItemData> datas = SmithyItemsManager.GetSelectedDatas();
        if (datas.Count > 0)
        {
            SmithyItemsManager.SmithyItemData data = datas[0];
            EquipConfig conf = QMConfigCenter.Instance.EquipmentConfigManager.GetEquipmentConfig(data.Id);
            if (conf != null)
            {
                if (conf is NormalEquipConfig)
                {
                    ITEM_QUALITY itemQuality = conf.Quality;
                    NormalEquipment equipData = GameContext.GetInstance().GetPlayer().GetEquipBySlotId(data.SlotId) as NormalEquipment;
                    if (equipData != null)
                    {
                        GameConfig.QMEquipmentResolveConfig equipResolveConf = QMConfigCenter.Instance.EquipResolveConfigManager.GetEquipResolveConfig(itemQuality, equipData.ObtainedTime);
                        cost = equipResolveConf.iRelive_cost_amount;
                    }
                }
                else if (conf is JewelryConfig)
                {
                    JewelryConfig jewelryConf = QMConfigCenter.Instance.EquipmentConfigManager.GetEquipmentConfig(data.Id) as JewelryConfig;
                    JewelryItem2 jewelryData = GameContext.GetInstance().GetPlayer().GetJewelryBySlotId(data.SlotId);

                    if (jewelryConf != null && jewelryData != null)
                    {
                        ITEM_QUALITY itemQuality = jewelryData.GetQuality();
                        GameProtocol.enHeroEquipType enHeroEquipType = jewelryConf.EquipPos;
                        JewelryRefineConfig jewelryRefineConf = QMConfigCenter.Instance.JewelryRefineConfigManager.GetJewelryRefineConfig(jewelryData.ItemCount(), itemQuality, enHeroEquipType);
                        cost = jewelryRefineConf.ReviveConsumeCount;
                    }                    
                }                
            }
        }

        return cost;
    }

    void OnRecReliveHeroMsg(int result, object res)
    {
        // result 0 means success. iReqType separates a performed relive (2) from a preview (1),
        // whose drop list refreshes the preview screen along with the cost.
        GameProtocol.Zone_ReviveHero_Response respond = (GameProtocol.Zone_ReviveHero_Response)res;
        if (result == 0)
        {
            if (respond.iReqType == 2)
            {
                ReliveSuccess(respond.iHeroIdx, respond.stDropList.stSingleDropInfo);                
            }
            else if (respond.iReqType == 1)
            {
                m_diamondAmount.SetText(GetReliveCost().ToString());

                RefreshPreViewScreen(respond.stDropList.stSingleDropInfo);
            }
        }
        else
        {
            ReliveFailed(result);
        }
    }

    void OnRecReliveEquipMsg(int result, object res)
    {
        // Mirrors the hero handler, with the item named by iSlotId.
        GameProtocol.Zone_EquipReborn_Response respond = (GameProtocol.Zone_EquipReborn_Response)res;

        if (result == 0)
        {
            if (respond.iReqType == 2)
            {
                ReliveSuccess(respond.iSlotId, respond.stDropList.stSingleDropInfo);
            }
            else if (respond.iReqType == 1)
            {
                m_diamondAmount.SetText(this.GetReliveCost().ToString());

                RefreshPreViewScreen(respond.stDropList.stSingleDropInfo);
            }
        }
        else
        {
            ReliveFailed(result);
        }        
    }

    void ReliveSuccess(int slotID, List<GameProtocol.SingleDropInfo> dropList)
    {
        // The selection is copied before ClearSelectedData, so the success performance and the
        // local reset below still see what was relived.
        List<SmithyItemsManager.SmithyItemData> selectedItemsData = new List<SmithyItemsManager.SmithyItemData>();
        selectedItemsData.AddRange(SmithyItemsManager.GetSelectedDatas());

        SmithyItemsManager.ClearSelectedData();

        DoSuccessPerformances(selectedItemsData, dropList);

        if (selectedItemsData[0].ResourceType == ECONOMY_RESOURCE_TYPE.ECONOMY_RESOURCE_TYPE_HERO)
        {
            Hero heroData = GameContext.GetInstance().GetPlayer().GetHero(selectedItemsData[0].SlotId);

            heroData.ResetToBase();
        }
        else if (selectedItemsData[0].ResourceType == ECONOMY_RESOURCE_TYPE.ECONOMY_RESOURCE_TYPE_EQUIP)
        {
            // An equipment-type entry can be normal equipment or jewelry, so the slot is tried as
            // equipment first and then as jewelry.
            NormalEquipment equipData = GameContext.GetInstance().GetPlayer().GetEquipBySlotId(selectedItemsData[0].SlotId);
            if (equipData != null)
            {
                equipData.Reset();
            }
            else
            {
                JewelryItem2 jewelryData = GameContext.GetInstance().GetPlayer().GetJewelryBySlotId(selectedItemsData[0].SlotId);
                if (jewelryData != null)
                {
                    jewelryData.Reset();
                }
            }
        }

        // With the selection now cleared, the label shows the EncodedStringCache text in place of
        // a cost.
        m_diamondAmount.SetText(EncodedStringCache.GetDiamondAmountText());
    }

    public void SetDiamondAmount()
    {
        m_diamondAmount.SetText(EncodedStringCache.GetDiamondAmountText());
    }

    void ReliveFailed(int errorCode)
    {
        // Lowers the mask raised in ConfirmBtnClick and passes the server's error code to the
        // notice where other calls pass a text id.
        mFrontMask.SetActive(false);
        NoticeManager.Instance.PopNotice(string.Empty, errorCode, ColorTag.Tone1, NoticeStyle.DefaultParam);
    }

    void AddHeroBtnClick(GameObject go)
    {
        SmithyScreen.OperationType operationType = SmithyScreen.OperationType.RELIVE;
        SelectSmithyItemScreen.TagType tagType = SelectSmithyItemScreen.TagType.HERO;
        // Asks for at most one relive hero candidate, and a found one replaces the current
        // selection, so the screen works on a single item. The equipment and accessory buttons
        // below do the same for their tags, each with its own notice when nothing qualifies.
        List<SmithyItemsManager.SmithyItemData> tempDatas = SmithyItemsManager.GetDatasByAmount(operationType, tagType, 1);
        if (tempDatas.Count > 0)
        {
            SmithyItemsManager.UpdateSelectedDatas(tempDatas);
            ShowAddButtons();
            m_diamondAmount.SetText(GetReliveCost().ToString());
        }
        else
        {
            NoticeManager.Instance.PopNotice(string.Empty, 136201, ColorTag.Tone1, NoticeStyle.DefaultParam);
        }
    }

    void AddEquipBtnClick(GameObject go)
    {
        SmithyScreen.OperationType operationType = SmithyScreen.OperationType.RELIVE;
        SelectSmithyItemScreen.TagType tagType = SelectSmithyItemScreen.TagType.EQUIP;
        List<SmithyItemsManager.SmithyItemData> tempDatas = SmithyItemsManager.GetDatasByAmount(operationType, tagType, 1);
        if (tempDatas.Count > 0)
        {
            SmithyItemsManager.UpdateSelectedDatas(tempDatas);
            ShowAddButtons();
            m_diamondAmount.SetText(GetReliveCost().ToString());
        }
        else
        {
            NoticeManager.Instance.PopNotice(string.Empty, 136202, ColorTag.Tone1, NoticeStyle.DefaultParam);
        }
    }

    void AddAccBtnClick(GameObject go)
    {
        SmithyScreen.OperationType operationType = SmithyScreen.OperationType.RELIVE;
        SelectSmithyItemScreen.TagType tagType = SelectSmithyItemScreen.TagType.ACC;
        List<SmithyItemsManager.SmithyItemData> tempDatas = SmithyItemsManager.GetDatasByAmount(operationType, tagType, 1);
        if (tempDatas.Count > 0)
        {
            SmithyItemsManager.UpdateSelectedDatas(tempDatas);
            ShowAddButtons();
            m_diamondAmount.SetText(GetReliveCost().ToString());
        }
        else
        {
            NoticeManager.Instance.PopNotice(string.Empty, 136203, ColorTag.Tone1, NoticeStyle.DefaultParam);
        }
    }
}
