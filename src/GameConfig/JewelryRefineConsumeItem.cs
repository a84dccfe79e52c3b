namespace GameConfig
{
    /// <summary>
    /// One cost of a jewelry refine step: resource type, item id and count, the same three 32-bit
    /// integers on the wire as a convert condition, so it reads and writes as one.
    /// </summary>
    public class JewelryRefineConsumeItem : ConvertConditionItem
    {
    }
}
