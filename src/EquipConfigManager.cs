/*
 * EquipConfig is an abstract, read-only view of one equipment record, and NormalEquipConfig
 * implements it over a single QMEquipmentConfig row. The constructor copies the id, decodes the
 * icon string and builds the SourceItem list once. Every other property reads the wrapped row each
 * time it is accessed. Integer flags become bools, with any nonzero value meaning true. Money type
 * and sub type are cast directly, while quality and slot go through ConfigTypeConverter.
 */
using GameConfig;
using GameProtocol;

///<summary>
///装备基类
///</summary>
public abstract class EquipConfig
{
    ///<summary>
    ///装备ID
    ///</summary>
    public int EquipId { get; set; }
    ///<summary>
    ///装备图标(表示唯一，用于本地资源对应)
    ///</summary>
    public virtual string Icon { get; protected set; }
    ///<summary>
    ///装备名
    ///</summary>
    public abstract int Name { get; }
    ///<summary>
    ///可叠加
    ///</summary>
    public abstract bool IsStack { get; }
    ///<summary>
    ///默认数量
    ///</summary>
    public abstract int StackCount { get; }
    ///<summary>
    ///独特物品
    ///</summary>
    public abstract bool IsOnly { get; }
    ///<summary>
    ///可销售
    ///</summary>
    public abstract bool IsSell { get; }
    ///<summary>
    ///销售金钱类型
    ///</summary>
    public abstract GameConfig.enResourceType MoneyType { get; }
    ///<summary>
    ///销售价格
    ///</summary>
    public abstract int SalePrice { get; }
    ///<summary>
    ///品质
    ///</summary>
    public abstract ITEM_QUALITY Quality { get; }
    ///<summary>
    ///装备位置
    ///</summary>
    public abstract enHeroEquipType EquipPos { get; }
    ///<summary>
    ///分配标记
    ///</summary>
    public abstract int AssignMark { get; }
    ///<summary>
    ///星级
    ///</summary>
    public abstract int Stars { get; }
    ///<summary>
    ///圖鑑排序
    ///</summary>
    public abstract int Atlas_num { get; }
    ///<summary>
    ///来源列表
    ///</summary>
    public abstract System.Collections.Generic.List<SourceItem> SourceItemList { get; }
    ///<summary>
    ///描述
    ///</summary>
    public abstract int Descripe { get; }
}

///<summary>
///普通装备
///</summary>
public class NormalEquipConfig : EquipConfig
{
    /// <summary>
    /// The wrapped row is kept and read by every getter, so later changes to this object show up in
    /// the properties.
    /// </summary>
    private QMEquipmentConfig m_config;
    /// <summary>
    /// SourceItemList returns this same instance, so a caller that modifies the list changes it for
    /// every other reader.
    /// </summary>
    private System.Collections.Generic.List<SourceItem> mSourceItemList = new System.Collections.Generic.List<SourceItem>();

    public NormalEquipConfig(QMEquipmentConfig config)
    {
        m_config = config;
        EquipId = config.iEquipment_id;
        // The icon has to be decoded before szIcon is set to null on the next line. After
        // construction the row returned by GetConfig carries no icon bytes, which leaves Icon as
        // the only copy.
        Icon = CommonTools.GetStringFromByteArr(config.szIcon);
        config.szIcon = null;
        mSourceItemList.Clear();
        // iSource_count sets how many entries are read from astSource_item_list, so it must not
        // exceed that array's length. A count of 0 leaves the list empty.
        for (int i = 0; i < m_config.iSource_count; i++)
        {
            QMSourceItem sourceitem = m_config.astSource_item_list[i];
            SourceItem _sourceitem = new SourceItem(sourceitem);
            mSourceItemList.Add(_sourceitem);
        }
    }

    public override int Name { get { return m_config.iName; } }
    public override bool IsStack
    {
        get
        {
            // Only 0 maps to false. Any other stored value, for example 2 or -1, reads as true.
            // IsOnly and IsSell below follow the same rule.
            if (m_config.iIs_stack == 0)
            { return false; }
            else
            { return true; }
        }
    }
    public override int StackCount { get { return m_config.iStack_count; } }
    public override bool IsOnly
    {
        get
        {
            if (m_config.iIs_only == 0)
            { return false; }
            else
            { return true; }
        }
    }
    public override bool IsSell
    {
        get
        {
            if (m_config.iIs_sell == 0)
            { return false; }
            else
            { return true; }
        }
    }
    /// <summary>
    /// This is an unchecked cast, so a stored number with no matching enum member comes through as
    /// an unnamed enum value.
    /// </summary>
    public override GameConfig.enResourceType MoneyType { get { return (GameConfig.enResourceType)m_config.iMoney_type; } }
    public override int SalePrice { get { return m_config.iPrice_sale; } }
    public override ITEM_QUALITY Quality { get { return ConfigTypeConverter.ConvertItemQuality(m_config.iEquip_quality); } }
    /// <summary>
    /// EquipPos converts iSub_type through ConfigTypeConverter into enHeroEquipType. SubType below
    /// casts the same field directly to QMEquipmentSubType, giving two different enum views of one
    /// column.
    /// </summary>
    public override enHeroEquipType EquipPos { get { return ConfigTypeConverter.ConvertEquipSubType(m_config.iSub_type); } }
    public override int AssignMark { get { return m_config.iAssign_mark; } }
    public override int Stars { get { return m_config.iStars; } }
    public override int Atlas_num { get { return m_config.iAltas_num; } }
    public override System.Collections.Generic.List<SourceItem> SourceItemList { get { return mSourceItemList; } }
    ///<summary>
    ///套装ID
    ///</summary>
    public int SuitId { get { return m_config.iSuit_id; } }
    ///<summary>
    ///装备子类型
    ///</summary>
    public GameConfig.QMEquipmentSubType SubType { get { return (GameConfig.QMEquipmentSubType)m_config.iSub_type; } }
    ///<summary>
    ///初始攻击力
    ///</summary>
    public int InitAttack { get { return m_config.iInit_attack; } }
    ///<summary>
    ///初始生命
    ///</summary>
    public int InitHp { get { return m_config.iInit_hp; } }
    ///<summary>
    ///初始物防
    ///</summary>
    public int InitPhyDefense { get { return m_config.iInit_phy_defense; } }
    ///<summary>
    ///初始法防
    ///</summary>
    public int InitMagicDefense { get { return m_config.iInit_magic_defense; } }
    ///<summary>
    ///强化增加攻击力
    ///</summary>
    public int GrowAttack { get { return m_config.iGrow_attack; } }
    ///<summary>
    ///强化增加生命
    ///</summary>
    public int GrowHp { get { return m_config.iGrow_hp; } }
    ///<summary>
    ///强化增加物防
    ///</summary>
    public int GrowPhyDefense { get { return m_config.iGrow_phy_defense; } }
    ///<summary>
    ///强化增加魔防
    ///</summary>
    public int GrowMagicDefense { get { return m_config.iGrow_magic_defense; } }
    ///<summary>
    ///展示ID
    ///</summary>
    public int ShowId { get { return m_config.iShow_id; } }
    public override int Descripe
    {
        get { return m_config.iEquip_descripe; }
    }

    /// <summary>
    /// This returns the live row, not a copy, and its szIcon has already been cleared by the
    /// constructor.
    /// </summary>
    public QMEquipmentConfig GetConfig()
    {
        return m_config;
    }
}
