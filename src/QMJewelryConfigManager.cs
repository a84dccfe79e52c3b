/*
 * Loads the QMJewelryConfig table and registers each row, wrapped in a JewelryConfig, in the
 * equipment dictionary shared through QMEquipmentConfigManager, keyed by jewelry id.
 */
using ProtoTable;
using GameProtocol;

public class QMJewelryConfigManager : GenericBaseConfManager<GameConfig.QMJewelryConfig>
{ 
    public QMJewelryConfigManager()
    {
    }
    public override void Init(BaseConfManager.LoadOverDelegate load_over_delg)
    {
        // Empties the shared equipment dictionary, discarding whatever other managers put there
        // beforehand.
        QMEquipmentConfigManager.GetConfigs().Clear();
        LoadConfigFile("QMJewelryConfig");
        base.Init(load_over_delg);
    }
   protected override void AddConfigUnit(GameConfig.QMJewelryConfig config_unit)
    {
        if (config_unit != null)
        {
            int equipId = config_unit.iJewelry_id;
            // A duplicate id is logged and the first row kept. Building a JewelryConfig needs the
            // quality-train table already loaded.
            if (!QMEquipmentConfigManager.GetConfigs().ContainsKey(equipId))
            {
                EquipConfig jewelryConfig = new JewelryConfig(config_unit);               

                QMEquipmentConfigManager.GetConfigs().Add(equipId, jewelryConfig);
            }
            else
            {
                UnityMiddleWare.LogError("QMJewelryConfigManager AddConfigUnit, the same jewelry_id has existed, id " + equipId);
            }
        }
        else
        {
            UnityMiddleWare.LogError("QMJewelryConfigManager AddConfigUnit config unit is null !");
        }
    }
}
