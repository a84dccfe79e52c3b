/*
 * Shows one equipment entry in the sell-confirmation list. Init stores the equipment and its
 * owning panel, sets the quality frame and loads the item texture by the item's name. The cancel
 * button hides the entry and asks the panel to drop that equipment.
 */
using System.Reflection;
using UnityEngine;
using GameConfig;
using IntroBehaviours;
using Strings;
using Traps;

[ObfuscationAttribute(Exclude = true)]
public class AffirmSellItem : MonoBehaviour
{
    private Transform mTran = null;
    private EquipmentBase mEquip = null;
    private AffirmSellPanel mParent = null;

    void Awake()
    {
        mTran = transform;

        UIEventListener.Get(mTran.FindChild(EncodedStringCache._mCancelBtn()).gameObject).onClick = OnCancleClick;
    }

    public void Init(EquipmentBase equip, AffirmSellPanel parent)
    {
        mEquip = equip;
        mParent = parent;

        UISprite smallQualitySprite = mTran.FindChild(EncodedStringCache._mSmallQuality()).GetComponent<UISprite>();
        QMNGUITools.SetItemQuality(smallQualitySprite, mEquip.GetQuality());
        QMUITextureLoader itemTextureLoader = mTran.FindChild(EncodedStringCache._mItem()).GetComponent<QMUITextureLoader>();
        itemTextureLoader.StartLoad(ResourceType.TextureAlpha, mEquip.ItemName());
    }

    /// <summary>
    /// The entry hides itself before notifying the parent, so it is already gone when the panel
    /// recounts and lays out the table.
    /// </summary>
    private void OnCancleClick(GameObject go)
    {
        gameObject.SetActive(false);
        mParent.DeleteSellEquip(mEquip);
    }
}
