/*
 * Popup for a newly unlocked skill. The public Init stores the skill config and fills the icon,
 * name and description from it, while FixedUpdate keeps a halo child turning. The close and
 * confirm buttons both leave through the same screen switch.
 */
using UnityEngine;
using GameConfig;
using Traps;
using Display;

[System.Reflection.ObfuscationAttribute(Exclude = true)]
public class HeroUnLockSkillScreen : BaseUI
{
    //界面组件
    private Transform mTran;
    private GameObject m_halo = null;
    /// <summary>
    /// Set by the public Init before the private Init reads it.
    /// </summary>
    private GameConfig.QMSkillConfig mSkillConfig;

    void Awake()
    {
        mTran = transform;

        mTran.FindChild("ExplainLabel").GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(15001, ColorTag.DefaultNoticeText));

        UIEventListener.Get(mTran.FindChild("CloseBtn").gameObject).onClick = OnBtnClick;
        UIEventListener.Get(mTran.FindChild("ConfirmBtn").gameObject).onClick = OnBtnClick;

        m_halo = mTran.FindChild("SkillIcon/eff_lightsprites01_B/halo").gameObject;
    }

    protected override void LogicOnEnable()
    {
        EndLogic();
    }

    protected override void LogicOnDisable()
    {

    }

    /// <summary>
    /// 解锁新技能
    /// </summary>
    /// <param name="skillConfig"> 技能配置</param>
    public void Init(QMSkillConfig skillConfig)
    {
        mSkillConfig = skillConfig;
        Init();
    }

    /// <summary>
    /// 初始化解锁技能
    /// </summary>
    private void Init()
    {
        // The icon name is stored as a byte array in the config and turned into a string before
        // loading.
        mTran.FindChild("SkillIcon").GetComponent<QMUITextureLoader>().StartLoad(ResourceType.TextureHd, CommonTools.GetStringFromByteArr(mSkillConfig.szIcon_name));
        mTran.FindChild("SkillNameLabel").GetComponent<QMUILabelExtend>().SetText(mSkillConfig.iSkill_name_id, ColorTag.Tone23);
        mTran.FindChild("SkillDescLabel").GetComponent<QMUILabelExtend>().SetText(mSkillConfig.iSkill_detail_id, ColorTag.Tone12);
    }

    float angle = 0;
    void FixedUpdate()
    {
        if (m_halo != null)
        {
            // Inside FixedUpdate, Time.deltaTime is the fixed step, so the halo turns 40 degrees
            // per second and the angle goes back to 0 after passing 360.
            angle +=Time.deltaTime * 40;
            if (angle > 360)
            {
                angle = 0;
            }
            m_halo.transform.eulerAngles = new Vector3(0, 0, angle);
        }
    }
    

    /// <summary>
    /// Close and Confirm share this handler; both switch away from SCR_HERO_LOCK.
    /// </summary>
    private void OnBtnClick(GameObject go)
    {
        RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.SCR_HERO_LOCK, SCREEN_TYPE.SCR_NONE);
    }
}
