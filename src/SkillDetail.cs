/*
 * Shows one skill's icon, name, type text and description from a QMSkillConfig, and goes back to
 * the opening screen on close. Callers use the public Init, which stores the config and the source
 * screen before the private Init reads them. The private Init reads mSkillConfig directly, so the
 * public Init must run before it.
 */
using UnityEngine;
using GameConfig;
using Display;
using Traps;

[System.Reflection.Obfuscation(Exclude = true)]
public class SkillDetail : BaseUI
{
    private QMSkillConfig mSkillConfig = null;
    private Transform mTran = null;
    private void Awake()
    {
        mTran = transform;
        // The close handler is bound once in Awake, so re-showing this screen through Init never
        // stacks extra handlers.
        UIEventListener.Get(mTran.FindChild(SharedString.CLOSE_BTN).gameObject).onClick = OnCloseClick;
    }

    protected override void LogicOnEnable()
    {
        EndLogic();
    }

    protected override void LogicOnDisable()
    {

    }

    /// <summary>
    /// The type passed in is stored so that closing goes back to the screen this detail was opened
    /// from.
    /// </summary>
    public void Init(GameConfig.QMSkillConfig skillConfig, SCREEN_TYPE type)
    {
        mSkillConfig = skillConfig;
        mSourceType = type;
        Init();
    }

    //跟据配置显示技能信息
    private void Init()
    {
        // The config keeps the icon name as a byte array, so it is turned into a string before the
        // HD texture load starts.
        mTran.FindChild(StringConstant.skillIcon).GetComponent<QMUITextureLoader>().StartLoad(ResourceType.TextureHd, CommonTools.GetStringFromByteArr(mSkillConfig.szIcon_name));
        mTran.FindChild(StringConstant.skillName).GetComponent<QMUILabelExtend>().SetText(mSkillConfig.iSkill_name_id, ColorTag.Tone22);
        //设置技能类型
        LocalizedText2 typeContent = new LocalizedText2(string.Empty);
        // Active skills (type 802) get text 15019, and every other type gets 15020.
        if (mSkillConfig.iSkill_type == (int)QMSkillType.POSITIVE)
        {
            typeContent += new LocalizedText2(15019, ColorTag.Tone1);
        }
        else
        {
            typeContent += new LocalizedText2(15020, ColorTag.Tone1);
        }
        mTran.FindChild(StringConstant.skillType).GetComponent<QMUILabelExtend>().SetText(typeContent);
        mTran.FindChild(StringConstant.skillContentTip).GetComponent<QMUILabelExtend>().SetText(15081, ColorTag.Tone9);
        mTran.FindChild(StringConstant.skillContent).GetComponent<QMUILabelExtend>().SetText(mSkillConfig.iSkill_detail_id, ColorTag.Tone12);
    }
    private void OnCloseClick(GameObject go)
    {
        // Leaves the skill detail and returns to the screen type that the public Init stored.
        RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.SKILL_DETAIL, mSourceType);
    }
}
