/*
 * Keeps client-side copies of server-sent player data for several screens: achievement progress
 * and claim state, one text board, a guild list, the EQUIP_EXTERIOR bag, and arena battle records.
 * Four of the managers are lazily created singletons, and ArenaRecordManager keeps its state in
 * static members. Achievement updates go through AchievementManager's Set methods into
 * AchievementData, which checks server bit masks against the achievement config to build and flag
 * its stage records. The Set methods then refresh red-point notices. The list getters return new
 * lists, but the objects inside them are shared.
 */
using GameProtocol;
using System.Collections.Generic;
using Traps;
using UnityEngine;

namespace Battle2
{
    /// <summary>
    /// Holds one achievement's stored value and a map from each stage's Param to its RewardRecord.
    /// A stage is added when its AtorageBit is fully set in a progress mask, and it is marked
    /// claimed when that bit is fully set in a completion mask. Stage order for lookups comes from
    /// the config list, not from the map.
    /// </summary>
    public class AchievementData
    {
        public AchievementData(int _id,int _user_value,int _atorage,int _finished)
        {
            AchievementId = _id;
            StoredValue = _user_value;
            // Loading must come before flagging: UpdateCompletionFlags only marks records that
            // already exist and logs an error for the rest, so swapping these calls would flag
            // nothing on a new object.
            LoadSmallAchievements(_atorage);
            UpdateCompletionFlags(_finished);
        }

        private int m_small_achievement_id;
        private int m_user_value;
        /// <summary>
        /// Mirrors the claimed state of the config's last stage and is set only by
        /// UpdateCompletionFlags.
        /// </summary>
        private bool m_finished;

        public int AchievementId
        {
            get { return m_small_achievement_id; }
            private set { m_small_achievement_id = value; }
        }

        public int StoredValue
        {
            get { return m_user_value; }
            set { m_user_value = value; }
        }

        public bool IsCompleted
        {
            get { return m_finished; }
            private set { m_finished = value; }
        }

        /// <summary>
        /// Only adds records and never removes or resets them, so a later mask with fewer bits
        /// leaves earlier stages in place and keeps a claimed record claimed.
        /// </summary>
        public void LoadSmallAchievements(int _atorage)
        {
            // A missing config for AchievementId leaves the map unchanged.
            AchievementConfig cur_achievement_data = QMConfigCenter.Instance.AchievementConfigManager.GetAchievementConfigById(AchievementId);
            if (cur_achievement_data != null)
            {
                List<SmallAchievementConfig> _all_small_achievement_data = cur_achievement_data.GetAllSmallAchievement();
                for (int i = 0; i < _all_small_achievement_data.Count; i++)
                {
                    if (_all_small_achievement_data[i] == null)
                    {
                        continue;
                    }

                    // Every bit of AtorageBit must be set in the mask. Example: AtorageBit 4 with
                    // mask 6 gives 4 & 6 = 4, so the stage is added; AtorageBit 5 gives 5 & 6 = 4,
                    // not 5, so it is skipped. An AtorageBit of 0 always passes.
                    if (((_all_small_achievement_data[i].AtorageBit) & _atorage) == _all_small_achievement_data[i].AtorageBit)
                    {
                        // Because Param is the key, two config entries sharing a Param yield one
                        // record, the first one seen, and a repeat call keeps the existing record
                        // untouched.
                        if (!mSmallAchievementList.ContainsKey(_all_small_achievement_data[i].Param))
                        {
                            // The record stores the stage's position i in the config list and
                            // starts with a false flag.
                            mSmallAchievementList.Add(_all_small_achievement_data[i].Param,
                                                      new RewardRecord(i, _all_small_achievement_data[i].Param, false));
                        }
                    } 
                }
            }
        }

        /// <summary>
        /// The argument is the completion mask, tested with the same all-bits rule as in
        /// LoadSmallAchievements. Flags are only ever set here and never cleared, so completion
        /// builds up across calls.
        /// </summary>
        public void UpdateCompletionFlags(int _atorage)
        {
            AchievementConfig cur_achievement_data = QMConfigCenter.Instance.AchievementConfigManager.GetAchievementConfigById(AchievementId);
            if (cur_achievement_data != null)
            {
                List<SmallAchievementConfig> _all_small_achievement_data = cur_achievement_data.GetAllSmallAchievement();
                for (int i = 0; i < _all_small_achievement_data.Count; i++)
                {
                    if (_all_small_achievement_data[i] == null)
                    {
                        continue;
                    }

                    if (((_all_small_achievement_data[i].AtorageBit) & _atorage) == _all_small_achievement_data[i].AtorageBit)
                    {
                        if (mSmallAchievementList.ContainsKey(_all_small_achievement_data[i].Param))
                        {
                            mSmallAchievementList[_all_small_achievement_data[i].Param].IsClaimed(true);
                        }
                        else
                        {                       
                            // A completed stage with no loaded record is only logged; no record is
                            // created for it.
                            UnityMiddleWare.LogError(Strings.EncodedStringCache.Ui());
                        }
                    }
                }
                // The achievement counts as completed when the config's last stage has a record
                // whose IsClaimed() is true. Without such a record, IsCompleted is false.
                if (mSmallAchievementList.ContainsKey(_all_small_achievement_data[_all_small_achievement_data.Count - 1].Param))
                {
                    IsCompleted = mSmallAchievementList[_all_small_achievement_data[_all_small_achievement_data.Count - 1].Param].IsClaimed();
                }
                else
                {
                    IsCompleted = false;
                }
            }
        }

        public RewardRecord GetSmallAchievement(int _param)
        {
            if (mSmallAchievementList.ContainsKey(_param))
            {
                return mSmallAchievementList[_param];
            }
            return null;
        }

        /// <summary>
        /// Walks the stages in config order and returns the first loaded record that is not yet
        /// claimed, which is what HasRewardAvailable counts as pending. The walk stops with null at
        /// the first stage that has no record. Example: with stages A, B, C, where A is claimed and
        /// B is loaded but unclaimed, it returns B; if B is not loaded, it returns null whatever C
        /// holds.
        /// </summary>
        public RewardRecord GetFirstIncomplete()
        {
            if (mSmallAchievementList.Count <= 0)
            {
                return null;
            }

            AchievementConfig achievement_data = QMConfigCenter.Instance.AchievementConfigManager.GetAchievementConfigById(AchievementId);

            RewardRecord cur_curant = null;
            if (achievement_data != null)
            {
                List<SmallAchievementConfig> _all_small_achievement_data = achievement_data.GetAllSmallAchievement();

                for (int i = 0; i < _all_small_achievement_data.Count; i++)
                {
                    // Like the load loops, this one skips null config entries.
                    if (_all_small_achievement_data[i] == null)
                    {
                        continue;
                    }

                    if (mSmallAchievementList.ContainsKey(_all_small_achievement_data[i].Param))
                    {
                        if (!mSmallAchievementList[_all_small_achievement_data[i].Param].IsClaimed())
                        {
                            cur_curant = mSmallAchievementList[_all_small_achievement_data[i].Param];
                            break;
                        }
                    }
                    else
                    {
                        break;
                    }
                }
            }

            return cur_curant;
        }

        /// <summary>
        /// Scans the records in the dictionary's enumeration order instead of through the config.
        /// It remembers the last claimed record and stops at the first unclaimed one, so it returns
        /// null when the map is empty or the first record met is unclaimed.
        /// </summary>
        public RewardRecord GetLastCompleted()
        {
            if (mSmallAchievementList.Count <= 0)
            {
                return null;
            }

            RewardRecord cur_curant = null;
            foreach (RewardRecord _data in mSmallAchievementList.Values)
            {
                if (_data != null && !_data.IsClaimed())
                {
                    break;
                }

                if (_data != null)
                {
                    cur_curant = _data;
                }
            }
                
            return cur_curant;
        }

        public int GetSmallAchievementCount()
        {
            return mSmallAchievementList.Count;
        }

        private Dictionary<int, RewardRecord> mSmallAchievementList = new Dictionary<int, RewardRecord>();
    }

    /// <summary>
    /// Lazily created singleton that owns every AchievementData by id. The three Set methods differ
    /// in which masks they apply, and ClearAll empties the store without refreshing red points.
    /// </summary>
    public class AchievementManager
    {
        private AchievementManager() { }
        private static AchievementManager instance = null;
        public static AchievementManager Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new AchievementManager();
                }
                return instance;
            }
        }

        /// <summary>
        /// Full update. An existing entry takes the value, progress mask and completion mask in the
        /// same order as the constructor uses, and a new id gets an AchievementData built from the
        /// same arguments.
        /// </summary>
        public void SetAchievementData(int _id, int _value, int _atorage, int _finished)
        {
            if (mAchievementDataList.ContainsKey(_id))
            {
                mAchievementDataList[_id].StoredValue = _value;
                mAchievementDataList[_id].LoadSmallAchievements(_atorage);
                mAchievementDataList[_id].UpdateCompletionFlags(_finished);
            }
            else
            {
                mAchievementDataList.Add(_id, new AchievementData(_id, _value, _atorage, _finished));
            }

            NotifyRedPoints();
        }

        /// <summary>
        /// Updates the value and the loaded stages but leaves claim flags alone. A new id is
        /// created with completion mask 0, which under the all-bits rule marks only stages whose
        /// AtorageBit is 0.
        /// </summary>
        public void SetAchievementProgress(int _id, int _value, int _atorage)
        {
            if (mAchievementDataList.ContainsKey(_id))
            {
                mAchievementDataList[_id].StoredValue = _value;
                mAchievementDataList[_id].LoadSmallAchievements(_atorage);
            }
            else
            {
                mAchievementDataList.Add(_id, new AchievementData(_id, _value, _atorage, 0));
            }

            NotifyRedPoints();
        }

        /// <summary>
        /// Applies only a completion mask and needs the id to exist already. For an unknown id it
        /// logs with the id appended and skips the red-point refresh.
        /// </summary>
        public void SetAchievementCompleted(int _id, int _atorage)
        {
            if (mAchievementDataList.ContainsKey(_id))
            {
                mAchievementDataList[_id].UpdateCompletionFlags(_atorage);
                NotifyRedPoints();
            }
            else
            {
                UnityMiddleWare.LogError(Strings.EncodedStringCache.UJ() + _id);
            }
        }

        public void ClearAll()
        {
            mAchievementDataList.Clear();
        }

        public AchievementData GetAchievementData(int _id)
        {
            if (mAchievementDataList.ContainsKey(_id))
            {
                return mAchievementDataList[_id];
            }
            return null;
        }

        #region Red
        /// <summary>
        /// Returns true as soon as any stored achievement has a loaded but unclaimed stage
        /// according to GetFirstIncomplete. An empty store gives false.
        /// </summary>
        public bool HasRewardAvailable()
        {
            foreach (AchievementData _smallAchievementSet in mAchievementDataList.Values)
            {
                if (_smallAchievementSet != null)
                {
                    if (_smallAchievementSet.GetFirstIncomplete() != null)
                    {
                        return true;
                    }
                }
            }
            return false;
        }
        
        /// <summary>
        /// Same test, limited to the achievements the config lists for _module. Listed ids with no
        /// stored data count as having nothing pending.
        /// </summary>
        public bool HasRewardAvailableInModule(ACHIEVEMENT_MODULE _module)
        {
            List<AchievementConfig> team_heros_th_list = QMConfigCenter.Instance.AchievementConfigManager.GetAchievementList(_module);
            for (int i = 0; i < team_heros_th_list.Count; i++)
            {
                AchievementData _small_achievement = GetAchievementData(team_heros_th_list[i].Id);
                if (_small_achievement != null && _small_achievement.GetFirstIncomplete() != null)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// While the achievement page object exists and is active in the hierarchy, the four
        /// per-category notices are refreshed. Otherwise only the ACHIEVEMENT_SYSTEM notice is
        /// refreshed.
        /// </summary>
        private void NotifyRedPoints()
        {
            GameObject dungeon_ui = RootUIManager.Instance.GetPageGameObjectByType(SCREEN_TYPE.ACHIEVEMENT);
            if (dungeon_ui != null && dungeon_ui.activeInHierarchy)
            {
                global::App.Smithy.RedPointManager.RefreshNotice(global::App.Smithy.RedPointManager.NoticeType.ACHIEVEMENT_TEAM_HEROS);
                global::App.Smithy.RedPointManager.RefreshNotice(global::App.Smithy.RedPointManager.NoticeType.ACHIEVEMENT_BIG_LEVEL);
                global::App.Smithy.RedPointManager.RefreshNotice(global::App.Smithy.RedPointManager.NoticeType.ACHIEVEMENT_EQUIP_AND_ACC);
                global::App.Smithy.RedPointManager.RefreshNotice(global::App.Smithy.RedPointManager.NoticeType.ACHIEVEMENT_OTHER_FUNC);
            }
            else
            {
                global::App.Smithy.RedPointManager.RefreshNotice(global::App.Smithy.RedPointManager.NoticeType.ACHIEVEMENT_SYSTEM);
            }
        }
        #endregion

        private Dictionary<int, AchievementData> mAchievementDataList = new Dictionary<int, AchievementData>();      
    }

    /// <summary>
    /// Lazily created singleton holding the current BoardContent, which starts with all three texts
    /// null.
    /// </summary>
    public class BoardDataManager
    {
        private BoardDataManager()
        { }

        private static BoardDataManager instance = null;
        public static BoardDataManager Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new BoardDataManager();
                }
                return instance;
            }
        }

        public void SetBoardContent(string _title,string _total,string _btn)
        {           
            // The old object is cleared before it is replaced, so a BoardContent fetched earlier
            // through GetBoardContent now shows null texts instead of the previous ones.
            mboarddatas.Clear();
            mboarddatas = new BoardContent(_title,_total,_btn);
        }

        /// <summary>
        /// Returns the live object, not a copy, so changes through its setters are seen by later
        /// callers.
        /// </summary>
        public BoardContent GetBoardContent()
        {
            return mboarddatas;
        }

        private BoardContent mboarddatas= new BoardContent();
    }

    /// <summary>
    /// Plain holder for three strings; Clear sets all of them to null.
    /// </summary>
    public class BoardContent
    {
        private string title_content;
        private string total_content;
        private string btn_content;


        public BoardContent(string _title, string _total, string _btn)
        {
            TitleContent = _title;
            TotalContent = _total;
            ButtonContent = _btn;
        }

        public BoardContent()
        { }

        public string TitleContent
        {
            get { return title_content; }
            set { title_content = value; }
        }

        public string TotalContent
        {
            get { return total_content; }
            set { total_content = value; }
        }

        public string ButtonContent
        {
            get { return btn_content; }
            set { btn_content = value; }
        }

        public void Clear()
        {
            TitleContent = null;
            TotalContent = null;
            ButtonContent = null;
        }
    }

    /// <summary>
    /// Singleton reached through the Instance() method rather than a property. It keeps the latest
    /// guild list and two numbers from the same update.
    /// </summary>
    public class GuildDataManager
    {
        private GuildDataManager()
        { }

        private static GuildDataManager instance = null;
        public static GuildDataManager Instance()
        {
                if (instance == null)
                {
                    instance = new GuildDataManager();
                }
                return instance;
        }

        /// <summary>
        /// Replaces the whole list on each call, keeping the order of _data, and stores _id as
        /// GuildCount and _gelv as GuildLimit exactly as passed.
        /// </summary>
        public void UpdateGuildList(List<GuildSummary> _data, int _id, int _gelv)
        {
            GuildCount = _id;
            GuildLimit = _gelv;

            m_guild_datas.Clear();

            for (int i = 0; i < _data.Count; i++)
            {
                GuildData tmp = new GuildData(_data[i].iId, _data[i].strName, _data[i].iFlag, _data[i].iMemberAmt, _data[i].iMemberMax, _data[i].iFightValue);
                m_guild_datas.Add(tmp);
            }
        }

        /// <summary>
        /// A new list on each call, so callers can sort or trim it without changing the stored one;
        /// the GuildData objects themselves are shared.
        /// </summary>
        public List<GuildData> GetGuildList()
        {
            List<GuildData> result = new List<GuildData>();
            result.AddRange(m_guild_datas);
            return result;
        }

        public int GuildCount
        {
            get { return mcurId; }
            set { mcurId = value; }
        }

        public int GuildLimit
        {
            get { return mgelv; }
            set { mgelv = value; }
        }

        private int mcurId;
        private int mgelv;

        private List<GuildData> m_guild_datas = new List<GuildData>();
    }

    public class GuildData
    {
        private int mid;
        private string guild_name;
        private int guild_flag;
        private int guild_members;
        private int guild_members_max;
        private int guild_max_meili;
        public GuildData(int _id, string name, int _flag, int amt, int max, int meili)
        {
            GuildId = _id;
            GuildName = name;
            Flag = _flag;
            MemberAmount = amt;
            MemberMax = max;
            FightValue = meili;
        }

        public int GuildId
        {
            get { return mid; }
            set { mid = value; }
        }

        public string GuildName
        {
            get { return guild_name; }
            set { guild_name = value; }
        }

        public int Flag
        {
            get { return guild_flag; }
            set { guild_flag = value; }
        }

        public int MemberAmount
        {
            get { return guild_members; }
            set { guild_members = value; }
        }


        public int MemberMax
        {
            get { return guild_members_max; }
            set { guild_members_max = value; }
        }

        public int FightValue
        {
            get { return guild_max_meili; }
            set { guild_max_meili = value; }
        }
    }

    /// <summary>
    /// Lazily created singleton that caches the player's EQUIP_EXTERIOR bag container.
    /// </summary>
    public class GraveBagManager
    {
        private BagContainer GraverBagInfo;
        private GraveBagManager()
        {
            // The bag is looked up once, on first access to Instance, and kept from then on.
            GraverBagInfo = GameContext.GetInstance().GetSelfPlayerData().GetBagManager().GetBag(GameConfig.QMBagType.EQUIP_EXTERIOR); 
        }

        private static GraveBagManager m_instance = null;
        public static GraveBagManager Instance
        {
            get
            {
                if (m_instance == null)
                {
                    m_instance = new GraveBagManager();
                }
                return m_instance;
            }
        }

        public List<BagSlot> GetGraveBagItems()
        {
            List<BagSlot> result = new List<BagSlot>();
            result.AddRange(GraverBagInfo.Items());
            return result;
        }

        /// <summary>
        /// Returns the bag's Capacity(), not its number of items, or 0 when no bag was found.
        /// </summary>
        public int GetGraveBagCount()
        {
            if (GraverBagInfo != null)
            {
                return GraverBagInfo.Capacity();
            }
            return 0;
        }

    }

    /// <summary>
    /// Keeps arena battle records in a static list shared by all callers. An object made through
    /// the public constructor holds no state of its own.
    /// </summary>
    public class ArenaRecordManager
    {
        public ArenaRecordManager()
        {
        }

        public class BattleRecord	//战报
        {
            public BattleRecord()
            { }

            public string RivalName { get; set; }	//对手姓名
            public int RivalID { get; set; }   //ID
            public int RivalLev { get; set; }  //等级
            public int OccurTime { get; set; }	//发生时间
            public int ChangedOrder { get; set; }	//排名变化
            public CombatRecordType BattleResult { get; set; }	//战斗结果
            public int PlayerIcon { get; set; }   //角色头像
            public int VipLev { get; set; }       //玩家VIP等级
            public int TalentLev { get; set; }    //转生等级
            public int ChangeScore { get; set; }  //积分变化
            public string GuildName { get; set; } //仙盟名
            public int WorldID { get; set; }      //区服
            public int QualifyScore { get; set; } //副本积分
        }

        private static List<BattleRecord> m_battleRecorder = new List<BattleRecord>();

        public static bool HasRecords()
        {
            if (m_battleRecorder.Count > 0)
            {
                return true;
            }
            return false;
        }

        public static List<BattleRecord> GetRecords()
        {
            List<BattleRecord> result = new List<BattleRecord>();
            result.AddRange(m_battleRecorder);
            return result;
        }

        /// <summary>
        /// Replaces all records with one BattleRecord per QualifyingRecord, in the given order.
        /// iRecordType is cast directly to CombatRecordType, and iTalentId goes into TalentLev.
        /// </summary>
        public static void SetRecords(List<QualifyingRecord> result)
        {
            Reset();
            foreach (var info in result)
            {
                BattleRecord m_battle_record = new BattleRecord();
                m_battle_record.BattleResult = (CombatRecordType)info.iRecordType;
                m_battle_record.RivalID = info.iRoleId;
                m_battle_record.WorldID = info.iWorldId;
                m_battle_record.RivalLev = info.iLevel;
                m_battle_record.RivalName = info.strName;
                m_battle_record.GuildName = info.strGuildName;
                m_battle_record.PlayerIcon = info.iHeadImgId;
                m_battle_record.TalentLev = info.iTalentId;
                m_battle_record.VipLev = info.iVipLv;
                m_battle_record.QualifyScore = info.iScore;
                m_battle_record.OccurTime = info.iTime;
                m_battle_record.ChangeScore = info.iAddScore;
                m_battle_record.ChangedOrder = info.iAddRank;

                m_battleRecorder.Add(m_battle_record);
            }
        }

        private static void Reset()
        {
            m_battleRecorder.Clear();
        }

    }
}
