// Hidden names: the text is not in the repository. Each member is a stable key made from its own name.
public static class UIName2ObjName
{
    /// <summary>
    /// Order is ordinal on the name: digits sort before letters, so A15B604 precedes A1M1B1IH since
    /// '5' comes before 'M', and every name starting with A comes before GG.
    /// </summary>
    public const string A15B604 = "UIName2ObjName.A15B604";
    public const string A15C6F8 = "UIName2ObjName.A15C6F8";
    public const string A15F9FA = "UIName2ObjName.A15F9FA";
    public const string A15H1B4 = "UIName2ObjName.A15H1B4";
    public const string A1M1B1IH = "UIName2ObjName.A1M1B1IH";
    public const string A1MFT02 = "UIName2ObjName.A1MFT02";
    public const string A1SH = "UIName2ObjName.A1SH";
    public const string A2MFEBP3GE = "UIName2ObjName.A2MFEBP3GE";
    public const string A2MI34HLE128EA = "UIName2ObjName.A2MI34HLE128EA";
    public const string A2MR03 = "UIName2ObjName.A2MR03";
    public const string A3IA701 = "UIName2ObjName.A3IA701";
    /// <summary>
    /// A446VHE_38 and A446VHE_39 differ only in their last digit, and so do their keys.
    /// </summary>
    public const string A446VHE_38 = "UIName2ObjName.A446VHE_38";
    public const string A446VHE_39 = "UIName2ObjName.A446VHE_39";
    public const string A8OHT = "UIName2ObjName.A8OHT";
    public const string AA12B22 = "UIName2ObjName.AA12B22";
    public const string AAF8A1FG97E312 = "UIName2ObjName.AAF8A1FG97E312";
    public const string AAKHSHJH = "UIName2ObjName.AAKHSHJH";
    public const string ABB19B1 = "UIName2ObjName.ABB19B1";
    public const string AEL443M = "UIName2ObjName.AEL443M";
    public const string AEL443S1 = "UIName2ObjName.AEL443S1";
    public const string AG13636B1 = "UIName2ObjName.AG13636B1";
    public const string AGH7SDM3 = "UIName2ObjName.AGH7SDM3";
    public const string AN09T = "UIName2ObjName.AN09T";
    public const string AN9U0T113V39 = "UIName2ObjName.AN9U0T113V39";
    public const string AOA729 = "UIName2ObjName.AOA729";
    public const string AOA8E6D = "UIName2ObjName.AOA8E6D";
    public const string ASJJ34EFH = "UIName2ObjName.ASJJ34EFH";
    /// <summary>
    /// Values carry the class prefix, so GG holds "UIName2ObjName.GG", which keeps even this short
    /// name distinct from same-named keys of other classes.
    /// </summary>
    public const string GG = "UIName2ObjName.GG";
    public const string GS3HT9Q38 = "UIName2ObjName.GS3HT9Q38";
    public const string I045S4IHF = "UIName2ObjName.I045S4IHF";
    public const string I04ST = "UIName2ObjName.I04ST";
    public const string ICON = "UIName2ObjName.ICON";
    public const string JSF = "UIName2ObjName.JSF";
    public const string MT9K93CT = "UIName2ObjName.MT9K93CT";
    public const string NAMELABEL = "UIName2ObjName.NAMELABEL";
    /// <summary>
    /// NUMBG sorts before NUMLABEL because 'B' comes before 'L'.
    /// </summary>
    public const string NUMBG = "UIName2ObjName.NUMBG";
    public const string NUMLABEL = "UIName2ObjName.NUMLABEL";
    public const string S15W = "UIName2ObjName.S15W";
    /// <summary>
    /// A name that is a prefix of another sorts first, so SA2 precedes SA2GONG, and SCREEN1TAG
    /// follows both since 'C' comes after 'A'.
    /// </summary>
    public const string SA2 = "UIName2ObjName.SA2";
    public const string SA2GONG = "UIName2ObjName.SA2GONG";
    public const string SCREEN1TAG = "UIName2ObjName.SCREEN1TAG";
    public const string TEMAJIN = "UIName2ObjName.TEMAJIN";
    public const string TILI = "UIName2ObjName.TILI";
}
