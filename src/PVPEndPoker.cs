/*
 * Drives one face-down reward card that belongs to a PVPEndScreen. InitPoker stores the parent,
 * the card's index and its reward, and hides the suit effect. A click is accepted only while the
 * parent's ClickIndex is zero or less. It reports the index to the parent and plays the box
 * animation, and 0.8 seconds later OnChangeFace turns the card over. Turning it over fills in the
 * reward icon, name and count, and it shows the effect when the reward resolves to equipment with
 * a suit.
 */
using System;
using Display;
using UnityEngine;

[global::System.Reflection.ObfuscationAttribute(Exclude = true)]
public class PVPEndPoker : MonoBehaviour
{
    private int mPokerIndex;

    private PVPEndScreen mParent;
    private Animation mAnim;

    private GameConfig.QMRewardBoxItem mReward;

    public void InitPoker(PVPEndScreen parentScreen, int index, GameConfig.QMRewardBoxItem reward)
    {
        mPokerIndex = index;
        mParent = parentScreen;
        SetReward(reward);
        // The Animation is looked up by type name; if there is none, PlayAnim does nothing.
        mAnim = this.transform.GetComponent("Animation") as Animation;
        this.transform.FindChild("Effect").gameObject.SetActive(false);
    }

    /// <summary>
    /// Public so the reward can be replaced after InitPoker; OnChangeFace reads whatever reward is
    /// stored when it runs.
    /// </summary>
    public void SetReward(GameConfig.QMRewardBoxItem reward) { mReward = reward; }

    void OnClick()
    {
        // The parent is told before the animation starts; whether more cards react depends on the
        // ClickIndex it holds afterwards.
        if (mParent != null && mParent.ClickIndex <= 0)
        {
            mParent.PokerClicked(mPokerIndex);
            PlayAnim("BoxAnimation");
            // Invoke finds OnChangeFace by its name string, so renaming the method stops the card
            // from turning over, without any compile error.
            Invoke("OnChangeFace", 0.8f);
        }
    }

    void ShowClickSign()
    {
        this.transform.FindChild("Mask").gameObject.SetActive(true);
    }

    public void PlayAnim(string animName)
    {
        // An empty name falls back to BoxAnimation.
        string targetName = animName.Equals(string.Empty) == true ? "BoxAnimation" : animName;
        if (mAnim != null)
        {
            mAnim.Play(targetName);
        }
    }
    
    void OnChangeFace()
    {
        // With no reward set, the card stays face down.
        if (mReward != null)
        {
            this.transform.FindChild("PokerBack").gameObject.SetActive(false);
            this.transform.FindChild("Item").gameObject.SetActive(true);

            ECONOMY_RESOURCE_TYPE type = ConfigTypeConverter.ConvertResourceType(mReward.iType);

            // An unknown type is only logged; the icon is still initialised with it.
            if (type == ECONOMY_RESOURCE_TYPE.ECONOMY_RESOURCE_TYPE_UNKNOWN)
            {
                UnityMiddleWare.LogWarning("Reward type : " + type + " Id : " + mReward.iItemId);
            }
            QuaAndIconAttach icon = this.transform.FindChild("Item/ItemIcon").GetComponent<QuaAndIconAttach>();
            icon.Init(type, mReward.iItemId, QuaAndIconAttach.CheckType.NOT_NEED_CHECK);
            // The raw iType is cast straight to enResourceType here, while the icon and the name
            // use the converted type.
            InitStream((GameConfig.enResourceType)mReward.iType, mReward.iItemId);
            SetName();
            // The count is shown only for stacks larger than one.
            if (mReward.iItemCount > 1)
            {
                this.transform.FindChild("Item/Num").gameObject.SetActive(true);
                this.transform.FindChild("Item/NumText").GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(mReward.iItemCount.ToString()));
            }
            else
            {
                this.transform.FindChild("Item/Num").gameObject.SetActive(false);
            }
        }
    }

    void SetName()
    {
        string nameStr = string.Empty;
        ECONOMY_RESOURCE_TYPE type = ConfigTypeConverter.ConvertResourceType(mReward.iType);
        // Hero, equipment and equipment fragments take a coloured name from their id; the
        // currency-like types take a fixed localized text with their own colour; any other type
        // logs an error and leaves the name empty.
        switch (type)
        {
            case ECONOMY_RESOURCE_TYPE.ECONOMY_RESOURCE_TYPE_HERO:
            case ECONOMY_RESOURCE_TYPE.ECONOMY_RESOURCE_TYPE_EQUIP:
            case ECONOMY_RESOURCE_TYPE.ECONOMY_RESOURCE_TYPE_EQUIPDEBRIS:
                nameStr = QMNGUITools.GetColoredName(type, mReward.iItemId);
                break;
            case ECONOMY_RESOURCE_TYPE.ECONOMY_RESOURCE_TYPE_DIAMOND:
                nameStr = LocalizedText2.GetTextByIdColored(15294, ColorTag.Tone27);
                break;
            case ECONOMY_RESOURCE_TYPE.ECONOMY_RESOURCE_TYPE_COIN:
                nameStr = LocalizedText2.GetTextByIdColored(15293, ColorTag.Tone9);
                break;
            case ECONOMY_RESOURCE_TYPE.ECONOMY_RESOURCE_TYPE_HONOUR:
                nameStr = LocalizedText2.GetTextByIdColored(15010, ColorTag.Tone23);
                break;
            case ECONOMY_RESOURCE_TYPE.ECONOMY_RESOURCE_TYPE_SPECIALSTONE_SLOT1:
                nameStr = LocalizedText2.GetTextByIdColored(15148, ColorTag.Tone23);
                break;
            case ECONOMY_RESOURCE_TYPE.ECONOMY_RESOURCE_TYPE_SPECIALSTONE_SLOT2:
                nameStr = LocalizedText2.GetTextByIdColored(15149, ColorTag.Tone27);
                break;
            case ECONOMY_RESOURCE_TYPE.ECONOMY_RESOURCE_TYPE_SPECIALSTONE_SLOT3:
                nameStr = LocalizedText2.GetTextByIdColored(15150, ColorTag.Tone30);
                break;
            case ECONOMY_RESOURCE_TYPE.ECONOMY_RESOURCE_TYPE_SPECIALSTONE_SLOT4:
                nameStr = LocalizedText2.GetTextByIdColored(15151, ColorTag.Tone2);
                break;
            case ECONOMY_RESOURCE_TYPE.ECONOMY_RESOURCE_TYPE_EXP:
                nameStr = LocalizedText2.GetTextByIdColored(15359, ColorTag.DefaultNoticeText);
                break;
            case ECONOMY_RESOURCE_TYPE.ECONOMY_RESOURCE_TYPE_RUNE:
                nameStr = LocalizedText2.GetTextByIdColored(200174, ColorTag.DefaultNoticeText);
                break;
            default:
                UnityMiddleWare.LogError("No such Type " + type);
                break;
        }

        QMUILabelExtend name = this.transform.FindChild("Item/Name").GetComponent<QMUILabelExtend>();
        name.SetText(nameStr);
        name.SetText(string.Empty);
    }

    /// <summary>
    /// Equipment uses its id directly; a fragment is resolved through its prop config to the
    /// equipment id in UseParam, but only when the prop type is equip.
    /// </summary>
    void InitStream(GameConfig.enResourceType type, int id)
    {
        EquipConfig config = null;
        switch (type)
        {
            case GameConfig.enResourceType.enEquip: config = QMConfigCenter.Instance.EquipmentConfigManager.GetEquipmentConfig(id);
                break;
            case GameConfig.enResourceType.enEquipFragment:
                PropConfig propConfig = QMConfigCenter.Instance.PropConfigManager.GetPropConfig(id);
                if (propConfig.Type == PROP_TYPE.PROP_TYPE_EQUIP)
                {
                    config = QMConfigCenter.Instance.EquipmentConfigManager.GetEquipmentConfig(propConfig.UseParam);
                }
                break;
        }

        Transform mStream = this.transform.FindChild("Effect");
        // The Effect object, hidden in InitPoker, is turned on only for normal equipment with a
        // non-zero SuitId; it is never turned off here.
        if (config != null && config is NormalEquipConfig)
        {
            if (((NormalEquipConfig)config).SuitId != 0)
                mStream.gameObject.SetActive(true);
        }
    }

}
