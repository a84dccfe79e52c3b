/// <summary>
/// What an equipment or jewelry detail page is opened for. EquipDetail and JewelryDetail choose
/// their buttons from the EPT_* and JEWELRY_DETAIL_* values; the other values are the callers'
/// view-only openings, which show the item with no buttons.
/// </summary>
public enum DetailMode
{
    EPT_FIGHTHERO,
    EPT_BAG,
    EPT_ADD,
    EPT_SHOP,
    EPT_DISPLAY,
    JEWELRY_DETAIL_HAVE_PUTON,
    JEWELRY_DETAIL_NO_PUTON,
    JEWELRY_DETAIL_TREASURE,
    JEWELRY_DETAIL_BAG,
    JEWELRY_DETAIL_TOWARD_CHIP,
    JEWELRY_DETAIL_SYSTEM,
    BACKGROUND_NORMAL,
    CAN_GET,
    CAN_GET_JEWELRY,
    CT_NORMAL,
    EP_NONE,
    EquipPreView,
    ITEM_DROP_INFO,
    LOOK_NOTEQUIPED,
    NormalEquip,
    PREVIEW_TYPE,
    PT_HERO_BAG,
    PreView,
    Preview,
    ViewOnly,
    c
}
