/*
 * Fills a fixed grid of up to four skill slots from the professional skill configuration each time
 * the screen is enabled, and lets a filled slot open another screen when clicked. Awake caches the
 * title, message, NPC icon and slot group, and sets the two fixed texts. LogicOnEnable hides the
 * NPC icon, starts a coroutine that shows it half a second later, rebuilds the slots, then calls
 * EndLogic. A click maps the slot's name back to a list index, so the child names Skill_1 to
 * Skill_4 must follow the list order.
 */
using GameProtocol;
using GameConfig;
using Display;
using System.Collections.Generic;
using UnityEngine;

//职业 技能树
[System.Reflection.ObfuscationAttribute(Exclude = true)]
public class ProfessionalSkillScreen : BaseUI
{
    /// <summary>
    /// Number of slot children (Skill_1 to Skill_4) that InitSkillsList visits; configured skills
    /// beyond this count get no slot.
    /// </summary>
    private const int MAX_PRO_SKILL_COUNT = 4;

    private QMUILabelExtend mTitle;
    private QMUILabelExtend mMSG;

    private UISprite mNPCIcon;

    private Transform mSkillGroup;

    /// <summary>
    /// Rebuilt on every enable; OnSkillClick indexes into it with the number parsed from the
    /// clicked slot's name.
    /// </summary>
    private List<QMProfessionalSkillConfig> mListSkills = new List<QMProfessionalSkillConfig>();

    void Awake()
    {
        mTitle = transform.FindChild("TitleLabel").GetComponent<QMUILabelExtend>();
        mMSG = transform.FindChild("MSGLabel").GetComponent<QMUILabelExtend>();

        mNPCIcon = transform.FindChild("NPC/Sprite").GetComponent<UISprite>();

        mSkillGroup = transform.FindChild("skillGroup");

        mTitle.SetText(new LocalizedText2(15285));
        mMSG.SetText(new LocalizedText2(15286));
    }

    protected override void LogicOnEnable()
    {
        mNPCIcon.enabled = false;
        // The icon was disabled just above, so it appears 0.5 seconds after each enable; Unity
        // stops the coroutine if the object is deactivated first.
        StartCoroutine(showNPC());
        InitSkillsList();
        EndLogic();
    }

    protected override void LogicOnDisable()
    {
        
    }
    
    System.Collections.IEnumerator showNPC()
    {
        yield return new WaitForSeconds(0.5f);
        mNPCIcon.enabled = true;
    }
    //初始化未解锁的威力书（数据）
    void InitSkillsList()
    {
        mListSkills.Clear();
        mListSkills.AddRange(QMConfigCenter.Instance.ProfessionalSkillMgr.GetAllProfessionalSkills());

        // Slot i is named Skill_(i+1). With three configured skills, Skill_1 to Skill_3 get an
        // icon, name and click handler, and Skill_4 shows only its Unlockable node. A missing slot
        // child is skipped.
        for(int i=0;i< MAX_PRO_SKILL_COUNT;i++)
        {
            Transform thisItem = mSkillGroup.FindChild("Skill_" + (i + 1));

            if(thisItem != null)
            {
                if (i < mListSkills.Count)
                {
                    thisItem.FindChild("Lockedsprite").gameObject.SetActive(true);
                    thisItem.FindChild("Icon").gameObject.SetActive(true);
                    thisItem.FindChild("Icon/Name").gameObject.SetActive(true);
                    thisItem.FindChild("Unlockable").gameObject.SetActive(false);

                    UISprite mIcon = thisItem.FindChild("Icon").GetComponent<UISprite>();
                    if (mIcon != null)
                    {
                        mIcon.spriteName = CommonTools.GetStringFromByteArr(mListSkills[i].szSModelIcon);
                    }

                    QMUILabelExtend mName = thisItem.FindChild("Icon/Name/Label").GetComponent<QMUILabelExtend>();
                    if (mName != null)
                    {
                        mName.SetText(new LocalizedText2(mListSkills[i].iIModuleName, ColorTag.Tone28));
                    }

                    // Only filled slots get a click handler in this loop.
                    UIEventListener.Get(thisItem.gameObject).onClick = OnSkillClick;
                }
                else
                {
                    thisItem.FindChild("Lockedsprite").gameObject.SetActive(false);
                    thisItem.FindChild("Icon").gameObject.SetActive(false);
                    thisItem.FindChild("Icon/Name").gameObject.SetActive(false);
                    thisItem.FindChild("Unlockable").gameObject.SetActive(true);
                }
            }
        }
    }

    void OnSkillClick(GameObject go)
    {
        // Takes the text after "Skill_" in the slot name, so Skill_3 gives "3", which becomes
        // index 2 below.
        string str = go.name.Substring(go.name.IndexOf("Skill_") + "Skill_".Length);
        int skillIndex = -1;

        if(int.TryParse(str, out skillIndex))
        {
            skillIndex--;
            if(mListSkills.Count >= skillIndex)
            {
                QMModuleType mModuleType = (QMModuleType)mListSkills[skillIndex].iIModuleType;

                // Only the WAKE_UP module type switches screens; any other type leaves the click
                // without effect.
                switch (mModuleType)
                {
                    case QMModuleType.WAKE_UP://wake_up
                        RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.PROFESSION, SCREEN_TYPE.PROFESSION_ATTRIBUTE);
                        break;
                }
            }
        }
    }

    void OnCloseScreen()
    {
        RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.PROFESSION, SCREEN_TYPE.NONE);
    }
}
