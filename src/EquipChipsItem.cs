/*
 * Shows one fragment stack as a row in the fragment list and lets the player compose it into
 * equipment. The public Init receives a PropItem, its list index and the owning
 * EquipChipsListView, looks up a NormalEquipConfig by the prop's ObtainedTime value, and then the
 * private Init draws the row from both. While enabled, the row listens for bag changes to its own
 * slot: it either redraws itself or asks the parent to rebuild the whole list. The compose button
 * works only when ItemCount reaches UseCount. A click stores the target config on the parent and
 * then sends the compose request.
 */
using UnityEngine;
using GameProtocol;
using System.Collections.Generic;
using ClientServerCommon;
using ProtoTable;
using System.Reflection;
using Battle2;
using IntroBehaviours;
using Traps;
using Display;
using Buffs;
using Game.Requests;

[Obfuscation(Exclude = true)]
public class EquipChipsItem : MonoBehaviour
{
    //Transform
    private Transform mTran;

    //prop
    private PropItem mEquipChips;

    //equip
    private NormalEquipConfig mEquip;

    //index
    private int mIndex;

    //parent
    private EquipChipsListView mParent;

    //初始化gameobject
    private void Awake()
    {
        // The transform is cached once because Init and ShowLight look up many children through it
        // on every redraw.
        mTran = this.transform;

        // The button's label text and click handler are set once here. Init only toggles the
        // button's collider, sprite and outline for each prop.
        Transform t = mTran.FindChild(StaticDefine.MANIPULATOR_BUTTON);
        t.FindChild(StaticDefine.MANIPULATOR_BUTTON_1).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(15334, ColorTag.Tone1));
        UIEventListener.Get(t.gameObject).onClick = OnComposeBtnClick;
    }

    private void OnEnable()
    {
        // This pairs with the removal in OnDisable, which passes the same method group, so a
        // hidden row stops reacting to bag changes.
        GameContext.GetInstance().GetDataCenter().GetBagManager().AddBagItemChangeListener(RefreshEquipChipsCount);
    }

    private void OnDisable()
    {
        GameContext.GetInstance().GetDataCenter().GetBagManager().RemoveBagItemChangeListener(RefreshEquipChipsCount);
    }

    /// <summary>刷新装备碎片数量</summary>
    private void RefreshEquipChipsCount(enItemType type, ItemBase info)
    {
        // A row that has not yet been given a prop through the public Init ignores bag events.
        if (mEquipChips == null)
            return;

        // Only prop changes to this row's own slot matter. If the slot id is still in the item
        // map, only the count changed and the row redraws. If not, the row's data is stale, so the
        // parent rebuilds and re-sorts every row.
        if (type == enItemType.enProp && info.SlotId() == ((ItemBase)mEquipChips).SlotId())
        {
            if (GameContext.GetInstance().GetDataCenter().GetItemMap().ContainsKey(((ItemBase)mEquipChips).SlotId()))
            {
                Init();
            }
            else
            {
                mParent.ItemChange(mIndex);
            }
        }
    }

    /// <summary>init</summary>
    public void Init(PropItem prop, int index, EquipChipsListView parent)
    {
        mIndex = index;
        mEquipChips = prop;
        mParent = parent;
        // The same ObtainedTime value is the compose target in OnComposeBtnClick. The `as` cast
        // yields null for a config that is not a NormalEquipConfig, and Init expects a non-null
        // mEquip.
        mEquip = QMConfigCenter.Instance.EquipmentConfigManager.GetEquipmentConfig(mEquipChips.ObtainedTime()) as NormalEquipConfig;

        Init();
    }

    /// <summary>init</summary>
    private void Init()
    {
        // Example: with ItemCount 30 and UseCount 30 the collider is on, the sprite is blue and
        // the label is outlined. At 29 the collider is off, so clicks never reach
        // OnComposeBtnClick, and the sprite is grey.
        if (((ItemBase)mEquipChips).ItemCount() >= mEquipChips.UseCount())
        {
            mTran.FindChild(StaticDefine.MANIPULATOR_BUTTON).GetComponent<BoxCollider>().enabled = true;
            mTran.FindChild(StaticDefine.MANIPULATOR_BUTTON_2).GetComponent<UISprite>().spriteName = StaticDefine.MANIPULATOR_BUTTON_SPRITE_COMPOSE_BLUE;
            mTran.FindChild(StaticDefine.MANIPULATOR_BUTTON_TEXT).GetComponent<QMUILabelExtend>().effectStyle = UILabel.Effect.Outline;
        }
        else
        {
            mTran.FindChild(StaticDefine.MANIPULATOR_BUTTON).GetComponent<BoxCollider>().enabled = false;
            mTran.FindChild(StaticDefine.MANIPULATOR_BUTTON_2).GetComponent<UISprite>().spriteName = StaticDefine.MANIPULATOR_BUTTON_SPRITE_COMPOSE_GREY;
            mTran.FindChild(StaticDefine.MANIPULATOR_BUTTON_TEXT).GetComponent<QMUILabelExtend>().effectStyle = UILabel.Effect.None;
        }

        // The text colour comes from the prop's quality, while the frame sprite uses the config's
        // Quality.
        ColorTag color = QMNGUITools.GetFontColorByQuality(mEquipChips.GetQuality());
        UISprite sprite = mTran.FindChild(StaticDefine.MANIPULATOR_QUALITY_SPRITE).GetComponent<UISprite>();
        QMNGUITools.SetItemQuality(sprite, mEquip.Quality);

        QMUITextureLoader icon = mTran.FindChild(StaticDefine.MANIPULATOR_ICON_STRING).GetComponent<QMUITextureLoader>();
        icon.StartLoad(ResourceType.TextureAlpha, mEquip.Icon);

        Transform subscript = mTran.FindChild(StaticDefine.MANIPULATOR_SUBSCRIPT);
        subscript.gameObject.SetActive(false);

        Transform attribute = mTran.FindChild(StaticDefine.MANIPULATOR_INFORMATION_BUTTON);
        // The name label is given the value of GetMaxStack() in the prop-quality colour. Its
        // outline colour comes from the same quality.
        attribute.FindChild(StaticDefine.MANIPULATOR_NAME_STRING).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(mEquipChips.GetMaxStack(), color));
        attribute.FindChild(StaticDefine.MANIPULATOR_NAME_STRING).GetComponent<QMUILabelExtend>().effectColor = QMNGUITools.GetEquipQualityEffectColor(mEquipChips.GetQuality());
        attribute.FindChild(StaticDefine.MANIPULATOR_LV_INFORMATION_STRING).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(StaticDefine.EQUIP_ATTRIBUTE_LEVEL_STRING_CONTENT, ColorTag.Tone9));

        //敌方boss标记
        Transform bossTag = attribute.FindChild(StaticDefine.BOSS_ENERMY);
        bossTag.gameObject.SetActive(false);

        UISprite typeSprite = attribute.FindChild(StaticDefine.MANIPULATOR_EQUIP_TYPE_SPRITE).GetComponent<UISprite>();
        // Only these four equip positions set a sprite. Any other position leaves whatever sprite
        // name the object already had.
        switch (mEquip.EquipPos)
        {
            case enHeroEquipType.EquipType_Accessory:
                typeSprite.spriteName = StaticDefine.MANIPULATOR_EQUIP_TYPE_SPRITE_OPEN_4;
                break;
            case enHeroEquipType.EquipType_Clothing:
                typeSprite.spriteName = StaticDefine.MANIPULATOR_EQUIP_TYPE_SPRITE_OPEN_3;
                break;
            case enHeroEquipType.EquipType_Hat:
                typeSprite.spriteName = StaticDefine.MANIPULATOR_EQUIP_TYPE_SPRITE_OPEN_1;
                break;
            case enHeroEquipType.EquipType_Shoe:
                typeSprite.spriteName = StaticDefine.MANIPULATOR_EQUIP_TYPE_SPRITE_OPEN_2;
                break;
        }
        // MakePixelPerfect resizes the widget to the newly chosen sprite's native size.
        typeSprite.MakePixelPerfect();

        mTran.FindChild(StaticDefine.MANIPULATOR_ATTRIBUTE_BUTTON).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(13486, ColorTag.Tone1));
        mTran.FindChild(StaticDefine.MANIPULATOR_ASSIGN_CONTENTS_STRING).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(mEquip.AssignMark.ToString(), ColorTag.Tone7));

        mTran.FindChild(StaticDefine.MANIPULATOR_PER_STRING).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(13523, ColorTag.Tone1));
        // Example: with 12 owned and 30 needed, "12" is in Tone33, followed by the separator and
        // "30" in Tone1. At 30 or more, the count is in Tone23.
        LocalizedText2 fraction = new LocalizedText2(((ItemBase)mEquipChips).ItemCount().ToString(), ((ItemBase)mEquipChips).ItemCount() >= mEquipChips.UseCount() ? ColorTag.Tone23 : ColorTag.Tone33);
        fraction += new LocalizedText2(StaticDefine.EQUIP_ATTRIBUTE_INFORMATION_STRING_HEAD_8 + mEquipChips.UseCount().ToString(), ColorTag.Tone1);
        mTran.FindChild(StaticDefine.MANIPULATOR_PER_FRACTION_STRING).GetComponent<QMUILabelExtend>().SetText(fraction);

        ShowLight();

        NormalEquipment info = null;
        // A NormalEquipment is built once per EquipId and cached on the parent, so redraws and
        // rows of the same equipment reuse one instance.
        if (mParent.AllChipsEquipInfoList.ContainsKey(mEquip.EquipId))
        {
            info = mParent.AllChipsEquipInfoList[mEquip.EquipId];
        }
        else
        {
            info = new NormalEquipment(mEquip.EquipId);
            mParent.AllChipsEquipInfoList.Add(mEquip.EquipId, info);
        }

        List<KeyValuePair<SOLDIER_ATTRIBUTE_TYPE, object>> keyValueList = new List<KeyValuePair<SOLDIER_ATTRIBUTE_TYPE, object>>();
        // Each value must be a TupleClass<int>, or the cast throws. Entries whose Value1 is zero
        // are dropped, and the rest keep the dictionary's enumeration order.
        Dictionary<SOLDIER_ATTRIBUTE_TYPE, object> dict = info.ItemCount();
        foreach (KeyValuePair<SOLDIER_ATTRIBUTE_TYPE, object> kv in dict)
        {
            if (((TupleClass<int>)(kv.Value)).Value1 != 0)
            {
                keyValueList.Add(kv);
            }
        }

        Transform attrTran = mTran.FindChild(StaticDefine.MANIPULATOR_PROPERTY_GO);
        // There are four fixed slots, named MANIPULATOR_PROPERTY plus 1 to 4. Example: with two
        // non-zero attributes, slots 1 and 2 are filled and slots 3 and 4 are hidden. Attributes
        // beyond the fourth are not shown.
        for (int i = 1; i <= 4; ++i)
        {
            if (i <= keyValueList.Count)
            {
                attrTran.FindChild(StaticDefine.MANIPULATOR_PROPERTY + i.ToString()).gameObject.SetActive(true);
                // BuildAttrTexts returns the attribute name at index 0 and its value text at index
                // 1.
                string[] nameAndValue = info.BuildAttrTexts(info.CreateAttrInfo(keyValueList[i - 1].Key, keyValueList[i - 1].Value), null, true);
                attrTran.FindChild(StaticDefine.MANIPULATOR_PROPERTY + i.ToString() + StaticDefine.MANIPULATOR_PROPERTY_STRING_NAME).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(nameAndValue[0], ColorTag.Tone1));
                attrTran.FindChild(StaticDefine.MANIPULATOR_PROPERTY + i.ToString() + StaticDefine.MANIPULATOR_PROPERTY_STRING_VALUE).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(StaticDefine.EQUIP_ATTRIBUTE_INFORMATION_STRING_HEAD_2 + nameAndValue[1], ColorTag.Tone7));
            }
            else
            {
                attrTran.FindChild(StaticDefine.MANIPULATOR_PROPERTY + i.ToString()).gameObject.SetActive(false);
            }
        }

    }

    /// <summary>show light</summary>
    private void ShowLight()
    {
        Transform light = mTran.FindChild(StaticDefine.MANIPULATOR_ATTRIBUTE_ICON_LIGHT);
        // The light is switched off first, so every redraw resets it. It is switched back on only
        // when the config has a non-zero SuitId.
        light.gameObject.SetActive(false);

        if (mEquip != null && mEquip.SuitId != 0)
        {
            light.gameObject.SetActive(true);
        }
    }

    /// <summary>onClick</summary>
    private void OnComposeBtnClick(GameObject go)
    {
        if (mEquipChips == null)
            return;

        // This repeats the count check that also drives the collider in Init.
        if (((ItemBase)mEquipChips).ItemCount() < mEquipChips.UseCount())
            return;

        // A one-entry drop list for a single unit of the target lets the bag check for overflow.
        // When CheckDropOverflow returns true, no request is sent.
        List<SingleDropInfo> dropInfos = new List<SingleDropInfo>();
        SingleDropInfo singleDrop = new SingleDropInfo();
        singleDrop.iDropID = mEquipChips.ObtainedTime();
        singleDrop.iDropType = 215;
        singleDrop.iDropAmt = 1;
        dropInfos.Add(singleDrop);
        if (GameContext.GetInstance().GetDataCenter().GetBagManager().CheckDropOverflow(dropInfos))
        {
            return;
        }

        // The config must be stored before sending, because the parent's ComposeSuccess reads it
        // to name the new equipment.
        mParent.SetComposeEquip(mEquip);
        //通知服务器进行装备碎片合成
        ComposeRequest.SendCompose(((ItemBase)mEquipChips).ItemId(), mEquipChips.ObtainedTime());
    }

    /// <summary>onclick</summary>
    private void OnClick()
    {
        // After switching to the item-details screen, the prop is handed to that screen only if
        // its page object exists.
        RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.INVALIED, SCREEN_TYPE.ITEM_DETAILS);
        GameObject go = RootUIManager.Instance.GetPageGameObjectByType(SCREEN_TYPE.ITEM_DETAILS);
        if (go != null)
        {
            go.GetComponent<ItemDetailScreen>().SetPropInfo(mEquipChips);
        }
    }
}
