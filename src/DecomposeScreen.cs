/*
 * Runs the smithy's decompose sub-screen. Add buttons put batches of one item kind into a
 * selection held by SmithyItemsManager, and the decompose button sends that selection to the
 * server. If the selection holds items the code counts as purple, a warning screen is shown first,
 * and its confirm callback sends the same request. Replies to RESP_DECOMPOSE arrive in
 * DoOnReceiveMsgFromServer, which either plays the results of a finished decompose or refreshes a
 * preview.
 */
using UnityEngine;
using GameProtocol;

using System.Collections.Generic;
using System.Reflection;
using Display;
using Activities;
using ProgressRequests;
using IntroBehaviours;
using Battle2;
using App.Smithy;
using Strings;

[Obfuscation(Exclude = true)]
public class DecomposeScreen : SubScreenInSmithyBasic
{
    // probe node names of the prefab (hidden strings: each is a key made from its own name)
    const string kProbeNodeNameForContent = "kProbeNodeNameForContent",
        kProbeNodeNameForDecomposeWarningScreen = "kProbeNodeNameForDecomposeWarningScreen",
        kProbeNodeName_AddDecomposeAccBtnInDecomposeScr = "kProbeNodeName_AddDecomposeAccBtnInDecomposeScr",
        kProbeNodeName_AddDecomposeEquipBtnInDecomposeScr = "kProbeNodeName_AddDecomposeEquipBtnInDecomposeScr",
        kProbeNodeName_AddDecomposeEquipChipBtnInDecomposeScr = "kProbeNodeName_AddDecomposeEquipChipBtnInDecomposeScr",
        kProbeNodeName_AddDecomposeHeroBtnInDecomposeScr = "kProbeNodeName_AddDecomposeHeroBtnInDecomposeScr",
        kProbeNodeName_AddDecomposeHeroChipBtnInDecomposeScr = "kProbeNodeName_AddDecomposeHeroChipBtnInDecomposeScr",
        kProbeNodeName_DecomposeBtnInDecomposeScr = "kProbeNodeName_DecomposeBtnInDecomposeScr";
    /// <summary>
    /// Static handle to the most recently awoken screen, assigned in Awake.
    /// </summary>
    public static DecomposeScreen Instance;

    private GameObject mDecomposeBtn;
    private GameObject mAddHeroBtn;
    private GameObject mAddEquipBtn;
    private GameObject mAddAccBtn;
    private GameObject mAddEquipChipBtn;
    private GameObject mAddHeroChipBtn;

    private WarningScreen mWarningScreen;

	private void Awake()
    {
        Instance = this;
        // Every button is looked up under the content node, while the warning screen is looked up
        // directly under this transform. If a node is absent, FindChild returns null and the
        // following .gameObject access throws.
        var target = transform.FindChild(kProbeNodeNameForContent);
        mDecomposeBtn = target.FindChild(kProbeNodeName_DecomposeBtnInDecomposeScr).gameObject;
        mAddHeroBtn = target.FindChild(kProbeNodeName_AddDecomposeHeroBtnInDecomposeScr).gameObject;
        mAddEquipBtn = target.FindChild(kProbeNodeName_AddDecomposeEquipBtnInDecomposeScr).gameObject;
        mAddAccBtn = target.FindChild(kProbeNodeName_AddDecomposeAccBtnInDecomposeScr).gameObject;
        mAddEquipChipBtn = target.FindChild(kProbeNodeName_AddDecomposeEquipChipBtnInDecomposeScr).gameObject;
        mAddHeroChipBtn = target.FindChild(kProbeNodeName_AddDecomposeHeroChipBtnInDecomposeScr).gameObject;

        mWarningScreen = transform.FindChild(kProbeNodeNameForDecomposeWarningScreen).GetComponent<WarningScreen>();    

        // Click handlers are bound once in Awake, so they stay attached across enable and disable
        // cycles.
        UIEventListener.Get(mDecomposeBtn).onClick = DecomposeBtnClick;
        UIEventListener.Get(mAddHeroBtn).onClick = AddHeroBtnClick;
        UIEventListener.Get(mAddEquipBtn).onClick = AddEquipBtnClick;
        UIEventListener.Get(mAddAccBtn).onClick = AddAccBtnClick;
        UIEventListener.Get(mAddEquipChipBtn).onClick = AddEquipChipClick;
        UIEventListener.Get(mAddHeroChipBtn).onClick = AddHeroChipClick;
	}

    // Refresh page when Enabled.
	private void OnEnable()
    {
        // Also called after each successful add click, so the add buttons are redrawn from the
        // current selection.
        ShowAddButtons();
		// The reply callback is registered on every enable. OnDisable passes the same message id
		// to the registry.
		HandlerRegistry.GetInstance().AddProtocolCallback(ProtocolMsgID.RESP_DECOMPOSE, DoOnReceiveMsgFromServer);
	}

	private void DoOnReceiveMsgFromServer(int result, object response)
	{
		// Zero is the only success code. Any other result is passed to PopNotice as the notice id.
		if (result == 0)
		{
			Zone_ResDecompose_Response rev_msg = (Zone_ResDecompose_Response)response;
			// Type 2 is the value both send paths pass to DecomposeSmithyItems, so it marks a
			// finished decompose. Type 1 is handled as a preview.
			if (rev_msg.iReqType == 2)
			{
                // AddRange copies the selected entries into a fresh list before ClearSelectedData
                // runs, so the success display still gets the items that were decomposed.
                var selectDatas = new List<SmithyItemsManager.SmithyItemData>();
                selectDatas.AddRange(SmithyItemsManager.GetSelectedDatas());
                SmithyItemsManager.ClearSelectedData();

                //将接收到的消息转化为“从服务器中返回的道具列表”。
                DoSuccessPerformances(selectDatas, rev_msg.stDropList.stSingleDropInfo);
			}
                //PreView
            else if (rev_msg.iReqType == 1)
			{
				RefreshPreViewScreen(rev_msg.stDropList.stSingleDropInfo);
			}
		}
		else
		{
			// The mask is lowered only on this failure branch. On success this method leaves it as
			// it is.
			NoticeManager.Instance.PopNotice(string.Empty, (result), ColorTag.Tone1, NoticeStyle.DefaultParam);
			mFrontMask.SetActive(false);
		}
	}

	private void OnDisable()
	{
		// Uses the same message id that OnEnable registered DoOnReceiveMsgFromServer under.
		HandlerRegistry.GetInstance().TriggerHandler(ProtocolMsgID.RESP_DECOMPOSE);
	}

    // '分解'按钮被点击时被执行
    private void DecomposeBtnClick(GameObject go)
    {
        // The mask goes up before any check. Every branch that sends no request lowers it again,
        // so the screen is not left blocked.
        mFrontMask.SetActive(true);

        var selectDatas = SmithyItemsManager.GetSelectedDatas();
        if (selectDatas.Count > 0)
        {
            // A non-empty result diverts to the warning screen instead of sending, and the request
            // is then sent only through ConfirmToDecomposePurpleItems.
            var purpleItems = GetPurpleItemsFrom(selectDatas);

            if (purpleItems.Count > 0)
            {
                ShowWarningScreen(purpleItems);
                mFrontMask.SetActive(false);
            }
            else
            {
                // Gold and item sources are tagged with the decompose source tag just before the
                // direct request goes out.
                AnalyticsManager.Instance().SetGoldSource(ChatEventKey.SmithyDecompose, EncodedStringCache.GetDecomposeSourceTag());
                AnalyticsManager.Instance().SetItemSource(ClaimStateKind.SmithyDecompose, EncodedStringCache.GetDecomposeSourceTag());

                // Send the request.
                SmithyDecomposeRequest.DecomposeSmithyItems(selectDatas, 2);
            }
        }
        else
        {
            // Notice: Please select some items first!
            NoticeManager.Instance.PopNotice(string.Empty, (13250), ColorTag.Tone1, NoticeStyle.DefaultParam);
            // An empty selection sends nothing and only shows the notice.
            mFrontMask.SetActive(false);
        }
    }

    // Get purple items from sDatas.
    private List<SmithyItemsManager.SmithyItemData> GetPurpleItemsFrom(List<SmithyItemsManager.SmithyItemData> sDatas)
    {
        // Only hero, equipment and common-prop entries can be flagged; any other resource type is
        // skipped. For example, a selection of one purple hero and one equipment whose quality is
        // not HQ_PURPLE returns a list holding just the hero.
        List<SmithyItemsManager.SmithyItemData> retPurpleItems = new List<SmithyItemsManager.SmithyItemData>();

        foreach (var item in sDatas)
        {
            if (item.ResourceType == ECONOMY_RESOURCE_TYPE.ERT_HERO)
            {
                // A hero's quality comes from its unlock config, looked up by Id and converted to
                // HERO_QUALITY_TYPE. Purple, legend and timing heroes are all flagged.
                GameConfig.QMHeroUnlockConfig tQMHeroUnlockConfig = QMConfigCenter.Instance.HeroUnlockManager.GetHeroUnlockConf(item.Id);
                HERO_QUALITY_TYPE quality = ConfigTypeConverter.ConvertHeroQuality(tQMHeroUnlockConfig.iHero_quality);

                if (quality == HERO_QUALITY_TYPE.HQT_PURPLE || quality == HERO_QUALITY_TYPE.HQT_LENGEND || quality == HERO_QUALITY_TYPE.HQT_TIMING)
                {
                    retPurpleItems.Add(item);
                }
            }
            else if (item.ResourceType == ECONOMY_RESOURCE_TYPE.ERT_EQUIP)
            {
                EquipConfig tEquipConfig = QMConfigCenter.Instance.EquipmentConfigManager.GetEquipmentConfig(item.Id);
                // Equipment is flagged only at exactly HQ_PURPLE; no other equipment quality is
                // added.
                if (tEquipConfig.Quality == ITEM_QUALITY.HQ_PURPLE)
                {
                    retPurpleItems.Add(item);
                }
            }
            else if (item.ResourceType == ECONOMY_RESOURCE_TYPE.ERT_COMMON_PROP)
            {
                // Props are fetched from the player's bag by SlotId rather than Id, and their chip
                // kind and quality are read from that bag item.
                var tItemData = GameContext.Instance().SelfPlayer().GetBagItemByIdx(item.SlotId) as PropItem;
                if (tItemData.HasSlot() == PROP_TYPE.PROPTYPE_EQUIP_CHIP)
                {
                    if (tItemData.GetQuality() == ITEM_QUALITY.HQ_PURPLE ||
                        tItemData.GetQuality() == ITEM_QUALITY.HQ_PURPLESTAR ||
                        tItemData.GetQuality() == ITEM_QUALITY.HQ_LEGEND ||
                        tItemData.GetQuality() == ITEM_QUALITY.HQ_RED)
                    {
                        retPurpleItems.Add(item);
                    }
                }
                else if (tItemData.HasSlot() == PROP_TYPE.PROPTYPE_HERO_CHIP)
                {
                    // Hero chips are flagged on a wider set than equipment chips, which adds the
                    // two god-star qualities. Props that are neither chip kind are never flagged.
                    if (tItemData.GetQuality() == ITEM_QUALITY.HQ_GODSTAR ||
                        tItemData.GetQuality() == ITEM_QUALITY.HQ_GODSTARPLUS ||
                        tItemData.GetQuality() == ITEM_QUALITY.HQ_PURPLE ||
                        tItemData.GetQuality() == ITEM_QUALITY.HQ_PURPLESTAR ||
                        tItemData.GetQuality() == ITEM_QUALITY.HQ_LEGEND ||
                        tItemData.GetQuality() == ITEM_QUALITY.HQ_RED)
                    {
                        retPurpleItems.Add(item);
                    }
                }
            }
        }

        return retPurpleItems;
    }

    // Init purple items data of Warning screen.
    private void ShowWarningScreen(List<SmithyItemsManager.SmithyItemData> purpleItems)
    {
        // The warning object is activated before Init, which receives the flagged items and the
        // confirm callback.
        mWarningScreen.gameObject.SetActive(true);
        mWarningScreen.Init(purpleItems, ConfirmToDecomposePurpleItems);
    }

    // If continue to decompose purple items.
    private void ConfirmToDecomposePurpleItems()
    {
        mFrontMask.SetActive(true);
        // Re-reads the live selection when confirmed rather than reusing the flagged list, and
        // sends the same request type 2 as the direct path.
        SmithyDecomposeRequest.DecomposeSmithyItems(SmithyItemsManager.GetSelectedDatas(), 2);
    }

    private void AddHeroBtnClick(GameObject go)
    {
        var optType = SmithyScreen.OperationType.DECOMPOSE;
        var optTagType = SelectSmithyItemScreen.TagType.HERO;
        // The same flow is used by all five add handlers, which differ only in the tag and the
        // notice id. A non-empty result goes to UpdateSelectedDatas and the buttons are redrawn.
        // An empty result leaves the selection untouched and pops a notice.
        var targetDatas = SmithyItemsManager.GetDatasByAmount(optType, optTagType, 6);
        if (targetDatas.Count > 0)
        {
            SmithyItemsManager.UpdateSelectedDatas(targetDatas);
            ShowAddButtons();
        }
        else
        {
            // Notice: You don't have at Hero for decomposing!
            NoticeManager.Instance.PopNotice(string.Empty, (13251), ColorTag.Tone1, NoticeStyle.DefaultParam);
        }
    }

    private void AddEquipBtnClick(GameObject go)
    {
        var optType = SmithyScreen.OperationType.DECOMPOSE;
        var optTagType = SelectSmithyItemScreen.TagType.EQUIP;
        // Same flow as AddHeroBtnClick with the EQUIP tag.
        var targetDatas = SmithyItemsManager.GetDatasByAmount(optType, optTagType, 6);
        if (targetDatas.Count > 0)
        {
            SmithyItemsManager.UpdateSelectedDatas(targetDatas);
            ShowAddButtons();
        }
        else
        {
            // Notice: You don't have at Equip for decomposing!
            NoticeManager.Instance.PopNotice(string.Empty, (13252), ColorTag.Tone1, NoticeStyle.DefaultParam);
        }
    }

    private void AddAccBtnClick(GameObject go)
    {
        var optType = SmithyScreen.OperationType.DECOMPOSE;
        var optTagType = SelectSmithyItemScreen.TagType.ACC;
        // Same flow with the ACC tag.
        var targetDatas = SmithyItemsManager.GetDatasByAmount(optType, optTagType, 6);
        if (targetDatas.Count > 0)
        {
            SmithyItemsManager.UpdateSelectedDatas(targetDatas);
            ShowAddButtons();
        }
        else
        {
            // Notice:  You don't have at Acc for decomposing!
            NoticeManager.Instance.PopNotice(string.Empty, (13620), ColorTag.Tone1, NoticeStyle.DefaultParam);
        }
    }

    private void AddEquipChipClick(GameObject go)
    {
        var optType = SmithyScreen.OperationType.DECOMPOSE;
        var optTagType = SelectSmithyItemScreen.TagType.EQUIP_CHIP;
        // Same flow with the EQUIP_CHIP tag.
        var targetDatas = SmithyItemsManager.GetDatasByAmount(optType, optTagType, 6);
        if (targetDatas.Count > 0)
        {
            SmithyItemsManager.UpdateSelectedDatas(targetDatas);
            ShowAddButtons();
        }
        else
        {
            // Notice:  You don't have enough EquipChip for decomposing.!
            NoticeManager.Instance.PopNotice(string.Empty, (132695), ColorTag.Tone1, NoticeStyle.DefaultParam);
        }
    }

    private void AddHeroChipClick(GameObject go)
    {
        var optType = SmithyScreen.OperationType.DECOMPOSE;
        var optTagType = SelectSmithyItemScreen.TagType.HERO_CHIP;
        // Same flow with the HERO_CHIP tag.
        var targetDatas = SmithyItemsManager.GetDatasByAmount(optType, optTagType, 6);
        if (targetDatas.Count > 0)
        {
            SmithyItemsManager.UpdateSelectedDatas(targetDatas);
            ShowAddButtons();
        }
        else
        {
            // Notice:  You don't have enough HeroChip for decomposing.!
            NoticeManager.Instance.PopNotice(string.Empty, (132694), ColorTag.Tone1, NoticeStyle.DefaultParam);
        }
    }
}
