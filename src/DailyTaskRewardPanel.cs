/*
 * Shows one daily-task points reward box: whether it can be claimed, what it contains, and a claim
 * button. Init(config) compares the player's task points with the config's threshold to choose a
 * state. The parameterless Init then draws the button, and FillRewardList lays out up to three
 * item slots. In the claimable state the button sends a reward request, whose response reaches
 * RewardGetSuccess (registered in OnEnable); on success that hides the panel and marks the box
 * claimed. Clicking an equip or prop slot opens a preview screen.
 */
using UnityEngine;
using Display;
using Battle2;
using Activities;
using Game.Requests;
using Buffs;
using IntroBehaviours;
using App.Smithy;

[System.Reflection.Obfuscation(Exclude = true)]
public class DailyTaskRewardPanel : MonoBehaviour {

    /// <summary>
    /// Button states: claimable, locked (not enough points), already claimed, and PULLING, in which
    /// the button shows its own text and a click only closes the panel.
    /// </summary>
    public enum RewardPanelType
    {
        CAN_PULL,
        NO_CAN_PULL,
        HAVE_PULL,
        PULLING,
    }

    private Transform mTran;
    private GameConfig.QMDailyTaskRewardConfig mConfig;
    /// <summary>
    /// Starts locked until Init(config) sets the real state.
    /// </summary>
    private RewardPanelType mType = RewardPanelType.NO_CAN_PULL;
    private GameObject mEffect;

    /// <summary>
    /// Kept after FillRewardList so OnItemClick can map a clicked slot back to its reward entry.
    /// </summary>
    private GameConfig.QMRewardBoxConfig m_box;

	void Awake () 
    {
        mTran = transform;
        mEffect = mTran.FindChild("Effect").gameObject;
        UIEventListener.Get(mTran.FindChild("Space").gameObject).onClick = OnCloseClick;
        UIEventListener.Get(mTran.FindChild("BtnReceive").gameObject).onClick = OnBtnClick;
	}

    void OnEnable()
    {
        mEffect.gameObject.SetActive(false);
        // Registered while the panel is enabled so the response to the request sent by OnBtnClick
        // reaches RewardGetSuccess.
        HandlerRegistry.GetInstance().AddProtocolCallback(GameProtocol.ProtocolMsgID.MSGID_ZONE_GETREWARD_RESPONSE, RewardGetSuccess);
    }

    void OnDisable()
    {
        mEffect.gameObject.SetActive(false);
        HandlerRegistry.GetInstance().TriggerHandler(GameProtocol.ProtocolMsgID.MSGID_ZONE_GETREWARD_RESPONSE);
    }

    void RewardGetSuccess(int result, object obj)
    {
        // Only result 0 changes anything; any other result leaves the panel open and the state
        // unchanged, so the button stays claimable.
        if (result == 0)
        {
            this.gameObject.SetActive(false);
            mType = RewardPanelType.HAVE_PULL;
            // Redraws the button as claimed even though the panel is now inactive, so it is
            // correct the next time it is shown.
            Init();
        }
    }

    public void Init(GameConfig.QMDailyTaskRewardConfig dtrc)
    {
        mConfig = dtrc;
        // Example: with 60 points and a threshold of 50, the box is claimable unless the manager
        // reports 50 as already pulled; with 40 points it is locked whatever the pull record says.
        if (DailyTaskManager.Instance().TaskIntegral() >= mConfig.iIntegral)
        {
            if (DailyTaskManager.Instance().IsRewardPulled(mConfig.iIntegral))
                mType = RewardPanelType.HAVE_PULL;
            else
                mType = RewardPanelType.CAN_PULL;
        }
        else
            mType = RewardPanelType.NO_CAN_PULL;

        // The state must be set before Init draws the button, and mConfig must be set before
        // FillRewardList reads its box id.
        Init();
        FillRewardList();
    }

    void Init()
    {
        // In PULLING the requirement label is left untouched and the button text is replaced.
        // Every other state rewrites the requirement as the threshold plus a localized suffix,
        // which needs mConfig set.
        if (mType == RewardPanelType.PULLING)
            mTran.FindChild("BtnReceive").FindChild("BtnTxtDesc").GetComponent<QMUILabelExtend>().SetText(200155, ColorTag.Tone7);
        else
            mTran.FindChild("NeedNumber").GetComponent<QMUILabelExtend>().SetText(LocalizedText2.ApplyColor(mConfig.iIntegral.ToString() + LocalizedText2.GetTextById(13757), ColorTag.Tone7));

        Transform btn = mTran.FindChild("BtnReceive");
        switch(mType)
        {
            case RewardPanelType.NO_CAN_PULL:
                // With the collider disabled the button ignores clicks, so clicks reach OnBtnClick
                // only in CAN_PULL or PULLING.
                btn.GetComponent<BoxCollider>().enabled = false;
                btn.FindChild("Box").GetComponent<UISprite>().spriteName = "1";
                btn.FindChild("DescLabel").GetComponent<QMUILabelExtend>().SetText(16511, ColorTag.Tone1);
                btn.FindChild("DescLabel").GetComponent<QMUILabelExtend>().effectStyle = UILabel.Effect.None;
                break;

            case RewardPanelType.CAN_PULL:
                btn.GetComponent<BoxCollider>().enabled = true;
                btn.FindChild("Box").GetComponent<UISprite>().spriteName = "2";
                btn.FindChild("DescLabel").GetComponent<QMUILabelExtend>().SetText(16511, ColorTag.Tone1);
                btn.FindChild("DescLabel").GetComponent<QMUILabelExtend>().effectStyle = UILabel.Effect.Outline;
                btn.FindChild("DescLabel").GetComponent<QMUILabelExtend>().effectColor =
                                    new Color32(23,72,43,255);
                break;

            case RewardPanelType.HAVE_PULL:
                btn.GetComponent<BoxCollider>().enabled = false;
                btn.FindChild("Box").GetComponent<UISprite>().spriteName = "1";
                btn.FindChild("DescLabel").GetComponent<QMUILabelExtend>().SetText(13306, ColorTag.Tone1);
                btn.FindChild("DescLabel").GetComponent<QMUILabelExtend>().effectStyle = UILabel.Effect.None;
                break;

            case RewardPanelType.PULLING:
                btn.GetComponent<BoxCollider>().enabled = true;
                btn.FindChild("Box").GetComponent<UISprite>().spriteName = "2";
                btn.FindChild("DescLabel").GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(15001, ColorTag.Tone1));
                btn.FindChild("DescLabel").GetComponent<QMUILabelExtend>().effectStyle = UILabel.Effect.Outline;
                btn.FindChild("DescLabel").GetComponent<QMUILabelExtend>().effectColor =
                                  new Color32(23, 72, 43, 255);
                break;
        }
    }

    void FillRewardList()
    {
        Transform tran = mTran.FindChild("RewardBoxList");
        int boxId = mConfig.iBoxId;
        m_box = QMConfigCenter.Instance.RewardBoxConfigManager.GetQMRewardBoxConfig(boxId);
        // There are always three slots. A box with more than three items shows only the first
        // three, and slots past the item count are hidden.
        for (int i = 1; i <= 3; i++)
        {
            Transform itemTran = tran.FindChild("Item" + i.ToString());
            if (i <= m_box.iRewardBoxItemCount)
            {
                itemTran.gameObject.SetActive(true);
                // Slots are centred by count: one item at x 0, two at -100 and 100, three at -140,
                // 0 and 140.
                if (m_box.iRewardBoxItemCount == 1)
                    itemTran.localPosition = Vector3.zero;
                else if (m_box.iRewardBoxItemCount == 2)
                    itemTran.localPosition = new Vector3(-100 + (i-1) * 200, 0, 0);
                else
                    itemTran.localPosition = new Vector3(-140 + (i - 1) * 140, 0 , 0);
                FillRewardItemContent(itemTran, m_box.astRewardBoxItemList[i - 1], mConfig.iDoubleVipLevel);
                // The slot's GameObject name (Item1 to Item3) is what OnItemClick parses to find
                // the matching entry.
                UIEventListener.Get(itemTran.gameObject).onClick = OnItemClick;
            }
            else
                itemTran.gameObject.SetActive(false);
        }
    }

    void FillRewardItemContent(Transform tran , GameConfig.QMRewardBoxItem rewardBoxItem , int doubleVipLevel)
    {
        QMUILabelExtend nameLabel = tran.FindChild("ItemName").GetComponent<QMUILabelExtend>();
        // The icon is set for every type, but the name label below is filled only for the listed
        // types. StarChangeRate and unknown types keep whatever text the label already had, and
        // unknown types also log an error.
        ECONOMY_RESOURCE_TYPE type = ConfigTypeConverter.ConvertResourceType(rewardBoxItem.iType);
        tran.FindChild("TuBiao").GetComponent<QuaAndIconAttach>().Init(type, rewardBoxItem.iItemId, QuaAndIconAttach.CheckType.NOT_NEED_CHECK);
        switch((GameConfig.enResourceType)rewardBoxItem.iType)
        {
            case GameConfig.enResourceType.enResourceType_ElementPowerValue:
                nameLabel.SetText(15294, ColorTag.Tone1);
                break;

            case GameConfig.enResourceType.enResourceType_ExpValue:
                nameLabel.SetText(15293, ColorTag.Tone1);
                break;

            case GameConfig.enResourceType.enResourceType_Prop:
                PropConfig prop = QMConfigCenter.Instance.PropConfigManager.GetPropConfig(rewardBoxItem.iItemId);
                nameLabel.SetText(new LocalizedText2(prop.NameId, QMNGUITools.GetFontColorByQuality(prop.Quality)));
                nameLabel.effectColor = QMNGUITools.GetEquipQualityEffectColor(prop.Quality);
                break;

            case GameConfig.enResourceType.enResourceType_Equip:
                EquipConfig equip = QMConfigCenter.Instance.EquipmentConfigManager.GetEquipmentConfig(rewardBoxItem.iItemId);
                nameLabel.SetText(new LocalizedText2(equip.Name, QMNGUITools.GetFontColorByQuality(equip.Quality)));
                nameLabel.effectColor = QMNGUITools.GetEquipQualityEffectColor(equip.Quality);
                break;

            case GameConfig.enResourceType.enResourceType_StarChangeRate:
                break;

            default:
                UnityMiddleWare.LogError("设置出错" + (GameConfig.enResourceType)rewardBoxItem.iType);
                break;
        }
       Transform doubleTran =  tran.FindChild("DoubleTran");
       // A nonzero VIP level shows the double-reward badge with that level, e.g. 3 gives "VIP3";
       // zero hides the badge.
       if (doubleVipLevel != 0)
       {
           doubleTran.gameObject.SetActive(true);
           doubleTran.FindChild("DoubleDesc").GetComponent<QMUILabelExtend>().SetText(new LocalizedText2("VIP" + doubleVipLevel.ToString()));
           doubleTran.FindChild("DaYuLabel").GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(202187));
       }
       else
           doubleTran.gameObject.SetActive(false);
       tran.FindChild("RewardSprite").GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(rewardBoxItem.iItemCount.ToString(), ColorTag.Tone1));
       // Runs after the count text is set, because the backing sprite is resized from the label.
       tran.FindChild("BackFitSprite").GetComponent<BackFitLabel>().OnReSetBackScaleByLabel();
    }

    void OnItemClick(GameObject go)
    {
        string str = go.name;
        // Strips the "Item" prefix to get the 1-based slot number, e.g. "Item2" gives 2 and reads
        // entry index 1. A name with no number after the prefix makes int.Parse throw.
        int len = int.Parse(str.Substring("Item".Length));
        if (m_box.astRewardBoxItemList[len - 1].iType == (int)GameConfig.enResourceType.enResourceType_Equip)
        {
            // 装备
            NormalEquipment preViewInfo = new NormalEquipment(m_box.astRewardBoxItemList[len - 1].iItemId);
            // The detail screen is switched in first, so its page object exists before it is
            // fetched and filled.
            RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.INVALID, SCREEN_TYPE.EQUIP_DETAIL);
            GameObject obj = RootUIManager.Instance.GetPageGameObjectByType(SCREEN_TYPE.EQUIP_DETAIL);
            obj.GetComponent<EquipDetail>().InitDetail(preViewInfo, DetailMode.PREVIEW_TYPE);
        }
        else if (m_box.astRewardBoxItemList[len - 1].iType == (int)GameConfig.enResourceType.enResourceType_Prop)
        {
            //道具
            PropItem preview = new PropItem(m_box.astRewardBoxItemList[len - 1].iItemId);
            RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.INVALID, SCREEN_TYPE.ITEM_DETAIL);
            GameObject obj = RootUIManager.Instance.GetPageGameObjectByType(SCREEN_TYPE.ITEM_DETAIL);
            obj.GetComponent<ItemDetailScreen>().SetPreViewPropInfo(preview);
        }
        else
            return;
    }

    void OnCloseClick(GameObject go)
    {
        this.gameObject.SetActive(false);
    }

    void OnBtnClick(GameObject go)
    {
        if (mType == RewardPanelType.CAN_PULL)
        {
            AnalyticsManager.Instance().SetDiamondSource(ClaimKind.DailyActivityList, string.Empty);
            AnalyticsManager.Instance().SetItemSource(ClaimStateKind.ClaimReward, string.Empty);
            // Sends the threshold as the reward key; the panel's state changes only when the
            // response reaches RewardGetSuccess.
            GetRewardRequest.SendGetReward(GameConfig.QMRewardModule.QMREWARDMODULE_3004, mConfig.iIntegral);
        }
        else if (mType == RewardPanelType.PULLING)
        {
            // PULLING only closes the panel; the locked and claimed states do nothing here.
            this.gameObject.SetActive(false);
        }
    }
}
