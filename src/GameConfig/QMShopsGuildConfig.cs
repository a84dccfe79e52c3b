namespace GameConfig
{
    /// <summary>One goods row of the guild shop: the store goods row of QMQualifyingStoreConfig.</summary>
    public class QMShopsGuildConfig : QMQualifyingStoreConfig { }
}
