/*
 * Wraps one trap row and exposes it in game types. Enum and position values, effect names and work
 * effects are converted once in the constructor. The numeric trigger, layer and timing values are
 * read from the stored row on each access. GetAudioID parses the row's slash-separated audio ids
 * each time it is called.
 */
using GameConfig;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using UnityEngine;

public class TrapConfig
{
    /// <summary>
    /// ID, TriggerParam1, TriggerParam2, EffectLayer, DurationTime and GapTime are all read
    /// straight from the stored row on every access, not cached.
    /// </summary>
    public int ID
    {
        get { return m_config.iTrap_id; }
    }
    public SKILL_HANDLE_STATE BirthCondition
    {
        get;
        private set;
    }
    public TRAP_TRIGGER_TYPE TriggerType
    {
        get;
        private set;
    }
    public SKILL_TARGET_POS BirthPosType
    {
        get;
        private set;
    }
    //全部数据均为真实数据
    public Vector2 BirthPos
    {
        get;
        private set;
    }
    //范围 真实数据
    public int WorkRange
    {
        get;
        private set;
    }
    public float TriggerParam1
    {
        get { return m_config.fTrigger_param_1; }
    }
    public int TriggerParam2
    {
        get { return m_config.iTrigger_param_2; }
    }
    public int EffectLayer
    {
        get { return m_config.iEffect_layer; }
    }
    public string TriggerPreEffect
    {
        get;
        private set;
    }
    public string BirthEffect
    {
        get;
        private set;
    }
    public string DurativeEffect
    {
        get;
        private set;
    }
    public string EndEffect
    {
        get;
        private set;
    }
    public float DurationTime
    {
        get { return m_config.fDuration_time; }
    }
    public float GapTime
    {
        get { return m_config.fGap_time; }
    }
    public bool FollowTarget
    {
        get;
        private set;
    }
    public bool LifeDependency
    {
        get;
        private set;
    }
    public ReadOnlyCollection<TrapWorkEffect> WorkEffects
    {
        get
        {
            // Wraps the private list in a new read-only view on each call. The list cannot be
            // resized through the view, but WorkParam on each element has a public setter and can
            // still be changed.
            ReadOnlyCollection<TrapWorkEffect> buff_info = m_work_effects.AsReadOnly();
            return buff_info;
        }
    }

    public int GetAudioID(QM_TRAP_VOICE_TYPE audioType)
    {
        int audioId = 0;
        // Returns 0 in each of these cases: the field is absent or empty, it does not split into
        // four parts, or the requested part is blank.
        if (m_config.szTrapAudioIDs != null && m_config.szTrapAudioIDs.Length>0)
        {
            string audioStr = CommonTools.GetStringFromByteArr(m_config.szTrapAudioIDs);
            if (!string.IsNullOrEmpty(audioStr))
            {
                // Expects exactly four parts, in the order before trigger, birth, triggering and
                // finish. For example, "12//34/" splits into "12", "", "34" and "", so ON_BIRTH
                // yields 0 and TRIGGERING yields 34.
                string[] audioIds = audioStr.Split('/');
                if (audioIds.Length == 4)
                {
                    switch (audioType)
                    {
                        case QM_TRAP_VOICE_TYPE.BEFORE_TRIGGER:
                            if (!string.IsNullOrEmpty(audioIds[0]))
                            {
                                audioId = int.Parse(audioIds[0]);
                            }
                            break;
                        case QM_TRAP_VOICE_TYPE.ON_BIRTH:
                            if (!string.IsNullOrEmpty(audioIds[1]))
                            {
                                audioId = int.Parse(audioIds[1]);
                            }
                            break;
                        case QM_TRAP_VOICE_TYPE.TRIGGERING://触发时语音
                            if (!string.IsNullOrEmpty(audioIds[2]))
                            {
                                audioId = int.Parse(audioIds[2]);
                            }
                            break;
                        case QM_TRAP_VOICE_TYPE.ON_FINISH:
                            if (!string.IsNullOrEmpty(audioIds[3]))
                            {
                                audioId = int.Parse(audioIds[3]);
                            }
                            break;
                    }
                }
                else
                {
                    // A wrong part count, such as "12/34", is logged and gives 0 for every audio
                    // type.
                    UnityMiddleWare.LogError("****************************error formation with trap audio config");
                }
            }
         
        }
        return audioId;
    }

    public TrapConfig(QMSkillTrapConfig qm_config)
    {
        m_config = qm_config;
        BirthCondition = ConfigTypeConverter.ConvertSkillHandleState(qm_config.iBirth_condition);
        BirthPosType = ConfigTypeConverter.ConvertSkillTargetPos(qm_config.iBirth_pos_type);
        BirthPos = new Vector2(qm_config.iBirth_pos_x, qm_config.iBirth_pos_y);
        WorkRange = qm_config.iRange;
        TriggerType = ConfigTypeConverter.ConvertTrapTriggerType(qm_config.iTrigger_type);
        TriggerPreEffect = CommonTools.GetStringFromByteArr(qm_config.szTrigger_pre_effect);
        // Each effect-name byte array is cleared on the source row once converted, so afterwards
        // the names live only in these string properties.
        qm_config.szTrigger_pre_effect = null;
        BirthEffect = CommonTools.GetStringFromByteArr(qm_config.szBirth_effect);
        qm_config.szBirth_effect = null;
        DurativeEffect = CommonTools.GetStringFromByteArr(qm_config.szDurative_effect);
        qm_config.szDurative_effect = null;
        EndEffect = CommonTools.GetStringFromByteArr(qm_config.szEnd_effect);
        qm_config.szEnd_effect = null;
        FollowTarget = ConfigTypeConverter.IntToBool(qm_config.iFollow_target);
        LifeDependency = ConfigTypeConverter.IntToBool(qm_config.iLife_dependency);
        m_work_effects.Clear();
        // Only the first iTotal_works entries of the row's work-effect array are wrapped, in array
        // order.
        for (int i = 0; i < m_config.iTotal_works; ++i)
            m_work_effects.Add(new TrapWorkEffect(m_config.astWork_effects[i]));
    }

    private QMSkillTrapConfig m_config;
    private List<TrapWorkEffect> m_work_effects = new List<TrapWorkEffect>();

    /// <summary>
    /// One work step of a trap: its kind, its target type and an integer parameter. It is either
    /// converted from a raw work-effect record or copied from another instance.
    /// </summary>
    public class TrapWorkEffect
    {
        public TRAP_WORK_TYPE WorkType
        {
            get;
            private set;
        }
        public TRAP_TARGET_TYPE Target
        {
            get;
            private set;
        }
        /// <summary>
        /// Unlike the other members, this has a public setter, so it can be changed after
        /// construction.
        /// </summary>
        public int WorkParam { get; set; }

        public TrapWorkEffect(QMTrapWorkEffect qm_trap)
        {
            WorkType = ConfigTypeConverter.ConvertTrapWorkType(qm_trap.iType);
            Target = ConfigTypeConverter.ConvertTrapTargetType(qm_trap.iTarget);
            WorkParam = qm_trap.iParam;
        }

        public TrapWorkEffect(TrapWorkEffect source)
        {
            // A null source leaves every property at its default, with WorkParam set to 0.
            if (source != null)
            {
                this.WorkType = source.WorkType;
                this.Target = source.Target;
                this.WorkParam = source.WorkParam;
            }
        }
    }
}
