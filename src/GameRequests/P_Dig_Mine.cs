/*
 * Sends the mine-treasure requests, which are built fresh from their arguments and sent at
 * Level.High with a paired response id. They cover starting a mine, accepting an invitation,
 * changing a formation, robbing and checking. Starting a mine and accepting an invitation compute
 * the fight value with MineTreasureManager.CalculateFightPower over the formation being sent,
 * while a formation change takes the value from its caller. Two of the sends also touch client
 * state first: starting a robbery stores the crossing id in MineTreasureManager.CurrentCrossGroup,
 * and finishing one writes each player hero's remaining blood into that hero's defence bonus rate.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using GameProtocol;
using GameProtocol.CS;
using GameConfig;
using Display;
using Activities;
using Battle2;
using Traps;
using Strings;

namespace GameRequests
{
    /// <summary>
    /// Starts mining with a defence formation, and the fight power is computed locally from the
    /// same list.
    /// </summary>
    public class MineTreasureRequest : MessageSender
    {
        public static void Send(int type, List<int> defForm)
        {
            ProtocolCSMsg msg = MessageSender.SendRequest(ProtocolMsgID.MSGID_ZONE_MINETREASURE_REQUEST, ProtocolMsgID.MSGID_ZONE_MINETREASURE_RESPONSE);
            Zone_MineTreasure_Request request = new Zone_MineTreasure_Request();
            request.iType = type;
            // Appended without a clear, unlike the Anabasis requests, so this relies on a freshly
            // built request.
            request.DefForm.AddRange(defForm);
            // The fight power is worked out from the same list that was just appended, so the
            // reported value and the sent formation describe one lineup.
            request.iFightValue = MineTreasureManager.CalculateFightPower(defForm);
            msg.m_stMsgBody.m_stZone_MineTreasure_Request = request;
            MessageSender.SendMessage(msg, Level.High);
        }
    }

    public class InviteTreasureRequest : MessageSender
    {
        public static void Send(int treasureIdx, List<int> roleIds)
        {
            ProtocolCSMsg msg = MessageSender.SendRequest(ProtocolMsgID.MSGID_ZONE_INVAITETREASURE_REQUEST, ProtocolMsgID.MSGID_ZONE_INVAITETREASURE_RESPONSE);
            Zone_InviteTreasure_Request request = new Zone_InviteTreasure_Request();
            request.iTreasureIdx = treasureIdx;
            // Role ids are appended in the caller's order, and an empty list sends a request with
            // no roles.
            request.RoleList.AddRange(roleIds);
            msg.m_stMsgBody.m_stZone_InviteTreasure_Request = request;
            MessageSender.SendMessage(msg, Level.High);
        }
    }

    public class AckInviteTreasureRequest : MessageSender
    {
        /// <summary>
        /// Accepting an invitation sends a formation and a locally computed fight power, the same
        /// way starting a mine does, but it is keyed by treasure index instead of mine type.
        /// </summary>
        public static void Send(int treasureIdx, List<int> defForm)
        {
            ProtocolCSMsg msg = MessageSender.SendRequest(ProtocolMsgID.MSGID_ZONE_ACKINVITE_REQUEST, ProtocolMsgID.MSGID_ZONE_ACKINVITE_RESPONSE);
            Zone_AckInviteTreasure_Request request = new Zone_AckInviteTreasure_Request();
            request.iTreasureIdx = treasureIdx;
            request.DefForm.AddRange(defForm);
            request.iFightValue = MineTreasureManager.CalculateFightPower(defForm);
            msg.m_stMsgBody.m_stZone_AckInviteTreasure_Request = request;
            MessageSender.SendMessage(msg, Level.High);
        }
    }

    public class ChangeMineFormRequest : MessageSender
    {
        public static void Send(int treasureIdx, int slot, List<int> defForm, int fightValue)
        {
            // Logs the fight value supplied by the caller, which is sent as is and not recomputed.
            Debug.Log(EncodedStringCache.GetChangeMineFormLog() + fightValue);
            ProtocolCSMsg msg = MessageSender.SendRequest(ProtocolMsgID.MSGID_ZONE_CHANGEMINEFORM_REQUEST, ProtocolMsgID.MSGID_ZONE_CHANGEMINEFORM_RESPONSE);
            Zone_ChangeMineForm_Request request = new Zone_ChangeMineForm_Request();
            request.iTreasureIdx = treasureIdx;
            request.iSlot = slot;
            // Like the other formation lists in this file, DefForm is appended without being
            // cleared first.
            request.DefForm.AddRange(defForm);
            request.iFightValue = fightValue;
            msg.m_stMsgBody.m_stZone_ChangeMineForm_Request = request;
            MessageSender.SendMessage(msg, Level.High);
        }
    }

    public class GetMineTreasureAwardRequest : MessageSender
    {
        public static void Send(QM_GNOME_TREASURE_REWARD_TYPE type, int treasureIdx)
        {
            ProtocolCSMsg msg = MessageSender.SendRequest(ProtocolMsgID.MSGID_ZONE_GETMINEAWARD_REQUEST, ProtocolMsgID.MSGID_ZONE_GETMINEAWARD_RESPONSE);
            Zone_GetMineTreasureAward_Request request = new Zone_GetMineTreasureAward_Request();
            // The reward type enum is sent as its underlying int, so its numbering has to match
            // the server's.
            request.iType = (int)type;
            request.iTreasureIdx = treasureIdx;
            msg.m_stMsgBody.m_stZone_GetMineTreasureAward_Request = request;
            MessageSender.SendMessage(msg, Level.High);
        }
    }

    public class SearchTreasureRequest : MessageSender
    {
        public static void Send()
        {
            // The body is sent empty, and the message ids alone say what is being asked.
            ProtocolCSMsg msg = MessageSender.SendRequest(ProtocolMsgID.MSGID_ZONE_SEARCHTREASURE_REQUEST, ProtocolMsgID.MSGID_ZONE_SEARCHTREASURE_RESPONSE);
            Zone_SearchTreasure_Request request = new Zone_SearchTreasure_Request();
            msg.m_stMsgBody.m_stZone_SearchTreasure_Request = request;
            MessageSender.SendMessage(msg, Level.High);
        }
    }

    public class CheckTreasureFormRequest : MessageSender
    {
        public static void Send(QM_GNOME_TREASURE_MINE_TYPE type, int treasureIdx, int crossId)
        {
            ProtocolCSMsg msg = MessageSender.SendRequest(ProtocolMsgID.MSGID_ZONE_CHECKTREASUREFORM_REQUEST, ProtocolMsgID.MSGID_ZONE_CHECKTREASUREFORM_RESPONSE);
            Zone_CheckTreasureForm_Request request = new Zone_CheckTreasureForm_Request();
            // The mine type goes as an int, together with the treasure index and the crossing id.
            request.iType = (int)type;
            request.iTreasureIdx = treasureIdx;
            request.iCrossid = crossId;
            msg.m_stMsgBody.m_stZone_CheckTreasureForm_Request = request;
            MessageSender.SendMessage(msg, Level.High);
        }
    }

    public class StartRobTreasureRequest : MessageSender
    {
        public static void Send(int crossId)
        {
            // Updates the current cross group before the request goes out, so later handlers see
            // this crossing id.
            MineTreasureManager.CurrentCrossGroup.CrossId = crossId;
            ProtocolCSMsg msg = MessageSender.SendRequest(ProtocolMsgID.MSGID_ZONE_STARTROBTREASURE_REQUEST, ProtocolMsgID.MSGID_ZONE_STARTROBTREASURE_RESPONSE);
            Zone_StartRobTreasure_Request request = new Zone_StartRobTreasure_Request();
            // The same crossing id that was just stored locally also goes out in the request.
            request.iCrossid = crossId;
            msg.m_stMsgBody.m_stZone_StartRobTreasure_Request = request;
            MessageSender.SendMessage(msg, Level.High);
        }
    }

    public class FinRobTreasureRequest : MessageSender
    {
        public static void Send(int crossId, int fightResult, List<AnabasisInfo> myHeroes, List<AnabasisInfo> oppHeroes)
        {
            // Writes each of the player's hero blood values into the hero's defence bonus rate;
            // heroes missing from the bag are skipped.
            for (int index = 0; index < myHeroes.Count; index++)
            {
                // Each hero is looked up in the player data by its entry's hero index. For
                // example, an entry with iHeroBlood 75 sets that hero's defence bonus rate to
                // 75.0f.
                Hero hero = GameContext.GetInstance().GetPlayerData().GetHero(myHeroes[index].iHeroIdx);
                if (hero != null)
                {
                    hero.SetDefenseBonusRate((float)myHeroes[index].iHeroBlood);
                }
            }
            // The opponent count is logged before the per-hero lines that follow.
            Debug.Log(EncodedStringCache.GetRobOppCountLog() + oppHeroes.Count);
            // Only logs the opponent's remaining blood per hero; it has no other effect.
            for (int index = 0; index < oppHeroes.Count; index++)
            {
                Debug.Log(EncodedStringCache.GetRobOppBloodLog() + oppHeroes[index].iHeroBlood + EncodedStringCache.GetRobOppIndexLog() + oppHeroes[index].iHeroIdx);
            }
            ProtocolCSMsg msg = MessageSender.SendRequest(ProtocolMsgID.MSGID_ZONE_FINROBTREASURE_REQUEST, ProtocolMsgID.MSGID_ZONE_FINROBTREASURE_RESPONSE);
            Zone_FinRobTreasure_Request request = new Zone_FinRobTreasure_Request();
            request.iCrossid = crossId;
            request.iFightResult = fightResult;
            // Both lists are appended without a clear, unlike in FinAnabasisRequest, so they hold
            // only the caller's entries because the request is new.
            request.stMyHero.AddRange(myHeroes);
            request.stOppHero.AddRange(oppHeroes);
            msg.m_stMsgBody.m_stZone_FinRobTreasure_Request = request;
            MessageSender.SendMessage(msg, Level.High);
        }
    }

    public class CheckTreasureRequest : MessageSender
    {
        public static void Send(int treasureIdx)
        {
            ProtocolCSMsg msg = MessageSender.SendRequest(ProtocolMsgID.MSGID_ZONE_CHECKTREASUREINFO_REQUEST, ProtocolMsgID.MSGID_ZONE_CHECKTREASUREINFO_RESPONSE);
            Zone_CheckTreasure_Request request = new Zone_CheckTreasure_Request();
            // Only the treasure index is sent.
            request.iTreasureIdx = treasureIdx;
            msg.m_stMsgBody.m_stZone_CheckTreasure_Request = request;
            MessageSender.SendMessage(msg, Level.High);
        }
    }
}
