/*
 * Holds request senders for archaeology extraction, attack formations, line-up cancelling, hero
 * breach and friend fights, plus a fight verification notifier. Each sender builds a protocol
 * body, attaches it to the message body and passes the message to SendMessage at high priority.
 * Most get their message from SendRequest with a request and a response ID, but the friend-fight
 * start and every fight verify notice use CreateMsg with one ID. Each of the three verify
 * overloads puts one FightVerify entry, stamped with the server timestamp, into the notice list,
 * marking a hit, a skill cast or entry into a fight.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using GameProtocol;
using GameProtocol.CS;
using GameConfig;
using Display;
using Battle2;

namespace GameRequests
{
    public class ArchExtractRequest : MessageSender
    {
        public static void Send(QM_ARCHAEOLOGY_TYPE type, int extractCount)
        {
            ProtocolCSMsg msg = MessageSender.SendRequest(ProtocolMsgID.MSGID_ZONE_ARCHEXTRACT_REQUEST, ProtocolMsgID.MSGID_ZONE_ARCHEXTRACT_RESPONSE);
            Zone_ArchExtract_Request request = new Zone_ArchExtract_Request();
            // The archaeology type is translated by ConfigTypeConverter instead of being cast, so
            // the number sent need not equal the enum's own value.
            request.iType = ConfigTypeConverter.ConvertArchaeologyType(type);
            request.iExtractCount = extractCount;
            msg.m_stMsgBody.m_stZone_ArchExtract_Request = request;
            MessageSender.SendMessage(msg, Level.High);
        }
    }

    public class SetAttackFormRequest : MessageSender
    {
        public static void Send(FIGHT_LIST_TYPE formType, List<int> formIndexes)
        {
            ProtocolCSMsg msg = MessageSender.SendRequest(ProtocolMsgID.MSGID_ZONE_SETATTACKFORM_REQUEST, ProtocolMsgID.MSGID_ZONE_SETATTACKFORM_RESPONSE);
            Zone_SetAttackForm_Request request = new Zone_SetAttackForm_Request();
            // Unlike the archaeology type, the formation type is sent as its raw enum integer.
            request.iAttachFormType = (int)formType;
            // Clearing and then appending leaves the form index list holding just the caller's
            // indices, in their given order.
            request.iFormIndex.Clear();
            request.iFormIndex.AddRange(formIndexes);
            msg.m_stMsgBody.m_stZone_SetAttackForm_Request = request;
            MessageSender.SendMessage(msg, Level.High);
        }
    }

    public class CancelLineUpRequest : MessageSender
    {
        public static void Send()
        {
            ProtocolCSMsg msg = MessageSender.SendRequest(ProtocolMsgID.MSGID_ZONE_CANCELLINEUP_REQUEST, ProtocolMsgID.MSGID_ZONE_CANCELLINEUP_RESPONSE);
            // An empty request body is still attached here, whereas the anabasis senders that take
            // no arguments send no body at all.
            Zone_CancelLineUp_Request request = new Zone_CancelLineUp_Request();
            msg.m_stMsgBody.m_stZone_CancelLineUp_Request = request;
            MessageSender.SendMessage(msg, Level.High);
        }
    }

    public class HeroBreachRequest : MessageSender
    {
        public static void Send(int heroIdx)
        {
            ProtocolCSMsg msg = MessageSender.SendRequest(ProtocolMsgID.MSGID_ZONE_HERO_BREACH_REQUEST, ProtocolMsgID.MSGID_ZONE_HERO_BREACH_RESPONSE);
            Zone_HeroBreach_Request request = new Zone_HeroBreach_Request();
            request.iHeroIdx = heroIdx;
            // The breach request carries a newly constructed material info with no fields set in
            // this method.
            MatrialInfo materialInfo = new MatrialInfo();
            request.stMatrialInfo = materialInfo;
            msg.m_stMsgBody.m_stZone_HeroBreach_Request = request;
            MessageSender.SendMessage(msg, Level.High);
        }
    }

    public class StartFightFriendRequest : MessageSender
    {
        public static void Send(int roleId)
        {
            // Built with CreateMsg and only the request ID, so no response ID is paired with it,
            // unlike FinishFightFriendRequest.
            ProtocolCSMsg msg = MessageSender.CreateMsg(ProtocolMsgID.MSGID_ZONE_STARTFIGHTFRIEND_REQUEST);
            Zone_StartFightFriend_Request request = new Zone_StartFightFriend_Request();
            request.iRoleId = roleId;
            msg.m_stMsgBody.m_stZone_StartFightFriend_Request = request;
            MessageSender.SendMessage(msg, Level.High);
        }
    }

    public class FinishFightFriendRequest : MessageSender
    {
        public static void Send(int roleId, QMCombatResult result)
        {
            ProtocolCSMsg msg = MessageSender.SendRequest(ProtocolMsgID.MSGID_ZONE_FINISHFIGHTFRIEND_REQUEST, ProtocolMsgID.MSGID_ZONE_FINISHFIGHTFRIEND_RESPONSE);
            Zone_FinishFightFriend_Request request = new Zone_FinishFightFriend_Request();
            request.iRoleId = roleId;
            // The combat result enum is sent as its integer value.
            request.iCombatResult = (int)result;
            msg.m_stMsgBody.m_stZone_FinishFightFriend_Request = request;
            MessageSender.SendMessage(msg, Level.High);
        }
    }

    public class FightVerifyNotifyRequest : MessageSender
    {
        /// <summary>
        /// Reports one hit. If the attacker, the target or the skill is null, the method returns
        /// without sending anything.
        /// </summary>
        public static void Send(FightSoldier attacker, FightSoldier target, Skill skill, bool killed)
        {
            if (attacker != null && target != null && skill != null)
            {
                ProtocolCSMsg msg = MessageSender.CreateMsg(ProtocolMsgID.MSGID_ZONE_FIGHTVERIFY_NOTIFY);
                Zone_FightVerify_Notify notify = new Zone_FightVerify_Notify();
                msg.m_stMsgBody.m_stZone_FightVerify_Notify = notify;
                FightVerify verify = new FightVerify();
                // Zero marks this entry as a hit report; the skill-cast overload sets it to one.
                verify.iUseSkill = 0;
                // Camp is 1 when the attacker's base party is SELF and 2 for any other party.
                verify.iCamp = attacker.BaseParty() == PARTY_TYPE.SELF ? 1 : 2;
                verify.iCrit = Skill.IsPassive(skill) ? 1 : 0;
                verify.iHurt = skill.Slot();
                verify.iKill = killed ? 1 : 0;
                verify.iSkillID = skill.Level();
                verify.iTime = GameUtility.GetServerTimestamp();
                GameProtocol.Attribute attackAttribute = new GameProtocol.Attribute();
                // Monster soldiers report index 0 and other soldiers report their user soldier ID.
                // The object ID below is sent in both cases.
                attackAttribute.iIdx = FightSoldier.IsMonsterSoldier(attacker) ? 0 : attacker.UserSoldierId();
                attackAttribute.iObjID = attacker.SoldierId();
                // Attack, max HP and both defenses are read through GetValue at the moment of
                // sending, first for the attacker and then, the same way, for the target.
                attackAttribute.iAttack = attacker.FightAttack().GetValue();
                attackAttribute.iBlood = attacker.MaxHp().GetValue();
                attackAttribute.iMagicDefence = attacker.FightMagicDefense().GetValue();
                attackAttribute.iPhysicsDefence = attacker.FightPhysicalDefense().GetValue();
                verify.stAttackAttribute = attackAttribute;
                GameProtocol.Attribute targetAttribute = new GameProtocol.Attribute();
                targetAttribute.iIdx = FightSoldier.IsMonsterSoldier(target) ? 0 : target.UserSoldierId();
                targetAttribute.iObjID = target.SoldierId();
                targetAttribute.iAttack = target.FightAttack().GetValue();
                targetAttribute.iBlood = target.MaxHp().GetValue();
                targetAttribute.iMagicDefence = target.FightMagicDefense().GetValue();
                targetAttribute.iPhysicsDefence = target.FightPhysicalDefense().GetValue();
                verify.stBeAttackAttribute = targetAttribute;
                // Each call adds exactly one entry, so each hit goes out as its own notice.
                notify.stList.Add(verify);
                MessageSender.SendMessage(msg, Level.High);
            }
        }

        /// <summary>
        /// Reports a skill cast by the attacker. Only camp, skill ID, time and the attacker's index
        /// and object ID are filled, with no target or stats. A null attacker sends nothing.
        /// </summary>
        public static void Send(FightSoldier attacker, int skillId)
        {
            if (attacker != null)
            {
                ProtocolCSMsg msg = MessageSender.CreateMsg(ProtocolMsgID.MSGID_ZONE_FIGHTVERIFY_NOTIFY);
                Zone_FightVerify_Notify notify = new Zone_FightVerify_Notify();
                msg.m_stMsgBody.m_stZone_FightVerify_Notify = notify;
                FightVerify verify = new FightVerify();
                verify.iUseSkill = 1;
                verify.iCamp = attacker.BaseParty() == PARTY_TYPE.SELF ? 1 : 2;
                verify.iSkillID = skillId;
                verify.iTime = GameUtility.GetServerTimestamp();
                GameProtocol.Attribute attackAttribute = new GameProtocol.Attribute();
                attackAttribute.iIdx = FightSoldier.IsMonsterSoldier(attacker) ? 0 : attacker.UserSoldierId();
                attackAttribute.iObjID = attacker.SoldierId();
                verify.stAttackAttribute = attackAttribute;
                notify.stList.Add(verify);
                MessageSender.SendMessage(msg, Level.High);
            }
        }

        /// <summary>
        /// Reports entry into a fight. The entry sets only the enter-fight flag and the timestamp,
        /// carries no soldier data, and nothing is checked before sending.
        /// </summary>
        public static void Send()
        {
            ProtocolCSMsg msg = MessageSender.CreateMsg(ProtocolMsgID.MSGID_ZONE_FIGHTVERIFY_NOTIFY);
            Zone_FightVerify_Notify notify = new Zone_FightVerify_Notify();
            msg.m_stMsgBody.m_stZone_FightVerify_Notify = notify;
            FightVerify verify = new FightVerify();
            verify.iEnterFight = 1;
            verify.iTime = GameUtility.GetServerTimestamp();
            notify.stList.Add(verify);
            MessageSender.SendMessage(msg, Level.High);
        }
    }
}
