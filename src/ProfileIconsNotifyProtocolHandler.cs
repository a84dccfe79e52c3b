/*
 * Handles the notice of newly granted head images by adding each id to the player's profile icons,
 * in order. Nothing happens when player data is absent, and listeners are not notified.
 */
using System.Reflection;
using GameProtocol;
using GameProtocol.CS;
using Display;
using A;
using Battle2;
using Traps;
using UnityEngine;
using PlayerData = Traps.PlayerData;

[Obfuscation(Exclude = true)]
public class ProfileIconsNotifyProtocolHandler : ProtocolHandlerBase
{
    public ProfileIconsNotifyProtocolHandler()
    {
    }

    public override int RegisterHandler()
    {
        return HandlerRegistry.GetInstance().AddHandler(ProtocolMsgID.MSGID_ZONE_ADDHEADIMG_NOTIFY, this);
    }

    public override void OnRecvProtoMsg(ProtocolCSMsg msg)
    {
        GameProtocol.Zone_AddHeadImg_Notify addHeadImg = msg.m_stMsgBody.m_stZone_AddHeadImg_Notify;
        PlayerData player = GameContext.GetInstance().GetPlayerData();
        if (player != null)
        {
            for (int i = 0; i < addHeadImg.iHeadImgs.Count; i++)
            {
                // Each entry is cast to int before it is added.
                player.AddProfileIcon((int) addHeadImg.iHeadImgs[i]);
            }
        }
    }
}
