/// <summary>
/// Wraps a hero's attribute record and its unlock record as a FightRoleConfig, exposing stats,
/// growth values and attack lists. The constructor finds the unlock record through the config
/// center by hero class ID. It also decodes model name, race and output type once and stores them
/// in auto-properties. The other properties read the records on every access. Getters backed by the
/// unlock record fall back to 0, null, NEAR, HERO_GREEN or an empty list when no unlock record was
/// found. Two static helpers turn a role or a race into a text ID.
/// </summary>
public class HeroConfig : FightRoleConfig
{
    private GameConfig.QMHeroAttributeConfig m_config;
    private GameConfig.QMHeroUnlockConfig m_unlock_config;

    public HeroConfig(GameConfig.QMHeroAttributeConfig config)
    {
        m_config = config;
        // The lookup result may be null, and every getter that reads m_unlock_config checks it
        // first and returns a fallback instead of throwing.
        m_unlock_config = QMConfigCenter.Instance.HeroUnlockManager.GetHeroUnlockConf(m_config.iHero_Class_ID);
        // szModel is stored as bytes and decoded once here, so later reads of ModelName allocate
        // nothing.
        ModelName = CommonTools.GetStringFromByteArr(m_config.szModel);
        // Race must be set here because HeroRoleType derives its answer from it on every read.
        Race = ConfigTypeConverter.ConvertRace(m_config.iRace);
        OutputType = ConfigTypeConverter.ConvertOutputType(m_config.iOutput_type);
        FightRoleType = FIGHT_ROLE_TYPE.HERO;
    }

    public BASE_BEHAVIOR_TYPE AI
    {
        get
        {
            BASE_BEHAVIOR_TYPE ai_type = BASE_BEHAVIOR_TYPE.UNKNOWN;
            // The raw int is cast to the behaviour enum and only the three hero behaviours are
            // mapped. For example, the melee value gives MELEE, and any other value logs an error
            // and yields UNKNOWN.
            switch ((GameConfig.QMFightRoleBehaviorType)m_config.iAi_type)
            {
                case GameConfig.QMFightRoleBehaviorType.HERO_HEAL:
                    ai_type = BASE_BEHAVIOR_TYPE.HEAL;
                    break;
                case GameConfig.QMFightRoleBehaviorType.HERO_MELEE:
                    ai_type = BASE_BEHAVIOR_TYPE.MELEE;
                    break;
                case GameConfig.QMFightRoleBehaviorType.HERO_RANGED:
                    ai_type = BASE_BEHAVIOR_TYPE.RANGED;
                    break;
                default:
                    UnityMiddleWare.LogError("QMHeroConfigManager AI, NOT handle hero behavior type " + m_config.iAi_type);
                    break;
            }
            return ai_type;
        }
    }

    public override string ModelName
    {
        get;
        protected set;
    }

    public override int SoldierNameID
    {
        get
        {
            if (m_unlock_config != null)
            {
                return m_unlock_config.iHero_name_id;
            }
            // With no unlock record, the hero class ID (SoldierID) is logged and 0 is returned
            // rather than an exception being thrown.
            UnityMiddleWare.LogError("HeroConfig SoldierNameID, NOT get unlock config for soldier id " + SoldierID);
            return 0;
        }
    }

    public override float DodgeRate
    {
        get { return m_config.fBase_miss_rate; }
    }

    public override float HitRate
    {
        get { return m_config.fBase_hit_rate; }
    }

    public override int LuckyDefenseRate
    {
        // The cast truncates toward zero, so 12.9 becomes 12 and -0.5 becomes 0.
        get { return (int)m_config.fBase_lucky_defense_rate; }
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

    public override ATTACK_RANGE_TYPE AttackRangeType
    {
        get
        {
            if (m_unlock_config != null)
            {
                // Attack type 0 maps to NEAR and 1 to FAR; any other value, or a missing unlock
                // record, falls through to NEAR.
                if (m_unlock_config.iAttack_type == 0)
                {
                    return ATTACK_RANGE_TYPE.NEAR;
                }
                else if (m_unlock_config.iAttack_type == 1)
                {
                    return ATTACK_RANGE_TYPE.FAR;
                }
            }

            return ATTACK_RANGE_TYPE.NEAR;
        }
    }

    public override string IconName
    {
        get
        {
            if (m_unlock_config != null)
            {
                // The bytes are decoded on every read, so each call allocates a new string.
                string icon_name = CommonTools.GetStringFromByteArr(m_unlock_config.szHero_icon);
                return icon_name;
            }
            return null;
        }
        // The setter discards the value, so assigning IconName has no effect and the getter keeps
        // reading the unlock record.
        protected set { }
    }

    public override int SoldierID
    {
        get { return m_config.iHero_Class_ID; }
    }

    public override int Level
    {
        // Constant 0 for every hero, whatever either record holds.
        get { return 0; }
    }

    public override float TopFloatFactor
    {
        get { return m_config.fFloat_factor_top; }
    }

    public override float BottomFloatFactor
    {
        get { return m_config.fFloat_factor_bottom; }
    }

    public override float LuckyFactor
    {
        get { return m_config.fLucky_factor; }
    }

    public override float LuckyRate
    {
        get { return m_config.fBase_lucky_rate; }
    }

    public override SOLDIER_OUTPUT_TYPE OutputType
    {
        get;
        protected set;
    }

    public override int SearchRange
    {
        get { return m_config.iSearch_range; }
    }

    public override int AttackRangeX
    {
        get { return m_config.iAttack_range_x; }
    }

    public override int AttackRangeY
    {
        get { return m_config.iAttack_range_y; }
    }

    public override float AttackGap
    {
        get { return m_config.fAttack_gap; }
    }

    public override int HP
    {
        get { return m_config.iBase_hp; }
    }

    public override int Attack
    {
        get { return m_config.iBase_attack; }
    }

    public override int PhysicalDefense
    {
        get { return m_config.iBase_physical_defense; }
    }

    public override int MagicDefense
    {
        get { return m_config.iBase_magic_defense; }
    }

    public override int AttackRate
    {
        get { return m_config.iAttack_rate; }
    }

    public override int MoveSpeed
    {
        // Constant for every hero and not read from either record.
        get { return 1000; }
    }

    public override int FightPower
    {
        get { return m_config.iFight_power; }
    }

    /// <summary>
    /// Growth values are returned as stored; this class does not combine them with the base stats.
    /// </summary>
    public float GrowHp
    {
        get { return m_config.fGrow_hp; }
    }

    public float GrowAttack
    {
        get { return m_config.fGrow_attack; }
    }

    public float GrowPhysicalDefense
    {
        get { return m_config.fGrow_physical_defense; }
    }

    public float GrowMagicDefense
    {
        get { return m_config.fGrow_magic_defense; }
    }

    public float GrowLuckyRate
    {
        get { return m_config.fGrow_lucky_rate; }
    }

    public float GrowHitRate
    {
        get { return m_config.fGrow_hit_rate; }
    }

    public float GrowDodgeRate
    {
        get { return m_config.fGrow_miss_rate; }
    }

    public int HeroOrder
    {
        get 
        {
            if (m_unlock_config != null)
            {
                return m_unlock_config.iOrder;
            }
            else
            {
                return 0;
            }
        }
    }

    public HERO_ROLE_TYPE HeroRoleType
    {
        get 
        {
            HERO_ROLE_TYPE hero_role_type = HERO_ROLE_TYPE.UNKNOWN;
            // ADC and APC both collapse to DPS, while HEAL and TANK map directly. Any other race,
            // SPT included, stays UNKNOWN, which GetHeroRoleTextID then logs as unhandled and
            // turns into 0.
            if(Race == SOLDIER_RACE.ADC || Race == SOLDIER_RACE.APC)
            {
                hero_role_type = HERO_ROLE_TYPE.DPS;
            }
            else if(Race == SOLDIER_RACE.HEAL)
            {
                hero_role_type = HERO_ROLE_TYPE.HEAL;
            }
            else if(Race == SOLDIER_RACE.TANK)
            {
                hero_role_type = HERO_ROLE_TYPE.TANK;
            }
            return hero_role_type; 
        }
    }

    public override int CritAttack
    {
        get 
        {
            if (m_unlock_config!=null)
            {
                return m_unlock_config.iCrit_attack_id;
            }
            else
            {
                return 0;
            }
        }
    }

    public override System.Collections.Generic.List<GameConfig.QMNormalAttack> NormalAttacks
    {
        get
        {
            // A new list is built on each read, so callers may add or remove items without
            // touching the record's array. Only the first iTotal_normal_attack entries are copied,
            // so that count must not exceed the array length.
            System.Collections.Generic.List<GameConfig.QMNormalAttack> normal_attack = new System.Collections.Generic.List<GameConfig.QMNormalAttack>();
            if (m_unlock_config!=null)
            {
                for (int i = 0; i < m_unlock_config.iTotal_normal_attack; i++)
                {
                    normal_attack.Add(m_unlock_config.astNormal_attacks[i]);
                }
            }
            return normal_attack;
        }
    }

    public override System.Collections.Generic.List<GameConfig.QMAutoAttack> AutoAttacks
    {
        get
        {
            // Same pattern as NormalAttacks, bounded by iTotal_auto_attack; a missing unlock
            // record gives an empty list, not null.
            System.Collections.Generic.List<GameConfig.QMAutoAttack> auto_attack = new System.Collections.Generic.List<GameConfig.QMAutoAttack>();
            if (m_unlock_config != null)
            {
                for (int i = 0; i < m_unlock_config.iTotal_auto_attack; i++)
                {
                    auto_attack.Add(m_unlock_config.astAuto_attacks[i]);
                }
            }
            return auto_attack;
        }
    }

    public HERO_QUALITY_TYPE Quality
    {
        get 
        {
            if (m_unlock_config != null)
            {
                return ConfigTypeConverter.ConvertHeroQuality(m_unlock_config.iHero_quality);
            }
            else
            {
                // Without an unlock record, quality defaults to HERO_GREEN rather than to an
                // unknown value.
                return HERO_QUALITY_TYPE.HERO_GREEN;
            }
        }
    }

    public int BaseStar
    {
        get
        {
            if (m_unlock_config != null)
            {
                return m_unlock_config.iBase_stars;
            }
            else
            {
                return 0;
            }
        }
    }

    public int MaxStar
    {
        get
        {
            if (m_unlock_config != null)
            {
                return m_unlock_config.iStars;
            }
            else
            {
                return 0;
            }
        }
    }

    public int IAptitude
    {
        get 
        {
            if (m_unlock_config != null)
            {
                return m_unlock_config.iAptitude;
            }
            else
            {
                return 0;
            }
        }
    }

    public int PvpStance
    {
        get
        {
            return m_config.iPvp_stance;
        }
    }

    public bool CheckFightFormationClash(int soldierID)
    {
        // The conflict list is fetched for this hero's class ID on every call, then scanned
        // linearly; the result is true only when soldierID is in it.
        System.Collections.Generic.List<int> clashHeros = QMConfigCenter.Instance.HerosUpToOrangeConfigManager.GetConflictHeros(m_config.iHero_Class_ID);
        return clashHeros.Contains(soldierID);
    }

    /// <summary>
    /// Maps a role to a text ID; any role not listed, UNKNOWN included, logs an error and returns
    /// 0.
    /// </summary>
    public static int GetHeroRoleTextID(HERO_ROLE_TYPE hero_role_type)
    {
        int hero_role_text_id = 0;
        switch (hero_role_type)
        {
            case HERO_ROLE_TYPE.TANK:
                hero_role_text_id = 15160;
                break;
            case HERO_ROLE_TYPE.HEAL:
                hero_role_text_id = 15161;
                break;
            case HERO_ROLE_TYPE.DPS:
                hero_role_text_id = 15162;
                break;
            default:
                UnityMiddleWare.LogError("QMHeroConfigManager GetHeroRoleTextID, NOT handle " + hero_role_type);
                break;
        }
        return hero_role_text_id;
    }

    public static int GetHeroRaceTextID(SOLDIER_RACE race)
    {
        int race_text_id = 0;
        switch (race)
        {
            // TANK and HEAL give the same IDs as in GetHeroRoleTextID, while ADC and APC get their
            // own IDs instead of the shared DPS one.
            case SOLDIER_RACE.TANK:
                race_text_id = 15160;
                break;
            case SOLDIER_RACE.HEAL:
                race_text_id = 15161;
                break;
            case SOLDIER_RACE.ADC:
                race_text_id = 15122;
                break;
            case SOLDIER_RACE.APC:
                race_text_id = 15121;
                break;
            case SOLDIER_RACE.SPT:
                race_text_id = 151221;
                break;
            default:
                // A race outside the five listed cases logs an error and returns 0.
                UnityMiddleWare.LogError("QMHeroConfigManager GetHeroRaceTextID, NOT handle " + race);
                break;
        }
        return race_text_id;
    }
}
