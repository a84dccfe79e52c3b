/*
 * Drives one cell of the bag grid. The owning screen calls Init with a bag slot, or with null for
 * an empty cell, and the private Init then sets the quality frame, icon, stack count, chips tag,
 * full tag and red point from the slot's item and its prop config. Awake must have run first,
 * because the tag and red-point objects it caches are switched on or off on every path. Clicking a
 * filled cell opens the item detail screen with that cell's item.
 */
using System;
using UnityEngine;
using Traps;
using IntroBehaviours;
using Display;
using USE_TYPE = GameConfig.QMFuncType;

[System.Reflection.Obfuscation(Exclude = true)]
public class BagListItem : MonoBehaviour
{
    private Transform mTran;

    /// <summary>
    /// Both stay null for an empty cell; mItemInfo is the slot's Item() and is the value every
    /// later check tests.
    /// </summary>
    private BagSlot mBagItem = null;
    private ItemBase mItemInfo = null;
    private GameObject mFullTag;
    private GameObject mRedPoint;

    void Awake()
    {
        mTran = transform;
        mFullTag = mTran.FindChild("tag_full").gameObject;
        mRedPoint = mTran.FindChild("redPoint").gameObject;
    }

    public void Init(BagSlot bi)
    {
        mBagItem = bi;
        if (mBagItem != null)
        {
            mItemInfo = mBagItem.Item();
        }
        else
        {
            mItemInfo = null;
        }
        Init();
    }

    /// <summary>
    /// Every child it toggles is set on both branches, except the chips tag for an item that is not
    /// a PropItem, which keeps whatever state it already had.
    /// </summary>
    private void Init()
    {
        UISprite bItemLevel = mTran.FindChild("Sprite_BG").GetComponent<UISprite>();
        Transform tranNum = mTran.FindChild("Item_Star");
        Transform tranIcon = mTran.FindChild("Item_Icon");
        Transform tranChips = mTran.FindChild("tag_chips");

        if (mItemInfo != null)
        {
            PropItem tempProp = mItemInfo as PropItem;
            if (tempProp != null)
            {
                // The chips tag shows for any PropItem whose HasSlot() is neither PROP_TYPE_NORMAL
                // nor PROP_TYPE_ZHUANGBEI.
                if (tempProp.HasSlot() == PROP_TYPE.PROP_TYPE_NORMAL || tempProp.HasSlot() == PROP_TYPE.PROP_TYPE_ZHUANGBEI)
                {
                    tranChips.gameObject.SetActive(false);
                }
                else
                {
                    tranChips.gameObject.SetActive(true);
                }
            }
            
            QMNGUITools.SetItemQuality(bItemLevel, mItemInfo.GetQuality());
            tranIcon.gameObject.SetActive(true);
            QMUITextureLoader tl = tranIcon.GetComponent<QMUITextureLoader>();
            tl.StartLoad(ResourceType.TextureLow, mItemInfo.ItemName());
            tranNum.gameObject.SetActive(true);
            // The number shown is the slot's Count(), not the item's ItemCount().
            tranNum.FindChild("Label_Num").GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(mBagItem.Count().ToString(), ColorTag.Tone6));
            tranNum.GetComponent<BackFitLabel>().OnReSetBackScaleByLabel();

            PropConfig pcg = QMConfigCenter.Instance.PropConfigManager.GetPropConfig(mItemInfo.ItemId());
            // The full tag needs a PROP_TYPE_ZIZHI config and an ItemCount() of at least UseCount:
            // 10 of 10 shows it, 9 of 10 hides it.
            if (pcg != null && pcg.Type == PROP_TYPE.PROP_TYPE_ZIZHI)
            {
                int currentCount = mItemInfo.ItemCount();
                int totalCount = pcg.UseCount;
                mFullTag.SetActive(currentCount >= totalCount);
            }
            else
            {
                mFullTag.SetActive(false);
            }

            if(pcg != null)
            {
                // Only the title and soul use types get the red point, and an item with no config
                // gets none.
                if(pcg.UseType==USE_TYPE.USE_TYPE_TITLE|| pcg.UseType == USE_TYPE.USE_TYPE_SOUL)
                {
                    mRedPoint.SetActive(true);
                }
                else
                {
                    mRedPoint.SetActive(false);
                }
            }
            else
            {
                mRedPoint.SetActive(false);
            }
            
        }
        else
        {
            tranIcon.gameObject.SetActive(false);
            tranNum.gameObject.SetActive(false);
            tranChips.gameObject.SetActive(false);
            mFullTag.SetActive(false);
            mRedPoint.SetActive(false);
            // An empty cell gets the fixed background sprite in place of a quality frame.
            bItemLevel.spriteName = QMResPath.UIBUTTON_ITEM_BG4;
        }
    }

    private void OnClick()
    {
        if (mItemInfo != null)
        {
            RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.SCREEN_TYPE_NULL, SCREEN_TYPE.ITEM_DETAIL_SCREEN);
            GameObject targetScreen = RootUIManager.Instance.GetPageGameObjectByType(SCREEN_TYPE.ITEM_DETAIL_SCREEN);
            if (targetScreen != null)
            {
                // The explicit cast means an item that is not a PropItem throws
                // InvalidCastException here, after the screen switch has already happened.
                targetScreen.GetComponent<ItemDetailScreen>().SetPropInfo((PropItem)mItemInfo);
            }
        }
    }
}
