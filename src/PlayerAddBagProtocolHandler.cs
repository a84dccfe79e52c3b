/*
 * Handles the bag-expansion response: on success it updates the local player's bag with its new
 * buy count and capacity, pops a confirmation notice and notifies listeners; on failure it pops a
 * notice built from a string plus the result code.
 */
using Display;
using GameProtocol;
using GameProtocol.CS;
using System.Reflection;
using App.Smithy;
using Battle2;
using Traps;
using PlayerData = Traps.PlayerData;

[Obfuscation(Exclude = true)]
public class PlayerAddBagProtocolHandler : ProtocolHandlerBase
{
    public PlayerAddBagProtocolHandler() : base()
    { }

    public override int RegisterHandler()
    {
        return HandlerRegistry.GetInstance().AddHandler(ProtocolMsgID.MSGID_ZONE_ADDREPBLOCK_RESPONSE, this);
    }

    public override void OnRecvProtoMsg(ProtocolCSMsg msg)
    {
        Zone_AddRepBlock_Response response = msg.m_stMsgBody.m_stZone_AddRepBlock_Response;

        int iResult = response.iResult;
        UnityEngine.Debug.Log(Strings.EncodedStringCache.aWT() + iResult);
        if (iResult == 0)
        {                        
            PlayerData player = GameContext.GetInstance().GetSelfPlayerData();
            // With no local player data nothing is updated and Notify is skipped even though the
            // server reported success.
            if (player != null)
            {      
                // iBagType is cast straight to the bag enum to pick which bag to update.
                GameConfig.QMBagType t = (GameConfig.QMBagType)response.iBagType;
                player.GetBagManager().GetBag(t).BuyTimes(response.iBuyTimes);
                player.GetBagManager().GetBag(t).Capacity(response.iNewBlockNum);

                NoticeManager.Instance.PopNotice(Strings.EncodedStringCache.HC(), 13721, ColorTag.Tone9, NoticeStyle.DefaultParam);
                Notify(iResult, response);
            }
        }
        else
        {
            NoticeManager.Instance.PopNotice(string.Empty, (Strings.EncodedStringCache.aWt() + iResult), ColorTag.Tone1, NoticeStyle.DefaultParam);
        }
    }
    
}
