/*
 * Models one hero: instance and config ids, train level, breakthrough stage, star, the config row,
 * two skill lists and a FightSoldier that turns the hero into fight attributes. Constructors fill
 * the fields through private setters, build the skill lists from given skills or the skill bank,
 * and create the FightSoldier once the rest of the state is set. The Update methods recompute only
 * when the value differs; NotifyAttributeChanged then reloads the attributes, re-signs the fight
 * power and calls listeners. A hash of the last fight power is kept for UpdateFightPower to check
 * through GenuineGuard, and BuildAttributeDiff turns two heroes' attribute differences into
 * display rows.
 */
using System.Collections.Generic;
using GameProtocol;
using UnityEngine;
using GameConfig;
using Display;
using Battle2;
using Strings;

namespace Traps
{
    public class Hero
    {
        /// <summary>
        /// Listener signature, called with no arguments after each attribute recompute in
        /// NotifyAttributeChanged.
        /// </summary>
        public delegate void AttributeChangeDelegate();

        private int m_uid;
        
        /// <summary>
        /// Kept equal to the train level by every place in this class that sets it.
        /// </summary>
        private int m_level;
        
        /// <summary>
        /// Set only through SetAttackBonusRate; no constructor sets it, so a new or cloned hero
        /// starts at 0.
        /// </summary>
        private float m_attack_bonus_rate;
        
        private float m_defense_bonus_rate;
        
        private int m_star;
        
        private int m_config_id;
        
        /// <summary>
        /// Fight attribute holder built from this hero; it supplies LastFightPower, which Power
        /// returns and SignFightPower hashes.
        /// </summary>
        private FightSoldier m_soldier_attribute;
   
        private int m_hero_train_level;

        /// <summary>
        /// Breakthrough stage; a skill is active in fights only when its unlock quality is at most
        /// this value.
        /// </summary>
        private int m_hero_degree_elevation_stage;

        /// <summary>
        /// Configs of the skills active at the current stage; rebuilt by RefreshSkillList and
        /// returned live by FightSkillConfigs.
        /// </summary>
        private List<QMSkillConfig> m_fight_skill_list = new List<QMSkillConfig>();

        /// <summary>
        /// Every non-zero skill the hero holds, active or not; RefreshSkillList filters from it
        /// whenever it is non-empty.
        /// </summary>
        private List<SkillEntry> m_all_skills = new List<SkillEntry>();

        /// <summary>
        /// Owning player, used for the formation lookup, hero lookups and the total fight power in
        /// BuildAttributeDiff.
        /// </summary>
        private PlayerData mSelfPlayer;

        private HeroConfig m_config;

        /// <summary>
        /// Multicast delegate; it is null when no listener is attached, which
        /// NotifyAttributeChanged checks before calling it.
        /// </summary>
        private AttributeChangeDelegate mAttributeChangeDelegate;
        /// <summary>
        /// 防外挂：  佣兵属性
        /// </summary>
        byte[] FightPowerSign { get; set; }

        /// <summary>
        /// Stored and returned as is; every constructor sets it to false.
        /// </summary>
        private bool m_fight_power_dirty;

        /// <summary>
        /// Builds a fresh hero at train level 1 and stage 0 with the config's base star and no
        /// given skills, so m_all_skills stays empty and RefreshSkillList fills the fight skills
        /// from the skill bank for stage 0.
        /// </summary>
        public Hero(int inst_id, int id, PlayerData selfPlayer)
        {
            SetUid(inst_id);
            SetConfigId(id);
            SetTrainLevel(1);
            SetLevel(1);
            SetDegreeStage(0);//突破度

            mSelfPlayer = selfPlayer;
            // The config has to be set before the next line reads Config().BaseStar.
            SetConfig(QMConfigCenter.Instance.HeroConfigManager.GetHeroConfig(id));
            SetStar(Config().BaseStar);

            RefreshSkillList();

            SetFightPowerDirty(false);

            // Unlike the list-taking constructor, no signature is made after this; FightPowerSign
            // stays unset until NotifyAttributeChanged, ApplySoldierSlots or SignFightPower runs.
            m_soldier_attribute = new FightSoldier(this);

        }

        /// <summary>
        /// Starts a hero from server skills at train level 1 and stage 0, taking the base star from
        /// HeroConfigManager.GetBaseStar.
        /// </summary>
        public Hero(int inst_id, int id, List<GameProtocol.HeroSkill> skill_list, PlayerData selfPlayer)
            : this(inst_id, id, skill_list, 1, 0, QMConfigCenter.Instance.HeroConfigManager.GetBaseStar(id), selfPlayer)
        { }

        public Hero(int inst_id, int id, List<GameProtocol.HeroSkill> skill_list,
                   int hero_train_level, int hero_degree_elevation_stage, int star_level, PlayerData selfPlayer)
        {
            SetUid(inst_id);
            SetConfigId(id);
            SetTrainLevel(hero_train_level);
            SetLevel(TrainLevel());
            // The stage must be set before InitSkillList, which compares each skill's unlock
            // quality against it.
            SetDegreeStage(hero_degree_elevation_stage);

            SetStar(star_level);
            mSelfPlayer = selfPlayer;
            SetConfig(QMConfigCenter.Instance.HeroConfigManager.GetHeroConfig(id));

            InitSkillList(skill_list);
            SetFightPowerDirty(false);
            m_soldier_attribute = new FightSoldier(this);

            // Signing comes last because it reads LastFightPower from the FightSoldier created on
            // the line above.
            SignFightPower();
        }

        /// <summary>
        /// Template hero with instance id -1 and an empty skill list, so InitSkillList takes its
        /// skill-bank branch; the owner is the current context's self player.
        /// </summary>
        public Hero(int id)
            : this(-1, id, new List<GameProtocol.HeroSkill>(), 1, 0, QMConfigCenter.Instance.HeroConfigManager.GetBaseStar(id), GameContext.Instance().SelfPlayer())
        {
        }

        /// <summary>
        /// 根据英雄得到此英雄用于游戏战斗的英雄实例
        /// </summary>
        /// <returns></returns>
        public Hero Clone()
        {
            // Each skill becomes a new protocol object, and the new hero builds its own SkillEntry
            // objects from them, so editing the clone's skills leaves this hero's untouched.
            // Listeners, bonus rates and the dirty flag are not carried over; the clone rebuilds
            // its config, fight skills and FightSoldier and signs its fight power. With no skills
            // here, the empty list sends the clone through the skill-bank branch of InitSkillList.
            List<HeroSkill> skill_list = new List<HeroSkill>();
            foreach (SkillEntry item in m_all_skills)
            {
                skill_list.Add(item.ToProtocol());
            }
            return new Hero(Uid(), ConfigId(),
                    skill_list, TrainLevel(), DegreeStage(), Star(), Owner());
        }
        /// <summary>
        /// 服务器给的英雄实例ID
        /// </summary>
        public int Uid()
        {
            return m_uid;
        }

        private void SetUid(int value)
        {
            m_uid = value;
        }

        public PlayerData Owner()
        {
            return mSelfPlayer;
        }

        //读表
        public int DecomposeAmount()
        {
            // Reads the decompose resource amount from the unlock config row for this hero's
            // config id.
            QMHeroUnlockConfig heroUnlockConf = QMConfigCenter.Instance.HeroUnlockManager.
                                                    GetHeroUnlockConf(ConfigId());
            return heroUnlockConf.iDecompose_res_amount;
        }

        public int TrainLevel()
        {
            return m_hero_train_level;
        }

        private void SetTrainLevel(int value)
        {
            m_hero_train_level = value;
        }

        public int Level()
        {
            return m_level;
        }

        private void SetLevel(int value)
        {
            m_level = value;
        }

        public float AttackBonusRate()
        {
            return m_attack_bonus_rate;
        }

        public void SetAttackBonusRate(float value_)
        {
            m_attack_bonus_rate = value_;
        }

        public float DefenseBonusRate()
        {
            return m_defense_bonus_rate;
        }

        public void SetDefenseBonusRate(float value_)
        {
            m_defense_bonus_rate = value_;
        }

        public int DegreeStage()
        {
            return m_hero_degree_elevation_stage;
        }

        private void SetDegreeStage(int value)
        {
            m_hero_degree_elevation_stage = value;
        }

        public int Star()
        {
            return m_star;
        }

        private void SetStar(int value)
        {
            m_star = value;
        }

        public int ConfigId()
        {
            return m_config_id;
        }

        private void SetConfigId(int value)
        {
            m_config_id = value;
        }

        /// <summary>
        /// 已上阵
        /// </summary>
        public bool IsDuplicateInFight()
        {
            // A formation entry counts only when both the config id and the instance id match, so
            // another hero of the same config with a different Uid does not; an empty list gives
            // false.
            bool ret = false;
            List<Hero> formation_list
                = mSelfPlayer.GetFightHeroes(FIGHT_LIST_TYPE.INVALID);
            for (int iIndex = 0; iIndex < formation_list.Count; iIndex++)
            {
                if ((formation_list[iIndex].ConfigId() == ConfigId())
                     && (formation_list[iIndex].Uid() == Uid()))
                {
                    ret = true;
                    break;
                }
            }
            return ret;
        }

        public HeroConfig Config()
        {
            return m_config;
        }

        private void SetConfig(HeroConfig value)
        {
            m_config = value;
        }

        public FightSoldier SoldierAttribute()
        {
            return m_soldier_attribute;
        }

        public int Power()
        {
            // Reads the FightSoldier's last computed fight power, the same value SignFightPower
            // hashes; nothing is recomputed here.
            return this.m_soldier_attribute.LastFightPower();
        }

        /// <summary>
        /// 初始化技能列表。存储所有的技能
        /// </summary>
        /// <param name="skill_list"></param>
        void InitSkillList(List<GameProtocol.HeroSkill> skill_list)
        {
            // A null list logs an error and leaves both skill lists unchanged.
            if (skill_list != null)
            {
                // Only the all-skills list is cleared here; the skill bank's fight skills are added
                // to the current list without clearing it first.
                m_all_skills.Clear();
                // The skills given (the server's, or those a clone copies) are kept as they are, and
                // the fight skills come from them as RefreshSkillList picks them; only with none given
                // does the skill bank fill both lists.
                for (int i = 0; i < skill_list.Count; ++i)
                {
                    // AddHeroSkill skips id 0, so a list holding only zero ids leaves m_all_skills
                    // empty and falls through to the skill bank.
                    AddHeroSkill(skill_list[i].iSkillID, skill_list[i].iUnlockQuality);
                }
                if (m_all_skills.Count > 0)
                {
                    RefreshSkillList();
                    return;
                }
                List<HeroSkillConfig> heroSkillConfigs
                    = QMConfigCenter.Instance.HeroSkillBankConfigManager.GetHeroAllSkillConfigs(ConfigId(), true);

                for (int i = 0; i < heroSkillConfigs.Count; ++i)
                {
                    HeroSkillConfig skillConfig = heroSkillConfigs[i];
                    if (skillConfig != null && skillConfig.SkillConfig != null)
                    {
                        // Every bank skill is stored with its UnLockDegree as the unlock quality,
                        // so a later RefreshSkillList applies the same stage rule to it.
                        SkillEntry heroSkill = AddHeroSkill(skillConfig.SkillConfig.iSkill_id, skillConfig.UnLockDegree);
                        // Only unlocked skills join the fight list: at stage 0, a skill with
                        // UnLockDegree 2 is kept in m_all_skills but left out until the stage
                        // reaches 2.
                        if (heroSkill != null && heroSkill.UnlockQuality() <= DegreeStage())
                        {
                            QMSkillConfig  qmSkillConfig
                                = QMConfigCenter.Instance.SkillConfigManager.GetSkillConfig(heroSkill.SkillId());
                            // A skill id missing from the skill config is logged and left out of
                            // the fight list while staying in m_all_skills.
                            if (qmSkillConfig != null)
                            {
                                m_fight_skill_list.Add(qmSkillConfig);
                            }
                            else
                            {
                                UnityMiddleWare.LogError("[Hero]英雄id:" + ConfigId() + "配置表中不存在技能:" + heroSkill.SkillId());
                            }
                        }
                    }
                }
            }
            else
            {
                UnityMiddleWare.LogError("[Hero]不可以添加空的技能列表");
            }
        }

        public List<QMSkillConfig> FightSkillConfigs()
        {
            // Returns the live list, which RefreshSkillList clears and refills in place, so a held
            // reference sees later changes.
            return m_fight_skill_list;
        }

        public List<SkillEntry> AllSkills()
        {
            // Returns the live list; ReplaceSkill edits its entries in place.
            return m_all_skills;
        }

        public SkillEntry FindSkill(int skill_id)
        {
            // Returns the first entry with the id, or null when none has it.
            foreach (SkillEntry item in m_all_skills)
            {
                if (item.SkillId() == skill_id)
                {
                    return item;
                }
            }
            return null;
        }

        /// <summary>
        /// 根据英雄技能的ID和解锁品质来添加英雄技能
        /// </summary>
        /// <param name="skill_id"></param>
        /// <param name="unlock_quality"></param>
        SkillEntry AddHeroSkill(int skill_id, int unlock_quality)
        {

            // Id 0 returns null and adds nothing; other ids are appended without a duplicate
            // check, so the same id given twice makes two entries.
            if (skill_id == 0)
            {
                //空技能不应该掺杂到里面来，不能用。
                return null;
            }

            SkillEntry skill = new SkillEntry(skill_id, unlock_quality);

            m_all_skills.Add(skill);

            return skill;
        }

        /// <summary>
        /// 替换技能也就是 Teaching Skill
        /// </summary>
        /// <param name="oldSkillId"></param>
        /// <param name="newSkillInfo"></param>
        public void ReplaceSkill(int oldSkillId, SkillEntry newSkillInfo)
        {
            // The found entry is edited in place, keeping its position in m_all_skills and taking
            // the new id and unlock quality as values. The fight skill list is not rebuilt here;
            // it changes on the next RefreshSkillList, such as from UpdateDegreeStage.
            SkillEntry skillInfo = FindSkill(oldSkillId);
            skillInfo.SetSkillId(newSkillInfo.SkillId());
            skillInfo.SetUnlockQuality(newSkillInfo.UnlockQuality());
        }

        /// <summary>
        /// 设置英雄 训练 级别
        /// </summary>
        public void UpdateTrainLevel(int hero_train_level_)
        {
            // Level gets the train level being applied, so it follows a change straight away.
            SetLevel(hero_train_level_);
            //需要升级
            if (this.TrainLevel() != hero_train_level_)
            {
                //1. 设置级别
                SetTrainLevel(hero_train_level_);
                //                 2.刷新属性
                NotifyAttributeChanged();
            }
        }

        /// <summary>
        /// 设置英雄的突破阶数
        /// </summary>
        public void UpdateDegreeStage(int level)
        {
            //需要升级
            if (this.DegreeStage() != level)
            {
                //1. 设置级别
                SetDegreeStage(level);
                //技能刷新
                RefreshSkillList();
                //2. 刷新属性
                NotifyAttributeChanged();
            }
        }

        /// <summary>
        /// 刷新稀有度也在配置表里面的id
        /// </summary>
        /// <param name="iStar"></param>
        public void UpdateStar(int iStar)
        {
            // An unchanged star returns at once, with no recompute or listener call.
            if (Star() != iStar)
            {
                SetStar(iStar);
                NotifyAttributeChanged();
            }
        }

        void RefreshSkillList()
        {
            // Clearing first keeps skills from an earlier stage out of the rebuilt list.
            m_fight_skill_list.Clear();

            if (m_all_skills.Count > 0)
            {
                //加载服务器有发过来的技能
                for (int iIndex = 0; iIndex < m_all_skills.Count; iIndex++)
                {
                    SkillEntry skill = m_all_skills[iIndex];
                    // Null entries are skipped; at stage 1, for example, entries with unlock
                    // quality 0 or 1 are active and one with 2 is not.
                    if ((skill != null) && (skill.UnlockQuality() <= DegreeStage()))
                    {
                        QMSkillConfig skillConfig
                            = QMConfigCenter.Instance.SkillConfigManager.GetSkillConfig(skill.SkillId());
                        if (skillConfig != null)
                        {
                            m_fight_skill_list.Add(skillConfig);
                        }
                        else
                        {
                            UnityMiddleWare.LogError("[Hero]英雄config 中不存在 Skill!ID =" + skill.SkillId());
                        }
                    }
                }
            }
            else
            {
                // With no stored skills, the bank's list for this config id and stage is used as
                // it comes.
                List<QMSkillConfig> skillConfigs
                    = QMConfigCenter.Instance.HeroSkillBankConfigManager.GetHeroSkillListByDegree(ConfigId(), DegreeStage());
                m_fight_skill_list.AddRange(skillConfigs);
            }

        }
        /// <summary>
        /// 技能库全部初始化方式。
        /// </summary>
        void InitLocalSkillList()
        {
            // Replaces the fight skills with every bank skill for this config id, without the
            // stage filter, and leaves m_all_skills as it is.
            m_fight_skill_list.Clear();

            List<QMSkillConfig> skillConfigs
                    = QMConfigCenter.Instance.HeroSkillBankConfigManager.GetHeroAllSkills(ConfigId());
            m_fight_skill_list.AddRange(skillConfigs);
        }

        /// <summary>
        /// 重新计算属性
        /// </summary>
        public void NotifyAttributeChanged()
        {
            // The recompute runs before signing, so the hash is taken of whatever LastFightPower
            // returns after LoadFromSoldier, and listeners run only after both.
            m_soldier_attribute.LoadFromSoldier(this, true);
            SignFightPower();

            if (mAttributeChangeDelegate != null)
            {
                mAttributeChangeDelegate();
            }
        }

        public void AddAttributeListener(AttributeChangeDelegate value)
        {
            // Uses delegate combination: adding the same handler twice makes it run twice, and
            // each remove takes away one occurrence.
            mAttributeChangeDelegate += value;
        }

        public void RemoveAttributeListener(AttributeChangeDelegate value)
        {
            mAttributeChangeDelegate -= value;
        }

        public void ClearAttributeListeners()
        {
            // Drops every listener at once.
            mAttributeChangeDelegate = null;
        }

        /// <summary>
        /// 用于升级操作的耗材，暂时不要使用。
        /// </summary>
        /// <param name="levelupHeroSkillIds"></param>
        /// <param name="levelupItemIds"></param>
        public void UpdateFromFormation(List<int> levelupHeroSkillIds, List<int> levelupItemIds)
        {
            // For each item id, the hero with that config id is looked up and its ConfigId
            // collected; ids with no hero are dropped.
            List<int> soldierIndexes = new List<int>();
            for (int iIndex = 0; iIndex < levelupItemIds.Count; iIndex++)
            {
                int itemID = levelupItemIds[iIndex];
                Hero hero = mSelfPlayer.FindHeroByConfigId(itemID);
                if (hero != null)
                    soldierIndexes.Add(hero.ConfigId());
            }
            ApplySoldierSlots(levelupHeroSkillIds, soldierIndexes);
        }


        public void ApplySoldierSlots(List<int> levelupHeroSkillIds, List<int> soldierIndex)
        {
            // Applies the extra skills and soldier ids to the attributes and re-signs; unlike
            // NotifyAttributeChanged, no listener is called.
            m_soldier_attribute.ApplySoldierAttributes(this, levelupHeroSkillIds, soldierIndex, true);
            SignFightPower();
        }
        /// <summary>
        /// 重置自己的信息
        /// </summary>
        public void ResetToBase()
        {
            // Each step goes through an Update method, so only values that differ from train level
            // 1, stage 0 and the base star trigger a recompute and listener call; up to three can
            // happen, and a hero already at base triggers none.
            UpdateTrainLevel(1);
            UpdateDegreeStage(0);
            UpdateStar(Config().BaseStar);
        }

        public static List<List<PicTextItem>> BuildAttributeDiff(Hero current, Hero target, int fight_value)
        {
            // Each row holds two items: an up or down label and the absolute difference, tagged
            // Tier.Partial when the target is higher and Tier.Overflow when lower. Rows come in a
            // fixed order and only for non-zero differences; max HP 1200 on the target against
            // 1000 on current gives the up label, "200" and Tier.Partial.
            List<List<PicTextItem>> rt = new List<List<PicTextItem>>();
            int diff;

            {
                List<PicTextItem> list = new List<PicTextItem>();

                diff = target.SoldierAttribute().ClampedAttack() - current.SoldierAttribute().ClampedAttack();

                if (diff != 0)
                {
                    // The attack label follows the current hero's output type: physical, cure, or
                    // magic for any other type.
                    if (current.SoldierAttribute().OutputType() == SOLDIER_OUTPUT_TYPE.SOLDIER_ATK_PHY)
                    {
                        list.Add(new PicTextItem(diff > 0 ? EncodedStringCache.PhysicalAttackUpText() : EncodedStringCache.PhysicalAttackDownText()));
                    }
                    else if (current.SoldierAttribute().OutputType() == SOLDIER_OUTPUT_TYPE.SOLDIER_CURE)
                    {
                        list.Add(new PicTextItem(diff > 0 ? EncodedStringCache.CureAttackUpText() : EncodedStringCache.CureAttackDownText()));
                    }
                    else
                    {
                        list.Add(new PicTextItem(diff > 0 ? EncodedStringCache.MagicAttackUpText() : EncodedStringCache.MagicAttackDownText()));
                    }

                    list.Add(new PicTextItem(Mathf.Abs(diff).ToString(), diff > 0 ? Tier.Partial : Tier.Overflow));
                    rt.Add(list);
                }
            }

            {
                List<PicTextItem> list = new List<PicTextItem>();

                diff = target.SoldierAttribute().MaxHp().Value() - current.SoldierAttribute().MaxHp().Value();

                if (diff != 0)
                {
                    list.Add(new PicTextItem(diff > 0 ? EncodedStringCache.MaxHpUpText() : EncodedStringCache.MaxHpDownText()));
                    list.Add(new PicTextItem(Mathf.Abs(diff).ToString(), diff > 0 ? Tier.Partial : Tier.Overflow));
                    rt.Add(list);
                }
            }

            {
                List<PicTextItem> list = new List<PicTextItem>();

                diff = target.SoldierAttribute().FightMagicDefense().Value() - current.SoldierAttribute().FightMagicDefense().Value();

                if (diff != 0)
                {
                    list.Add(new PicTextItem(diff > 0 ? EncodedStringCache.MagicDefenseUpText() : EncodedStringCache.MagicDefenseDownText()));
                    list.Add(new PicTextItem(Mathf.Abs(diff).ToString(), diff > 0 ? Tier.Partial : Tier.Overflow));
                    rt.Add(list);
                }
            }

            {
                List<PicTextItem> list = new List<PicTextItem>();

                diff = target.SoldierAttribute().FightPhysicalDefense().Value() - current.SoldierAttribute().FightPhysicalDefense().Value();

                if (diff != 0)
                {
                    list.Add(new PicTextItem(diff > 0 ? EncodedStringCache.PhysiczalviNiaseUpText() : EncodedStringCache.PhysiczalviNiaseDownText()));
                    list.Add(new PicTextItem(Mathf.Abs(diff).ToString(), diff > 0 ? Tier.Partial : Tier.Overflow));
                    rt.Add(list);
                }
            }

            {
                List<PicTextItem> list = new List<PicTextItem>();

                // Damage offset and, below, flat defense are compared as floats, so any non-zero
                // difference, however small, gives a row printed with float formatting.
                float fdiff = target.SoldierAttribute().DamageOffset() - current.SoldierAttribute().DamageOffset();

                if (fdiff != 0)
                {
                    list.Add(new PicTextItem(fdiff > 0 ? EncodedStringCache.DamageOffsetUpText() : EncodedStringCache.DamageOffsetDownText()));
                    list.Add(new PicTextItem(Mathf.Abs(fdiff).ToString(), fdiff > 0 ? Tier.Partial : Tier.Overflow));
                    rt.Add(list);
                }
            }

            {
                List<PicTextItem> list = new List<PicTextItem>();

                float fdiff = target.SoldierAttribute().FlatDefense() - current.SoldierAttribute().FlatDefense();

                if (fdiff != 0)
                {
                    list.Add(new PicTextItem(fdiff > 0 ? EncodedStringCache.FlatDefenseUpText() : EncodedStringCache.FlatDefenseDownText()));
                    list.Add(new PicTextItem(Mathf.Abs(fdiff).ToString(), fdiff > 0 ? Tier.Partial : Tier.Overflow));
                    rt.Add(list);
                }
            }

            {
                List<PicTextItem> list = new List<PicTextItem>();

                // The rate difference is cast to int, which drops the fraction toward zero: a
                // difference of 0.8 becomes 0 and gives no row, and -1.5 becomes -1.
                diff = (int)(target.SoldierAttribute().FightLuckHitRate().Value() - current.SoldierAttribute().FightLuckHitRate().Value());

                if (diff != 0)
                {
                    list.Add(new PicTextItem(diff > 0 ? EncodedStringCache.LuckHitRateUpText() : EncodedStringCache.LuckHitRateDownText()));
                    list.Add(new PicTextItem(Mathf.Abs(diff).ToString(), diff > 0 ? Tier.Partial : Tier.Overflow));
                    rt.Add(list);
                }
            }

            {
                List<PicTextItem> list = new List<PicTextItem>();

                diff = target.SoldierAttribute().FightLuckyDefenseRate().Value() - current.SoldierAttribute().FightLuckyDefenseRate().Value();

                if (diff != 0)
                {
                    list.Add(new PicTextItem(diff > 0 ? EncodedStringCache.LuckyDefenseRateUpText() : EncodedStringCache.LuckyDefenseRateDownText()));
                    list.Add(new PicTextItem(Mathf.Abs(diff).ToString(), diff > 0 ? Tier.Partial : Tier.Overflow));
                    rt.Add(list);
                }
            }

            {
                List<PicTextItem> list = new List<PicTextItem>();

                diff = (int)(target.SoldierAttribute().FightHitRate().Value() - current.SoldierAttribute().FightHitRate().Value());

                if (diff != 0)
                {
                    list.Add(new PicTextItem(diff > 0 ? EncodedStringCache.HitRateUpText() : EncodedStringCache.HitRateDownText()));
                    list.Add(new PicTextItem(Mathf.Abs(diff).ToString(), diff > 0 ? Tier.Partial : Tier.Overflow));
                    rt.Add(list);
                }
            }

            {
                List<PicTextItem> list = new List<PicTextItem>();

                diff = (int)( target.SoldierAttribute().FightDodgeRate().Value() - current.SoldierAttribute().FightDodgeRate().Value());

                if (diff != 0)
                {
                    list.Add(new PicTextItem(diff > 0 ? EncodedStringCache.DodgeRateUpText() : EncodedStringCache.DodgeRateDownText()));
                    list.Add(new PicTextItem(Mathf.Abs(diff).ToString(), diff > 0 ? Tier.Partial : Tier.Overflow));
                    rt.Add(list);
                }
            }

            {
                List<PicTextItem> list = new List<PicTextItem>();

                diff = target.SoldierAttribute().BeHealValue().Value() - current.SoldierAttribute().BeHealValue().Value();

                if (diff != 0)
                {
                    list.Add(new PicTextItem(diff > 0 ? EncodedStringCache.BeHealUpText() : EncodedStringCache.BeHealDownText()));
                    list.Add(new PicTextItem(Mathf.Abs(diff).ToString(), diff > 0 ? Tier.Partial : Tier.Overflow));
                    rt.Add(list);
                }
            }

            // This row compares the target owner's total fight power with the given fight_value,
            // not the two heroes' own powers; 5300 against 5000 shows "300" as an increase. It is
            // left out when fight_value is 0 or less or the target has no owner.
            if (fight_value > 0 && target.Owner() != null)
            {
                int fight_diff = target.Owner().FightPower() - fight_value;
                if (fight_diff != 0)
                {
                    List<PicTextItem> list = new List<PicTextItem>();
                    list.Add(new PicTextItem(fight_diff > 0 ? EncodedStringCache.FightPowerUpText() : EncodedStringCache.FightPowerDownText()));
                    list.Add(new PicTextItem(Mathf.Abs(fight_diff).ToString(), fight_diff > 0 ? Tier.Partial : Tier.Overflow));
                    rt.Add(list);
                }
            }

            return rt;
        }

        public void UpdateFightPower()
        {
            // The stored signature is checked twice against fresh hashes: first of the last fight
            // power, then of the preview fight power, and each result is reported to GenuineGuard
            // separately. Both use BitConverter bytes, matching how SignFightPower encodes the
            // value.
            byte[] mBytes = System.BitConverter.GetBytes(m_soldier_attribute.LastFightPower());

            bool bIsModify = GenuineGuard.VerifySha1(mBytes, FightPowerSign);

            GenuineGuard.ReportGenuineResult(bIsModify, GENUINE_TYPE.FIGHT_POWER);

            //被增幅后的战斗力
            int nMagnifyfightingPoint = m_soldier_attribute.PreviewFightPower(this);

            //被增幅后的战斗力
            byte[] nMagnifyBytes = System.BitConverter.GetBytes(nMagnifyfightingPoint);

            bool bIsMagnifyModify = GenuineGuard.VerifySha1(nMagnifyBytes, FightPowerSign);

            GenuineGuard.ReportGenuineResult(bIsMagnifyModify, GENUINE_TYPE.FIGHT_POWER);

        }
        public void SignFightPower()
        {
            // Hashes the four bytes of the last fight power through GenuineGuard.Sha1Hash; this is
            // the signature UpdateFightPower checks against.
            byte[] bSceneResultBytes = System.BitConverter.GetBytes(m_soldier_attribute.LastFightPower());

            FightPowerSign = GenuineGuard.Sha1Hash(bSceneResultBytes);
        }

        public void SetFightPowerDirty(bool value) 
        {
            m_fight_power_dirty = value;
        }

        public bool IsFightPowerDirty()
        {
            return m_fight_power_dirty;  
        }
    }
}
