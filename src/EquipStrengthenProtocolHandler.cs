/*
 * Applies a successful equipment-strengthen reply to the item found by slot id in the player's
 * data, writing the new strengthen level and the current cost, then refreshes the equip-bag red
 * point. Notice text 15031 appears only when more than one strengthen ran and the level is still
 * below twice the player's level. Failures are logged and shown as a tone-1 notice. Neither path
 * calls Notify.
 */
using GameProtocol;
using GameProtocol.CS;
using Display;
using Strings;
using App.Smithy;
using Battle2;
using Buffs;
using IntroBehaviours;
using System.Reflection;

[Obfuscation(Exclude = true)]
public class EquipStrengthenProtocolHandler : ProtocolHandlerBase
{
    public EquipStrengthenProtocolHandler()
    {
    }

    public override int RegisterHandler()
    {
        return HandlerRegistry.GetInstance().AddHandler(ProtocolMsgID.MSGID_ZONE_EQUIPSTRENGTHEN_RESPONSE, this);
    }

    public override void OnRecvProtoMsg(ProtocolCSMsg msg)
    {
        Zone_EquipStrengthen_Response body = msg.m_stMsgBody.m_stZone_EquipStrengthen_Response;
        int result = body.iResult;

        if ((int)XErrorCode.SUCCESS == result)
        {
            int slotId = body.iSlotId;
            int lastStrengthenTimes = body.iStrengthenTimes;
            int currentStrLevel = body.iCurStrLevel;
            int currentStrengthenCost = body.iCurStrengthenCost;
            
            NormalEquipment equip = GameContext.GetInstance().GetPlayerData().GetItemBySlotId(slotId) as NormalEquipment;
            if (null != equip)
            {
                ((EquipmentBase)equip).SetItemCount(currentStrengthenCost);
                equip.SetLevel(currentStrLevel);
                // Notice 15031 needs both a multi-step strengthen and headroom: with player level
                // 30 the bound is 60, so reaching level 58 after 5 steps shows it, while reaching
                // 60 does not.
                if (lastStrengthenTimes > 1)
                {
                    if (currentStrLevel < GameContext.GetInstance().GetPlayerData().GetLevel() * 2)
                    {
                        NoticeManager.Instance.PopNotice(EncodedStringCache.GetString732(), 15031, ColorTag.Tone8, NoticeStyle.DefaultParam);
                    }
                }
            }
            else
            {
                // A missing item, or one that is not NormalEquipment, is only logged; the red
                // point below still refreshes.
                UnityMiddleWare.LogError(EncodedStringCache.GetString4983() + slotId);
            }
            
            RedPointManager.RefreshNotice(RedPointManager.NoticeType.EQUIP_BAG);
        }
        else
        {
            UnityMiddleWare.LogError(EncodedStringCache.GetString4984() + result);
            NoticeManager.Instance.PopNotice(string.Empty, result, ColorTag.Tone1, NoticeStyle.DefaultParam);
        }
    }
}
