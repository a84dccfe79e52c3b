/// <summary>
/// Where an attribute modifier comes from. ValueModifier keeps one bucket per member of the first
/// group; the other names the battle code uses point at the bucket they belong to.
/// </summary>
public enum ATTRIBUTE_SOURCE_TYPE
{
    ITEM,
    BUFF,
    EQUIP,
    ARTIFICATT,
    BASE_VALUE,
    TALENT,
    PLAYER,
    GUILD,
    PET_EVOLUTION,
    MALL_EQUIP,
    SKILL = BUFF,
    AST_MULTIPLE = BUFF,
    ATTRIBUTE_SOURCE_TYPE_BUFF_EFFECT = BUFF,
    EQUIPMENT = EQUIP,
    RING = EQUIP,
    SUIT = ARTIFICATT,
    POSY = ITEM,
    TEAM_TALENT = TALENT,
    ALLOT_EXP = BASE_VALUE,
    ATTRIBUTE_SOURCE_TYPE_SUMMONER = BASE_VALUE,
    FRIENDSHIP = PLAYER
}
