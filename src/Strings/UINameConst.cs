// Hidden names: the text is not in the repository. Each member is a stable key made from its own name.
public static class UINameConst
{
    /// <summary>
    /// Names here start in lowercase and sort ordinally: biaoTiLable precedes btnBack because 'i'
    /// comes before 't'; its value is "UINameConst.biaoTiLable".
    /// </summary>
    public const string biaoTiLable = "UINameConst.biaoTiLable";
    public const string btnBack = "UINameConst.btnBack";
    public const string btnCancel = "UINameConst.btnCancel";
    public const string btnGo = "UINameConst.btnGo";
    /// <summary>
    /// button_bg precedes button_n_new_hui because 'b' comes before 'n'.
    /// </summary>
    public const string button_bg = "UINameConst.button_bg";
    public const string button_n_new_hui = "UINameConst.button_n_new_hui";
    public const string caoZuoChengGongTiShi = "UINameConst.caoZuoChengGongTiShi";
    public const string corlor_button_n_C = "UINameConst.corlor_button_n_C";
    public const string info_left_icon = "UINameConst.info_left_icon";
    public const string lb_icon = "UINameConst.lb_icon";
    public const string lb_icon_num = "UINameConst.lb_icon_num";
    public const string lb_name = "UINameConst.lb_name";
    public const string lb_source_target_name = "UINameConst.lb_source_target_name";
    public const string lblInfo = "UINameConst.lblInfo";
    public const string lblNum = "UINameConst.lblNum";
    /// <summary>
    /// In the qya_ group, qya_panel precedes qya_panel_table and qya_source_target precedes
    /// qya_source_way ('t' before 'w'), while qya_way_desc_lb comes last.
    /// </summary>
    public const string qya_num = "UINameConst.qya_num";
    public const string qya_panel = "UINameConst.qya_panel";
    public const string qya_panel_table = "UINameConst.qya_panel_table";
    public const string qya_source_target = "UINameConst.qya_source_target";
    public const string qya_source_way = "UINameConst.qya_source_way";
    public const string qya_source_way_item_desc = "UINameConst.qya_source_way_item_desc";
    public const string qya_source_way_item_title = "UINameConst.qya_source_way_item_title";
    public const string qya_way_desc_lb = "UINameConst.qya_way_desc_lb";
    /// <summary>
    /// sprite_bg and xwo_bg close the list in ordinal order.
    /// </summary>
    public const string sprite_bg = "UINameConst.sprite_bg";
    public const string xwo_bg = "UINameConst.xwo_bg";
}
