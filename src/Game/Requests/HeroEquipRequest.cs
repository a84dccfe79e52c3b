/*
 * Builds and sends hero, formation and PVE zone requests through the MessageSender path. Each
 * method gets a message from SendRequest with a request and response id, fills the matching
 * request object, stores it in the matching m_stMsgBody field and calls SendMessage at Level.High.
 * Three methods turn list or collection arguments into nested protocol entries, one per element in
 * index order. The classes share no state, and only the beginner-step request also updates
 * GameContext.
 */
using GameProtocol.CS;
using GameProtocol;
using System.Collections.Generic;
using Display;
using Battle2;
namespace Game.Requests
{
    public class HeroEquipRequest : MessageSender
    {
		/// <summary>
		/// formIdx is copied unchanged into one HeroEquipOpera, which then gets one OneEquipOpera
		/// per slot.
		/// </summary>
		public static void SendHeroEquip(int formIdx, List<int> slots, List<enHeroEquipType> equipTypes)
		{
			ProtocolCSMsg msg = SendRequest(ProtocolMsgID.MSGID_ZONE_HEROEQUIPOPERA_REQUEST, ProtocolMsgID.MSGID_ZONE_HEROEQUIPOPERA_RESPONSE);
			Zone_HeroEquip_Request request = new Zone_HeroEquip_Request();
			HeroEquipOpera hfo = new HeroEquipOpera();
			hfo.iFormIdx = formIdx;
			// equipTypes must have at least as many entries as slots. A shorter list throws
			// ArgumentOutOfRangeException, and extra entries are ignored.
			for (int i = 0; i < slots.Count; i++)
			{
				OneEquipOpera oeo = new OneEquipOpera();
				// Entries are paired by index, and slots alone set the entry count. For example,
				// slots [4, 7] with equipTypes [A, B] add (4, A) and then (7, B).
				oeo.iEquipSlot = slots[i];
				oeo.iEquipType = (int)equipTypes[i];
				hfo.stOperas.Add(oeo);
			}
			request.stReq = hfo;
			msg.m_stMsgBody.m_stZone_HeroEquip_Request = request;
			SendMessage(msg, Level.High);
		}
    }
    
    
    public class KillMonstersRequest : MessageSender
    {
        public static void SendKillMonsters(int pinstanceId,int crossId, System.Collections.ObjectModel.ReadOnlyCollection<Traps.SpawnPoint> monsters) {
			ProtocolCSMsg msg = SendRequest(ProtocolMsgID.MSGID_ZONE_PVEKILLMONSTER_REQUEST, ProtocolMsgID.MSGID_ZONE_PVEKILLMONSTER_RESPONSE);
			Zone_KillMonster_Request request = new Zone_KillMonster_Request();
			request.iPinstanceID = pinstanceId;
			request.iCrossID = crossId;
			KilledMonsterInfo kmi = new KilledMonsterInfo();
            // A null collection sends an empty kill list instead of throwing.
            if (null != monsters)
            {
                // One OneKilledInfo is added per spawn point, in collection order.
                for (int i = 0; i < monsters.Count; i++)
                {
                    Traps.SpawnPoint monster = monsters[i];
                    OneKilledInfo oki = new OneKilledInfo();
                    // SpawnCount is sent as the monster index and Interval as the monster id. Both
                    // are taken as they stand from each spawn point.
                    oki.iMonsterIndex = monster.SpawnCount;
                    oki.iMonsterID = monster.Interval;
                    kmi.stKilledInfos.Add(oki);
                }
            }
			request.stMonsters = kmi;
			msg.m_stMsgBody.m_stZone_KillMonster_Request = request;
			SendMessage(msg,Level.High);
		}
    }
    
    public class EquipHeroSkillRequest : MessageSender
    {
        public static void SendEquipHeroSkill(int heroIdx,int skillId) {
            ProtocolCSMsg msg = SendRequest(ProtocolMsgID.MSGID_ZONE_EQUIPHEROSKILL_REQUEST, ProtocolMsgID.MSGID_ZONE_EQUIPHEROSKILL_RESPONSE);
			Zone_EquipHeroSkill_Request request = new Zone_EquipHeroSkill_Request();
			request.iHeroIdx = heroIdx;
			// The skill id goes into iEquipSkillID here, while the upgrade request below uses
			// iSkillID.
			request.iEquipSkillID = skillId;
			msg.m_stMsgBody.m_stZone_EquipHeroSkill_Request = request;
			SendMessage(msg, Level.High);
		}
    }
    public class UpgradeSkillRequest : MessageSender
    {
        public static void SendUpgradeSkill(int heroIdx,int skillId) {
            ProtocolCSMsg msg = SendRequest(ProtocolMsgID.MSGID_ZONE_UPGRADESKILL_REQUEST, ProtocolMsgID.MSGID_ZONE_UPGRADESKILL_RESPONSE);
			Zone_UpgradeSkill_Request request = new Zone_UpgradeSkill_Request();
			request.iHeroIdx = heroIdx;
			request.iSkillID = skillId;
			msg.m_stMsgBody.m_stZone_UpgradeSkill_Request = request;
			SendMessage(msg, Level.High);
		}
    }
    
    public class SetFightFormRequest : MessageSender
    {
        public static void SendSetFightForm(List<int> formIndexes,List<int> heroIndexes) {
			ProtocolCSMsg msg = SendRequest(ProtocolMsgID.MSGID_ZONE_SETFIGHTFORM_REQUEST, ProtocolMsgID.MSGID_ZONE_SETFIGHTFORM_RESPONSE);
			Zone_SetFightForm_Request request = new Zone_SetFightForm_Request();
			// A new HeroFormGame is filled on each call, so nothing from an earlier call carries
			// over.
			HeroFormGame hfg = new HeroFormGame();
			// Both lists are cleared before filling, so only the given entries are sent. A null
			// argument throws.
			hfg.iFormIndex.Clear();
			// The two lists are not paired. Form indexes and hero entries are filled separately,
			// so their lengths may differ and both are sent as given.
			hfg.iFormIndex.AddRange(formIndexes);
			hfg.stHeroFormInfos.Clear();
			// Each hero index is wrapped in its own entry, in list order.
			for(int i = 0; i < heroIndexes.Count;++i)
			{
				OneHeroFormGame ohb = new OneHeroFormGame();
				ohb.iHeroIndex = heroIndexes[i];
				hfg.stHeroFormInfos.Add(ohb);
			}
			request.stForm = hfg;
			msg.m_stMsgBody.m_stZone_SetFightForm_Request = request;
			SendMessage(msg, Level.High);
		}
    }
    
    public class RevivalHeroRequest : MessageSender
    {
        public static void SendRevivalHero(int pinstanceId,int crossId) {
			ProtocolCSMsg msg = SendRequest(ProtocolMsgID.MSGID_ZONE_REVIVALHERO_REQUEST, ProtocolMsgID.MSGID_ZONE_REVIVALHERO_RESPONSE);
			Zone_RevivalHero_Request request = new Zone_RevivalHero_Request();
			// Both ids are sent as ints here, with no uint cast.
			request.iPinstanceID = pinstanceId;
			request.iCrossID = crossId;
			msg.m_stMsgBody.m_stZone_RevivalHero_Request = request;
			SendMessage(msg, Level.High);
		}
    }
    
    public class UpdateBeginnerRequest : MessageSender
    {
        public static void SendUpdateBeginner(int newStep) {
            ProtocolCSMsg msg = SendRequest(ProtocolMsgID.MSGID_ZONE_UPDATEBEGINNER_REQUEST, ProtocolMsgID.MSGID_ZONE_UPDATEBEGINNER_RESPONSE);
			Zone_UpdateBeginner_Request request = new Zone_UpdateBeginner_Request();
			request.iNewStep = newStep;
			msg.m_stMsgBody.m_stZone_UpdateBeginner_Request = request;
				// The local beginner step is updated before the send and does not wait for the
				// server's reply.
				GameContext.GetInstance().LevelRewardsById(newStep);
			SendMessage(msg, Level.High);
		}
    }
}
