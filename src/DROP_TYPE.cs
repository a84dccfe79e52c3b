// The drop type of a SingleDropInfo, read back by ConfigTypeConverter.ConvertResourceType: items and
// equipment are the props and equipment resource types (210, 215 where other screens write them as
// numbers); treasure has no resource type of its own and is counted with equipment.
public enum DROP_TYPE
{
    ITEM = (int)GameConfig.enResourceType.EN_RESOURCE_PROPS,
    EQUIP = (int)GameConfig.enResourceType.EN_RESOURCE_EQUIPMENT,
    TREASURE = (int)GameConfig.enResourceType.EN_RESOURCE_EQUIPMENT,
}
