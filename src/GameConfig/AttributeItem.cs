namespace GameConfig
{
    /// <summary>
    /// Attribute entry of the jewelry and team talent tables: a type code and its value, the same
    /// two 32-bit integers on the wire as a bond's attribute entry, so it reads and writes as one.
    /// </summary>
    public class AttributeItem : BondAddAttributeItem
    {
    }
}
