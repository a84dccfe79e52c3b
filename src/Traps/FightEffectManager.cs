/*
 * Builds and serves pools of reusable battle effect objects keyed by effect name. The preload
 * methods walk a soldier's or a monster's skills, the skills' outputs, buffs, summoned traps and
 * summoned monsters, and call AddEffect for every effect name found. AddEffect wraps a GameObject
 * already held by ResourceManager into a FightEffect pool, or adds one more clone to an existing
 * pool. Callers then take and return instances through GetEffectObject and ReleaseEffectObject.
 * The handled-monster and handled-trap sets keep the walk from repeating or looping when skills
 * summon monsters or traps reference each other.
 */
namespace Traps
{
    using Battle2;
    using Display;
    using Strings;
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using UnityEngine;

    public static class FightEffectManager
    {
        /// <summary>
        /// One pool per effect name; AddEffect adds entries, and only ClearAllPools removes them.
        /// </summary>
        private static Dictionary<string, FightEffect> m_effect_pool = new Dictionary<string, FightEffect>();
        /// <summary>
        /// Soldier IDs of non-monster roles already preloaded through PreloadUnitEffects.
        /// </summary>
        private static HashSet<int> m_handled_heros = new HashSet<int>();
        /// <summary>
        /// Monster IDs whose effects have been walked; checked before following a summon, so each
        /// monster's tree is walked once until ClearAllPools.
        /// </summary>
        private static HashSet<int> m_handled_monsters = new HashSet<int>();
        /// <summary>
        /// Trap IDs walked in the current skill; AddSkillEffect clears it for each skill, so
        /// deduplication spans only one skill's trap tree.
        /// </summary>
        private static HashSet<int> m_handled_traps = new HashSet<int>();

        public static void ClearAllPools()
        {
            m_effect_pool.Clear();
            m_handled_traps.Clear();
            m_handled_heros.Clear();
            m_handled_monsters.Clear();
        }

        public static bool HasEffect(string effect_name)
        {
            if (m_effect_pool.ContainsKey(effect_name))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Returns null when the name has no pool, after FindEffectHolder has logged it.
        /// </summary>
        public static GameObject GetEffectObject(string effect_name)
        {
            AutoClonedObject automatedclonedobject = FindEffectHolder(effect_name);
            if (automatedclonedobject != null)
            {
                return automatedclonedobject.AcquireObject();
            }
            return null;
        }

        public static void ReleaseEffectObject(string effect_name, GameObject effect)
        {
            AutoClonedObject automatedclonedobject = FindEffectHolder(effect_name);
            if (automatedclonedobject != null)
            {
                automatedclonedobject.ReleaseObject(effect);
            }
        }

        /// <summary>
        /// A null or empty name returns null without logging; a non-empty name that has no pool is
        /// logged and returns null.
        /// </summary>
        public static AutoClonedObject FindEffectHolder(string effect_name)
        {
            if (!string.IsNullOrEmpty(effect_name))
            {
                if (HasEffect(effect_name))
                {
                    return m_effect_pool[effect_name];
                }
                UnityMiddleWare.LogError(EncodedStringCache.YT() + effect_name);
            }
            return null;
        }

        /// <summary>
        /// Preloads a fixed shared effect, the birth effect and the effects of the normal,
        /// positive, passive and auto skills, then records the role as handled. Every request here
        /// is non-exclusive, so each call for another unit adds one more clone to each effect that
        /// is already pooled.
        /// </summary>
        public static void PreloadUnitEffects(FightSoldier fight_role)
        {
            if (fight_role != null)
            {
                AddEffect(EncodedStringCache.wp(), false);
                AddEffect(fight_role.BirthEffectName(), false);
                List<SkillInstance> item = fight_role.NormalSkills();
                item.AddRange(fight_role.PositiveSkills());
                item.AddRange(fight_role.AllPassiveSkills());
                item.AddRange(fight_role.AutoSkills());
                for (int i = 0; i < item.Count; i++)
                {
                    SkillInstance skill = item[i];
                    AddSkillEffect(skill, false);
                }
                FightRoleConfig role_conf = fight_role.RoleConfig();
                RecordHandledRole(role_conf);
            }
            else
            {
                UnityMiddleWare.LogError(EncodedStringCache.Yt());
            }
        }

        /// <summary>
        /// Monsters and other roles go to separate sets according to FightRoleConfig.IsMonster; a
        /// null config does nothing.
        /// </summary>
        private static void RecordHandledRole(FightRoleConfig role_conf)
        {
            if (role_conf != null)
            {
                if (FightRoleConfig.IsMonster(role_conf))
                {
                    if (!m_handled_monsters.Contains(role_conf.SoldierID))
                    {
                        m_handled_monsters.Add(role_conf.SoldierID);
                    }
                }
                else if (!m_handled_heros.Contains(role_conf.SoldierID))
                {
                    m_handled_heros.Add(role_conf.SoldierID);
                }
            }
        }

        /// <summary>
        /// Records the monster before walking its skills, so a skill that summons the same monster
        /// does not recurse back into it. Normal attack IDs are appended to the list from Skills,
        /// and all entries are walked as skill IDs. is_only reaches the birth effect and the
        /// skills, but wound, buff and trap effects are always non-exclusive. A monster with no
        /// config for the current small level is logged.
        /// </summary>
        public static void PreloadMonsterEffects(int monster_id, bool is_only = false)
        {
            MonsterConfig configByMonsterIdAndSmallLevId = QMConfigCenter.Instance.MonsterConfigManager.GetConfigByMonsterIdAndSmallLevId(monster_id, GameContext.GetInstance().GetSmallLevelId());
            if (configByMonsterIdAndSmallLevId != null)
            {
                RecordHandledRole(configByMonsterIdAndSmallLevId);
                AddEffect(configByMonsterIdAndSmallLevId.BirthEffectName, is_only);
                List<int> skills = configByMonsterIdAndSmallLevId.Skills;
                List<GameConfig.QMNormalAttack> normalAttacks = configByMonsterIdAndSmallLevId.NormalAttacks;
                for (int j = 0; j < normalAttacks.Count; j++)
                {
                    GameConfig.QMNormalAttack attack = normalAttacks[j];
                    skills.Add(attack.iID);
                }
                for (int i = 0; i < skills.Count; i++)
                {
                    int skill_id = skills[i];
                    AddSkillEffect(skill_id, is_only);
                }
            }
            else
            {
                UnityMiddleWare.LogError(EncodedStringCache.YU() + monster_id);
            }
        }

        /// <summary>
        /// Creates a pool the first time a name is seen, from the GameObject that ResourceManager
        /// holds under that name. Each later non-exclusive request adds one clone: three units
        /// sharing a birth effect give one clone from the constructor plus two added, three in all.
        /// An exclusive request for an existing pool is logged and changes nothing. A null resource
        /// or a non-GameObject is logged, and no pool is made.
        /// </summary>
        private static void AddEffect(string name, bool is_only = false)
        {
            if (!string.IsNullOrEmpty(name))
            {
                if (!HasEffect(name))
                {
                    object unityobject = ResourceManager.Instance().GetResource(name);
                    if (unityobject != null)
                    {
                        GameObject go = unityobject as GameObject;
                        if (go != null)
                        {
                            FightEffect effect = new FightEffect(name, go, ResourcePool.Instance.Trans, is_only);
                            m_effect_pool.Add(name, effect);
                        }
                        else
                        {
                            UnityMiddleWare.LogError(EncodedStringCache.Yu() + name + EncodedStringCache.YV() + unityobject.GetType() + EncodedStringCache.Yv());
                        }
                    }
                    else
                    {
                        UnityMiddleWare.LogError(EncodedStringCache.YW() + name);
                    }
                }
                else if (is_only)
                {
                    UnityMiddleWare.LogError(EncodedStringCache.Yw());
                }
                else
                {
                    AutoClonedObject automatedclonedobject = FindEffectHolder(name);
                    if (automatedclonedobject != null)
                    {
                        automatedclonedobject.AddCloneObject();
                    }
                }
            }
        }

        /// <summary>
        /// Passive-sort skills skip their own effect name, but their outputs, buffs, traps and
        /// trigger effect are still walked.
        /// </summary>
        private static void AddSkillEffect(SkillInstance skill, bool is_only = false)
        {
            if (skill != null)
            {
                SKILL_EFFECT_TYPE otype = skill.GetSkillEffectType();
                if (otype != SKILL_EFFECT_TYPE.SORT_PASSIVE_SKILL)
                {
                    AddEffect(skill.GetEffectName(), is_only);
                }
                List<SkillInstance.SkillDirectOutput> damageOutputs = skill.GetDirectOutputs();
                for (int j = 0; j < damageOutputs.Count; j++)
                {
                    SkillInstance.SkillDirectOutput item = damageOutputs[j];
                    AddEffect(item.WoundEffect, false);
                    SKILL_OUTPUT_TYPE outputType = item.OutputType;
                    // Summon outputs carry a monster ID in OutputValue: that monster's model is
                    // preloaded and, unless it has already been handled, its effects too. A
                    // trigger-trap output walks the skill's nested skill with the same is_only.
                    if (((outputType != SKILL_OUTPUT_TYPE.OUTPUT_TYPE_SUMMONED_SOLDIERS_NORMAL) && (outputType != SKILL_OUTPUT_TYPE.OUTPUT_TYPE_SUMMONED_MERCENARIES_NORMAL)) && ((outputType != SKILL_OUTPUT_TYPE.OUTPUT_TYPE_SUMMONED_SOLDIERS_BOSS) && (outputType != SKILL_OUTPUT_TYPE.OUTPUT_TYPE_SUMMONED_MERCENARIES_BOSS)))
                    {
                        if (outputType == SKILL_OUTPUT_TYPE.OUTPUT_TYPE_TRIGGER_TRAP)
                        {
                            if (skill.GetNestedSkill() != null)
                            {
                                AddSkillEffect(skill.GetNestedSkill(), is_only);
                            }
                        }
                    }
                    else
                    {
                        int outputValue = item.OutputValue;
                        MonsterConfig configByMonsterIdAndSmallLevId = QMConfigCenter.Instance.MonsterConfigManager.GetConfigByMonsterIdAndSmallLevId(outputValue, GameContext.GetInstance().GetSmallLevelId());
                        if (configByMonsterIdAndSmallLevId != null)
                        {
                            FightRoleModelManager.PreloadModel(configByMonsterIdAndSmallLevId.ModelName, false);
                            if (!m_handled_monsters.Contains(outputValue))
                            {
                                PreloadMonsterEffects(outputValue, false);
                            }
                        }
                    }
                }
                // Cleared for each skill, including any nested skills walked above, before this
                // skill's traps are walked.
                m_handled_traps.Clear();
                ReadOnlyCollection<BuffState> bufferOutputs = skill.GetDirectBuffs();
                int buffCount = bufferOutputs.Count;
                for (int i = 0; i < buffCount; i++)
                {
                    BuffState buff = bufferOutputs[i];
                    if (buff != null)
                    {
                        AddBuffEffect(buff.GetConfig());
                    }
                }
                ReadOnlyCollection<TrapRuntimeData> summonedTraps = skill.GetDirectTraps();
                int trapCount = summonedTraps.Count;
                for (int j = 0; j < trapCount; j++)
                {
                    TrapRuntimeData trap = summonedTraps[j];
                    if (trap != null)
                    {
                        AddTrapEffect(trap.GetConfig());
                    }
                }
                // The trigger effect is added last, with the caller's is_only.
                AddEffect(skill.GetTriggerEffect(), is_only);
            }
        }

        /// <summary>
        /// Builds a SkillInstance from the config for the ID; an unknown ID is ignored without
        /// logging.
        /// </summary>
        private static void AddSkillEffect(int skill_id, bool is_only = false)
        {
            GameConfig.QMSkillConfig skillConfig = QMConfigCenter.Instance.SkillConfigManager.GetSkillConfig(skill_id);
            if (skillConfig != null)
            {
                SkillInstance skill = new SkillInstance(skillConfig);
                AddSkillEffect(skill, is_only);
            }
        }

        /// <summary>
        /// AddEffect skips any of the three names that is null or empty.
        /// </summary>
        private static void AddBuffEffect(BuffConfig buff_config)
        {
            if (buff_config != null)
            {
                AddEffect(buff_config.BirthEffectName, false);
                AddEffect(buff_config.DurativeEffectName, false);
                AddEffect(buff_config.EndEffectName, false);
            }
        }

        /// <summary>
        /// The trap ID is marked before its work effects are walked, so a trap that adds itself,
        /// directly or through other traps, is walked only once per skill. Buff work effects add
        /// buff effects by buff ID, add-trap work effects recurse by trap ID, and summon work
        /// effects preload the monster's model and, if it has not been handled, its effects.
        /// </summary>
        private static void AddTrapEffect(TrapConfig trap_config)
        {
            if ((trap_config != null) && !m_handled_traps.Contains(trap_config.ID))
            {
                m_handled_traps.Add(trap_config.ID);
                AddEffect(trap_config.TriggerPreEffect, false);
                AddEffect(trap_config.BirthEffect, false);
                AddEffect(trap_config.DurativeEffect, false);
                AddEffect(trap_config.EndEffect, false);
                for (int i = 0; i < trap_config.WorkEffects.Count; i++)
                {
                    TrapConfig.TrapWorkEffect item = trap_config.WorkEffects[i];
                    if (item != null)
                    {
                        TRAP_WORK_TYPE workType = item.WorkType;
                        if ((workType == TRAP_WORK_TYPE.TRAP_WORK_TYPE_ADD_BUFF) || (workType == TRAP_WORK_TYPE.TRAP_WORK_TYPE_REMOVE_BUFF))
                        {
                            int workParam = item.WorkParam;
                            BuffConfig buffConfig = QMConfigCenter.Instance.BuffConfigManager.GetBuffConfig(workParam);
                            AddBuffEffect(buffConfig);
                        }
                        else if (workType == TRAP_WORK_TYPE.TRAP_WORK_TYPE_ADD_TRAP)
                        {
                            int trapId = item.WorkParam;
                            TrapConfig trapConfig = QMConfigCenter.Instance.TrapConfigManager.GetTrapConfig(trapId);
                            AddTrapEffect(trapConfig);
                        }
                        else if ((workType == TRAP_WORK_TYPE.TRAP_WORK_TYPE_SUMMONED_SOLDIERS) || (workType == TRAP_WORK_TYPE.TRAP_WORK_TYPE_SUMMONED_MERCENARIES))
                        {
                            int monsterId = item.WorkParam;
                            MonsterConfig configByMonsterIdAndSmallLevId = QMConfigCenter.Instance.MonsterConfigManager.GetConfigByMonsterIdAndSmallLevId(monsterId, GameContext.GetInstance().GetSmallLevelId());
                            if (configByMonsterIdAndSmallLevId != null)
                            {
                                FightRoleModelManager.PreloadModel(configByMonsterIdAndSmallLevId.ModelName, false);
                                if (!m_handled_monsters.Contains(monsterId))
                                {
                                    PreloadMonsterEffects(monsterId, false);
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// An effect pool with an exclusive mode, m_is_only, that uses the prefab itself as the
        /// single instance instead of a clone until a non-exclusive request converts it.
        /// </summary>
        public class FightEffect : AutoClonedObject
        {
            protected bool m_is_only;

            public FightEffect(string name, GameObject effect, Transform parent_trans) : base(name, effect, parent_trans)
            {
            }

            /// <summary>
            /// In exclusive mode the prefab's bone animation data is loaded and initialised and the
            /// prefab object itself is pooled; otherwise one clone is made. The fields are assigned
            /// directly instead of through the base constructor.
            /// </summary>
            public FightEffect(string name, GameObject effect, Transform parent_trans, bool is_only)
            {
                this.name = name;
                this.prefab = effect;
                this.parentTransform = parent_trans;
                this.availableObjects.Clear();
                this.activeObjects.Clear();
                this.m_is_only = is_only;
                if (is_only)
                {
                    SmoothMoves.BoneAnimation componentInChildren = UnityMiddleWare.GetComponentInChildren<SmoothMoves.BoneAnimation>(this.prefab, true);
                    if (componentInChildren != null)
                    {
                        BoneAnimationUtil.LoadAnimationData(componentInChildren, this.name);
                        componentInChildren.InitBoneAnimation();
                    }
                    this.AddAvailableObject(this.prefab);
                }
                else
                {
                    this.AddCloneObject();
                }
            }

            /// <summary>
            /// Reparents the object under the pool transform and resets its local position, scale
            /// and rotation, so every pooled instance starts from the same pose; a null object is
            /// logged.
            /// </summary>
            public override void AddAvailableObject(GameObject go)
            {
                if (go != null)
                {
                    Transform transform = go.transform;
                    transform.parent = this.parentTransform;
                    transform.localPosition = Vector3.zero;
                    transform.localScale = Vector3.one;
                    transform.localRotation = Quaternion.identity;
                    this.availableObjects.Add(go);
                }
                else
                {
                    UnityMiddleWare.LogError(EncodedStringCache.auk());
                }
            }

            /// <summary>
            /// Converting an exclusive pool drops the prefab from the available list (exactly one
            /// entry is expected, otherwise it is logged), clears the flag and adds a clone through
            /// the nested call. Execution then continues and adds a second clone, so conversion
            /// leaves two clones. For prefabs with a bone animation, the data for this name is
            /// cleared before instantiation and loaded into the clone afterwards; other prefabs use
            /// the base clone. Returns null when there is no prefab.
            /// </summary>
            public override GameObject AddCloneObject()
            {
                GameObject go = null;
                if (this.prefab != null)
                {
                    if (this.m_is_only)
                    {
                        if (this.availableObjects.Count == 1)
                        {
                            this.availableObjects.RemoveAt(0);
                        }
                        else
                        {
                            UnityMiddleWare.LogError(EncodedStringCache.auL() + this.name);
                        }
                        this.m_is_only = false;
                        this.AddCloneObject();
                    }
                    SmoothMoves.BoneAnimation componentInChildren = UnityMiddleWare.GetComponentInChildren<SmoothMoves.BoneAnimation>(this.prefab, true);
                    if (componentInChildren != null)
                    {
                        BoneAnimationUtil.ClearAnimationData(componentInChildren, this.name);
                        go = UnityMiddleWare.InstantiateGameObject(this.prefab);
                        if (go != null)
                        {
                            SmoothMoves.BoneAnimation cloneAnimation = UnityMiddleWare.GetComponentInChildren<SmoothMoves.BoneAnimation>(go, true);
                            if (cloneAnimation != null)
                            {
                                BoneAnimationUtil.LoadAnimationData(cloneAnimation, this.name);
                                cloneAnimation.InitBoneAnimation();
                            }
                            this.AddAvailableObject(go);
                        }
                        else
                        {
                            UnityMiddleWare.LogError(EncodedStringCache.aul() + this.name);
                        }
                    }
                    else
                    {
                        go = base.AddCloneObject();
                    }
                }
                return go;
            }
        }
    }
}
