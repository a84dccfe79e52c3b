/*
 * Three handlers apply upgrade replies to the item found by slot id in the player's data. Trinket
 * strengthen sets experience and level, trinket refine stores the refine stage as the item count,
 * and new equipment refine stores the refine level the same way. On success each calls Notify even
 * when the slot holds no matching item. The failure paths differ: strengthen shows the code as a
 * notice, trinket refine does nothing, and new refine shows the code converted to text.
 */
using GameProtocol;
using GameProtocol.CS;
using Display;
using Strings;
using App.Smithy;
using Battle2;
using Buffs;
using System.Reflection;

[Obfuscation(Exclude = true)]
public class JewelryStrengthenProtocolHandler : ProtocolHandlerBase
{
    public JewelryStrengthenProtocolHandler()
    {
    }

    public override int RegisterHandler()
    {
        return HandlerRegistry.GetInstance().AddHandler(ProtocolMsgID.MSGID_ZONE_TRINKETSTRENGTH_RESPONSE, this);
    }

    public override void OnRecvProtoMsg(ProtocolCSMsg msg)
    {
        Zone_TrinketStrength_Response body = msg.m_stMsgBody.m_stZone_TrinketStrength_Response;
        int result = body.iResult;
        if ((int)XErrorCode.SUCCESS == result)
        {
            int slotId = body.iTrinketSlot;
            JewelryItem2 jewelry = GameContext.GetInstance().GetPlayerData().GetItemBySlotId(slotId) as JewelryItem2;
            if(null != jewelry)
            {
                // Experience is written before level, and both are absolute values from the
                // server.
                jewelry.SetExp(body.iStrengthExp);
                jewelry.SetLevel(body.iStrengthLevel);
            }
            else
            {
                // Of the three handlers, only this one logs a missing item; Notify still fires
                // below.
                UnityMiddleWare.LogError(EncodedStringCache.GetString4985() + slotId);
            }

            Notify(result, null);
        }
        else
        {
            NoticeManager.Instance.PopNotice(string.Empty, result, ColorTag.Tone9, NoticeStyle.DefaultParam);
        }
    }
}



[Obfuscation(Exclude = true)]
public class JewelryRefineProtocolHandler : ProtocolHandlerBase
{
    public JewelryRefineProtocolHandler()
    {
    }

    public override int RegisterHandler()
    {
        return HandlerRegistry.GetInstance().AddHandler(ProtocolMsgID.MSGID_ZONE_TRINKETREFINE_RESPONSE, this);
    }

    public override void OnRecvProtoMsg(ProtocolCSMsg msg)
    {
        Zone_TrinketRefine_Response body = msg.m_stMsgBody.m_stZone_TrinketRefine_Response;
        int result = body.iResult;
        // A failed trinket refine produces no notice, log or Notify, because there is no else
        // branch.
        if ((int)XErrorCode.SUCCESS == result)
        {
            int slotId = body.iTrinketSlot;
            JewelryItem2 jewelry = GameContext.GetInstance().GetPlayerData().GetItemBySlotId(slotId) as JewelryItem2;
            if (null != jewelry)
            {
                // The refine stage is stored in the item count.
                jewelry.SetItemCount(body.iRefineStage);
            }

            Notify(result, null);
        }
    }
}

//新精炼
[Obfuscation(Exclude = true)]
public class NewEquipRefineProtocolHandler : ProtocolHandlerBase
{
    public NewEquipRefineProtocolHandler()
    {
    }

    public override int RegisterHandler()
    {
        return HandlerRegistry.GetInstance().AddHandler(ProtocolMsgID.MSGID_ZONE_NEWEQUIPREFINE_RESPONSE, this);
    }

    public override void OnRecvProtoMsg(ProtocolCSMsg msg)
    {
        Zone_NewEquipRefine_Response body = msg.m_stMsgBody.m_stZone_NewEquipRefine_Response;
        int result = body.iResult;
        if ((int)XErrorCode.SUCCESS == result)
        {

            int slotId = body.iSlotId;
            NormalEquipment equip = GameContext.GetInstance().GetPlayerData().GetItemBySlotId(slotId) as NormalEquipment;
            if (null != equip)
            {
                equip.SetItemCount(body.iRefineLv);
            }

            Notify(result, null);
        }

        else
        {
            // The code is passed as a string via ToString, where the other handlers here pass the
            // int.
            NoticeManager.Instance.PopNotice(string.Empty , result.ToString() , ColorTag.Tone9, NoticeStyle.DefaultParam);
        }
    }
}
