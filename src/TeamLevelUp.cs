/*
 * Runs the team level-up screen. GroupShow refreshes the newly unlocked module lists, fills the
 * level, equipment cap and energy labels, wires the close click and reveals the panel parts in a
 * timed sequence. If any unlocked module is flagged to jump to a screen, a backdrop click swaps
 * the main group for a module-unlock popup instead of closing. The popup's OK button either loads
 * the main UI scene with that module's screen set or falls back to closing. Closing stops the
 * level-up sound, resumes background music and switches back to the main UI screen.
 */
using UnityEngine;
using System.Collections;
using GameConfig;
using System.Collections.Generic;
using System.Text;
using System.Reflection;
using App.Smithy;
using Battle2;
using Display;

/// <summary>
/// 战队升级界面
/// </summary>
[Obfuscation(Exclude = true)]
public class TeamLevelUp : BaseUI
{
    /// <summary>
    /// 等级
    /// </summary>
    private int m_curLevel;
    /// <summary>
    /// 背景光效
    /// </summary>
    private GameObject m_halo;
    /// <summary>
    /// 背景光旋转角度
    /// </summary>
    private float angle;
    /// <summary>
    /// 主界面
    /// </summary>
    private GameObject m_group;
    /// <summary>
    /// 功能开启界面光效
    /// </summary>
    private GameObject m_newModuleHalo;
    private UIEventListener.VoidDelegate m_void_delegate;
    /// <summary>
    /// 功能开启界面
    /// </summary>
    private GameObject m_newUnlockModulePop;
    /// <summary>
    /// 升级音效
    /// </summary>
    private GameObject targetAudioPlayer;

    private void Awake()
    {
        m_group = transform.FindChild("group").gameObject;
        m_newUnlockModulePop = transform.FindChild("NewUnlockPop_go").gameObject;

        m_halo = transform.FindChild("halo").gameObject;
        // The popup's own halo, which FixedUpdate rotates together with the main halo.
        m_newModuleHalo = m_newUnlockModulePop.transform.FindChild("halo").gameObject;
    }

    protected override void LogicOnEnable()
    {
    }


    protected override void LogicOnDisable()
    {
    }


    // 点击任意区域关闭界面
    private void SetCloseClick(UIEventListener.VoidDelegate void_delegate)
    {
        // A null callback falls back to the plain close handler.
        if (void_delegate == null)
        {
            void_delegate = OnCloseClick;
        }

        // Reads the screen list that GroupShow's collect call has just filled. With no entries the
        // backdrop closes the screen; otherwise the backdrop opens the unlock popup and the
        // popup's OK button handles leaving.
        if (ModuleUnlockManager.GetInstance().GetUnlockScreenModules().Count == 0)
        {
            UIEventListener.Get(transform.FindChild("shadow").gameObject).onClick = void_delegate;
        }
        else
        {
            UIEventListener.Get(transform.FindChild("shadow").gameObject).onClick = ShowNewUnlockModule;
            UIEventListener.Get(m_newUnlockModulePop.transform.FindChild("ok_btn").gameObject).onClick = GoCheckNewModule;
        }    
    }

    /// <summary>
    /// 关闭界面
    /// </summary>
    /// <param name="go"></param>
    private void OnCloseClick(GameObject go)
    {
        // PlayAudio set this when the level-up sound started; the sound is stopped here before
        // background music resumes.
        if (targetAudioPlayer != null)
        {
            targetAudioPlayer.GetComponent<AudioSource>().Stop();
        }
        
        BgmPlayer.Instance.Play();

        RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.SCREEN_MAINUI, SCREEN_TYPE.SCREEN_NONE);
    }

    private void FixedUpdate()
    {
        // Both halos must exist for either one to turn; the popup halo is checked through Unity's
        // object truth test.
        if(m_halo!=null&&m_newModuleHalo)
        {
            // Turns 10 degrees per second of game time and wraps past 360: just after 36 seconds
            // the angle resets to 0.
            angle += Time.deltaTime * 10;
            if (angle > 360)
            {
                angle = 0;
            }
            m_halo.transform.eulerAngles = new Vector3(0, 0, angle);
            m_newModuleHalo.transform.eulerAngles = new Vector3(0, 0, angle);
        }        
    }

    /// <summary>
    /// 升级界面的显示逻辑
    /// </summary>
    public void GroupShow(UIEventListener.VoidDelegate void_delegate)
    {
        //刷新新解锁功能List
        ModuleUnlockManager.GetInstance().CollectNewlyUnlockedModules();

        // Starts the level-up sound and keeps its player object so OnCloseClick can stop it.
        AudioPlayer.Instance.PlayAudio(out targetAudioPlayer, 28);

        m_group.SetActive(true);

        m_void_delegate = void_delegate;

        //刷新等级
        m_curLevel = GameContext.GetInstance().GetPlayerInfo().GetLevel();

        //等级文本
        transform.FindChild("bg/left_bg").GetComponent<UISprite>().spriteName = "dangao_13js";
        transform.FindChild("bg/left_bg/bg/text1").GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(15347, ColorTag.Tone7));
        transform.FindChild("bg/left_bg/bg/num1").GetComponent<QMUILabelExtend>().SetText(new LocalizedText2("50003" + m_curLevel, ColorTag.Tone7)); 

        transform.FindChild("bg/left_bg/bg/text2").GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(15348, ColorTag.Tone1));
        transform.FindChild("bg/left_bg/bg/num2").GetComponent<QMUILabelExtend>().SetText(new LocalizedText2("50003" + m_curLevel, ColorTag.Tone23)); 

        transform.FindChild("bg/left_bg/bg/text3").GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(15349, ColorTag.Tone1)); //装备强化等级上限，
        // Shows twice the current level; for example, level 15 shows 30.
        transform.FindChild("bg/left_bg/bg/num3").GetComponent<QMUILabelExtend>().SetText(new LocalizedText2("50003" + (m_curLevel * 2).ToString(), ColorTag.Tone23));
        transform.FindChild("bg/left_bg/bg/energyTxt").GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(202154, ColorTag.Tone1));

        // Energy granted for reaching this level, looked up from the player experience config.
        int iEnergyCount = QMConfigCenter.Instance.PlayerExpConfigManager.GetPlayerSendEnergy(m_curLevel);        
        transform.FindChild("bg/left_bg/bg/energyNum").GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(iEnergyCount.ToString(), ColorTag.Tone23));

        //功能解锁提示
        if (ModuleUnlockManager.GetInstance().GetUnlockTextModules().Count > 0)
        {
            transform.FindChild("bg/left_bg/bg/openTxt1").GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(15350, ColorTag.Tone1));

            StringBuilder content = new StringBuilder();
            // Joins the module names with "、", so three modules read as A、B、C.
            for (int index = 0; index < ModuleUnlockManager.GetInstance().GetUnlockTextModules().Count; index++)
            {
                if (index != 0)
                {
                    content.Append("、");
                }
                string moduleName = QMConfigCenter.Instance.TextConfigManager.GetStringByTextID(ModuleUnlockManager.GetInstance().GetUnlockTextModules()[index].iIModuleNameID);
                content.Append(moduleName);
            }
            transform.FindChild("bg/left_bg/bg/openContent").GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(content.ToString(), ColorTag.Tone9));

            // The text panel is scaled taller (205 against 155) when the extra unlock line is
            // shown.
            transform.FindChild("bg/left_bg").localScale = new Vector3(600,205,1);
        }
        else
        {
            transform.FindChild("bg/left_bg").localScale = new Vector3(600, 155, 1);
        }

        // Must come after the collect call above so the close wiring sees this level-up's screen
        // list.
        SetCloseClick(void_delegate);

        StartCoroutine(PlayGroupAnimation());

        EndLogic();
    }

    /// <summary>
    /// Hides every staged part and waits one frame. It then reveals the title with a scale tween,
    /// the bottom, the left panel with the equipment cap, the hero level and the energy in steps of
    /// 0.5, 0.4, 0.4 and 0.4 seconds, about 1.7 seconds in all, plus another 0.4 when unlock text
    /// is shown. The backdrop that takes the close click returns last, so it can't be clicked
    /// mid-sequence.
    /// </summary>
    IEnumerator PlayGroupAnimation()
    {
        GameObject titleObj = transform.FindChild("bg/title_bg").gameObject;
        titleObj.SetActive(false);
        GameObject teamObj = transform.FindChild("bg/bottom_bg").gameObject;
        teamObj.SetActive(false);

        GameObject leftObj = transform.FindChild("bg/left_bg").gameObject;
        leftObj.SetActive(false);

        GameObject heroLevelObj = transform.FindChild("bg/left_bg/bg/num2").gameObject;
        heroLevelObj.SetActive(false);
        GameObject equipLevelObj = transform.FindChild("bg/left_bg/bg/num3").gameObject;
        equipLevelObj.SetActive(false);

        GameObject energyCountObj = transform.FindChild("bg/left_bg/bg/energyNum").gameObject;
        energyCountObj.SetActive(false);

        GameObject btnObj = transform.FindChild("shadow").gameObject;
        btnObj.SetActive(false);


        yield return 0;

        titleObj.SetActive(true);
        TweenScale ts = titleObj.GetComponent<TweenScale>();
        // Resetting before Play restarts the tween from its beginning on every showing.
        ts.Reset();
        ts.Play(true);

        yield return new WaitForSeconds(0.5f);

        teamObj.SetActive(true);

        yield return new WaitForSeconds(0.4f);

        leftObj.SetActive(true);
        equipLevelObj.SetActive(true);
  

        yield return new WaitForSeconds(0.4f);

        heroLevelObj.SetActive(true);

        yield return new WaitForSeconds(0.4f);

        energyCountObj.SetActive(true);

        if (ModuleUnlockManager.GetInstance().GetUnlockTextModules().Count > 0)
        {
            yield return new WaitForSeconds(0.4f);
            transform.FindChild("bg/left_bg/bg/download_bg").gameObject.SetActive(true);
        }

        btnObj.SetActive(true);
    }

    private void ShowNewUnlockModule(GameObject go)
    {
        AudioPlayer.Instance.PlayAudio(out targetAudioPlayer, 28);
        // Only the first entry of the screen list is shown in the popup.
        QMModuleOpenConfig config = ModuleUnlockManager.GetInstance().GetUnlockScreenModules()[0];

        string iconPath = CommonTools.GetStringFromByteArr(config.szIIconName);
        string moduleName = QMConfigCenter.Instance.TextConfigManager.GetStringByTextID(config.iIModuleNameID);


        // 赋予数据
        GameObject body_go = m_newUnlockModulePop.transform.FindChild("top/body").gameObject;
        GameObject icon_go = m_newUnlockModulePop.transform.FindChild("Icon").gameObject;
        GameObject ok_go = m_newUnlockModulePop.transform.FindChild("ok_btn/text").gameObject;

        string bodyText = LocalizedText2.GetTextByIdColoredFormat(15355, ColorTag.Tone1, new object[] { LocalizedText2.ApplyColor(moduleName, ColorTag.Tone9) });
        body_go.GetComponent<QMUILabelExtend>().SetText(bodyText);

        // The icon path comes from the config's byte-array name and is loaded from Resources.
        icon_go.GetComponent<UITexture>().mainTexture = Resources.Load(iconPath) as Texture; 
        icon_go.GetComponent<UITexture>().MakePixelPerfect();
        ok_go.GetComponent<QMUILabelExtend>().SetText(config.iIBtnTextID); ;

        // 隐藏主界面，显示功能开启界面
        m_group.SetActive(false);
        m_newUnlockModulePop.SetActive(true);
        transform.FindChild("bg/left_bg").GetComponent<UISprite>().spriteName = "dangao_gongnengkai";
        // The animated parts and the OK button start hidden; PlayNewUnlockAnimation reveals them,
        // with the OK button last.
        m_newUnlockModulePop.transform.FindChild("c").gameObject.SetActive(false);
        m_newUnlockModulePop.transform.FindChild("c2").gameObject.SetActive(false);
        m_newUnlockModulePop.transform.FindChild("button").gameObject.SetActive(false);
        m_newUnlockModulePop.transform.FindChild("ok_btn").gameObject.SetActive(false);

        StartCoroutine(PlayNewUnlockAnimation());
    }

    /// <summary>
    /// After one frame, shows the button with a scale tween, then c after 0.5 seconds, c2 after
    /// another 0.5 and the OK button 0.4 later, about 1.4 seconds in all. Until then
    /// GoCheckNewModule can't be triggered.
    /// </summary>
    IEnumerator PlayNewUnlockAnimation()
    {
        yield return 0;

        m_newUnlockModulePop.transform.FindChild("button").gameObject.SetActive(true);
        TweenScale ts = m_newUnlockModulePop.transform.FindChild("button").GetComponent<TweenScale>();
        ts.Reset();
        ts.Play(true);
        
        yield return new WaitForSeconds(0.5f);

        m_newUnlockModulePop.transform.FindChild("c").gameObject.SetActive(true);
        TweenScale ts2 = m_newUnlockModulePop.transform.FindChild("c").GetComponent<TweenScale>();
        ts2.Reset();
        ts2.Play(true);

        yield return new WaitForSeconds(0.5f);

        m_newUnlockModulePop.transform.FindChild("c2").gameObject.SetActive(true);

        yield return new WaitForSeconds(0.4f); 

        m_newUnlockModulePop.transform.FindChild("ok_btn").gameObject.SetActive(true);
    }

    private void GoCheckNewModule(GameObject go)
    {
        // This reads the same screen list that opened the popup.
        if (ModuleUnlockManager.GetInstance().GetUnlockScreenModules().Count > 0)
        {
            QMModuleOpenConfig config = ModuleUnlockManager.GetInstance().GetUnlockScreenModules()[0];

            // Maps the config's screen field to a SCREEN_TYPE, where SCREEN_NONE means there is no
            // screen to jump to.
            SCREEN_TYPE targetScreen = ConfigTypeConverter.ConvertScreenType(config.iNeedOpenScreen);
            if (targetScreen != SCREEN_TYPE.SCREEN_NONE)
            {
                // Stores the target screen on RootUIManager and then loads the MainUI scene.
                // Returning skips OnCloseClick, so this path neither stops the level-up sound nor
                // restarts background music.
                RootUIManager.Instance.LoadMainUINeedOpen = targetScreen;
                GameUtility.LoadSceneAndUnload("MainUI");
                return;
            }
        }

        // Reached when there is no screen entry or it maps to SCREEN_NONE; passing null is fine
        // because OnCloseClick ignores its argument.
        OnCloseClick(null);
    }
}
