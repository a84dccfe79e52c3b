/*
 * Shows a confirmation popup that lists the given items by name, each tinted by its quality, and
 * asks whether to go on. Awake finds the mask and the two tip labels under the context node and
 * wires the confirm button, the cancel button and the mask. Init must come after Awake, since it
 * writes to those labels, and it stores the callback that confirm later runs. Confirming runs that
 * callback, then clears the name label and hides the popup. Cancelling or tapping the mask only
 * clears and hides.
 */
using System.Collections.Generic;
using System.Reflection;
using System.Text;
using GameConfig;
using UnityEngine;
using Display;
using Battle2;
using IntroBehaviours;

[Obfuscation(Exclude = true)]
public class WarningScreen : MonoBehaviour
{
    /// <summary>
    /// These three fields are never assigned in this class, so they must already be set on the
    /// component before Awake wires the two buttons and Init writes the names.
    /// </summary>
    public GameObject m_confirmBtn;
    public GameObject m_cancelBtn;
    public QMUILabelExtend m_heroNames;
    private QMUILabelExtend tip0_label;
    private QMUILabelExtend tip2_label;
    private GameObject mMask_go;
    // Probe node names, like DecomposeScreen's: hidden text, a key made from each name.
    const string kProbeNodeNameForMask = "kProbeNodeNameForMask", kProbeNodeNameForContext = "kProbeNodeNameForContext";

    /// <summary>
    /// Null until the first Init, and once set it is never cleared, not by Reset and not on hiding.
    /// </summary>
    private OnClickDelegate m_confirmClickDelegate;

    void Awake()
    {
        mMask_go = transform.FindChild(kProbeNodeNameForMask).gameObject;
        Transform w_Context = transform.FindChild(kProbeNodeNameForContext);

        this.tip0_label = w_Context.transform.FindChild("Tip0").GetComponent<QMUILabelExtend>();
        this.tip2_label = w_Context.transform.FindChild("Tips2").GetComponent<QMUILabelExtend>();
        UIEventListener.Get(m_confirmBtn).onClick = ConfirmBtnClick;
        UIEventListener.Get(m_cancelBtn).onClick = CancelBtnClick;
        // Tapping the mask closes the popup the same way as cancel, without running the confirm
        // callback.
        UIEventListener.Get(mMask_go).onClick = CancelBtnClick;
    }

    private void ConfirmBtnClick(GameObject go)
    {
        // Init must have run before confirm. The callback runs before the popup hides itself.
        m_confirmClickDelegate();
        // Reset and hiding come after the callback, so if the callback throws, the popup stays
        // open with its names shown.
        Reset();
        gameObject.SetActive(false);
    }

    private void CancelBtnClick(GameObject go)
    {
        Reset();
        gameObject.SetActive(false);
    }

    /// <summary>
    /// Only the name list is cleared. The tip labels and the stored callback keep their values.
    /// </summary>
    private void Reset()
    {
        m_heroNames.SetText(string.Empty);
    }

    public void Init(List<SmithyItemsManager.SmithyItemData> purpleItems, OnClickDelegate confirmClickDelegate)
    {
        // Only the first callback is ever kept. Later Init calls with a different callback do not
        // replace it.
        if (m_confirmClickDelegate == null)
        {
            m_confirmClickDelegate = confirmClickDelegate;
        }

        // Reorders the list into heroes, then equipment, then props, keeping the relative order
        // within each group. Other types are dropped. The caller's list is rewritten in place.
        var tempPurpleItems = new List<SmithyItemsManager.SmithyItemData>();
        for (int i = 0; i < purpleItems.Count; i++)
        {
            if (purpleItems[i].ResourceType == ECONOMY_RESOURCE_TYPE.ERT_HERO)
            {
                tempPurpleItems.Add(purpleItems[i]);
            }
        }

        for (int i = 0; i < purpleItems.Count; i++)
        {
            if (purpleItems[i].ResourceType == ECONOMY_RESOURCE_TYPE.ERT_EQUIP)
            {
                tempPurpleItems.Add(purpleItems[i]);
            }
        }

        for (int i = 0; i < purpleItems.Count; i++)
        {
            if (purpleItems[i].ResourceType == ECONOMY_RESOURCE_TYPE.ERT_COMMON_PROP)
            {
                tempPurpleItems.Add(purpleItems[i]);
            }
        }

        purpleItems.Clear();
        purpleItems.AddRange(tempPurpleItems);
        // For three names A, B and C, the pieces appended are "[|A ], ", then "[|B ], " with a
        // line break, then "[|C ]". Each piece first goes through LocalizedText2 with its quality
        // color. A comma stays before each break, and only the last name drops it.
        StringBuilder tHeroNames = new StringBuilder();
        for (int i = 0; i < purpleItems.Count; i++)
        {
            SmithyItemsManager.SmithyItemData item = purpleItems[i];
            // These defaults are used only for a type outside the three branches below. After the
            // regrouping above, no such item is left.
            ColorTag tItemQuality = ColorTag.Tone1;
            string itemName = string.Empty;

            if (purpleItems[i].ResourceType == ECONOMY_RESOURCE_TYPE.ERT_HERO)
            {
                GameConfig.QMHeroUnlockConfig tQMHeroUnlockConfig = QMConfigCenter.Instance.HeroUnlockManager.GetHeroUnlockConf(item.Id);
                tItemQuality = QMNGUITools.GetFontColorByHeroQuality(ConfigTypeConverter.ConvertHeroQuality(tQMHeroUnlockConfig.iHero_quality));
                itemName = QMConfigCenter.Instance.TextConfigManager.GetStringByTextID(tQMHeroUnlockConfig.iHero_name_id);
            }
            else if (purpleItems[i].ResourceType == ECONOMY_RESOURCE_TYPE.ERT_EQUIP)
            {
                EquipConfig tEquipConfig = QMConfigCenter.Instance.EquipmentConfigManager.GetEquipmentConfig(item.Id);
                tItemQuality = QMNGUITools.GetFontColorByQuality(tEquipConfig.Quality);
                itemName = QMConfigCenter.Instance.TextConfigManager.GetStringByTextID(tEquipConfig.Name);
            }
            else if (purpleItems[i].ResourceType == ECONOMY_RESOURCE_TYPE.ERT_COMMON_PROP)
            {
                // The slot must hold a PropItem. Otherwise the cast gives null and the next line
                // throws.
                var tItemData = GameContext.Instance().SelfPlayer().GetItemBySlotId(purpleItems[i].SlotId) as PropItem;
                tItemQuality = QMNGUITools.GetFontColorByQuality(tItemData.GetQuality());
                itemName = QMConfigCenter.Instance.TextConfigManager.GetStringByTextID(tItemData.GetMaxStack());
            }        

            string content = string.Empty;
            // The last name gets no trailing comma.
            if (i == purpleItems.Count - 1)
            {
                content = "[|" + itemName+" ]";
            }
            else
            {
                content = "[|" + itemName+" ], ";
            }

            var tStringData = new LocalizedText2(content, tItemQuality);
            // A line break follows every second name. For example, 5 names give lines of 2, 2 and
            // 1.
            if ((i + 1) % 2 == 0)
            {
                tHeroNames.Append(tStringData.GetText() + "\n");
            }
            else
            {
                tHeroNames.Append(tStringData.GetText());
            }
        }

        m_heroNames.SetText(tHeroNames.ToString());
        string contentLabel0 = QMConfigCenter.Instance.TextConfigManager.GetStringByTextID(13253);
        string demoStr = LocalizedText2.GetTextById(13269);
        // The question is built from text 13253 followed by text 13269 and a question mark.
        contentLabel0 = contentLabel0 + demoStr + "?";
        this.tip0_label.SetText(contentLabel0);
        // Tips2 gets a text id directly, while Tip0 gets a string built from two texts.
        this.tip2_label.SetText(132562);
    }

    /// <summary>
    /// The callback takes no arguments, so nothing about the listed items is passed back to it.
    /// </summary>
    public delegate void OnClickDelegate();
}
