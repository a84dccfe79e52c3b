/*
 * Shows the tower reward popup's confirm button and claims the reward. ConquestTowerScreen builds
 * the drop list and calls Init, which picks one of two confirm buttons by the number of drops and
 * wires its click. The click checks bag space for the drops, sets the analytics sources and sends
 * the claim request. The response reaches GetRewardSuccess, registered in OnEnable, which turns
 * the same mDropList into coloured notice lines and switches the ONE_GET screen away. mDropList is
 * the only state these steps share, so Init must run before a click or a response can do anything.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Activities;
using Battle2;
using Display;
using ZoneRequests;
using Strings;
using App.Smithy;
using GameProtocol;
using GameConfig;

[global::System.Reflection.ObfuscationAttribute(Exclude = true)]
public class ConquestTowerRewardPanel : MonoBehaviour
{
    private Transform mTran;
    private GameObject mConfirmBtn_Center;
    private GameObject mConfirmBtn_One;

    /// <summary>
    /// Set by Init and read by both the click handler and the response handler; when it is null a
    /// click does nothing.
    /// </summary>
    private List<SingleDropInfo> mDropList;
    
    private void OnEnable()
    {
        HandlerRegistry.GetInstance().AddProtocolCallback(ProtocolMsgID.RESPONE_GET_CONQUEST_TOWER_REWARD, GetRewardSuccess);
    }

    private void OnDisable()
    {
        HandlerRegistry.GetInstance().TriggerHandler(ProtocolMsgID.RESPONE_GET_CONQUEST_TOWER_REWARD);
    }

    /// <summary>
    /// Builds one notice line per stored drop: a tip prefix, the coloured item name after several
    /// string substitutions, and the amount in Tone14. Nothing is shown and the screen stays open
    /// on a non-success result.
    /// </summary>
    private void GetRewardSuccess(int result, System.Object obj)
    {
        if (result == (int)ErrorID.ERR_SUCCESS)
        {
            List<LocalizedText2> itemsFrom = new List<LocalizedText2>();
            for (int i = 0; i < mDropList.Count; i++)
            {
                SingleDropInfo info = mDropList[i];
                ECONOMY_RESOURCE_TYPE type = ConfigTypeConverter.ConvertResourceType(info.iDropType);
                string itemName = QMNGUITools.GetColoredName(type,info.iDropID);
                // This replacement and the third one use the same two strings in opposite order,
                // so text matching the first is parked as the second while the next replacement
                // runs and is then put back; reordering these lines changes the result.
                itemName = itemName.Replace(EncodedStringCache.GetString708(), EncodedStringCache.GetString709());
                itemName = itemName.Replace(EncodedStringCache.GetString223(), EncodedStringCache.GetString710());
                itemName = itemName.Replace(EncodedStringCache.GetString709(), EncodedStringCache.GetString708());
                itemName = itemName.Replace(EncodedStringCache.GetString711(), EncodedStringCache.GetString712());
                string num = LocalizedText2.ApplyColor(EncodedStringCache.GetString713() + info.iDropAmt.ToString(), ColorTag.Tone14);
                string tipString = LocalizedText2.GetTextByIdColored(15361, ColorTag.Tone14);
                string itemString = tipString + itemName + num;
                // Equipment and diamond names get two more strings stripped and are wrapped in
                // GetString226 on both sides, and that string replaces the itemString built just
                // above.
                if (type == ECONOMY_RESOURCE_TYPE.RESOURCE_EQUIP || type == ECONOMY_RESOURCE_TYPE.RESOURCE_DIAMOND)
                {
                    itemName = itemName.Replace(EncodedStringCache.GetString714(), string.Empty);
                    itemName = itemName.Replace(EncodedStringCache.GetString715(), string.Empty);
                    itemString = tipString + EncodedStringCache.GetString226() + itemName + EncodedStringCache.GetString226() + num;
                }
                LocalizedText2 item = new LocalizedText2(itemString);
                itemsFrom.Add(item);
            }
            NoticeManager.Instance.PopNotice(string.Empty, new LocalizedText2(string.Empty, ColorTag.Tone1), itemsFrom, Vector3.zero, NoticeStyle.ItemList);
            RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.ONE_GET, SCREEN_TYPE.NONE);
        }
    }


    public void Init(List<SingleDropInfo> dropList)
    {
        mDropList = dropList;
        // isOne is true when the list is null or holds at most three drops: three drops use
        // mConfirmBtn_One, four use mConfirmBtn_Center.
        bool isOne = mDropList != null && mDropList.Count > 3 ? false : true;
        mTran = transform;
        mConfirmBtn_Center = mTran.FindChild(EncodedStringCache.GetString936()).gameObject;
        mConfirmBtn_One = mTran.FindChild(EncodedStringCache.GetString937()).gameObject;
        GameObject go = null;
        if (isOne)
        {
            go = mConfirmBtn_One;
        }
        else
        {
            go = mConfirmBtn_Center;
        }
        QMUILabelExtend label = go.transform.FindChild(EncodedStringCache.GetString595()).GetComponent<QMUILabelExtend>();
        UISprite spriteFrame = go.transform.FindChild(EncodedStringCache.GetString723()).GetComponent<UISprite>();
        spriteFrame.spriteName = EncodedStringCache.GetString724();
        label.SetText(LocalizedText2.GetTextById(17368));
        label.effectStyle = UILabel.Effect.Outline;
        UIEventListener.Get(go).onClick = OnGetRewardClick;
        // Clears any click handler on this child, so only the chosen confirm button reacts.
        UIEventListener.Get(transform.FindChild(EncodedStringCache.GetString938()).gameObject).onClick = null;
    }

    private void OnGetRewardClick(GameObject go)
    {
        if (mDropList != null)
        {
            // When the bag cannot take every drop in the list, no request is sent and the screens
            // are closed down to EMPTY instead.
            if (!GameContext.GetInstance().GetPlayer().GetBag().IsFullFor(mDropList))
            {
                // The diamond, gold and item sources are set before the request goes out, so they
                // are in place when the granted resources arrive.
                AnalyticsManager.Instance().SetDiamondSource(ClaimKind.ConquestTowerReward, string.Empty);
                AnalyticsManager.Instance().SetGoldSource(ChatEventKey.ConquestTowerReward, string.Empty);
                AnalyticsManager.Instance().SetItemSource(ClaimStateKind.ConquestTowerReward, string.Empty);
                GetTowerAwardRequest.Send();
            }
            else
            {
                RootUIManager.Instance.CloseAllScreenButOne(SCREEN_TYPE.EMPTY);
                RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.NONE, SCREEN_TYPE.EMPTY);
            }
        }
    }

}
