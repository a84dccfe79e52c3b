// Hidden names: the text is not in the repository. Each member is a stable key made from its own name.
public static class ChineseTextConst
{
    public const string Bi_Feng = "ChineseTextConst.Bi_Feng";
    public const string COLON = "ChineseTextConst.COLON";
    public const string Jing_Ying = "ChineseTextConst.Jing_Ying";
    public const string Kun_Nan = "ChineseTextConst.Kun_Nan";
    public const string Kuo_Hao_Left = "ChineseTextConst.Kuo_Hao_Left";
    public const string Kuo_Hao_Right = "ChineseTextConst.Kuo_Hao_Right";
    public const string No = "ChineseTextConst.No";
    public const string Pu_Tong = "ChineseTextConst.Pu_Tong";
    public const string TongZhi = "ChineseTextConst.TongZhi";
    public const string Yi_Shu = "ChineseTextConst.Yi_Shu";
}
