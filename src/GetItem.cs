/*
 * Shows one dropped item as a quality icon with an amount badge and a spinning light, and opens
 * the matching detail screen when clicked. Awake caches the light and icon children, and Init must
 * supply the drop before anything else runs, since every setter and the click handler read m_drop.
 * A click routes by resource type: equipment and jewelry, ordinary props and king fragments each
 * open their own detail screen. When the fight result screen is not active, the opened detail
 * screen is told to return to the item gain screen.
 */
using UnityEngine;
using Strings;
using GameConfig;
using GameProtocol;
using App.Smithy;
using Battle2;
using Buffs;
using Display;
using IntroBehaviours;
using Traps;
[System.Reflection.Obfuscation(Exclude = true)]
public class GetItem : MonoBehaviour
{
    private SingleDropInfo m_drop;

    private GameObject m_light;
    private float angle;
    /// <summary>
    /// Current light rotation in degrees, wrapped back to 0 once it passes 360.
    /// </summary>
    private QuaAndIconAttach m_quaAndIconAttach;

    void Awake()
    {
        SetGameObjects();
    }

    void SetGameObjects()
    {
        m_light = transform.FindChild(EncodedStringCache.JI()).gameObject;
        m_quaAndIconAttach =
            transform.FindChild(EncodedStringCache.go()).GetComponent<QuaAndIconAttach>();
    }

    void FixedUpdate()
    {
        if (m_light != null)
        {
            // Inside FixedUpdate, Time.deltaTime returns the fixed step, so the light turns 10
            // degrees a second: with a 0.02 s step that is 0.2 degrees per step and a full turn in
            // 36 s.
            angle += Time.deltaTime * 10;
            if (angle > 360)
            {
                angle = 0;
            }
            m_light.transform.eulerAngles = new Vector3(0, 0, angle);
        }
    }

    public void Init(SingleDropInfo drop)
    {
        m_drop = drop;
        InitDetail();
    }

    void InitDetail()
    {
        SetAmount();
        SetName();
        SetQuaAndIcon();
    }

    void SetAmount()
    {
        GameObject amountWidget = this.transform.FindChild(EncodedStringCache.HB()).gameObject;
        // The badge shows only for amounts above 1, except that player exp and power point drops
        // always show it, even for an amount of 1.
        amountWidget.SetActive(m_drop.iDropAmt > 1);
        if (ConfigTypeConverter.ConvertResourceType(m_drop.iDropType) == ECONOMY_RESOURCE_TYPE.ECONOMY_RESOURCE_TYPE_PlayerExp ||
            ConfigTypeConverter.ConvertResourceType(m_drop.iDropType) == ECONOMY_RESOURCE_TYPE.ECONOMY_RESOURCE_TYPE_PowerPoint)
        {

            amountWidget.SetActive(true);
        }
        // Uses activeInHierarchy, so the label is filled only when the badge and all its parents
        // are active.
        if (amountWidget.activeInHierarchy)
        {
            amountWidget.transform.FindChild(EncodedStringCache.fl()).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(m_drop.iDropAmt.ToString(), ColorTag.Tone1));
            // Called after SetText so the backing follows the new label text.
            amountWidget.GetComponent<BackFitLabel>().OnReSetBackScaleByLabel();
        }

    }

    void SetName()
    {
        ECONOMY_RESOURCE_TYPE type = ConfigTypeConverter.ConvertResourceType(m_drop.iDropType);
        int id = m_drop.iDropID;

        transform.FindChild(EncodedStringCache.dt()).GetComponent<QMUILabelExtend>().SetText(QMNGUITools.GetColoredName(type, id));
        transform.FindChild(EncodedStringCache.dt()).GetComponent<QMUILabelExtend>().SetText(string.Empty);
    }

    public void SetQuaAndIcon()
    {
        ECONOMY_RESOURCE_TYPE type = ConfigTypeConverter.ConvertResourceType(m_drop.iDropType);

        m_quaAndIconAttach.Init(type, m_drop.iDropID, QuaAndIconAttach.CheckType.NOT_NEED_CHECK);
    }

    void OnClick()
    {
        ECONOMY_RESOURCE_TYPE type = ConfigTypeConverter.ConvertResourceType(m_drop.iDropType);

        
        // The fight result screen decides where detail screens return: when it is missing or
        // inactive, each detail screen gets LEVEL_GETITEM as its source screen.
        GameObject gobj = RootUIManager.Instance.GetPageGameObjectByType(SCREEN_TYPE.FIGHT_RESULT);
        if (type == ECONOMY_RESOURCE_TYPE.ECONOMY_RESOURCE_TYPE_Equip)
        {
            EquipConfig equipConfig = QMConfigCenter.Instance.EquipmentConfigManager.GetEquipmentConfig(m_drop.iDropID);
            // Equipment configs are split by runtime type; a config of neither type opens nothing.
            if (equipConfig is NormalEquipConfig)
            {
                NormalEquipment param = new NormalEquipment(m_drop.iDropID);
                RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.INVALID, SCREEN_TYPE.EQUIP_DETAIL);
                GameObject equip_gobj = RootUIManager.Instance.GetPageGameObjectByType(SCREEN_TYPE.EQUIP_DETAIL);
                equip_gobj.GetComponent<EquipDetail>().InitDetail(param, DetailMode.ITEM_DROP_INFO);
                if (gobj == null || !gobj.activeInHierarchy)
                {
                    equip_gobj.GetComponent<EquipDetail>().SetFromScreen(SCREEN_TYPE.LEVEL_GETITEM);
                }
            }
            else if (equipConfig is JewelryConfig)
            {
                JewelryItem2 param = new JewelryItem2(m_drop.iDropID);
                RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.INVALID, SCREEN_TYPE.JEWELRY_DETAIL);
                GameObject equip_gobj = RootUIManager.Instance.GetPageGameObjectByType(SCREEN_TYPE.JEWELRY_DETAIL);
                equip_gobj.GetComponent<JewelryDetail>().InitDetail(param, DetailMode.ITEM_DROP_INFO);
                if (gobj == null || !gobj.activeInHierarchy)
                {
                    equip_gobj.GetComponent<JewelryDetail>().SetFromScreen(SCREEN_TYPE.LEVEL_GETITEM);
                }
            }

        }
        else if (type == ECONOMY_RESOURCE_TYPE.ECONOMY_RESOURCE_TYPE_NormalProps)
        {
            PropItem data = new PropItem(m_drop.iDropID);

            RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.INVALID, SCREEN_TYPE.ITEM_DETAIL);
            GameObject itemDetailScreen = RootUIManager.Instance.GetPageGameObjectByType(SCREEN_TYPE.ITEM_DETAIL);
            itemDetailScreen.GetComponent<ItemDetailScreen>().SetPreViewPropInfo(data);
            if (gobj == null || !gobj.activeInHierarchy)
            {
                itemDetailScreen.GetComponent<ItemDetailScreen>().SetFromScreen(SCREEN_TYPE.LEVEL_GETITEM);
            }
        }
        else if (type == ECONOMY_RESOURCE_TYPE.ECONOMY_RESOURCE_TYPE_KingFragment)
        {
            RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.INVALID, SCREEN_TYPE.ITEM_DETAIL);
            GameObject itemDetailGobj = RootUIManager.Instance.GetPageGameObjectByType(SCREEN_TYPE.ITEM_DETAIL);
            // These early returns happen after the screen switch above, so the detail screen is
            // already open.
            if (itemDetailGobj == null)
                return;
            ItemDetailScreen itemDetailScreen = itemDetailGobj.GetComponent<ItemDetailScreen>();
            if (itemDetailScreen == null)
                return;

            BagContainer propManager =
                GameContext.GetInstance().GetSelfPlayerData().GetBagManager().GetBag(QMBagType.BagType_KingFragment);
            // InitPosy is called only when the player's king fragment bag holds an item matching
            // the drop's id.
            InscriptionItem itemInfo = propManager.FindItemByType(m_drop.iDropID);
            if (itemInfo != null)
            {
                itemDetailScreen.InitPosy(itemInfo,null,null, false);
            }
        }
        else
        {
            // Other resource types do nothing on click.
            return;
        }
    }
}
