namespace GameConfig
{
    /// <summary>
    /// Attribute that a jewelry refine step adds: a type code and its value, the same two 32-bit
    /// integers on the wire as a bond's attribute entry.
    /// </summary>
    public class JewelryRefineAttributeItem : BondAddAttributeItem
    {
    }
}
