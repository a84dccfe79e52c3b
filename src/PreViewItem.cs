/*
 * Fills one drop-preview cell from a SingleDropInfo. It finds the name, amount and icon children
 * by name, converts the drop type into an economy resource type, and passes that type and the drop
 * id both to the name-label helper and to the quality-and-icon component. The amount badge appears
 * only when more than one unit drops.
 */
using Display;
using UnityEngine;

[System.Reflection.Obfuscation(Exclude = true)]
public class PreViewItem : MonoBehaviour
{
    private Transform mName;
    
    private Transform mItemAmount;
    
    private Transform mQuaAndIcon;
    
    public void Init(GameProtocol.SingleDropInfo Items)
    {
        this.mName = base.transform.FindChild("Name");
        this.mItemAmount = base.transform.FindChild("amount");
        this.mQuaAndIcon = base.transform.FindChild("QuaAndIcon");
        QuaAndIconAttach component = this.mQuaAndIcon.GetComponent<QuaAndIconAttach>();
        QMUILabelExtend nameLabel = this.mName.GetComponent<QMUILabelExtend>();
        ECONOMY_RESOURCE_TYPE resourceType = ConfigTypeConverter.ConvertResourceType(Items.iDropType);
        GameUtility.SetResourceLabel(nameLabel, resourceType, Items.iDropID);
        // This runs after SetResourceLabel, so whatever text that helper wrote to the name label
        // is replaced by an empty string.
        this.mName.GetComponent<QMUILabelExtend>().SetText(string.Empty);
        // An amount of 1 or less hides the badge entirely rather than showing "1".
        if (Items.iDropAmt > 1) {
            this.mItemAmount.gameObject.SetActive(true);
            this.mItemAmount.FindChild("text").GetComponent<QMUILabelExtend>().SetText(Items.iDropAmt.ToString());
            // This is called after SetText, so the BackFitLabel works from the new amount string.
            this.mItemAmount.GetComponent<BackFitLabel>().OnReSetBackScaleByLabel();
        } else {
            this.mItemAmount.gameObject.SetActive(false);
        }
        component.Init(resourceType, Items.iDropID, QuaAndIconAttach.CheckType.NOT_NEED_CHECK);
    }
}
