// Hidden names: the text is not in the repository. Each member is a stable key made from its own name.
public static class ShopData
{
    public const string ShopName = "ShopData.ShopName";
}
