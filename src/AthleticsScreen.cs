/*
 * Hub screen whose buttons lead to the arena, snatch chip selection, fight master and qualifying
 * screens, or back to the main screen. Each entry handler first switches screens through
 * RootUIManager. It then fetches the target page and tells it to open the main screen when it is
 * disabled, so leaving that sub screen lands on the main screen. While this screen is enabled its
 * camera draws only the big_shader layer, and the mask is cleared when it is disabled.
 */
using UnityEngine;
using System.Reflection;

[Obfuscation(Exclude = true)]
public class AthleticsScreen : PopRegisteredInScreenType
{
    public GameObject mCloseBtn;        // 关闭按钮
    public GameObject mArenaBtn;        // 竞技场按钮
    public GameObject mSnatchBtn;       // 七变神器按钮
    public GameObject mFightMasterBtn;  // 武道宗师按钮
    public GameObject mQualifyBtn;      // 武道资格赛按钮

    public Camera mCam;

    /// <summary>
    /// Set by Awake to the most recently awoken instance and never cleared here.
    /// </summary>
    public static AthleticsScreen Instance;

    private void Awake()
    {
        Instance = this;
        UIEventListener.Get(mCloseBtn).onClick = CloseBtnClick;
        UIEventListener.Get(mArenaBtn).onClick = ArenaClick;
        UIEventListener.Get(mSnatchBtn).onClick = SnatchBtnClick;
        UIEventListener.Get(mFightMasterBtn).onClick = FightMasterBtnClick;
        UIEventListener.Get(mQualifyBtn).onClick = QualifyBtnClick;
    }

    #region 点击事件

    /// <summary>
    /// 关闭按钮事件回调
    /// </summary>
    private void CloseBtnClick(GameObject go)
    {
        RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.SCREEN_MAINSCREEN);
        this.OpenNeedOpenScreen();
    }

    /// <summary>
    /// 竞技场按钮事件回调
    /// </summary>
    private void ArenaClick(GameObject go)
    {
        // The page is looked up after the switch; if no page object exists, the return target is
        // simply not set.
        RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.SCREEN_MAINSCREEN, SCREEN_TYPE.SCREEN_ARENASCREEN);

        GameObject arena = RootUIManager.Instance.GetPageGameObjectByType(SCREEN_TYPE.SCREEN_ARENASCREEN);
        if (arena != null)
        {
            arena.GetComponent<ArenaScreen>().SetNeedOpenScreenWhenDisable(SCREEN_TYPE.SCREEN_MAINSCREEN);
        }

    }

    /// <summary>
    /// 七变神器按钮事件回调
    /// </summary>
    private void SnatchBtnClick(GameObject go)
    {
        RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.SCREEN_MAINSCREEN, SCREEN_TYPE.SCREEN_SNATCH_CHIP_SELECTION);

        GameObject screen = RootUIManager.Instance.GetPageGameObjectByType(SCREEN_TYPE.SCREEN_SNATCH_CHIP_SELECTION);
        if (screen != null)
        {
            screen.GetComponent<SnatchChipSlectionScreen>().SetNeedOpenScreenWhenDisable(SCREEN_TYPE.SCREEN_MAINSCREEN);
        }
    }

    /// <summary>
    /// 武道宗师按钮事件回调
    /// </summary>
    private void FightMasterBtnClick(GameObject go)
    {
        // Unlike the arena and snatch handlers, this one and the qualifying handler pass
        // SCREEN_INVALID as the first screen, but they still set the main screen as the return
        // target.
        RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.SCREEN_INVALID, SCREEN_TYPE.SCREEN_FIGHT_MASTER);

        GameObject screen = RootUIManager.Instance.GetPageGameObjectByType(SCREEN_TYPE.SCREEN_FIGHT_MASTER);
        if (screen != null)
        {
            screen.GetComponent<FightMasterScreen>().SetNeedOpenScreenWhenDisable(SCREEN_TYPE.SCREEN_MAINSCREEN);
        }
    }

    /// <summary>
    /// 武道资格赛按钮事件回调
    /// </summary>
    private void QualifyBtnClick(GameObject go)
    {
        RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.SCREEN_INVALID, SCREEN_TYPE.SCREEN_QUALIFYING_MAIN);

        GameObject screen = RootUIManager.Instance.GetPageGameObjectByType(SCREEN_TYPE.SCREEN_QUALIFYING_MAIN);
        if (screen != null)
        {
            screen.GetComponent<QualifyingMainScreen>().SetNeedOpenScreenWhenDisable(SCREEN_TYPE.SCREEN_MAINSCREEN);
        }
    }

    #endregion

    protected override void LogicOnEnable()
    {
        base.LogicOnEnable();
        this.EndLogic();
        // NameToLayer gives a layer index, and shifting 1 by it makes a one-bit mask so the camera
        // draws only that layer.
        int bigShader = 1 << LayerMask.NameToLayer("big_shader");
        mCam.cullingMask = bigShader;
    }

    protected override void LogicOnDisable()
    {
        base.LogicOnDisable();
        // Guarded because the camera reference may be missing when this runs; a zero mask makes
        // the camera draw nothing.
        if (mCam != null)
            mCam.cullingMask = 0;
    }

    /// <summary>
    /// 关闭所有竞技相关界面
    /// </summary>
    public void CloseAllScreensOfAthletics()
    {
        // Reuses the close handler, so it switches to the main screen and opens any pending screen
        // exactly as the close button does.
        CloseBtnClick(mCloseBtn);
    }
}
