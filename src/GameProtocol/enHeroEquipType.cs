/*
 * Numbers a hero's equipment slots and gives each number many alias names. All aliases of one slot
 * compare equal and cast to the same int, so code may mix them freely, but a switch cannot hold
 * two case labels for aliases of one value, and ToString on a value may return any of its names.
 */
namespace GameProtocol
{
    // Six equipment slots of a hero, 0 to 5, in the order of QMEquipmentSubType; the other names are the
    // same slots as the callers name them.
    public enum enHeroEquipType
    {
        /// <summary>
        /// The six slot values run from 0 to 5 with no gaps.
        /// </summary>
        EN_HERO_EQUIP_TYPE_WEAPON = 0,
        EN_HERO_EQUIP_TYPE_HELMET = 1,
        EN_HERO_EQUIP_TYPE_COAT = 2,
        EN_HERO_EQUIP_TYPE_PANTS = 3,
        EN_HERO_EQUIP_TYPE_TREASURE1 = 4,
        EN_HERO_EQUIP_TYPE_TREASURE2 = 5,
        /// <summary>
        /// Value 6 lies past the six slots, so a loop over slots 0 to 5 never reaches it.
        /// </summary>
        _EQUIP_FIGHT_SKILL = 6,

        /// <summary>
        /// Aliases are defined by the main names, so changing a main value moves all of its aliases
        /// with it.
        /// </summary>
        WEAPON = EN_HERO_EQUIP_TYPE_WEAPON,
        Weapon = EN_HERO_EQUIP_TYPE_WEAPON,
        HERO_EQUIP_WEAPON = EN_HERO_EQUIP_TYPE_WEAPON,
        HeroEquipType_Weapon = EN_HERO_EQUIP_TYPE_WEAPON,
        enHeroEquipType_Weapon = EN_HERO_EQUIP_TYPE_WEAPON,

        HELM = EN_HERO_EQUIP_TYPE_HELMET,
        Guanjia = EN_HERO_EQUIP_TYPE_HELMET,
        EquipType_Hat = EN_HERO_EQUIP_TYPE_HELMET,
        enHeroEquipType_1 = EN_HERO_EQUIP_TYPE_HELMET,
        enHeroEquipType_Clothes = EN_HERO_EQUIP_TYPE_HELMET,

        ARMOR = EN_HERO_EQUIP_TYPE_COAT,
        JiaZhou = EN_HERO_EQUIP_TYPE_COAT,
        EquipType_Shoe = EN_HERO_EQUIP_TYPE_COAT,
        HeroEquipType_Armor = EN_HERO_EQUIP_TYPE_COAT,
        enHeroEquipType_Belt = EN_HERO_EQUIP_TYPE_COAT,

        GLOAK = EN_HERO_EQUIP_TYPE_PANTS,
        KuiJia = EN_HERO_EQUIP_TYPE_PANTS,
        EquipType_Clothing = EN_HERO_EQUIP_TYPE_PANTS,
        enHeroEquipType_Horse = EN_HERO_EQUIP_TYPE_PANTS,

        XieZi = EN_HERO_EQUIP_TYPE_TREASURE1,
        EquipType_Accessory = EN_HERO_EQUIP_TYPE_TREASURE1,
        EnhroEquipType4 = EN_HERO_EQUIP_TYPE_TREASURE1,
        NECK = EN_HERO_EQUIP_TYPE_TREASURE1,
        Treasure = EN_HERO_EQUIP_TYPE_TREASURE1,
        HeroEquip_Necklace = EN_HERO_EQUIP_TYPE_TREASURE1,
        HeroEquipType_Jewelry = EN_HERO_EQUIP_TYPE_TREASURE1,
        GameProtocol_TYPE_TIAN_NECLACE = EN_HERO_EQUIP_TYPE_TREASURE1,
        Emt_Ring1 = EN_HERO_EQUIP_TYPE_TREASURE1,
        HERO_EQUIP_TYPE_JEWELRY = EN_HERO_EQUIP_TYPE_TREASURE1,
        HERO_EQUIP_TYPE_RIGHT_WRIST = EN_HERO_EQUIP_TYPE_TREASURE1,
        EN_Hero_Equip_Jewelry = EN_HERO_EQUIP_TYPE_TREASURE1,
        enHeroEquipType_TactBook = EN_HERO_EQUIP_TYPE_TREASURE1,

        Accessory = EN_HERO_EQUIP_TYPE_TREASURE2,
        EnHeroEquipType5 = EN_HERO_EQUIP_TYPE_TREASURE2,
        RING = EN_HERO_EQUIP_TYPE_TREASURE2,
        JEWEL_2 = EN_HERO_EQUIP_TYPE_TREASURE2,
        HeroEquip_Ring = EN_HERO_EQUIP_TYPE_TREASURE2,
        /// <summary>
        /// HeroEquipType_Necklace is slot 5 while HeroEquip_Necklace is slot 4, so the value, not
        /// the word in the name, decides the slot.
        /// </summary>
        HeroEquipType_Necklace = EN_HERO_EQUIP_TYPE_TREASURE2,
        GameProtocol_TYPE_TIAN_RING = EN_HERO_EQUIP_TYPE_TREASURE2,
        Emt_Ring2 = EN_HERO_EQUIP_TYPE_TREASURE2,
        HERO_EQUIP_TYPE_MILITARISE = EN_HERO_EQUIP_TYPE_TREASURE2,
        HERO_EQUIP_TYPE_FOOT_RING = EN_HERO_EQUIP_TYPE_TREASURE2,
        enHeroEquipType_Booty = EN_HERO_EQUIP_TYPE_TREASURE2,
    }
}
