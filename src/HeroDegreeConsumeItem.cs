/*
 * Shows one material requirement for advancing a hero: the amount owned against the amount
 * required, plus the material's icon. A shortfall is reported to the caller through a delegate.
 * Init stores the requirement, the hero and the callback, then redraws. The owned amount comes
 * from the user's currency, resource and item counts, or, for equipment and heroes, from counting
 * the bag entries or heroes that qualify to be consumed. OnClick opens a preview detail screen for
 * equipment or prop requirements.
 */
using System.Collections.Generic;

using UnityEngine;
using Traps;
using IntroBehaviours;
using Buffs;
using Display;
using Strings;
using Battle2;
using App.Smithy;
using GameConfig;

[System.Reflection.ObfuscationAttribute(Exclude = true)]
public class HeroDegreeConsumeItem : MonoBehaviour
{
    Transform mTran = null;
    /// <summary>
    /// The requirement: iType is converted to a resource type, iId is the config id, and iCount is
    /// the required amount.
    /// </summary>
    ConsumeItem m_item = null;

    /// <summary>
    /// Called with the requirement's resource type when the owned amount is below the required
    /// amount.
    /// </summary>
    public delegate void ItemCountNotEnough(ECONOMY_RESOURCE_TYPE type);

    ItemCountNotEnough OnItemCountNotEnough;

    /// <summary>
    /// The hero being advanced. It supplies the config id for HERO requirements and is itself left
    /// out of the count of heroes that can be consumed.
    /// </summary>
    Hero mSoldier = null; //突破士兵
    void Awake()
    {
        mTran = transform;
    }

    public void Init(ConsumeItem dci, Hero soldier, ItemCountNotEnough icne)
    {
        m_item = dci;
        mSoldier = soldier;
        OnItemCountNotEnough = icne;
        Init();
    }

    void Init()
    {
        // Nothing is drawn, and no shortfall is reported, while the object is inactive or before
        // Awake has set mTran.
        if (!gameObject.activeSelf || mTran == null) return;
        ECONOMY_RESOURCE_TYPE type = ConfigTypeConverter.ConvertResourceType(m_item.iType);
        QMUILabelExtend tar_lb = mTran.FindChild(EncodedStringCache.CountLabelPath()).GetComponent<QMUILabelExtend>();

        // Stays 0 for resource types not listed below, so any positive requirement of such a type
        // counts as short.
        int tar_count = 0;

        switch (type)
        {
            case ECONOMY_RESOURCE_TYPE.BOUND_GOLD:  //游戏币
                tar_count = GameContext.GetInstance().GetCurrentUser().GetGold();
                break;
            case ECONOMY_RESOURCE_TYPE.BOUND_GEM:  //奇石
                tar_count = GameContext.GetInstance().GetCurrentUser().GetResourceCount(type);
                break;
            case ECONOMY_RESOURCE_TYPE.ITEM:  //道具
                PropConfig propConf = QMConfigCenter.Instance.PropConfigManager.GetPropConfig(m_item.iId);
                tar_count = GameContext.GetInstance().GetCurrentUser().GetItemCountTypeID(m_item.iId);
                break;
            case ECONOMY_RESOURCE_TYPE.EQUIP:   //装备
                EquipConfig equipConf = QMConfigCenter.Instance.EquipmentConfigManager.GetEquipmentConfig(m_item.iId);
                // Counts matching items in the bag by the config's EquipId.
                tar_count =GetHeroDegreeConsumeEquipCount(equipConf.EquipId);
                break;
            case ECONOMY_RESOURCE_TYPE.HERO:   //卡
                HeroConfig heroConfig = QMConfigCenter.Instance.HeroConfigManager.GetHeroConfig(mSoldier.ConfigId());
                tar_count = GetHeroDegreeConsumeHeroCount();
                break;
            case ECONOMY_RESOURCE_TYPE.MONEY:
                tar_count = GameContext.GetInstance().GetCurrentUser().GetYuanBao();
                break;
            case ECONOMY_RESOURCE_TYPE.UNDEFINED_ITEM:
                tar_count = GameContext.GetInstance().GetCurrentUser().GetDiamondCoin();
                break;
            default:
                break;
        }

        // HERO requirements show the hero being advanced; every other type shows the icon for its
        // type and config id.
        if (type != ECONOMY_RESOURCE_TYPE.HERO)
        {
            mTran.FindChild(EncodedStringCache.QuaIconPath()).GetComponent<QuaAndIconAttach>().Init(type, m_item.iId, QuaAndIconAttach.CheckType.SOURCE); //道具或装备的信息
        }
        else
        {
            mTran.FindChild(EncodedStringCache.QuaIconPath()).GetComponent<QuaAndIconAttach>().Init(mSoldier, QuaAndIconAttach.CheckType.SOURCE); //突破的士兵信息
        }
        // The comparison is strict: owning 3 of 5 is short and fires the callback, while owning 5
        // of 5 is not. The callback fires on every redraw that finds a shortfall. Only the owned
        // count changes color; the required part stays Tone1.
        if (tar_count < m_item.iCount) //材料不足
        {
            if (OnItemCountNotEnough != null)
            {
                OnItemCountNotEnough(ConfigTypeConverter.ConvertResourceType(m_item.iType));
            }

            tar_lb.SetText(new LocalizedText2(tar_count.ToString(), ColorTag.Tone33) +
            new LocalizedText2(EncodedStringCache.GetString46() + m_item.iCount.ToString(), ColorTag.Tone1)); //所有文本
        }
        else
        {
            tar_lb.SetText(new LocalizedText2(tar_count.ToString(), ColorTag.Tone23) +
            new LocalizedText2(EncodedStringCache.GetString46()+ m_item.iCount.ToString(), ColorTag.Tone1)); //所有文本
        }

        // Resizes the background to fit the label, so it must run after the label text is set.
        mTran.FindChild(EncodedStringCache.BackLabelPath()).GetComponent<BackFitLabel>().OnReSetBackScaleByLabel();
    }

    //统计可用于突破的英雄数量
    int GetHeroDegreeConsumeHeroCount()
    {
        // A hero qualifies if it shares the advancing hero's config, is not that hero (by Uid),
        // has DegreeStage 0 and TrainLevel 1, and has no more stars than the config's BaseStar.
        List<Hero> sameSoldierList = GameContext.GetInstance().GetCurrentUser().SearchAllHave(mSoldier.ConfigId());
        List<int> canDegreeSoldierList = new List<int>();

        for (int i = 0; i < sameSoldierList.Count; i++)
        {
            Hero tar = sameSoldierList[i];
            if (tar != null && tar.Uid() != mSoldier.Uid() && tar.DegreeStage() == 0 && tar.TrainLevel() == 1 && tar.Star() <= tar.Config().BaseStar)
            {
                canDegreeSoldierList.Add(tar.Uid());
                continue;
            }
        }
        //已经选中的去除
        for (int i = 0; i < GameContext.GetInstance().GetCurrentUser().GetChoosedDegreeItemList().Count; i++)
        {
            int itemIndex = GameContext.GetInstance().GetCurrentUser().GetChoosedDegreeItemList()[i];
            if (canDegreeSoldierList.Contains(itemIndex))
            {
                canDegreeSoldierList.Remove(itemIndex);
            }
        }

        for (int i = 0; i < GameContext.GetInstance().GetCurrentUser().GetChoosedDegreeItemList().Count; i++)
        {
            int itemIndex = GameContext.GetInstance().GetCurrentUser().GetChoosedDegreeItemList()[i];
            if (canDegreeSoldierList.Contains(itemIndex))
            {
                canDegreeSoldierList.Remove(itemIndex);
            }
        }
        // The result is the number of qualifying heroes left.
        return canDegreeSoldierList.Count;
    }

    //统计可突破消耗的装备数量
    int GetHeroDegreeConsumeEquipCount(int equipId)
    {
        EquipConfig equipConfig = QMConfigCenter.Instance.EquipmentConfigManager.GetEquipmentConfig(equipId);
        int count = 0;

        // The bag is chosen by config kind. Any other config kind returns 0.
        if (equipConfig is NormalEquipConfig)
        {
            BagContainer bag = GameContext.GetInstance().GetCurrentUser().GetPackageMgr().FindBag(GameConfig.QMBagType.NORMAL_EQUIP);

            for (int i = 0; i < bag.Items().Count; i++)
            {
                NormalEquipment equipment = bag.Items()[i].GetItem() as NormalEquipment;
                // Normal equipment counts only if it is in no fight slot, is at level 1 or below,
                // is not refined, and matches the id.
                if (((EquipmentBase)equipment).FightIndex == -1 && ((EquipmentBase)equipment).GetLevel() <= 1 && !equipment.IsRefined() && equipment.ItemId() == equipId)
                {
                    count++;
                }
            }
        }
        else if (equipConfig is JewelryConfig)
        {
            BagContainer bag = GameContext.GetInstance().GetCurrentUser().GetPackageMgr().FindBag(GameConfig.QMBagType.JEWELRY_EQUIP);

            for (int i = 0; i < bag.Items().Count; i++)
            {
                JewelryItem2 equipment = bag.Items()[i].GetItem() as JewelryItem2;
                // Jewelry counts only if it is in no fight slot, is at level 1 or below, has
                // ItemCount 0, and matches the id.
                if (((EquipmentBase)equipment).FightIndex == -1 && ((EquipmentBase)equipment).GetLevel() <= 1 && equipment.ItemCount() == 0 && equipment.ItemId() == equipId)
                {
                    count++;
                }
            }
        }

        return count;
    }

    //需要的数据类型
    void OnClick()
    {
        // Only EQUIP and ITEM requirements open a detail screen; every other type returns without
        // doing anything.
        ECONOMY_RESOURCE_TYPE type = ConfigTypeConverter.ConvertResourceType(m_item.iType);
        if (type == ECONOMY_RESOURCE_TYPE.EQUIP)  //装备
        {
            EquipConfig equipConfig = QMConfigCenter.Instance.EquipmentConfigManager.GetEquipmentConfig(m_item.iId);

            if (equipConfig is NormalEquipConfig)
            {
                // A new item is built from the config id only for preview, in a mode that shows
                // how to obtain it. The screen is switched before its page object is fetched and
                // initialised.
                NormalEquipment tar_equip = new NormalEquipment(m_item.iId);
                RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.UNKNOWN_SCREEN, SCREEN_TYPE.EQUIP_DETAIL_SCREEN);

                GameObject go = RootUIManager.Instance.GetPageGameObjectByType(SCREEN_TYPE.EQUIP_DETAIL_SCREEN);
                go.GetComponent<EquipDetail>().InitDetail(tar_equip, DetailMode.CAN_GET);
            }
            else if (equipConfig is JewelryConfig)
            {
                JewelryItem2 tar_equip = new JewelryItem2(m_item.iId);

                RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.UNKNOWN_SCREEN, SCREEN_TYPE.JEWELRY_DETAIL);

                GameObject go = RootUIManager.Instance.GetPageGameObjectByType(SCREEN_TYPE.JEWELRY_DETAIL);
                go.GetComponent<JewelryDetail>().InitDetail(tar_equip, DetailMode.CAN_GET_JEWELRY);
            }

        }
        else if (type == ECONOMY_RESOURCE_TYPE.ITEM) //道具
        {
            PropItem tar_Prop = new PropItem(m_item.iId);
            RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.UNKNOWN_SCREEN, SCREEN_TYPE.ITEM_DETAIL_SCREEN);

            GameObject go = RootUIManager.Instance.GetPageGameObjectByType(SCREEN_TYPE.ITEM_DETAIL_SCREEN);
            go.GetComponent<ItemDetailScreen>().SetPreViewPropInfo(tar_Prop);
        }
        else
        {
            return;
        }

    }
}
