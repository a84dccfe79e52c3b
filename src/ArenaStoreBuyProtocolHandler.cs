/*
 * Handles the arena store purchase response. A zero result pops a notice naming the goods and the
 * total amount received, marks the slot's goods as bought, stores the new honour total and
 * notifies listeners. Any other result is logged and shown as an error-code notice, and listeners
 * are not notified.
 */
#region

using System.Reflection;
using UnityEngine;
using Activities;
using App.Smithy;
using Battle2;
using Display;
using GameProtocol;

#endregion

[Obfuscation(Exclude = true)]
public class ArenaStoreBuyProtocolHandler : ProtocolHandlerBase
{
    #region Public Methods

    public ArenaStoreBuyProtocolHandler()
    {
    }

    public override int RegisterHandler()
    {
        {
            return HandlerRegistry.GetInstance().AddHandler(ProtocolMsgID.MSGID_ZONE_PVPSTORE_BUY_RESPONSE, this);
        }
    }

    public override void OnRecvProtoMsg(GameProtocol.CS.ProtocolCSMsg msg)
    {
        {
            var res = msg.m_stMsgBody.m_stZone_PVPStore_Buy_Response;
            if (res.iResult == 0)
            {
                DoWhenSuccess(res);
            }
            else
            {
                DoWhenFailed(res.iResult);
            }
        }
    }

    private  void DoWhenSuccess(GameProtocol.Zone_PVPStore_Buy_Response res)
    {
        var qmConfig=  QMConfigCenter.Instance.ArenaStoreCfgMgr.GetConfig(res.iItemid);
        var itemID = res.iItemid;
        // The notice names the config's iItemID under the config's item type, while the
        // bought-state bookkeeping uses the response's item ID.
        var actualspend = qmConfig.iItemID;
        var pos = res.iSlotid;//装备在商店中的位置

        var colorName = QMNGUITools.GetColoredName(ConfigTypeConverter.ConvertResourceType(qmConfig.iItemType),actualspend);
        // Total received is the purchase count times the per-purchase amount: buying 3 of an entry
        // that grants 5 shows 15.
        var goodsNum =res.iItemNum * qmConfig.iItemAmount;//获得goods的数量
        var tip = new LocalizedText2(13815, ColorTag.Tone1, new[] {colorName, goodsNum.ToString()}).GetText();
        NoticeManager.Instance.PopNotice(string.Empty,tip,ColorTag.Tone1,NoticeStyle.DefaultParam);
        
        //直接设置为已购买状态
        ArenaState.MarkGoodsBought(itemID,pos);
        //更新荣誉点
        GameContext.GetInstance().GetPlayerData().SetHonour(res.iCurHonor);

        //通知UI
        Notify(res.iResult, res);
    }

    private void DoWhenFailed(int errorCode)
    {
        UnityEngine.Debug.Log("商品购买结果码错误：" + errorCode);
        // The error code itself is passed to the notice, unlike the success path, which passes
        // built text.
        NoticeManager.Instance.PopNotice(string.Empty, errorCode, ColorTag.Tone1, NoticeStyle.DefaultParam);
    }

    #endregion
}
