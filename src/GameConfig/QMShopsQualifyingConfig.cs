namespace GameConfig
{
    /// <summary>One goods row of the qualifying shop: the store goods row of QMQualifyingStoreConfig.</summary>
    public class QMShopsQualifyingConfig : QMQualifyingStoreConfig { }
}
