/*
 * Shows one hero-fragment entry in the fragment list view and handles its compose button and its
 * click. Init receives the fragment item, its row index and the owning HeroChipsListView. It then
 * fills the compose-button state, portrait, name, stars, owned/required counts and hero
 * attributes. While enabled, the item listens for bag changes and either redraws itself or asks
 * the parent to drop its row. Attribute values come from Hero objects that are cached in the
 * parent's AllChipsSoldierList, so rows showing the same soldier share one Hero instance.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using GameProtocol;
using GameConfig;
using System.Reflection;
using Display;
using Traps;
using IntroBehaviours;
using Battle2;
using App.Smithy;
using Game.Requests;

#pragma warning disable
[System.Reflection.ObfuscationAttribute(Exclude = true)]
/// <summary>
/// 英雄碎片名录列表中的每一项
/// </summary>
public class HeroChipsListItem : MonoBehaviour
{
    Transform mTran;


    /// <summary>
    /// 当前碎片物品信息数据
    /// </summary>
    PropItem mPropInfo;

    /// <summary>
    /// 当前碎片索引数
    /// </summary>
    int mIndex;

    HeroChipsListView mParent;
    HeroConfig mHeroConfig;

    /// <summary>
    /// Cleared on each accepted compose click and set again 0.5 seconds later by SetComposeStatus.
    /// This blocks repeated clicks within that window.
    /// </summary>
    bool mIsCompose = true;

    void Awake()
    {
        mTran = transform;
        // The compose button path is built from a child name plus the ITEM suffix. Init looks up
        // the same concatenated paths.
        Transform btnCompose = mTran.FindChild(TableHead.HEROCHIPSLIST.CLICK_COMPOSE_BTN + TableHead.HEROCHIPSLIST.ITEM);
        btnCompose.FindChild(TableHead.HEROCHIPSLIST.COMPOSE_BTN_STR).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(15334, ColorTag.Tone1));
        // Only the compose button routes to OnComposeBtnClick. A click on the rest of the item
        // reaches OnClick.
        UIEventListener.Get(btnCompose.gameObject).onClick = OnComposeBtnClick;
    }

    void OnEnable()
    {
        GameContext dataManager = GameContext.Get_Instance();
        // The listener is added here and removed in OnDisable, so only visible items react to bag
        // changes.
        dataManager.DataManager_UserData().GetBagDataManager().AddBagItemChangeListener(RefreshHeroChipsCount);
    }

    void OnDisable()
    {
        GameContext dataManager = GameContext.Get_Instance();
        dataManager.DataManager_UserData().GetBagDataManager().RemoveBagItemChangeListener(RefreshHeroChipsCount);
    }

    /// <summary>
    /// 碎片改变也需要改变当前碎片的数量
    /// </summary>
    void RefreshHeroChipsCount(enItemType type, ItemBase info)
    {
        // Only prop-type changes for this item's own item id are handled, and nothing is done
        // before Init has set mPropInfo.
        if (mPropInfo != null && type == enItemType.ITEM_PROP && info.ItemId() == ((ItemBase)mPropInfo).ItemId())
        {
            // If the hero list contains a key equal to this fragment's SlotId, the row is redrawn
            // in place. Otherwise the parent removes row mIndex from its list.
            if (GameContext.Get_Instance().DataManager_UserData().GetHeroListInfo().ContainsKey(((ItemBase)mPropInfo).SlotId()))
            {
                Init();
            }
            else
            {
                mParent.ItemChange(mIndex);
            }
        }
    }
    /// <summary>
    /// 初始化item
    /// </summary>
    public void Init(PropItem propInfo, int index, HeroChipsListView hclv)
    {
        mPropInfo = propInfo;
        mIndex = index;
        mParent = hclv;
        // The hero config is looked up with the value returned by ObtainedTime(). The same value
        // is sent as the second argument of the compose request.
        mHeroConfig = QMConfigCenter.Instance.HeroConfigManager.GetHeroConfig(mPropInfo.ObtainedTime());
        Init();
    }

    /// <summary>
    /// 初始化碎片信息
    /// </summary>
    void Init()
    {
        // The compose button becomes clickable, green and outlined only when the owned count
        // reaches UseCount. For example, 30 owned against 30 needed enables it, and 29 disables it
        // and turns it white.
        if (((ItemBase)mPropInfo).ItemCount() >= mPropInfo.UseCount())
        {
            mTran.FindChild(TableHead.HEROCHIPSLIST.CLICK_COMPOSE_BTN + TableHead.HEROCHIPSLIST.ITEM).GetComponent<BoxCollider>().enabled = true;
            mTran.FindChild(TableHead.HEROCHIPSLIST.BTN_COMPOSE + TableHead.HEROCHIPSLIST.ITEM).GetComponent<UISprite>().spriteName = TableHead.BASE.COMMON_GREEN_BUTTONS;
            mTran.FindChild(TableHead.HEROCHIPSLIST.BTN_TEXT + TableHead.HEROCHIPSLIST.ITEM).GetComponent<QMUILabelExtend>().effectStyle = UILabel.Effect.Outline;
        }
        else
        {
            mTran.FindChild(TableHead.HEROCHIPSLIST.CLICK_COMPOSE_BTN + TableHead.HEROCHIPSLIST.ITEM).GetComponent<BoxCollider>().enabled = false;
            mTran.FindChild(TableHead.HEROCHIPSLIST.BTN_COMPOSE + TableHead.HEROCHIPSLIST.ITEM).GetComponent<UISprite>().spriteName = TableHead.BASE.COMMON_WHITE_BUTTONS;
            mTran.FindChild(TableHead.HEROCHIPSLIST.BTN_TEXT + TableHead.HEROCHIPSLIST.ITEM).GetComponent<QMUILabelExtend>().effectStyle = UILabel.Effect.None;
        }

        QMHeroUnlockConfig heroUnlockConfig = QMConfigCenter.Instance.HeroUnlockManager.GetHeroUnlockConf(mHeroConfig.SoldierID);
        HERO_QUALITY_TYPE type = ConfigTypeConverter.ConvertHeroQuality(heroUnlockConfig.iHero_quality);
        UISprite backImg = mTran.FindChild(TableHead.HEROCHIPSLIST.ICON_BACK + TableHead.HEROCHIPSLIST.ITEM).GetComponent<UISprite>();
        QMNGUITools.SetHeroBackByQuality(backImg, type);
        QMUITextureLoader icon = mTran.FindChild(TableHead.HEROCHIPSLIST.CHARACTER + TableHead.HEROCHIPSLIST.ITEM).GetComponent<QMUITextureLoader>();
        icon.StartLoad(ResourceType.TextureDetail, mPropInfo.ItemName(), ResourceType.TextureDetail, TableHead.BASE.CHARACTHER_ICON_DEFAULT);


        mTran.FindChild(TableHead.HEROCHIPSLIST.CHIP_TEXT + TableHead.HEROCHIPSLIST.ITEM).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(13485, ColorTag.Tone27));
        mTran.FindChild(TableHead.HEROCHIPSLIST.CHIP_REWARD_NUM + TableHead.HEROCHIPSLIST.ITEM).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(heroUnlockConfig.iAptitude.ToString(), ColorTag.Tone7));

        // The name colour follows the fragment's own quality, while the portrait background uses
        // the hero's unlock quality.
        ColorTag typeName = QMNGUITools.GetFontColorByQuality(mPropInfo.GetQuality());
        Transform heroName = mTran.FindChild(TableHead.HEROCHIPSLIST.HERO_NAME + TableHead.HEROCHIPSLIST.ITEM);

        LocalizedText2 race = new LocalizedText2(TableHead.HEROCHIPSLIST.RACE_PREFIX, ColorTag.Tone9);
        heroName.FindChild(TableHead.HEROCHIPSLIST.RACE_PREFIX_TEXT).GetComponent<QMUILabelExtend>().SetText(race);

        heroName.FindChild(TableHead.HEROCHIPSLIST.RACE_ICON).GetComponent<UISprite>().spriteName = FightRoleConfig.GetRaceIconName(mHeroConfig.Race);

        // The name text is built from the value returned by GetMaxStack(), coloured by fragment
        // quality.
        LocalizedText2 propName = new LocalizedText2(mPropInfo.GetMaxStack(), typeName);
        heroName.FindChild(TableHead.HEROCHIPSLIST.NAME).GetComponent<QMUILabelExtend>().SetText(propName);
        heroName.FindChild(TableHead.HEROCHIPSLIST.NAME).GetComponent<QMUILabelExtend>().effectColor = QMNGUITools.GetEquipQualityEffectColor(mPropInfo.GetQuality());

        Transform heroStarts = mTran.FindChild(TableHead.HEROCHIPSLIST.STARS + TableHead.HEROCHIPSLIST.ITEM);
        // The five star slots are named STAR1 to STAR5. Slot i is shown only while i is no greater
        // than iBase_stars.
        for (int i = 1; i <= 5; i++)
        {
            GameObject heroStartObj = heroStarts.FindChild(TableHead.HEROCHIPSLIST.STAR + i).gameObject;
            if (i <= heroUnlockConfig.iBase_stars)
            {
                heroStartObj.gameObject.SetActive(true);
            }
            else
            {
                heroStartObj.gameObject.SetActive(false);
            }
        }

        Vector3 heroStartPos = heroStarts.localPosition;
        // The row is shifted right by 8.5 units for each hidden star. For example, 3 base stars
        // give x = (5 - 3) * 8.5 = 17, and 5 stars give 0.
        heroStartPos.x = (5 - heroUnlockConfig.iBase_stars) * 8.5f;
        heroStarts.localPosition = heroStartPos;

        mTran.FindChild(TableHead.HEROCHIPSLIST.OWN_NUM + TableHead.HEROCHIPSLIST.ITEM).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(13523, ColorTag.Tone1));

        // The owned count uses Tone23 when it meets UseCount and Tone33 when it falls short,
        // followed by the NUM separator and the required count.
        LocalizedText2 chipNum = new LocalizedText2(((ItemBase)mPropInfo).ItemCount().ToString(), ((ItemBase)mPropInfo).ItemCount() >= mPropInfo.UseCount() ? ColorTag.Tone23 : ColorTag.Tone33);
        chipNum += new LocalizedText2(TableHead.HEROCHIPSLIST.NUM + mPropInfo.UseCount().ToString(), ColorTag.Tone1);
        mTran.FindChild(TableHead.HEROCHIPSLIST.OWN_NUM_CHIP + TableHead.HEROCHIPSLIST.ITEM).GetComponent<QMUILabelExtend>().SetText(chipNum);

        FillSoldierAttribute();
    }

    /// <summary>
    /// 填充英雄属性列表
    /// </summary>
    void FillSoldierAttribute()
    {
        // A Hero is created for a soldier id only the first time it is seen. Later rows and
        // redraws reuse the instance from the parent's dictionary.
        Hero soldier = null;
        if (mParent.AllChipsSoldierList.ContainsKey(mHeroConfig.SoldierID))
        {
            soldier = mParent.AllChipsSoldierList[mHeroConfig.SoldierID];
        }
        else
        {
            soldier = new Hero(mHeroConfig.SoldierID);
            mParent.AllChipsSoldierList.Add(mHeroConfig.SoldierID, soldier);
        }


        Transform attributeList = mTran.FindChild(TableHead.HEROCHIPSLIST.ATTRIBUTE_LIST + TableHead.HEROCHIPSLIST.ITEM);
        attributeList.FindChild(TableHead.PROPTABLE2.HERO_PROP_NAME_ATK + TableHead.HEROCHIPSLIST.ITEM).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(11001, ColorTag.Tone1));
        attributeList.FindChild(TableHead.PROPTABLE2.HERO_PROP_VALUE_ATK + TableHead.HEROCHIPSLIST.ITEM).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(soldier.SoldierAttribute().GetAtkProp().GetFinalNum().ToString(), ColorTag.Tone7));
        attributeList.FindChild(TableHead.PROPTABLE2.HERO_PROP_VALUE_WITS + TableHead.HEROCHIPSLIST.ITEM).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(soldier.SoldierAttribute().GetWits().ToString(), ColorTag.Tone7));

        // The range label has three cases: SUPER output type, ATK output type, and every other
        // type.
        if (soldier.SoldierAttribute().GetOutPutType() ==  SOLDIER_OUTPUT_TYPE.SOLDIER_OUTPUT_TYPE_SUPER)
        {
            attributeList.FindChild(TableHead.PROPTABLE2.HERO_PROP_OUTRANGE + TableHead.HEROCHIPSLIST.ITEM).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(15343, ColorTag.Tone1));
        }
        else if (soldier.SoldierAttribute().GetOutPutType() == SOLDIER_OUTPUT_TYPE.SOLDIER_OUTPUT_TYPE_ATK)
        {
            attributeList.FindChild(TableHead.PROPTABLE2.HERO_PROP_OUTRANGE + TableHead.HEROCHIPSLIST.ITEM).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(15161, ColorTag.Tone1));
        }
        else
        {
            attributeList.FindChild(TableHead.PROPTABLE2.HERO_PROP_OUTRANGE + TableHead.HEROCHIPSLIST.ITEM).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(15342, ColorTag.Tone1));
        }

        attributeList.FindChild(TableHead.PROPTABLE2.HERO_PROP_HP + TableHead.HEROCHIPSLIST.ITEM).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(15345, ColorTag.Tone1));
        attributeList.FindChild(TableHead.PROPTABLE2.HERO_PROP_VALUE_HP + TableHead.HEROCHIPSLIST.ITEM).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(soldier.SoldierAttribute().GetHpProp().GetFinalNum().ToString(), ColorTag.Tone7));
        attributeList.FindChild(TableHead.PROPTABLE2.HERO_PROP_MENTAL + TableHead.HEROCHIPSLIST.ITEM).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(15344, ColorTag.Tone1));
        attributeList.FindChild(TableHead.PROPTABLE2.HERO_PROP_VALUE_MENTAL + TableHead.HEROCHIPSLIST.ITEM).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(soldier.SoldierAttribute().GetMpProp().GetFinalNum().ToString(), ColorTag.Tone7));
    }

    /// <summary>
    /// 点击碎片合成按钮
    /// </summary>
    void OnComposeBtnClick(GameObject go)
    {
        if (!mIsCompose)
        {
            return;
        }
        // The flag is cleared and the reset coroutine started before any checks, so even a
        // rejected click starts the 0.5-second lockout.
        mIsCompose = false;
        StartCoroutine(SetComposeStatus());
        // The owned count is read again from user data at click time rather than taken from
        // mPropInfo. If it is below UseCount, a notice is shown and nothing is sent.
        int chipNum = GameContext.Get_Instance().DataManager_UserData().GetPropNumByRecord(((ItemBase)mPropInfo).ItemId());
        int consumeNum = mPropInfo.UseCount();
        if (chipNum < consumeNum)
        {
            NoticeManager.Instance.PopNotice(TableHead.COMMON_ANIMATION.HERO_CHIP, 13226, ColorTag.Tone9, NoticeStyle.DefaultParam);
            return;
        }
        // When the hero count has reached the hero bag capacity, the bag extension screen opens
        // with the hero module target instead of composing.
        if (GameContext.Get_Instance().DataManager_UserData().GetAllHeroes().Count >= GameContext.Get_Instance().DataManager_UserData().GetBagDataManager().GetBag(QMBagType.BAG_TYPE_HERO).Capacity())
        {
            RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.SCREEN_TYPE_INVALID_VALUE, SCREEN_TYPE.SCREEN_TYPE_BAGEXTENSIONSCREEN);
            GameObject obj = RootUIManager.Instance.GetPageGameObjectByType(SCREEN_TYPE.SCREEN_TYPE_BAGEXTENSIONSCREEN);
            if (obj != null)
            {
                obj.GetComponent<PromptTowardFunctionScreen>().Init(QMModuleType.E_NUM_MODULE_HERO, PromptTarget.BAG_EXT_TYPE_HERO);
            }
            return;
        }
        // The compose request is sent only after both the count check and the capacity check pass.
        ComposeRequest.SendCompose(((ItemBase)mPropInfo).ItemId(), mPropInfo.ObtainedTime());
    }

    IEnumerator SetComposeStatus()
    {
        yield return new WaitForSeconds(0.5f);
        mIsCompose = true;
    }

    /// <summary>
    /// Clicking the item body opens the item source screen for this fragment's item id. Nothing
    /// happens before Init has set mPropInfo.
    /// </summary>
    void OnClick()
    {
        if (mPropInfo == null)
        {
            return;
        }
        RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.SCREEN_TYPE_INVALID_VALUE, SCREEN_TYPE.SCREEN_TYPE_ITEMSOURCESCREEN);
        GameObject sobj = RootUIManager.Instance.GetPageGameObjectByType(SCREEN_TYPE.SCREEN_TYPE_ITEMSOURCESCREEN);
        if(sobj != null)
        {
            sobj.GetComponent<ItemSourceScreen>().Init(ECONOMY_RESOURCE_TYPE.ECONOMY_RESOURCE_TYPE_ITEM, ((ItemBase)mPropInfo).ItemId(), null);
        }
    }

}

#pragma warning restore
