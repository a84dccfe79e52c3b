/*
 * Wraps one monster attribute table row and exposes it through the FightRoleConfig overrides. The
 * constructor converts the row's byte-array strings and enum codes once, then sets those byte
 * arrays to null, so the converted properties are the only copies kept. HP, Attack,
 * PhysicalDefense, MagicDefense, HitRate and LuckyRate come from fields that stay at zero until
 * InitSomeAttributesBy finds a per-level attribute row and writes them. Each list property builds
 * a fresh list from the row's fixed arrays on every read, so callers can change the result without
 * touching the row.
 */
using GameConfig;
using System.Collections.Generic;


public class MonsterConfig : FightRoleConfig
{
    /// <summary>
    /// The source row. Plain stats and list properties read it on every access, while the four
    /// string byte arrays are nulled once they have been converted.
    /// </summary>
    private QMMonsterAttributeConfig m_config;

    // 副本中的怪物内部属性
    private float mDodgeRate;
    private float mHitRate;
    private int mLuckyDefenseRate;
    private float mLuckyRate;

    /// <summary>
    /// These four are products of the per-level row and this monster's multipliers, so they hold
    /// zero until InitSomeAttributesBy runs, and they are overwritten on every later call.
    /// </summary>
    private int mHp;//怪物的血量
    private int mAttack;//怪物的普通攻击力
    private int mPhyDef;//怪物的防御力
    private int mMagicDef;//怪物的法术防御力

    /// <summary>
    /// m_config must be assigned before AIScript is set, because the AIScript setter reads
    /// SoldierID from m_config when it logs an empty name.
    /// </summary>
    public MonsterConfig(QMMonsterAttributeConfig config)
    {
        m_config = config;
        // Each byte field is converted and then nulled right away, so this constructor relies on
        // the row still holding its original arrays when it is called.
        ModelName = CommonTools.GetStringFromByteArr(m_config.szModel);
        m_config.szModel = null;
        Race = ConfigTypeConverter.ConvertRace(m_config.iRace);
        OutputType = ConfigTypeConverter.ConvertOutputType(m_config.iOutput_type);
        // If the converted script name is null or empty, the setter only logs a warning and
        // AIScript stays null.
        AIScript = CommonTools.GetStringFromByteArr(m_config.szAi_script);
        m_config.szAi_script = null;
        FightRoleType = ConfigTypeConverter.ConvertFightRoleType(m_config.iMonster_type);
        BirthEffectName = CommonTools.GetStringFromByteArr(m_config.szBirth_effect);
        m_config.szBirth_effect = null;
        MonsterNameTextID = m_config.iName_id;
        Icon = CommonTools.GetStringFromByteArr(m_config.szIcon);
        m_config.szIcon = null;
    }

    /// <summary>
    /// For a boss, a multiple of zero or less is logged and replaced by 1. Other types get the raw
    /// value unchanged, so a normal monster with 0 returns 0, while a boss with 0 returns 1.
    /// </summary>
    public float BossHPMultiple
    {
        get
        {
            if (FightRoleType == FIGHT_ROLE_TYPE.BOSS_MONSTER) // boss hp multiple
            {
                if (m_config.fHp_multiple <= 0)
                {
                    UnityMiddleWare.LogError("QMMonsterConfig AIScript, fHp_multiple is <= 0");
                    return 1;
                }
            }
          
            return m_config.fHp_multiple;
        }
    }

    public string Icon
    {
        get;
        protected set;
    }

    public string BirthEffectName
    {
        get; 
        protected set;
    }

    public int MonsterNameTextID
    {
        get;
        private set;
    }

    #region override

    public override string ModelName
    {
        get;
        protected set;
    }

    public override int SoldierNameID
    {
        get 
        {
            return m_config.iNick_id;
        }
    }

    /// <summary>
    /// Code 0 maps to NEAR and 1 to FAR. Every other code, negative ones included, falls through to
    /// NEAR.
    /// </summary>
    public override ATTACK_RANGE_TYPE AttackRangeType
    {
        get 
        {
            if (m_config.iAttack_type == 0)
            {
                return ATTACK_RANGE_TYPE.NEAR;
            }
            else if (m_config.iAttack_type == 1)
            {
                return ATTACK_RANGE_TYPE.FAR;
            }

            return ATTACK_RANGE_TYPE.NEAR;
        }
    }

    public override float DodgeRate
    {
        get 
        {
            return 0.0f;
        }
    }

    public override float HitRate
    {
        get 
        {
            return mHitRate;
        }
    }

    public override int LuckyDefenseRate
    {
        get 
        {
            return 0;
        }
    }

    public override SOLDIER_RACE Race
    {
        get;
        protected set;
    }

    public override FIGHT_ROLE_TYPE FightRoleType
    {
        get;
        protected set;
    }

    public override string IconName
    {
        get;
        protected set;
    }

	
    public override int SoldierID
    {
        get 
        {
            return m_config.iSoldier_id;
        }
    }
    
    public override int Level
    {
        get 
        {
            return m_config.iLevel;
        }
    }

    public override float TopFloatFactor
    {
        get 
        {
            return m_config.fFloat_factor_top;
        }
    }

    public override float BottomFloatFactor
    {
        get 
        {
            return m_config.fFloat_factor_bottom;
        }
    }

    public override float LuckyFactor
    {
        get 
        {
            return m_config.fLucky_factor;
        }
    }

    public override float LuckyRate
    {
        get 
        {
            return mLuckyRate;
        }
    }

    public override SOLDIER_OUTPUT_TYPE OutputType
    {
        get;
        protected set;
    }

    public override int SearchRange
    {
        get 
        {
            return m_config.iSearch_range;
        }
    }

    public override int AttackRangeX
    {
        get
        {
            return m_config.iAttack_range_x;
        }
    }

    public override int AttackRangeY
    {
        get
        {
            return m_config.iAttack_range_y;
        }
    }

    public override float AttackGap
    {
        get 
        {
            return m_config.fAttack_gap;
        }
    }

    public override int HP
    {
        get
        {
            return mHp;
        }
    }

    public override int Attack
    {
        get
        {
            return mAttack;
        }
    }

    /// <summary>
    /// This is set by InitSomeAttributesBy as the table value times fPhysiczalviNiaseTimes,
    /// truncated toward zero.
    /// </summary>
    public override int PhysicalDefense
    {
        get
        {
            return mPhyDef;
        }
    }

    public override int MagicDefense
    {
        get
        {
            return mMagicDef;
        }
    }

    public override int AttackRate
    {
        get
        {
            return m_config.iAttack_rate;
        }
    }

    public override int MoveSpeed
    {
        get 
        {
            return m_config.iMove_speed;
        }
    }

    public override int FightPower
    {
        get 
        {
            return m_config.iFight_power;
        }
    }

    public override int CritAttack
    {
        get 
        {
            return m_config.iCrit_attack_id;
        }
    }

    /// <summary>
    /// Copies the first iTotal_normal_attack entries of the fixed array. The count must not exceed
    /// the array length, or indexing throws. A null row gives an empty list. AutoAttacks,
    /// RandomDrops and BossDrops work the same way with their own counts.
    /// </summary>
    public override List<QMNormalAttack> NormalAttacks
    {
        get 
        {
            List<QMNormalAttack> ret = new List<QMNormalAttack>();
            if (m_config != null)
            {
                for (int index = 0; index < m_config.iTotal_normal_attack; ++index)
                {
                    ret.Add(m_config.astNormal_attacks[index]);
                }
            }
            return ret;
        }
    }

    public override List<QMAutoAttack> AutoAttacks
    {
        get 
        {
            List<QMAutoAttack> ret = new List<QMAutoAttack>();
            if (m_config != null)
            {
                for (int index = 0; index < m_config.iTotal_auto_attack; ++index)
                {
                    ret.Add(m_config.astAuto_attacks[index]);
                }
            }
            return ret;
        }
    }

    /// <summary>
    /// Only the skill ids are copied, not the skill entries, limited to the first iTotal_skill
    /// slots.
    /// </summary>
    public List<int> Skills
    {
        get 
        {
            List<int> ret = new List<int>();
            if (m_config != null)
            {
                for (int index = 0; index < m_config.iTotal_skill; ++index)
                {
                    ret.Add(m_config.astSkills[index].iSkill_id);
                }
            }
            return ret;
        }
    }

    public List<QMRandomDrop> RandomDrops
    {
        get 
        {
            List<QMRandomDrop> ret = new List<QMRandomDrop>();
            if (m_config != null)
            {
                for (int index = 0; index < m_config.iTotal_random_drop; ++index)
                {
                    ret.Add(m_config.astRandom_drops[index]);
                }
            }
            return ret;
        }
    }

    public List<QMBossDrop> BossDrops
    {
        get 
        {
            List<QMBossDrop> ret = new List<QMBossDrop>();
            if (m_config != null)
            {
                for (int index = 0; index < m_config.iTotal_boss_drop; ++index)
                {
                    ret.Add(m_config.astBoss_drops[index]);
                }
            }
            return ret;
        }
    }

    /// <summary>
    /// The behaviour code is converted again on every read rather than cached like Race or
    /// OutputType.
    /// </summary>
    public BASE_BEHAVIOR_TYPE BaseAI
    {
        get 
        {
            return ConfigTypeConverter.ConvertBaseBehaviorType(m_config.iBase_ai);
        }
    }

    private string m_ai_script;
    public string AIScript
    {
        get 
        {
            return m_ai_script;
        }
        private set 
        {
            if (string.IsNullOrEmpty(value))
            {
                UnityMiddleWare.LogWarning("QMMonsterConfig AIScript, the script name is null or empty! monster id " + SoldierID);
            }
            else
            {
                m_ai_script = value;
            }
        }
    }
    #endregion

    /// <summary>
    /// Looks up the row for (iAttributeIndexId, monsterLev) and falls back to level 1 if it is
    /// missing. If neither row exists, it logs an error and leaves the fields as the previous call
    /// set them, or zero if there was none.
    /// </summary>
    public void InitSomeAttributesBy(int monsterLev)
    {
        QMMonsterAttributesIndexConfig cfg = QMConfigCenter.Instance.MonsterAttributesIndexMgr.GetConfig(m_config.iAttributeIndexId, monsterLev);
        if (cfg == null)
        {
            cfg = QMConfigCenter.Instance.MonsterAttributesIndexMgr.GetConfig(m_config.iAttributeIndexId, 1);
        }
        if (cfg != null)
        {
            // some attributes
            mHp = (int)(cfg.iHp * m_config.fHpTimes);
            mAttack = (int)(cfg.iAttack * m_config.fAttackTimes);
            mPhyDef = (int)(cfg.iPhysiczalviNiase * m_config.fPhysiczalviNiaseTimes);
            mMagicDef = (int)(cfg.iMagicDefense * m_config.fMagicDefenseTimes);
            // effects of some attributes
            mDodgeRate = cfg.iMissRate;
            mHitRate = cfg.iHitRate;
            mLuckyRate = cfg.iLuckyRate;
            mLuckyDefenseRate = cfg.iLuckyDefenseRate;
        }
        else
        {
            UnityMiddleWare.LogError("Can not find!!! IndexId: " + m_config.iAttributeIndexId + ", monsterLev: " + monsterLev);
        }
    }
}
