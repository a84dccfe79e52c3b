/*
 * Builds one entry of a hero detail list for a given Hero. The public Init(Hero) stores the hero,
 * then fills the quality frame, the quality ring, the portrait and one label per bond configured
 * for that hero. Layout then runs in a fixed chain of callbacks: the bond table lays out first,
 * then this item's own table, and only then is the click collider rebuilt to match the final size.
 * Init must therefore run after Awake has cached the transform.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using GameProtocol;
using GameConfig;
using System.Reflection;
using Display;
using Traps;
using Battle2;

#pragma warning disable
[System.Reflection.ObfuscationAttribute(Exclude = true)]
/// <summary>
/// 英雄列表界面中的每一项
/// </summary>
public class FightDetailListItem : MonoBehaviour
{
    Transform mTran;

    Hero mSoldier;

    void Awake()
    {
        mTran = transform;
    }

    /// <summary>
    /// 初始化格子
    /// </summary>
    public void Init(Hero soldier)
    {
        mSoldier = soldier;
        Init();
    }

    /// <summary>
    /// 初始化格子中的内容
    /// </summary>
    void Init()
    {
        Transform headBtn = mTran.FindChild(TableHead.FIGHTDETAILLIST.HEADBTN);

        // The raw quality value from the unlock config is converted once per use, so both the
        // background and the ring are driven by the same hero quality.
        int quality = QMConfigCenter.Instance.HeroUnlockManager.GetHeroUnlockConf(mSoldier.ConfigId()).iHero_quality;
        UISprite qualitySprite = headBtn.FindChild(TableHead.FIGHTDETAILLIST.HEADBTN_QUALITY).GetComponent<UISprite>();
        QMNGUITools.SetHeroBackByQuality(qualitySprite, ConfigTypeConverter.ConvertHeroQuality(quality));

        UISprite circleSprite = headBtn.FindChild(TableHead.FIGHTDETAILLIST.HEADBTN_EFFECT1).GetComponent<UISprite>();
        QMNGUITools.SetHeroCirlceByQuality(circleSprite, ConfigTypeConverter.ConvertHeroQuality(quality));

        QMUITextureLoader iconSprite = headBtn.FindChild(TableHead.FIGHTDETAILLIST.HEADBTN_CHARACTER).GetComponent<QMUITextureLoader>();
        string iconName = mSoldier.Config().IconName;
        // If the named texture cannot be loaded, the loader is given the default character icon as
        // a fallback.
        iconSprite.StartLoad(ResourceType.TextureDetail, iconName, ResourceType.TextureDetail, TableHead.BASE.CHARACTHER_ICON_DEFAULT) ;

        InitBondDetail();
    }

    void InitBondDetail()
    {
        Transform bondList = mTran.FindChild(TableHead.FIGHTDETAILLIST.BONDLIST);
        List<BondConfig> heroBondList = QMConfigCenter.Instance.BondConfigManager.GetBondConfigListByHeroId(mSoldier.ConfigId());
        // The helper supplies one child object per bond config, and label i is paired with bond
        // config i.
        List<GameObject> itemList = GameUtility.GetOrCreateChildObjects(bondList, heroBondList.Count);
        for (int i = 0; i < heroBondList.Count; i++)
        {
            // Each label starts empty, so bonds of type BONDNORMAL or BONDTIME, or any unmatched
            // type, show a blank label. Only BONDATKPLUS gets text built from the bond and this
            // hero.
            LocalizedText2 content = new LocalizedText2();
            BondConfig bondConfig = heroBondList[i];
            switch (bondConfig.Type)
            {
                case BondConfig.BondType.BONDNORMAL:
                    break;
                case BondConfig.BondType.BONDATKPLUS:
                    content += BondCalculator.BuildEquipBondText(bondConfig, mSoldier);
                    break;
                case BondConfig.BondType.BONDTIME:
                    break;
            }
            itemList[i].GetComponent<QMUILabelExtend>().SetText(content);
        }
        // The handler is set before Reposition is called, so the item-level layout always follows
        // the bond layout.
        bondList.GetComponent<UITable>().onReposition = OnBondContentReposition;
        bondList.GetComponent<UITable>().Reposition();
    }

    void OnBondContentReposition()
    {
        // Runs after the bond table has settled, because the item's own table needs the bond
        // list's final height.
        GetComponent<UITable>().onReposition = OnBondItemReposition;
        GetComponent<UITable>().Reposition();
    }

    void OnBondItemReposition()
    {
        // The old collider is removed first, so the new one is sized from the widget bounds after
        // both layouts. Its z centre is then pushed to -6.
        BoxCollider collider = GetComponent<BoxCollider>();
        if(collider != null)
        {
            DestroyImmediate(collider);
        }
        collider = NGUITools.AddWidgetCollider(gameObject);
        collider.center = new Vector3(collider.center.x, collider.center.y, -6);
    }
}

#pragma warning restore
