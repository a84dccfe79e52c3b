/// <summary>
/// 图片文字资源的名字定义.
/// </summary>
///
public class PicTextDefineID
{
    //药剂
    public const string ALCHEMY_SUCCESS = "alchemy_success";
    public const string ALCHEMY_CRIT = "alcheny_crit";
    //伤害
    public const string ATTACK_ADD = "attack_add";          
    public const string ATTACK_MINUS = "attack_minus";         
    public const string FREE_HURT_ADD = "free_hurt_add";        
    public const string FREN_HURT_MINUS = "free_hurt_minus";      
    public const string GOOD_LUCK = "good_luck";
    public const string HP_ADD = "hp_add";            
    public const string HP_MINUS = "hp_minus";          
    public const string HURT_ADD = "hurt_add";           
    public const string HURT_MINUS = "hurt_minus";          
    //命中闪避
    public const string HIT_ADD = "hit_add";
    public const string HIT_MINUS = "hit_minus";
    public const string CRIT_ADD = "crit_add";
    public const string CRIT_MINUS = "crit_minus";
    public const string DODGE_ADD = "dodge_add";
    public const string DODGE_MINUS = "dodge_minus";
    public const string CRIT_DEFENSE_ADD = "crit_defense_add";
    public const string CRIT_DEFENSE_MINUS = "crit_defense_minus";
    public const string LEVEL = "level";
    public const string MAGIC_ATTACK_ADD = "magic_att_add";
    public const string MAGIC_ATTACK_MINUS = "magic_att_minus";
    public const string MAGIC_DEFFENCE_ADD = "magic_deff_add";
    public const string MAGIC_DEFFENCE_MINUS = "magic_deff_minus";
    public const string PHY_ATTACK_ADD = "phy_att_add";
    public const string PHY_ATTACK_MINUS = "phy_att_minus";
    public const string PHY_DEFFENCE_ADD = "phy_deff_add";
    public const string PHY_DEFFENCE_MINUS = "phy_deff_minus";
    public const string HEAL_ADD = "heal_add";              
    public const string HEAL_MINUS = "heal_minus";
    public const string ALL_ATTRIBUTE_ADD = "all_att_add";
    public const string ALL_ATTRIBUTE_MINUS = "all_att_minus";
    //Equipment相关
    public const string STEP_UP = "step_up";
    public const string STRENGTHEN_SUCCESS = "strengthen_success";
    public const string STRENGTHEN_CRIT = "strengthen_crit";
    public const string FOLD = "fold";
    public const string TRAIN_STEP_UP= "train_step_up";
    //培养相关
    public const string DEGREE_SUCCESS = "degree_success";
    public const string ENERGY_ADD = "energy_add";
    public const string PRECENT = "precent";
    //战力相关.
    public const string FIGHT_UP = "fight_up"; 
    public const string FIGHT_DOWN = "fight_down";
    //Heal相关
    public const string BE_HEAL_ADD = "be_heal_add";
    public const string BE_HEAL_MINUS = "be_heal_minus";

    /// <summary>
    /// Unlike the other values, this one is mixed case, so a case-sensitive lookup needs exactly
    /// "Lv".
    /// </summary>
    public const string LV = "Lv";
    //resource
    public const string GOLD = "resource_gold";
    public const string DIAMOND = "resource_diamond";
    //招募
    public const string MEDAL_RECRUIT = "medal_recruit";
    public const string DIAMOND_RECRUIT = "diamond_recruit";
    public const string TEN_DIAMOND_RECRUIT = "ten_diamond_recruit";
    //pve
    public const string PVE_RANKING = "pve_ranking";
    public const string POINT = "point";
}
