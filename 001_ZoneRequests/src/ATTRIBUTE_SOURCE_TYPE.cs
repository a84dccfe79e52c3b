/// <summary>
/// Where an attribute modifier comes from.
/// </summary>
public enum ATTRIBUTE_SOURCE_TYPE
{
    SKILL,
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
    AST_MULTIPLE,
    EQUIPMENT,
    SUIT,
    RING,
    POSY,
    TEAM_TALENT,
    ALLOT_EXP,
    FRIENDSHIP,
    ATTRIBUTE_SOURCE_TYPE_SUMMONER,
    ATTRIBUTE_SOURCE_TYPE_BUFF_EFFECT
}
