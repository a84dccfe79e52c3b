namespace ClientServerCommon
{
    /// <summary>
    /// Texts of the equipment screens. The text itself is hidden and not in the repository, so each
    /// member is a stable key made from its own name.
    /// </summary>
    public static class EquipmentPropertyName
    {
        public const string TEXT_OPERATE_UNIT = "TEXT_OPERATE_UNIT";
    }
}
