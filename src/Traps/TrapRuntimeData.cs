/*
 * Holds a trap's timing and effect list, initialized from a TrapConfig and adjustable afterwards.
 * The constructor reads DurationTime and GapTime and builds a new TrapWorkEffect from each
 * configured effect. The setters change only this object's fields, and the effect list is exposed
 * only through a read-only wrapper.
 */
using GameConfig;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using UnityEngine;

namespace Traps
{
    public class TrapRuntimeData
    {
        TrapConfig m_config;
        float m_duration_time;
        float m_gap_time;
        List<TrapConfig.TrapWorkEffect> m_work_effects = new List<TrapConfig.TrapWorkEffect>();

        public TrapRuntimeData(TrapConfig config)
        {
            this.m_config = config;

            // With a null config, both times stay 0 and the effect list stays empty.
            if (config != null)
            {
                this.m_duration_time = config.DurationTime;
                this.m_gap_time = config.GapTime;
                m_work_effects.Clear();
                foreach (TrapConfig.TrapWorkEffect work_effect in config.WorkEffects)
                {
                    m_work_effects.Add(new TrapConfig.TrapWorkEffect(work_effect));
                }
            }
        }

        /// <summary>
        /// Returns 0 when there is no config.
        /// </summary>
        public int GetConfigId()
        {
            int config_id = 0;
            TrapConfig config = GetConfig();
            if (config != null)
            {
                config_id = config.ID;
            }
            return config_id;
        }

        public TrapConfig GetConfig()
        {
            return this.m_config;
        }

        public float GetDurationTime()
        {
            return m_duration_time;
        }

        public void SetDurationTime(float duration_time)
        {
            m_duration_time = duration_time;
        }

        public float GetGapTime()
        {
            return m_gap_time;
        }

        public void SetGapTime(float gap_time)
        {
            m_gap_time = gap_time;
        }

        /// <summary>
        /// Callers get a read-only wrapper over the internal list, so they cannot add or remove
        /// effects through it.
        /// </summary>
        public ReadOnlyCollection<TrapConfig.TrapWorkEffect> GetWorkEffects()
        {
            return m_work_effects.AsReadOnly();
        }
    }
}
