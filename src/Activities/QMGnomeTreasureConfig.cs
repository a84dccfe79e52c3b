/*
 * Holds the client-side state for the gnome treasure mining activity in static fields of
 * MineTreasureManager. That state covers the mines the player takes part in, a nine-slot defence
 * formation per mine, received invitations, defence history, and which friends and guild members
 * are selected. Server data comes in through setters such as SetParticipatingMines, SetInvitations
 * and SetDefenseHistory. AddOrUpdateMine keeps mParticipateMines and mTreasureFightList in step by
 * treasure index, and SendFightFormations reads both to send corrected formations back through
 * ChangeMineFormRequest. Invitation and history changes refresh RedPointManager notices, and
 * CrossGroup wraps RobCross entries keyed by cross id with the config of one treasure type.
 */
using System;
using System.Collections.Generic;
using GameProtocol;
using App.Smithy;
using Traps;
using GameRequests;
using Battle2;
using Strings;
using Display;
using PlayerData = Battle2.PlayerData;

namespace Activities
{
    public class MineTreasureManager
    {
        public static CrossGroup CurrentCrossGroup = null;
        public static int SelectedMineIdx = 0;
        /// <summary>
        /// Mines keyed by iTreasureIdx; every key added through AddOrUpdateMine also gets an entry
        /// in mTreasureFightList.
        /// </summary>
        private static Dictionary<int, MineTreasure> mParticipateMines = new Dictionary<int, MineTreasure>();
        /// <summary>
        /// Per-mine formation; each inner dictionary built by UpdateTreasureFightList holds all
        /// nine slots 0 to 8, with UNKNOWN where no equip index was given.
        /// </summary>
        private static Dictionary<int, Dictionary<FormationSlot, FIGHT_EQUIP_INDEX>> mTreasureFightList = new Dictionary<int, Dictionary<FormationSlot, FIGHT_EQUIP_INDEX>>();
        private static List<InviteInfo> mAllInvitations = new List<InviteInfo>();
        public static string StatusMessage = string.Empty;
        /// <summary>
        /// Friend to selected flag; filled lazily by GetFriendSelectionMap and kept across
        /// ResetAll.
        /// </summary>
        private static Dictionary<PlayerData, bool> mfriendsList = new Dictionary<PlayerData, bool>();
        /// <summary>
        /// Guild member to selected flag; filled lazily by GetGuildMemberSelectionMap and kept
        /// across ResetAll.
        /// </summary>
        private static Dictionary<GUILD_MEMBER, bool> msocietyList = new Dictionary<GUILD_MEMBER, bool>();
        private static int mRestCheese = 0;
        /// <summary>
        /// Kept sorted newest attack first by CompareDefHistoryInfo after every set or add.
        /// </summary>
        private static List<MineDefHistoryInfo> mMineDeHistoryInfos = new List<MineDefHistoryInfo>();
        public static int PendingRefreshCount = 0;

        /// <summary>
        /// Getter half of a get/set pair; the int overload below writes the same field.
        /// </summary>
        public static int RestCheese()
        {
            {
                return mRestCheese;
            }
        }

        public static void RestCheese(int value)
        {
            {
                mRestCheese = value;
            }
        }

        /// <summary>
        /// Clears mine, formation, invitation and history state and selection index; the friend and
        /// guild selection maps and PendingRefreshCount keep their contents.
        /// </summary>
        public static void ResetAll()
        {
            mParticipateMines.Clear();
            mTreasureFightList.Clear();
            mAllInvitations.Clear();
            mMineDeHistoryInfos.Clear();
            StatusMessage = string.Empty;
            CurrentCrossGroup = null;
            SelectedMineIdx = 0;
            RestCheese(0);
        }

        /// <summary>
        /// Returns a copy sorted by ascending iStartTime with null entries last, so callers can
        /// reorder it without touching the stored dictionary; List.Sort is not stable, so equal
        /// start times may come out in any order.
        /// </summary>
        public static List<MineTreasure> GetParticipatingMines()
        {
            List<MineTreasure> mines = new List<MineTreasure>();
            mines.AddRange(mParticipateMines.Values);
            mines.Sort(new Comparison<MineTreasure>((left, right) =>
            {
                if (left != null && right == null)
                {
                    return -1;
                }
                else if (left == null && right != null)
                {
                    return 1;
                }
                else if (left == null && right == null)
                {
                    return 0;
                }
                if (left.iStartTime < right.iStartTime)
                {
                    return -1;
                }
                else if (left.iStartTime > right.iStartTime)
                {
                    return 1;
                }
                return 0;
            }));
            return mines;
        }

        /// <summary>
        /// Returns null and logs an error when the index is unknown, so callers such as
        /// HasCollectableDrops must check for null.
        /// </summary>
        public static MineTreasure FindParticipatingMine(int treasureIdx)
        {
            MineTreasure mine = null;
            if (mParticipateMines.ContainsKey(treasureIdx))
            {
                mine = mParticipateMines[treasureIdx];
            }
            else
            {
                UnityMiddleWare.LogError(EncodedStringCache.kC() + treasureIdx);
            }
            return mine;
        }

        /// <summary>
        /// A null mine is logged and ignored; otherwise the stored mine is replaced and its
        /// formation rebuilt from DefForm, so both dictionaries stay keyed by the same indexes.
        /// </summary>
        public static void AddOrUpdateMine(MineTreasure mine)
        {
            if (mine == null)
            {
                UnityMiddleWare.LogError(EncodedStringCache.kc());
                return;
            }
            if (!mParticipateMines.ContainsKey(mine.iTreasureIdx))
            {
                mParticipateMines.Add(mine.iTreasureIdx, mine);
            }
            else
            {
                mParticipateMines[mine.iTreasureIdx] = mine;
            }
            UpdateTreasureFightList(mine.iTreasureIdx, mine.DefForm);
        }

        /// <summary>
        /// Removes the mine from both dictionaries; an unknown index does nothing.
        /// </summary>
        public static void RemoveMine(int treasureIdx)
        {
            if (mParticipateMines.ContainsKey(treasureIdx))
            {
                mParticipateMines.Remove(treasureIdx);
            }
            if (mTreasureFightList.ContainsKey(treasureIdx))
            {
                mTreasureFightList.Remove(treasureIdx);
            }
        }

        /// <summary>
        /// Clears both dictionaries first so mines missing from the new list drop out of the
        /// formation map too; a null list throws on Count.
        /// </summary>
        public static void SetParticipatingMines(List<MineTreasure> mines)
        {
            mParticipateMines.Clear();
            mTreasureFightList.Clear();
            for (int i = 0; i < mines.Count; i++)
            {
                AddOrUpdateMine(mines[i]);
            }
        }

        /// <summary>
        /// Returns 2 when the global mine limit is reached, 1 when the limit for this treasure type
        /// is reached, 0 otherwise. For example, with a global max of 3, two held mines both of
        /// type 1 and a type-1 max of 2, the global check passes (2 &lt; 3) and typeCount 2 &gt;= 2
        /// gives 1.
        /// </summary>
        public static int GetMineEntryStatus(int treasureType)
        {
            int maxMineCount = QMConfigCenter.Instance.GnomeTreasureSnatchConfigMgr.Config.iMaxMineCount;
            if (mParticipateMines.Count >= maxMineCount)
            {
                return 2;
            }
            // Counts held mines whose iType matches, to compare against the per-type limit from
            // the treasure config.
            int typeCount = 0;
            foreach (int treasureIdx in mParticipateMines.Keys)
            {
                if (mParticipateMines[treasureIdx].iType == treasureType)
                {
                    typeCount++;
                }
            }
            GameConfig.QMGnomeTreasureTreasureConfig config = QMConfigCenter.Instance.GnomeTreasureTreasureConfigManager.GetConfig(treasureType);
            if (typeCount >= config.iMaxMineCount)
            {
                return 1;
            }
            return 0;
        }

        /// <summary>
        /// True only once the mine's end time has passed and its drop list holds at least one
        /// entry; a missing mine gives false.
        /// </summary>
        public static bool HasCollectableDrops(int treasureIdx)
        {
            MineTreasure mine = FindParticipatingMine(treasureIdx);
            if (mine == null)
            {
                return false;
            }
            // iEndTime goes through ToDateTimeFromSeconds and then ToServerSeconds so it is on the
            // same scale as GetServerTimestamp.
            int endTime = GameUtility.ToServerSeconds(GameUtility.ToDateTimeFromSeconds(mine.iEndTime));
            bool ended = GameUtility.GetServerTimestamp() >= endTime;
            bool hasDrops = ended && (mine.stDropList != null && mine.stDropList.stSingleDropInfo != null && mine.stDropList.stSingleDropInfo.Count > 0);
            return hasDrops;
        }

        /// <summary>
        /// Maps a resource type to its display string; unhandled types, and items other than id
        /// 91001, log an error and return an empty string.
        /// </summary>
        public static string GetResourceName(ECONOMY_RESOURCE_TYPE resourceType, int resourceId)
        {
            string name = string.Empty;
            switch (resourceType)
            {
                case ECONOMY_RESOURCE_TYPE.ECONOMY_RESOURCE_COIN:
                    name = EncodedStringCache.kD();
                    break;
                case ECONOMY_RESOURCE_TYPE.ECONOMY_RESOURCE_RMB:
                    name = EncodedStringCache.kd();
                    break;
                case ECONOMY_RESOURCE_TYPE.ECONOMY_RESOURCE_ITEM:
                    if (resourceId == 91001)
                    {
                        name = EncodedStringCache.kE();
                    }
                    else
                    {
                        UnityMiddleWare.LogError(EncodedStringCache.ke() + resourceType + EncodedStringCache.kF() + resourceId);
                    }
                    break;
                case ECONOMY_RESOURCE_TYPE.ECONOMY_RESOURCE_HONOUR:
                    name = EncodedStringCache.kf();
                    break;
                default:
                    UnityMiddleWare.LogError(EncodedStringCache.ke() + resourceType + EncodedStringCache.kF() + resourceId);
                    break;
            }
            return name;
        }

        /// <summary>
        /// Works on a copy, so mAllInvitations keeps expired entries; expired ones are only
        /// filtered out of the returned list.
        /// </summary>
        public static List<InviteInfo> GetActiveInvitations()
        {
            List<InviteInfo> invitations = new List<InviteInfo>();
            invitations.AddRange(mAllInvitations);
            // Walks backwards so RemoveAt does not shift entries not yet checked; the copy starts
            // with the same count, so the bound matches.
            for (int i = mAllInvitations.Count - 1; i >= 0; i--)
            {
                GameConfig.QMGnomeTreasureTreasureConfig config = QMConfigCenter.Instance.GnomeTreasureTreasureConfigManager.GetConfig(invitations[i].iTreasureType);
                // An invitation expires iMineProtectTime seconds after iTime, using that
                // invitation's treasure type config; an invitation with iTime converting to 1000
                // and protect time 600 is dropped once the server timestamp reaches 1600.
                int expireTime = GameUtility.ToServerSeconds(GameUtility.ToDateTimeFromSeconds(invitations[i].iTime)) + config.iMineProtectTime;
                if (GameUtility.GetServerTimestamp() >= expireTime)
                {
                    invitations.RemoveAt(i);
                }
            }
            // Sorts newest first by iTime, nulls last; RegisterInvitationRedPointTimer relies on
            // index 0 being the newest active invitation.
            invitations.Sort(new Comparison<InviteInfo>((left, right) =>
            {
                if (left == null && right == null)
                {
                    return 0;
                }
                else if (left != null && right == null)
                {
                    return -1;
                }
                else if (left == null && right != null)
                {
                    return 1;
                }
                if (left.iTime > right.iTime)
                {
                    return -1;
                }
                else if (left.iTime < right.iTime)
                {
                    return 1;
                }
                return 0;
            }));
            return invitations;
        }

        /// <summary>
        /// Ignores an invitation whose iTreasureIdx is already stored, and refreshes the invitation
        /// red point only when one is really added.
        /// </summary>
        public static void AddInvitation(InviteInfo invitation)
        {
            bool exists = false;
            for (int i = 0; i < mAllInvitations.Count; i++)
            {
                if (mAllInvitations[i].iTreasureIdx == invitation.iTreasureIdx)
                {
                    exists = true;
                    break;
                }
            }
            if (!exists)
            {
                mAllInvitations.Add(invitation);
                RedPointManager.RefreshNotice(RedPointManager.NoticeType.GNOME_TREASURE_INVITATIONS);
            }
        }

        /// <summary>
        /// Replaces the whole list without refreshing the red point, unlike AddInvitation.
        /// </summary>
        public static void SetInvitations(List<InviteInfo> invitations)
        {
            mAllInvitations.Clear();
            mAllInvitations.AddRange(invitations);
        }

        /// <summary>
        /// Schedules one red point check 5 seconds after the newest active invitation expires; for
        /// iTime at 10:00:00 and a protect time of 600 the check is at 10:10:05.
        /// </summary>
        public static void RegisterInvitationRedPointTimer()
        {
            List<InviteInfo> invitations = GetActiveInvitations();
            if (invitations.Count > 0)
            {
                GameConfig.QMGnomeTreasureTreasureConfig config = QMConfigCenter.Instance.GnomeTreasureTreasureConfigManager.GetConfig(invitations[0].iTreasureType);
                int delay = 5;
                DateTime checkTime = GameUtility.ToDateTimeFromSeconds(invitations[0].iTime).AddSeconds(config.iMineProtectTime + delay);
                // Only hour, minute and second are passed, so the date part of checkTime is
                // dropped.
                TimingController.Instance.RegisterDateTimerController(checkTime.Hour, checkTime.Minute, checkTime.Second, EncodedStringCache.kG(), new TimedEntry.TimeOver(CheckInvitationsHistoryRedPoint));
            }
        }

        static void CheckInvitationsHistoryRedPoint()
        {
            RedPointManager.RefreshNotice(RedPointManager.NoticeType.GNOME_TREASURE_INVITATIONS);
        }

        /// <summary>
        /// Builds a nine-slot map from a list of equip indexes; positions past the list end become
        /// UNKNOWN and entries after index 8 are ignored. A list of 4 fills slots 0 to 3 and leaves
        /// 4 to 8 UNKNOWN.
        /// </summary>
        static void UpdateTreasureFightList(int mineID, List<int> fight_index)
        {
            // An existing mine reuses its dictionary object, cleared and refilled, so references
            // already handed out see the new formation.
            if (mTreasureFightList.ContainsKey(mineID))
            {
                mTreasureFightList[mineID].Clear();
                for (int slot = 0; slot <= 8; slot++)
                {
                    FIGHT_EQUIP_INDEX equipIndex = FIGHT_EQUIP_INDEX.UNKNOWN;
                    if (slot < fight_index.Count)
                    {
                        equipIndex = (FIGHT_EQUIP_INDEX)fight_index[slot];
                    }
                    mTreasureFightList[mineID].Add((FormationSlot)slot, equipIndex);
                }
            }
            else
            {
                Dictionary<FormationSlot, FIGHT_EQUIP_INDEX> formation = new Dictionary<FormationSlot, FIGHT_EQUIP_INDEX>();
                for (int slot = 0; slot <= 8; slot++)
                {
                    FIGHT_EQUIP_INDEX equipIndex = FIGHT_EQUIP_INDEX.UNKNOWN;
                    if (slot < fight_index.Count)
                    {
                        equipIndex = (FIGHT_EQUIP_INDEX)fight_index[slot];
                    }
                    formation.Add((FormationSlot)slot, equipIndex);
                }
                mTreasureFightList.Add(mineID, formation);
            }
        }

        /// <summary>
        /// For each participating mine, finds heroes standing outside the three slots their
        /// PvpStance allows and sends a corrected formation with its recalculated power. Mines
        /// without misplaced heroes send nothing, and the stored formation is left unchanged.
        /// </summary>
        public static void SendFightFormations()
        {
            if (mTreasureFightList != null && mTreasureFightList.Count > 0)
            {
                foreach (int mineId in mTreasureFightList.Keys)
                {
                    // Formations of mines no longer in mParticipateMines are skipped.
                    if (!mParticipateMines.ContainsKey(mineId))
                    {
                        continue;
                    }
                    Dictionary<FormationSlot, FIGHT_EQUIP_INDEX> formation = mTreasureFightList[mineId];
                    // Same dictionary as formation; both names read the stored map.
                    Dictionary<FormationSlot, FIGHT_EQUIP_INDEX> currentFormation = formation;
                    List<FormationSlot> misplacedSlots = new List<FormationSlot>();
                    for (int slot = 0; slot <= 8; slot++)
                    {
                        if (currentFormation.ContainsKey((FormationSlot)slot))
                        {
                            FIGHT_EQUIP_INDEX equipIndex = currentFormation[(FormationSlot)slot];
                            if (equipIndex != FIGHT_EQUIP_INDEX.UNKNOWN)
                            {
                                Hero hero = GameContext.GetInstance().GetSelfPlayerData().GetFightHero(equipIndex);
                                if (hero != null)
                                {
                                    // Stance s allows slots (s-1)*3 up to s*3-1, so stance 1
                                    // covers 0 to 2, stance 2 covers 3 to 5 and stance 3 covers 6
                                    // to 8.
                                    if (slot < (hero.Config().PvpStance - 1) * 3 || slot >= hero.Config().PvpStance * 3)
                                    {
                                        misplacedSlots.Add((FormationSlot)slot);
                                    }
                                }
                            }
                        }
                    }
                    if (misplacedSlots.Count > 0)
                    {
                        // A flat list of the nine stored slots, which the moves below edit and
                        // which becomes the request payload; it relies on each formation holding
                        // all nine slots.
                        List<int> fightIndexes = new List<int>();
                        for (int slot = 0; slot <= 8; slot++)
                        {
                            FormationSlot formationSlot = (FormationSlot)slot;
                            if (formation.ContainsKey(formationSlot))
                            {
                                fightIndexes.Add((int)formation[formationSlot]);
                            }
                        }
                        for (int i = 0; i < misplacedSlots.Count; i++)
                        {
                            FIGHT_EQUIP_INDEX movedEquip = currentFormation[misplacedSlots[i]];
                            Hero movedHero = GameContext.GetInstance().GetSelfPlayerData().GetFightHero(movedEquip);
                            if (movedHero == null)
                            {
                                // A slot whose hero can no longer be found is emptied with -1.
                                fightIndexes[(int)misplacedSlots[i]] = -1;
                                continue;
                            }
                            if ((int)misplacedSlots[i] < (movedHero.Config().PvpStance - 1) * 3 || (int)misplacedSlots[i] >= movedHero.Config().PvpStance * 3)
                            {
                                // Clears the old slot only if it still holds this hero, since an
                                // earlier move may already have placed another hero there.
                                if (fightIndexes[(int)misplacedSlots[i]] == (int)movedEquip)
                                {
                                    fightIndexes[(int)misplacedSlots[i]] = -1;
                                }
                                // Takes the first slot in the hero's stance range that is empty
                                // (-1) or held by another misplaced hero. For example, a stance-1
                                // hero in slot 5 leaves slot 5 empty and lands in slot 0, 1 or 2.
                                // If no slot qualifies, the hero is left out of the formation.
                                for (int target = (movedHero.Config().PvpStance - 1) * 3; target < movedHero.Config().PvpStance * 3; target++)
                                {
                                    if (fightIndexes[target] == -1)
                                    {
                                        fightIndexes[target] = (int)movedEquip;
                                        break;
                                    }
                                    if (fightIndexes[target] != -1 && misplacedSlots.Contains((FormationSlot)target))
                                    {
                                        fightIndexes[target] = (int)movedEquip;
                                        break;
                                    }
                                }
                            }
                        }
                        MineTreasure mine = mParticipateMines[mineId];
                        // Fight power is taken from the corrected list, not the stored one.
                        ChangeMineFormRequest.Send(mine.iTreasureIdx, mine.iCrossid, fightIndexes, CalculateFightPower(fightIndexes));
                    }
                }
            }
        }

        /// <summary>
        /// Always returns nine values; a mine without a formation gives nine -1 entries.
        /// </summary>
        public static List<int> GetFightIndexList(int mineId)
        {
            List<int> fightIndexes = new List<int>();
            for (int slot = 0; slot <= 8; slot++)
            {
                if (mTreasureFightList.ContainsKey(mineId))
                {
                    fightIndexes.Add((int)mTreasureFightList[mineId][(FormationSlot)slot]);
                }
                else
                {
                    fightIndexes.Add(-1);
                }
            }
            return fightIndexes;
        }

        /// <summary>
        /// Reads exactly slots 0 to 8, so the list needs at least nine entries. Only slots where
        /// GetFightHero returns a hero add their Power.
        /// </summary>
        public static int CalculateFightPower(List<int> fightIndexes)
        {
            int totalPower = 0;
            for (int slot = 0; slot <= 8; slot++)
            {
                FIGHT_EQUIP_INDEX equipIndex = (FIGHT_EQUIP_INDEX)fightIndexes[slot];
                Hero hero = GameContext.GetInstance().GetSelfPlayerData().GetFightHero(equipIndex);
                if (hero != null)
                {
                    totalPower += hero.Power();
                }
            }
            return totalPower;
        }

        /// <summary>
        /// Returns UNKNOWN when the mine or the slot has no entry.
        /// </summary>
        public static FIGHT_EQUIP_INDEX GetFightEquipIndex(int mineId, FormationSlot slot)
        {
            if (mTreasureFightList.ContainsKey(mineId) && mTreasureFightList[mineId].ContainsKey(slot))
            {
                return mTreasureFightList[mineId][slot];
            }
            return FIGHT_EQUIP_INDEX.UNKNOWN;
        }

        /// <summary>
        /// True when this equip index sits in any slot of another mine's formation; UNKNOWN never
        /// counts. The inner loop indexes all nine slots directly, which holds for maps built by
        /// UpdateTreasureFightList.
        /// </summary>
        public static bool IsEquipInUseByOthers(FIGHT_EQUIP_INDEX equipIndex, int mineId)
        {
            if (equipIndex != FIGHT_EQUIP_INDEX.UNKNOWN)
            {
                foreach (int otherMineId in mTreasureFightList.Keys)
                {
                    if (otherMineId != mineId)
                    {
                        for (int slot = 0; slot <= 8; slot++)
                        {
                            FIGHT_EQUIP_INDEX slotEquip = mTreasureFightList[otherMineId][(FormationSlot)slot];
                            if (slotEquip == equipIndex)
                            {
                                return true;
                            }
                        }
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Sets the flag, adding the friend if not yet in the map.
        /// </summary>
        public static void SetFriendSelected(PlayerData friend, bool selected)
        {
            if (mfriendsList.ContainsKey(friend))
            {
                mfriendsList[friend] = selected;
            }
            else
            {
                mfriendsList.Add(friend, selected);
            }
        }

        /// <summary>
        /// Sets the flag, adding the member if not yet in the map.
        /// </summary>
        public static void SetGuildMemberSelected(GUILD_MEMBER member, bool selected)
        {
            if (msocietyList.ContainsKey(member))
            {
                msocietyList[member] = selected;
            }
            else
            {
                msocietyList.Add(member, selected);
            }
        }

        public static void ClearGuildMemberSelection()
        {
            // Keys are copied first because assigning through the indexer while enumerating Keys
            // would invalidate the enumerator.
            List<GUILD_MEMBER> members = new List<GUILD_MEMBER>();
            members.AddRange(msocietyList.Keys);
            for (int i = 0; i < members.Count; i++)
            {
                msocietyList[members[i]] = false;
            }
        }

        public static void ClearFriendSelection()
        {
            List<PlayerData> friends = new List<PlayerData>();
            friends.AddRange(mfriendsList.Keys);
            for (int i = 0; i < friends.Count; i++)
            {
                mfriendsList[friends[i]] = false;
            }
        }

        /// <summary>
        /// Selects every friend whose FightValue reaches the open level of MODULE_COUPLE_SPRING and
        /// deselects the rest.
        /// </summary>
        public static void SelectFriendsByLevel()
        {
            // Keys are copied first because values change inside the loop.
            List<PlayerData> friends = new List<PlayerData>();
            friends.AddRange(mfriendsList.Keys);
            GameConfig.QMModuleOpenConfig openConfig = QMConfigCenter.Instance.ModuleUnlockConfigMgr.GetModuleUnlockConf(GameConfig.QMModuleType.MODULE_COUPLE_SPRING);
            int openLevel = openConfig.iIModuleOpenLevel;
            for (int i = 0; i < friends.Count; i++)
            {
                if (friends[i].FightValue >= openLevel)
                {
                    mfriendsList[friends[i]] = true;
                }
                else
                {
                    mfriendsList[friends[i]] = false;
                }
            }
        }

        /// <summary>
        /// Same rule as SelectFriendsByLevel, but compares each member's iRoleLevel.
        /// </summary>
        public static void SelectGuildMembersByLevel()
        {
            List<GUILD_MEMBER> members = new List<GUILD_MEMBER>();
            members.AddRange(msocietyList.Keys);
            GameConfig.QMModuleOpenConfig openConfig = QMConfigCenter.Instance.ModuleUnlockConfigMgr.GetModuleUnlockConf(GameConfig.QMModuleType.MODULE_COUPLE_SPRING);
            int openLevel = openConfig.iIModuleOpenLevel;
            for (int i = 0; i < members.Count; i++)
            {
                if (members[i].iRoleLevel >= openLevel)
                {
                    msocietyList[members[i]] = true;
                }
                else
                {
                    msocietyList[members[i]] = false;
                }
            }
        }

        /// <summary>
        /// Fills the map lazily only when it is empty. Friends arrive through
        /// OnPlayerSimpleInfoLoadOver callbacks, so the map returned on the first call may still be
        /// empty and fills in as loads finish.
        /// </summary>
        public static Dictionary<PlayerData, bool> GetFriendSelectionMap()
        {
            if (mfriendsList != null && mfriendsList.Count == 0)
            {
                List<int> buddies = BuddyManager.Instance.GetBuddies();
                for (int i = 0; i < buddies.Count; i++)
                {
                    PlayerSimpleInfoCache.Instance().Load(buddies[i], new PlayerSimpleInfoCache.PlayerSimpleInfoLoadOver(OnPlayerSimpleInfoLoadOver));
                }
            }
            return mfriendsList;
        }

        /// <summary>
        /// Adds the loaded friend preselected when FightValue reaches the MODULE_COUPLE_SPRING open
        /// level.
        /// </summary>
        static void OnPlayerSimpleInfoLoadOver(PlayerData info)
        {
            GameConfig.QMModuleOpenConfig openConfig = QMConfigCenter.Instance.ModuleUnlockConfigMgr.GetModuleUnlockConf(GameConfig.QMModuleType.MODULE_COUPLE_SPRING);
            int openLevel = openConfig.iIModuleOpenLevel;
            if (info.FightValue >= openLevel)
            {
                mfriendsList.Add(info, true);
            }
            else
            {
                mfriendsList.Add(info, false);
            }
        }

        /// <summary>
        /// Builds the map synchronously on first use from all guild members except the player,
        /// preselecting those whose iRoleLevel reaches the MODULE_COUPLE_SPRING open level.
        /// </summary>
        public static Dictionary<GUILD_MEMBER, bool> GetGuildMemberSelectionMap()
        {
            if (msocietyList != null && msocietyList.Count == 0)
            {
                GameConfig.QMModuleOpenConfig openConfig = QMConfigCenter.Instance.ModuleUnlockConfigMgr.GetModuleUnlockConf(GameConfig.QMModuleType.MODULE_COUPLE_SPRING);
                int openLevel = openConfig.iIModuleOpenLevel;
                List<GUILD_MEMBER> members = GuildManager.GetInstance().GetAllMembers();
                for (int i = 0; i < members.Count; i++)
                {
                    if (members[i].iRoleId != GameContext.GetInstance().GetSelfPlayerData().GetPlayerId())
                    {
                        if (members[i].iRoleLevel >= openLevel)
                        {
                            msocietyList.Add(members[i], true);
                        }
                        else
                        {
                            msocietyList.Add(members[i], false);
                        }
                    }
                }
            }
            return msocietyList;
        }

        /// <summary>
        /// Returns the live map without the lazy fill that GetFriendSelectionMap does.
        /// </summary>
        public static Dictionary<PlayerData, bool> GetFriendSelections()
        {
            return mfriendsList;
        }

        public static Dictionary<GUILD_MEMBER, bool> GetGuildMemberSelections()
        {
            return msocietyList;
        }

        /// <summary>
        /// Only friends at or above the open level are checked, so an empty map or one with no
        /// eligible friend gives true.
        /// </summary>
        public static bool AreAllEligibleFriendsSelected()
        {
            List<PlayerData> friends = new List<PlayerData>();
            friends.AddRange(mfriendsList.Keys);
            GameConfig.QMModuleOpenConfig openConfig = QMConfigCenter.Instance.ModuleUnlockConfigMgr.GetModuleUnlockConf(GameConfig.QMModuleType.MODULE_COUPLE_SPRING);
            int openLevel = openConfig.iIModuleOpenLevel;
            for (int i = 0; i < friends.Count; i++)
            {
                if (friends[i].FightValue >= openLevel)
                {
                    if (mfriendsList[friends[i]] == false)
                    {
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Only members at or above the open level are checked, so an empty map or one with no
        /// eligible member gives true.
        /// </summary>
        public static bool AreAllEligibleGuildMembersSelected()
        {
            List<GUILD_MEMBER> members = new List<GUILD_MEMBER>();
            members.AddRange(msocietyList.Keys);
            GameConfig.QMModuleOpenConfig openConfig = QMConfigCenter.Instance.ModuleUnlockConfigMgr.GetModuleUnlockConf(GameConfig.QMModuleType.MODULE_COUPLE_SPRING);
            int openLevel = openConfig.iIModuleOpenLevel;
            for (int i = 0; i < members.Count; i++)
            {
                if (members[i].iRoleLevel >= openLevel)
                {
                    if (msocietyList[members[i]] == false)
                    {
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// True for an empty map as well.
        /// </summary>
        public static bool NoFriendSelected()
        {
            foreach (bool selected in mfriendsList.Values)
            {
                if (selected)
                {
                    return false;
                }
            }
            return true;
        }

        public static bool NoGuildMemberSelected()
        {
            foreach (bool selected in msocietyList.Values)
            {
                if (selected)
                {
                    return false;
                }
            }
            return true;
        }

        public static int CountSelectedFriends()
        {
            int count = 0;
            foreach (bool selected in mfriendsList.Values)
            {
                if (selected)
                {
                    count++;
                }
            }
            return count;
        }

        public static int CountSelectedGuildMembers()
        {
            int count = 0;
            foreach (bool selected in msocietyList.Values)
            {
                if (selected)
                {
                    count++;
                }
            }
            return count;
        }

        /// <summary>
        /// Replaces the history, sorts it newest first and refreshes the defence history red point.
        /// </summary>
        public static void SetDefenseHistory(List<MineDefHistoryInfo> historyInfos)
        {
            mMineDeHistoryInfos.Clear();
            mMineDeHistoryInfos.AddRange(historyInfos);
            mMineDeHistoryInfos.Sort(new Comparison<MineDefHistoryInfo>(CompareDefHistoryInfo));
            RedPointManager.RefreshNotice(RedPointManager.NoticeType.GNOME_TREASURE_DEFEND_HISTORY);
        }

        /// <summary>
        /// When the list is full, the entry at index maxAmount-1 is removed before adding; with the
        /// list sorted newest first and holding exactly the maximum, that is the oldest. For a
        /// maximum of 20 and 20 entries, index 19 goes, the new one is appended and the list is
        /// resorted.
        /// </summary>
        public static void AddDefenseHistory(MineDefHistoryInfo historyInfo)
        {
            int maxAmount = QMConfigCenter.Instance.GnomeTreasureSnatchConfigMgr.Config.iMaxRecoverAmount;
            if (mMineDeHistoryInfos != null)
            {
                if (mMineDeHistoryInfos.Count >= maxAmount)
                {
                    mMineDeHistoryInfos.RemoveAt(maxAmount - 1);
                    mMineDeHistoryInfos.Add(historyInfo);
                }
                else
                {
                    mMineDeHistoryInfos.Add(historyInfo);
                }
                mMineDeHistoryInfos.Sort(new Comparison<MineDefHistoryInfo>(CompareDefHistoryInfo));
                RedPointManager.RefreshNotice(RedPointManager.NoticeType.GNOME_TREASURE_DEFEND_HISTORY);
            }
        }

        /// <summary>
        /// Empties each entry's drop list in place, so HasDefenseRewards returns false afterwards;
        /// every entry needs a non-null stDropList.
        /// </summary>
        public static void ClearDefenseRewards()
        {
            for (int i = 0; i < mMineDeHistoryInfos.Count; i++)
            {
                mMineDeHistoryInfos[i].stDropList.stSingleDropInfo.Clear();
                RedPointManager.RefreshNotice(RedPointManager.NoticeType.GNOME_TREASURE_DEFEND_HISTORY);
            }
        }

        /// <summary>
        /// True as soon as any history entry still has drops.
        /// </summary>
        public static bool HasDefenseRewards()
        {
            for (int i = 0; i < mMineDeHistoryInfos.Count; i++)
            {
                if (mMineDeHistoryInfos[i].stDropList.stSingleDropInfo.Count != 0)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Orders by descending iAttackTime; a null on either side compares as equal.
        /// </summary>
        static int CompareDefHistoryInfo(MineDefHistoryInfo left, MineDefHistoryInfo right)
        {
            if (left != null && right != null)
            {
                if (left.iAttackTime > right.iAttackTime)
                {
                    return -1;
                }
                else if (left.iAttackTime < right.iAttackTime)
                {
                    return 1;
                }
                return 0;
            }
            return 0;
        }

        /// <summary>
        /// Returns a new list, so callers can change its order or length without touching the
        /// stored history.
        /// </summary>
        public static List<MineDefHistoryInfo> GetDefenseHistory()
        {
            List<MineDefHistoryInfo> historyInfos = new List<MineDefHistoryInfo>();
            historyInfos.AddRange(mMineDeHistoryInfos);
            return historyInfos;
        }
    }

    /// <summary>
    /// Holds the rob crosses of one treasure type keyed by iCrossid, along with the owning mine id
    /// and the treasure config.
    /// </summary>
    public class CrossGroup
    {
        public int TreasureType = 0;
        public string DisplayName;
        public GameConfig.QMGnomeTreasureTreasureConfig TreasureConfig;
        /// <summary>
        /// stType and Config both return TreasureConfig.
        /// </summary>
        public GameConfig.QMGnomeTreasureTreasureConfig stType => TreasureConfig;
        public GameConfig.QMGnomeTreasureTreasureConfig Config => TreasureConfig;
        // Set and read by the fight team and treasure screens; nothing else fills the times.
        public string SnatchOthersName;
        public int ChallengeOutTime;
        public int iEndTime;
        public int OwnerMineId = 0;
        public int CrossId;
        private Dictionary<int, RobCross> mAllCrosses = new Dictionary<int, RobCross>();

        /// <summary>
        /// OwnerMineId is set even when crosses is null. In that case the constructor returns early
        /// and TreasureConfig stays null, and TreasureType is never set from the argument.
        /// </summary>
        public CrossGroup(List<RobCross> crosses, int treasureType, int ownerMineId)
        {
            this.OwnerMineId = ownerMineId;
            if (crosses == null)
            {
                return;
            }
            for (int i = 0; i < crosses.Count; i++)
            {
                // Duplicate cross ids keep the first entry and log an error for each later one.
                if (!mAllCrosses.ContainsKey(crosses[i].iCrossid))
                {
                    mAllCrosses.Add(crosses[i].iCrossid, crosses[i]);
                }
                else
                {
                    UnityMiddleWare.LogError(EncodedStringCache.kg() + crosses[i].iCrossid);
                }
            }
            TreasureConfig = QMConfigCenter.Instance.GnomeTreasureTreasureConfigManager.GetConfig(treasureType);
        }

        /// <summary>
        /// Returns a new list on every call; the order is the dictionary's value order.
        /// </summary>
        public List<RobCross> GetCrosses()
        {
            List<RobCross> crosses = new List<RobCross>();
            crosses.AddRange(mAllCrosses.Values);
            return crosses;
        }

        /// <summary>
        /// Both wrappers return the same cross list from GetCrosses.
        /// </summary>
        public List<RobCross> GetRobCrossList() { return GetCrosses(); }

        public List<RobCross> GetRobLogList() { return GetCrosses(); }

        /// <summary>
        /// Returns null for an unknown cross id.
        /// </summary>
        public RobCross GetCross(int crossId)
        {
            RobCross cross = null;
            if (mAllCrosses.ContainsKey(crossId))
            {
                cross = mAllCrosses[crossId];
            }
            return cross;
        }
    }
}
