/*
 * Base for battle buffs: it binds a buff to a target and a source soldier, tracks timing and
 * removal, and plays the buff's visual effect phases. InitializeFromTemplate, InitializeFromConfig
 * and InitializeForSoldierId fill that state, look up the target's behaviour through
 * FightController, load effects and record a real-time start. CheckExpire is then polled to flag
 * removal by time or by a position-switch skill that no longer points at the target. SetRemoved
 * stops the effect and deletes the colour cell keyed by the buff's GUID. Effects run BIRTH,
 * DURATIVE, END: the first existing phase is attached, and each finished phase attaches the next
 * through PlayNextEffect.
 */
using System;
using UnityEngine;
using SmoothMoves;
using Display;
using Battle2;
using Traps;

namespace IntroBehaviours
{
    /// <summary>
    /// Subclasses set their buff type and handle type in their constructors. SetBuffType also fixes
    /// the action type by calling the subclass's ResolveActionType with time 0.
    /// </summary>
    public abstract class Buff : IServerRUID
	{	
		public const string TagBlue = "[6dd0ff]";
		
		public const string TagRed = "[ff3330]";
		
		public const string TagGreen = "[84ff00]";		
		
		public static readonly Color ColorNavy = new Color(30,44,111);
		
		public static readonly Color ColorMaroon = new Color(84,0,0);
		
		public static readonly Color ColorDarkGreen = new Color(6,68,0);
		
		/// <summary>
		/// FOREVER buffs never expire by time, loop their durative effect and get no flying text.
		/// ONCE and DURATION both expire once durationTime has passed since the start time.
		/// </summary>
		public enum BUFF_DURATION_TYPE
        {
            ONCE,
            DURATION,
            FOREVER
        }

        /// <summary>
        /// The phase loops step through these by integer value from BIRTH to END, so the values
        /// must stay ascending and contiguous in play order.
        /// </summary>
        public enum EFFECT_TYPE
        {
            BIRTH = 0,

            DURATIVE,

            END,
        }

        public enum BUFF_SOURCE_TYPE
        {
            EQUIPMENT,

            SKILL,

            TRAP,

            SOLDIER_ATTRIBUTE,

            BUFF,
        }

        /// <summary>
        /// Records what created a buff. For SKILL sources SourceObject1 is cast directly to
        /// SkillInstance, and for TRAP sources to Trap, so any other object there makes those casts
        /// throw. The Initialize methods replace the source with a copy whose SourceObject2 holds
        /// the BuffState or the buff id.
        /// </summary>
        public class BuffSource
        {
            public BuffSource(BUFF_SOURCE_TYPE source_type, object source_object_1)
            {
                SourceType = source_type;
                SourceObject1 = source_object_1;
            }

            public BuffSource(BUFF_SOURCE_TYPE source_type, object source_object_1, object source_object_2)
                : this(source_type, source_object_1)
            {
                SourceObject2 = source_object_2;
            }

            public BUFF_SOURCE_TYPE SourceType { get; private set; }

            public object SourceObject1 { get; private set; }

            public object SourceObject2 { get; private set; }
        }

		public Buff()
        {
			// Each instance gets a fresh GUID as its cell id. SoldierBuffEffect tracks the colour
			// effect under this key, and SetRemoved deletes it by the same key.
			SetCellId(System.Guid.NewGuid().ToString());
        }

        public abstract BUFF_ACTION_TYPE ResolveActionType(float current_time);

        public abstract void HandleEvent(object source);

        /// <summary>
        /// Resets the buff id to 0 and needs a non-null target, whose party and id locate its
        /// behaviour. It neither loads effects nor sets a config; InitializeFromTemplate and
        /// InitializeFromConfig do that after calling it.
        /// </summary>
        public virtual void InitializeBuff(FightSoldier target_soldier, FightSoldier source_soldier, BuffSource buff_src, float param, BUFF_DURATION_TYPE duration_type, float duration_time, float gap_time)
        {
            SetBuffId(0);

            SetSourceSoldier(source_soldier);
            SetBuffSource(buff_src);

            targetSoldierAttribute = target_soldier;
        
            buffParam = param;
            durationType = duration_type;

            durationTime = duration_time;

            gapTime = gap_time;

            SetEffectPlaying(false);

            // With false, SetRemoved only clears the removal flag; nothing is stopped or deleted.
            SetRemoved(false);

            var target_party_type = targetSoldierAttribute.BaseParty();
            var target_soldier_id = targetSoldierAttribute.UserSoldierId();
            targetSoldierBehaviour = FightController.GetInstance().GetSoldierById(target_party_type, target_soldier_id);

            // Taken as real time since startup from TimeScaleManager; IsDurationOver measures
            // elapsed time against this value.
            startTime = TimeScaleManager.RealTimeSinceStartup();
        }

        /// <summary>
        /// With a null buff_state, InitializeBuff is never called, so only the passed buff source
        /// is stored before it is read.
        /// </summary>
        public virtual void InitializeFromTemplate(FightSoldier target_soldier, FightSoldier source_soldier, BuffSource buff_src, BUFF_DURATION_TYPE duration_type, BuffState buff_state)
        {
            SetBuffSource(buff_src);
            if (buff_state != null)
            {
                InitializeBuff(target_soldier, source_soldier, buff_src, buff_state.GetParam(), duration_type, buff_state.GetDurationTime(), buff_state.GetGapTime());

                if (buff_state.GetConfig() != null)
                {
                    SetBuffConfig(buff_state.GetConfig());
                    SetBuffId(buff_state.GetConfig().ID);
                }
            }

            // The source keeps its type and first object and gains the BuffState as its second
            // object, which stays null when no state was given.
            SetBuffSource(new BuffSource(GetBuffSource().SourceType, GetBuffSource().SourceObject1, buff_state));
            LoadEffects();
            // The start time is taken again after effects load, so loading time does not count
            // toward the duration.
            startTime = TimeScaleManager.RealTimeSinceStartup();
        }

        public virtual void InitializeFromConfig(FightSoldier target_soldier, FightSoldier source_soldier, BuffSource buff_src, BUFF_DURATION_TYPE duration_type, BuffConfig buff_config)
        {
            if (buff_config != null)
            {
                // Param, duration and gap come from the config. The config and its id are stored
                // after InitializeBuff, because InitializeBuff resets the id to 0.
                InitializeBuff(target_soldier, source_soldier, buff_src, buff_config.Param, duration_type, buff_config.DurationTime, buff_config.GapTime);
                SetBuffConfig(buff_config);
                SetBuffId(buff_config.ID);
            }

            // The second source object is the buff id, boxed as an int.
            SetBuffSource(new BuffSource(GetBuffSource().SourceType, GetBuffSource().SourceObject1, GetBuffId()));
            LoadEffects();
            startTime = TimeScaleManager.RealTimeSinceStartup();
        }

        /// <summary>
        /// Unlike InitializeBuff, this stores no source soldier object, only its party and id, so
        /// GetSourceSoldier resolves the soldier on first use. Without a config, param, duration
        /// and gap keep their current values.
        /// </summary>
        public virtual void InitializeForSoldierId(FightSoldier target_soldier, PARTY_TYPE source_party_type, int source_soldier_id, BuffSource buff_src, BUFF_DURATION_TYPE duration_type, BuffConfig buff_config)
        {
            SetPartyType(source_party_type);
            SetSoldierId(source_soldier_id);
            SetBuffSource(buff_src);

            targetSoldierAttribute = target_soldier;
            if (buff_config != null)
            {
                buffParam = buff_config.Param;
                durationTime = buff_config.DurationTime;
                gapTime = buff_config.GapTime;
                SetBuffId(buff_config.ID);
                SetBuffConfig(buff_config);
            }
            
            durationType = duration_type;

            SetEffectPlaying(false);

            SetRemoved(false);

            var target_party_type = targetSoldierAttribute.BaseParty();
            var target_soldier_id = targetSoldierAttribute.UserSoldierId();
            targetSoldierBehaviour = FightController.GetInstance().GetSoldierById(target_party_type, target_soldier_id);

            SetBuffSource(new BuffSource(GetBuffSource().SourceType, GetBuffSource().SourceObject1, GetBuffId()));
            LoadEffects();
            startTime = TimeScaleManager.RealTimeSinceStartup();
        }

        public int GetBuffId()
        {
            return buffId;
        }

        private void SetBuffId(int buff_id)
        {
            buffId = buff_id;
        }

        public BuffConfig GetBuffConfig()
        {
            return buffConfig;
        }

        protected void SetBuffConfig(BuffConfig buff_config)
        {
            buffConfig = buff_config;
        }

        /// <summary>
        /// Resolved lazily from the stored party and soldier id. A failed lookup returns null and
        /// is retried on the next call; a successful one is cached.
        /// </summary>
        protected FightSoldier GetSourceSoldier()
        {
            if (m_source_soldier == null)
            {
                var source_soldier = FightController.GetInstance().GetSoldierById(GetPartyType(), GetSoldierId());

                if (source_soldier != null)
                {
                    m_source_soldier = source_soldier.GetSoldierAttribute();
                }
            }

            return m_source_soldier;
        }

        /// <summary>
        /// Also records the soldier's party and id for later lazy lookups; a null soldier leaves
        /// the previous party and id in place.
        /// </summary>
        protected void SetSourceSoldier(FightSoldier source_soldier)
        {
            m_source_soldier = source_soldier;

            if (m_source_soldier != null)
            {
                SetPartyType(m_source_soldier.BaseParty());
                SetSoldierId(m_source_soldier.UserSoldierId());
            }
        }

        protected PARTY_TYPE GetPartyType()
        {
            return partyType;
        }

        protected void SetPartyType(PARTY_TYPE source_party_type)
        {
            partyType = source_party_type;
        }

        protected int GetSoldierId()
        {
            return soldierId;
        }

        protected void SetSoldierId(int source_soldier_id)
        {
            soldierId = source_soldier_id;
        }

        public string GetCellId()
        {
            return cellId;
        }

        private void SetCellId(string str)
        {
            cellId = str;
        }

        public BUFF_HANDLE_TYPE GetHandleType()
        {
            return handleType;
        }

        protected void SetHandleType(BUFF_HANDLE_TYPE buff_handle_type)
        {
            handleType = buff_handle_type;
        }

        public BUFF_TYPE GetBuffType()
        {
            return buffType;
        }

        protected void SetBuffType(BUFF_TYPE buff_type)
        {
            buffType = buff_type;
            // The action type is resolved with time 0 when the buff type is set, not when the buff
            // is evaluated later.
            SetActionType(ResolveActionType(0.0f));
        }

        public BUFF_ACTION_TYPE GetActionType()
        {
            return actionType;
        }

        protected void SetActionType(BUFF_ACTION_TYPE buff_action_type)
        {
            actionType = buff_action_type;
        }

        public BuffSource GetBuffSource()
        {
            return buffSource;
        }

        protected void SetBuffSource(BuffSource buff_source)
        {
            buffSource = buff_source;
        }

        /// <summary>
        /// Resolves the target behaviour from the target attribute if initialization did not find
        /// it. It stays null when there is no target attribute or no matching soldier.
        /// </summary>
        protected BaseSoldierBehaviour GetSoldierBehaviour()
        {
            if (null == targetSoldierBehaviour && targetSoldierAttribute != null)
            {
                targetSoldierBehaviour = FightController.GetInstance().GetSoldierById(targetSoldierAttribute.BaseParty(), targetSoldierAttribute.UserSoldierId());
            }

            return targetSoldierBehaviour;
        }

        protected void SetSoldierBehaviour(BaseSoldierBehaviour soldier)
        {
            targetSoldierBehaviour = soldier;
        }

        protected virtual bool IsEffectPlaying()
        {
            return effectPlaying;
        }

        protected virtual void SetEffectPlaying(bool is_playing)
        {
            effectPlaying = is_playing;
        }

        public virtual void Finish()
        {
        }

        public virtual void Terminate()
        {
            SetRemoved(true);
        }

        public virtual bool IsRemoved()
        {
            return isRemoved;
        }

        /// <summary>
        /// Sets the buff status for removal.
        /// </summary>
        /// <param name="to_be_removed">If set to <c>true</c> to be removed.</param>
        protected virtual void SetRemoved(bool to_be_removed)
        {
            // The flag is set before the cleanup, so an override that does its own cleanup before
            // calling this still sees the buff as live.
            isRemoved = to_be_removed;

            // 被移除时
            if (to_be_removed)
            {
                // 停止播放特效
                if (null != m_effect_behavior)
                {
                    m_effect_behavior.Stop();
                }

                // 尽早移除掉(把所有能标记的都做了)
                SoldierBuffEffect.Instance.DeleteCell(GetCellId());
            }
        }
		
		/// <summary>
		/// Polled with the current real time. A buff that is past its duration, or tied to an
		/// invalid position-switch skill, is flagged removed, which also stops its effect and
		/// deletes its colour cell.
		/// </summary>
		public virtual void CheckExpire()
        {
            float current_time = TimeScaleManager.RealTimeSinceStartup();
            if (IsDurationOver(current_time) || IsSkillInvalid() )
            {
                SetRemoved(true);
            }
        }
		
		/// <summary>
		/// Only SKILL sources whose SkillInstance is a passive POS_SWITCH skill can be invalid: the
		/// buff is dropped once the source soldier's current target is no longer this buff's
		/// target. A missing source soldier only logs an error and keeps the buff.
		/// </summary>
		protected bool IsSkillInvalid()
        {
            if (GetBuffSource().SourceType == BUFF_SOURCE_TYPE.SKILL)
            {
                var source_soldier = GetSourceSoldier();
                var skillData = (SkillInstance)GetBuffSource().SourceObject1;

                if (skillData != null && skillData.GetSkillType() == SKILL_TYPE.PASSIVE &&
                    skillData.GetPassiveSkillType() == PASSIVE_SKILL_TYPE.POS_SWITCH)
                {
                    // 已经切换到另外一个位置
                    if (source_soldier != null)
                    {
                        var dest_soldier = source_soldier.TargetSoldier();
                        if (!FightSoldier.IsSameSoldier(targetSoldierAttribute, dest_soldier))
                        {
                            // 重新定义, "位置审视" 技能, 若与护送或者位置互换相关, 直接删除
                            return true;
                        }
                    }
                    else
                    {
                        UnityMiddleWare.LogError("位置审视技能的释放人为空");
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Example: a buff started at 10.0 with durationTime 5.0 is over from 15.0 on, and a
        /// durationTime of 0 ends it on the first check.
        /// </summary>
        protected virtual bool IsDurationOver(float current_time)
        {
            if (durationType == BUFF_DURATION_TYPE.FOREVER)
            {
                return false;
            }

            // buff需要完全播放完才删除
            if (current_time - startTime >= durationTime)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Runs only when the target behaviour, a source skill (direct or through the trap's
        /// source) and a config are all present. It also sets effectDuration, the time left for the
        /// durative phase.
        /// </summary>
        protected virtual void LoadEffects()
        {
            if (targetSoldierBehaviour != null)
            {
                SkillInstance buff_source = null;
                if (GetBuffSource().SourceType == BUFF_SOURCE_TYPE.TRAP)
                {
                    buff_source = ((Trap)GetBuffSource().SourceObject1).Source.SourceSkill;
                }
                else if (GetBuffSource().SourceType == BUFF_SOURCE_TYPE.SKILL)
                {
                    buff_source = (SkillInstance)GetBuffSource().SourceObject1;
                }

                if (buff_source != null)
                {
                    var buff_config = GetBuffConfig();
                    if (buff_config != null)
                    {
                        // effectDuration starts at the full duration and loses the clip length of
                        // each BIRTH and END effect that exists. A duration of 5 with a 0.5 birth
                        // clip and a 1.0 end clip leaves 3.5 for the durative phase.
                        effectDuration = durationTime;

                        bool first_need_create_effect = false;
                        for (int eft_phase = (int)EFFECT_TYPE.BIRTH; eft_phase <= (int)EFFECT_TYPE.END; ++eft_phase)
                        {
                            EFFECT_TYPE effect_type = (EFFECT_TYPE)eft_phase;

                            var effect_name = GetEffectName(effect_type, buff_config);

                            var effect_obj = FightEffectManager.GetEffectObject(effect_name);

                            // The first phase that has an effect object, in BIRTH, DURATIVE, END
                            // order, is attached now. Objects fetched for later phases serve only
                            // the length measurement and go straight back, to be fetched again by
                            // PlayNextEffect.
                            if (effect_obj != null)
                            {
                                if (effect_type != EFFECT_TYPE.DURATIVE)
                                {
                                    var birth_animation = UnityMiddleWare.GetComponentInChildren<BoneAnimation>(effect_obj, true);
                                    effectDuration -= BoneAnimationUtil.GetClipLength(birth_animation);
                                }

                                // 第一帧时, 先找出buff第一个存在的表现(从登场开始)
                                if (!first_need_create_effect)
                                {
                                    effectObject = effect_obj;
                                    effectType = effect_type;
                                    first_need_create_effect = true;
                                }
                                else
                                {
                                    FightEffectManager.ReleaseEffectObject(effect_name, effect_obj);
                                }
                            }
                        }

                        if (effectObject != null)
                        {
                            AttachEffect(effectObject);
                        }
                        else
                        {
                            UnityMiddleWare.LogWarning("待机状态, 未发现有buff特效" + effectType);
                        }

                        // The colour effect is registered under this buff's cell id, which
                        // SetRemoved deletes, and is given the config's duration.
                        if (buff_config.BuffColorType != SoldierBuffEffectType.NONE)
                        {
                            SoldierBuffEffect.Instance.StartBuffColor(targetSoldierBehaviour.GetParty(),
                                targetSoldierBehaviour.GetUserSoldierID(),
                                GetCellId(),
                                targetSoldierBehaviour.GetSoldierAnimation(),
                                buff_config.BuffColorType,
                                buff_config.BuffColor,
                                buff_config.DurationTime);
                        }
                    }
                }
                else
                {
                     UnityMiddleWare.LogError("设置buff时, 技能为空");
                }
            }
        }

        /// <summary>
        /// Parents the effect to the target soldier, places it by the config's body-part rule and
        /// starts it for the current effectType. BIRTH and END, and DURATIVE on timed buffs, call
        /// PlayNextEffect when they finish.
        /// </summary>
        protected void AttachEffect(GameObject buff)
        {
            GameObject obj = buff as GameObject;
            if (obj != null)
            {
                var buff_trans = obj.transform;
                buff_trans.parent = targetSoldierBehaviour.transform;
                buff_trans.localScale = Vector3.one;

                // 调整buff特效位置
                var buff_config = QMConfigCenter.Instance.BuffConfigManager.GetBuffConfig(GetBuffId());
                float effect_pos_offset = 0.0f;
                // Offsets are in the soldier's local space. With pivot y 1.2, soldier y 1.0, body
                // height 0.8 and EffectPos 0.1, BODY_CENTER gives 1.1, BODY_MIDDLE gives 0.3, and
                // BODY_GROUND or any other value gives 0.1.
                switch (buff_config.EffectPos_BodyPart)
                {
                    case EFFECT_POS.BODY_CENTER:
                        effect_pos_offset = targetSoldierBehaviour.PivotLocalPosition().y - targetSoldierBehaviour.transform.localPosition.y + targetSoldierBehaviour.GetBodySize().y + buff_config.EffectPos;
                        break;
                    case EFFECT_POS.BODY_GROUND:
                        effect_pos_offset = buff_config.EffectPos;
                        break;
                    case EFFECT_POS.BODY_MIDDLE:
                        effect_pos_offset = targetSoldierBehaviour.PivotLocalPosition().y - targetSoldierBehaviour.transform.localPosition.y + buff_config.EffectPos;
                        break;

                    default:
                        effect_pos_offset = buff_config.EffectPos;
                        break;
                }
                // The integer EffectInspector is used as the z coordinate.
                int effect_inspector = buff_config.EffectInspector;
                buff_trans.localPosition = new Vector3(0.0f, effect_pos_offset, effect_inspector);

                targetSoldierBehaviour.RegisterOuterGameObject(obj);

                m_effect_behavior = UnityMiddleWare.AddOnlyComponent<EffectBehaviour>(obj);

                switch (effectType)
                {
                    case EFFECT_TYPE.BIRTH:
                        m_effect_behavior.StartEffect(PlayNextEffect);
                        break;

                    case EFFECT_TYPE.DURATIVE:
                        // A FOREVER buff loops its durative effect with no callback, so the chain
                        // stops there. Timed buffs run it for effectDuration and then move on.
                        if (durationType == BUFF_DURATION_TYPE.FOREVER)
                        {
                            m_effect_behavior.StartLoopEffect();
                        }
                        else
                        {
                            m_effect_behavior.StartEffect(effectDuration, PlayNextEffect);
                        }
                        break;

                    case EFFECT_TYPE.END:
                        m_effect_behavior.StartEffect(PlayNextEffect);
                        break;

                    default:
                        UnityMiddleWare.LogError("播buff表现，出错：" + effectType);
                        break;
                }
            }
            else
            {
                UnityMiddleWare.LogError("创建ＢＵＦＦ表现时，传数据异常！");
            }
        }

        /// <summary>
        /// Called when a phase finishes: it returns the finished object, then attaches the next
        /// later phase that has an effect. With only BIRTH and END, a finished BIRTH skips DURATIVE
        /// and attaches END. A finished END, or any phase after the buff is removed, ends the
        /// chain.
        /// </summary>
        protected virtual void PlayNextEffect(GameObject buff)
        {
            var effect_type = effectType;

            // 释放当前阶段的特效
            var effect_name = GetEffectName(effect_type, GetBuffConfig());
            FightEffectManager.ReleaseEffectObject(effect_name, effectObject);

            // 直到Birth到最后阶段(如果持续状态已经走(停止), 就不要destory释放资源)
            if (IsRemoved() || effect_type == EFFECT_TYPE.END)
            {
                return;
            }
            
            // buff特效的播放, 以birth -> end的阶段顺序销毁释放资源( 如果在end阶段释放不需要再检测 )
            for (int search_phase = (int)effect_type + 1; search_phase <= (int)EFFECT_TYPE.END; ++search_phase)
            {
                EFFECT_TYPE next_effect_type = (EFFECT_TYPE)search_phase;
                var effect_name_exists = GetEffectName(next_effect_type, GetBuffConfig());

                if (FightEffectManager.HasEffect(effect_name_exists))
                {
                    GameObject next_buff_effect_obj = FightEffectManager.GetEffectObject(effect_name_exists);

                    // 当前buff的特效结束时, 检查是否存在下一阶段的buff表现
                    if (next_buff_effect_obj != null)
                    {
                        // 播收尾
                        effectObject = next_buff_effect_obj;
                        effectType = next_effect_type;

                        AttachEffect(next_buff_effect_obj);
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Maps a phase to the config's effect name; a null config or an unknown phase yields an
        /// empty name.
        /// </summary>
        protected string GetEffectName(EFFECT_TYPE effect_type, BuffConfig buff_config)
        {
            string effect_name = string.Empty;
            if (buff_config != null)
            {
                switch (effect_type)
                {
                    case EFFECT_TYPE.BIRTH:
                        effect_name = buff_config.BirthEffectName;
                        break;
                    case EFFECT_TYPE.DURATIVE:
                        effect_name = buff_config.DurativeEffectName;
                        break;
                    case EFFECT_TYPE.END:
                        effect_name = buff_config.EndEffectName;
                        break;

                    default:
                        UnityMiddleWare.LogError("播buff表现，类型出错" + effect_type);
                        break;
                }
            }
            return effect_name;
        }

        /// <summary>
        /// Returns the id of the skill behind the buff: the SkillInstance's id for SKILL sources,
        /// the trap source skill's id for TRAP sources, and 0 otherwise.
        /// </summary>
        protected int GetSourceSkillId()
        {
            int skill_text_id = 0;
            if (GetBuffSource().SourceType == BUFF_SOURCE_TYPE.SKILL)
            {
                var data = GetBuffSource().SourceObject1 as SkillInstance;
                if (data != null)
                {
                    skill_text_id = data.GetSkillId();
                }
            }
            else if (GetBuffSource().SourceType == BUFF_SOURCE_TYPE.TRAP)
            {
                var source = GetBuffSource().SourceObject1 as Trap;
                if (source != null
                    && source.Source != null
                    && source.Source.SourceSkill != null)
                {
                    skill_text_id = source.Source.SourceSkill.GetSkillId();
                }
            }
            return skill_text_id;
        }

        /// <summary>
        /// The argument is a text id looked up in the text config, not a skill id. Nothing is shown
        /// for FOREVER buffs, when the source skill found on the target is passive or does not
        /// carry this buff, or for three specific trap ids.
        /// </summary>
        protected virtual void ShowBloodBarText(int skill_text_id)
        {
            if (targetSoldierBehaviour != null && durationType != BUFF_DURATION_TYPE.FOREVER)
            {
                if (targetSoldierAttribute != null)
                {
                    // The skill is looked up on the target soldier by the source skill id; when it
                    // is not found, both checks are skipped and the text is shown.
                    var source_skill_data = targetSoldierAttribute.FindSkill(GetSourceSkillId());

                    if (source_skill_data != null && source_skill_data.GetSkillType() == SKILL_TYPE.PASSIVE)
                    {
                        return;
                    }

                    if (source_skill_data != null && !source_skill_data.HasBuff(GetBuffId()))
                    {
                        return;
                    }
                }

                if (GetBuffSource() != null && GetBuffSource().SourceType == BUFF_SOURCE_TYPE.TRAP)
                {
                    var source_trap_data = GetBuffSource().SourceObject1 as Trap;
                    if (source_trap_data != null)
                    {
                        if (source_trap_data.GetTrapId() == 100004 ||
                            source_trap_data.GetTrapId() == 100005 ||
                            source_trap_data.GetTrapId() == 100505)
                        {
                            return;
                        }
                    }
                }

                // An action type other than BUFF or ATTACK keeps an empty mark and white colour.
                var role_skill_mark = "";
                var color = Color.white;
                // buff类型为正面内容时, 显示绿色
                if (GetActionType() == BUFF_ACTION_TYPE.BUFF)
                {
                    role_skill_mark = TagBlue;
                    color = ColorDarkGreen;
                }
                // buff类型为负面内容时, 显示红色
                else if (GetActionType() == BUFF_ACTION_TYPE.ATTACK)
                {
                    role_skill_mark = TagRed;
                    color = ColorMaroon;
                }

                var str = QMConfigCenter.Instance.TextConfigManager.GetStringByTextID(skill_text_id);

                targetSoldierBehaviour.ForceBloodBarFlyWords(str, role_skill_mark, color);
            }
        }

        /// <summary>
        /// Defaults to ONCE, so even without an explicit type the buff expires by durationTime.
        /// </summary>
        protected BUFF_DURATION_TYPE durationType = BUFF_DURATION_TYPE.ONCE;

        private int buffId;

        private BuffSource buffSource;

        private FightSoldier m_source_soldier = null;

        private PARTY_TYPE partyType;

        private int soldierId = 0;
    
        private string cellId;

        private BUFF_HANDLE_TYPE handleType;

        protected BUFF_TYPE buffType;

        private BUFF_ACTION_TYPE actionType;

        protected BaseSoldierBehaviour targetSoldierBehaviour;

        protected FightSoldier targetSoldierAttribute = null;

        protected float buffParam = 0.0f;

        protected float durationTime = 0.0f;

        protected float gapTime = 0.0f;

        protected bool isRemoved = false;

        /// <summary>
        /// Set by InitializeBuff and taken again after effects load.
        /// </summary>
        protected float startTime;

        private BuffConfig buffConfig;

        private EffectBehaviour m_effect_behavior;

        /// <summary>
        /// The phase currently attached; PlayNextEffect advances it and GetEffectName maps it to a
        /// config name.
        /// </summary>
        protected EFFECT_TYPE effectType = EFFECT_TYPE.BIRTH;

        /// <summary>
        /// Pooled object of the current phase, returned when that phase finishes.
        /// </summary>
        protected GameObject effectObject;

        /// <summary>
        /// Playing time left for the DURATIVE phase after the BIRTH and END clip lengths are
        /// subtracted.
        /// </summary>
        protected float effectDuration = 0.0f;

        private bool effectPlaying = false;
    }
}
