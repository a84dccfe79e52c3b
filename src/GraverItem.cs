/*
 * Renders one bag slot of an inscription item as a named, counted icon and reacts to taps on its
 * quality button. InitGraverItem stores the slot, operation type, callback and index, then redraws
 * the labels and icon. On tap, the compose, transform and on operations hand the item and stored
 * index to the callback, the none operation opens the item detail page instead, and off does
 * nothing.
 */
using System;
using System.Reflection;
using Display;
using IntroBehaviours;
using Traps;
using UnityEngine;

[Obfuscation(Exclude = true)]
public class GraverItem : MonoBehaviour {

    /// <summary>
    /// Receives the tapped item and the index given at init time.
    /// </summary>
    public delegate void DealWithDelegate(InscriptionItem info, int index);
    OperationType mCurrentType = OperationType.OPERATION_NONE;
    DealWithDelegate ControlDelegate;
    private Transform mName;
    private Transform mItemAmount;
    private BagSlot myBagItems;
    private int mIndex;

    /// <summary>
    /// Caches the name and amount children that InitGraverContents reads, so Awake has to run
    /// before the first init.
    /// </summary>
    void Awake()
    {
        mName = transform.FindChild("text_name".IntoTagText());
        mItemAmount = transform.FindChild("bottom".IntoTagText());
        UIEventListener.Get(transform.FindChild("btnQuality".IntoTagText()).gameObject).onClick = mQuaAndIconClick;
    }

    public void InitGraverItem(BagSlot GraverPosyItem,OperationType GraverType,DealWithDelegate my_delegate,int index)
    {
        mCurrentType = GraverType;
        myBagItems = GraverPosyItem;
        ControlDelegate = my_delegate;
        mIndex = index;
        InitGraverContents();

    }

    void InitGraverContents()
    {
        // The slot's item must be an InscriptionItem, or the cast gives null and GetQuality
        // throws.
        ColorTag cInfo = QMNGUITools.GetFontColorByQuality ((myBagItems.Item() as InscriptionItem).GetQuality());
        InscriptionItem item_info = (myBagItems.Item() as InscriptionItem);
        string posy_name = LocalizedText2.GetTextByIdColored(item_info.GetMaxStack(),cInfo);
        QMUILabelExtend name_label = mName.GetComponent<QMUILabelExtend>();
        name_label.SetText(posy_name);
        name_label.effectStyle = UILabel.Effect.Outline;
        name_label.effectColor = QMNGUITools.GetEffectColor (ECONOMY_RESOURCE_TYPE.RESOURCE_POSY, myBagItems.Item().ItemId());
        mItemAmount.FindChild("amount".IntoTagText()).GetComponent<QMUILabelExtend>().SetText(myBagItems.Count().ToString());
        // BackFitLabel is optional; when present it is told to refit after the amount text
        // changes.
        BackFitLabel mBackFitLabel = mItemAmount.GetComponent<BackFitLabel>();
        if (mBackFitLabel != null) {
            mBackFitLabel.OnReSetBackScaleByLabel ();
        }
        transform.FindChild("btnQuality".IntoTagText()).GetComponent<QuaAndIconAttach>().Init(ECONOMY_RESOURCE_TYPE.RESOURCE_POSY, myBagItems.Item().ItemId(), QuaAndIconAttach.CheckType.NOT_NEED_CHECK);

    }
    void mQuaAndIconClick(GameObject go)
    {
        if(mCurrentType == OperationType.OPERATION_OFF){
            ////未解锁石板的状态
        }
        else if(mCurrentType == OperationType.OPERATION_COMPOSE)
        {
            // Without a callback the tap is ignored.
            if(ControlDelegate!= null)
            {
                ControlDelegate((myBagItems.Item() as InscriptionItem),mIndex);
               
            }
        }else if(mCurrentType == OperationType.OPERATION_TRANFORM)
        {
            if(ControlDelegate!= null)
            {
                ControlDelegate((myBagItems.Item() as InscriptionItem),mIndex);
            }
        }else if(mCurrentType == OperationType.OPERATION_ON){
            if(ControlDelegate!= null)
            {
                ControlDelegate((myBagItems.Item() as InscriptionItem),mIndex);
            }
            ////石板可以进行刻印放到孔位上
        }else if (mCurrentType == OperationType.OPERATION_NONE)
        {
            // Switches to the detail page, then stops quietly if the page or its ItemDetailScreen
            // script cannot be found.
            RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.SCREEN_NONE,SCREEN_TYPE.SCREEN_ITEM_DISPLAY);
            GameObject my_go = RootUIManager.Instance.GetPageGameObjectByType(SCREEN_TYPE.SCREEN_ITEM_DISPLAY);
            if(my_go == null)
            {
                return;
            }
            ItemDetailScreen mScript = my_go.GetComponent<ItemDetailScreen>();
            if(mScript == null)
            {
                return ;
            }
            ///InitPosy
            mScript.InitPosy(myBagItems.Item() as InscriptionItem, null, null, false);
        }

    }
}
