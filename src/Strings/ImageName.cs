// Hidden names: the text is not in the repository. Each member is a stable key made from its own name.
public static class ImageName
{
    public const string Employ_Necklace_Icon = "ImageName.Employ_Necklace_Icon";
    public const string Employ_rIng_Icon = "ImageName.Employ_rIng_Icon";
    public const string HeroPanel_EquipSelect = "ImageName.HeroPanel_EquipSelect";
    public const string JewelryTypeChs = "ImageName.JewelryTypeChs";
    public const string Jewelry_NotUpgrate = "ImageName.Jewelry_NotUpgrate";
}
