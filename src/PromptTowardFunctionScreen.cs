/*
 * Prompt window that sends the player to a newly unlocked function. InitSelf runs once, whichever
 * of Awake or Init comes first. It binds three buttons and fills a table mapping each PromptTarget
 * to two text ids and a bag type. Init accepts the target only when the module has an unlock
 * config, then calls Show to fill the texts and lay out the buttons. The toward button checks the
 * module unlock and closes screens that are in the way. It then opens the smithy, or queues it to
 * open after the main scene loads. The close button only hides this screen.
 */
using UnityEngine;
using GameConfig;
using System.Collections.Generic;
using App.Smithy;
using Battle2;
using Traps;

/// <summary>
/// 首次前往新功能界面
/// </summary>

[System.Reflection.Obfuscation(Exclude = true)]
public class PromptTowardFunctionScreen : BaseUI
{
    /// <summary>
    /// Guards against running InitSelf twice. A second run would add duplicate dictionary keys, and
    /// Dictionary.Add throws on those.
    /// </summary>
    private bool mSelfInited = false;

    private Transform mTran;

    private GameObject mTowardBtn;
    private GameObject mExtendBtn;
    private GameObject mCloseBtn;
    
    private QMModuleType mType = QMModuleType.MODULE_LEVEL;

    private QMModuleOpenConfig mOpenConfig;
    
    private PromptTarget mTowardType;
    /// <summary>
    /// Value1 and Value2 are the text ids for the toward button's "Lbl_Btn" and "Btn_Text" labels.
    /// Value3 is the bag that CanExtend checks. INVALID means the target has no bag.
    /// </summary>
    private Dictionary<PromptTarget, TupleClass<int, int, QMBagType>> mDicTowardDatas = new Dictionary<PromptTarget, TupleClass<int, int, QMBagType>>();

    /// <summary>
    /// True only when the bag type is valid, the player's bag exists with a non-zero capacity, and
    /// that capacity is below the config's iInitLimitNum. For example, a capacity of 40 against a
    /// limit of 60 gives true, and 60 gives false. A missing bag leaves curNum at 0, which gives
    /// false. The indexer throws if mTowardType has no table entry.
    /// </summary>
    private bool CanExtend
    {
        get
        {
            bool canExtend = false;
            var datas = mDicTowardDatas[mTowardType];
            if (datas.Value3 != QMBagType.INVALID)
            {
                int curNum = 0;
                var temp = GameContext.GetInstance().GetPlayer().GetBagManager().GetBag(datas.Value3);
                if (temp != null)
                {
                    curNum = temp.Capacity();
                }

                QMBagLimitConfig config = QMConfigCenter.Instance.BagLimitConfigMgr.GetConfig(datas.Value3);

                if (config != null && curNum != 0 && curNum < config.iInitLimitNum)
                {
                    canExtend = true;
                }
            }
            return canExtend;
        }
    }
	private void Awake()
    {
        if (!mSelfInited)
            InitSelf();
    }

    private void InitSelf()
    {
        if (mSelfInited)
            return;
        mSelfInited = true;

        mTran = transform;

        // All three children must exist under this transform, or FindChild returns null and
        // .gameObject throws.
        mTowardBtn = mTran.FindChild("Btn_Toward").gameObject;
        mExtendBtn = mTran.FindChild("Btn_Extend").gameObject;
        mCloseBtn = mTran.FindChild("Btn_Close").gameObject;

        UIEventListener.Get(mTowardBtn).onClick = OnTowardBtnClick;
        UIEventListener.Get(mExtendBtn).onClick = OnExtendBtnClick;
        UIEventListener.Get(mCloseBtn).onClick = OnCloseBtnClick;
        
        //add data
        mDicTowardDatas.Add(PromptTarget.GUIDE_UNLOCK_MAIN_JEWELRY, new TupleClass<int, int, QMBagType>(13205, 13246, QMBagType.QMEquipment_Bag));
        mDicTowardDatas.Add(PromptTarget.GUIDE_UNLOCK_MAIN_PET, new TupleClass<int, int, QMBagType>(13466, 134663, QMBagType.QMPet_Bag));
        mDicTowardDatas.Add(PromptTarget.GUIDE_UNLOCK_MAIN_AMULET, new TupleClass<int, int, QMBagType>(134661, 134662, QMBagType.QMAmulet_Bag));
        mDicTowardDatas.Add(PromptTarget.GUIDE_UNLOCK_ASSIST_JEWELRY, new TupleClass<int, int, QMBagType>(15297, 13246, QMBagType.INVALID));
        mDicTowardDatas.Add(PromptTarget.GUIDE_UNLOCK_ASSIST_PET, new TupleClass<int, int, QMBagType>(134664, 134663, QMBagType.INVALID));
        mDicTowardDatas.Add(PromptTarget.GUIDE_UNLOCK_SHUIJING, new TupleClass<int, int, QMBagType>(270218, 270219, QMBagType.QMEquipment_Bag));
        mDicTowardDatas.Add(PromptTarget.GUIDE_UNLOCK_JINGLING, new TupleClass<int, int, QMBagType>(270217, 270219, QMBagType.QMPet_Bag));
    }

    protected override void LogicOnEnable()
    {
        EndLogic();
    }

    protected override void LogicOnDisable()
    {
    }

    /// <summary>
    /// mType is stored even when no unlock config exists. In that case mOpenConfig and mTowardType
    /// keep their previous values and Show is not called.
    /// </summary>
    public void Init(QMModuleType modetype, PromptTarget promptTowardType)
    {
        if (!mSelfInited)
            InitSelf();

        mType = modetype;

        var temp = QMConfigCenter.Instance.ModuleUnlockConfigMgr.GetModuleUnlockConf(modetype);
        if (temp != null)
        {
            mOpenConfig = temp;
            mTowardType = promptTowardType;
            Show();
        }
    }

    /// <summary>
    /// The first layout block moves the toward button by bag type but keeps its y. The CanExtend
    /// block at the end then overrides both the extend button's visibility and the position, with y
    /// fixed at -176. So CanExtend decides the final layout. For example, MAIN_PET with a pet bag
    /// below its limit shows extend and puts toward at x -145; a full bag hides extend and centres
    /// toward at x 0.
    /// </summary>
    private void Show()
    {
        var datas = mDicTowardDatas[mTowardType];

        if (datas.Value3 == QMBagType.INVALID)
        {
            mExtendBtn.SetActive(false);

            Vector3 towardPos = mTowardBtn.transform.localPosition;
            towardPos.x = 0;
            mTowardBtn.transform.localPosition = towardPos;
        }
        else
        {
            mExtendBtn.SetActive(true);

            Vector3 towardPos = mTowardBtn.transform.localPosition;
            towardPos.x = -145;
            mTowardBtn.transform.localPosition = towardPos;
        }

        var temp = mTran.FindChild("Btn_Toward");
        temp.FindChild("Lbl_Btn").GetComponent<QMUILabelExtend>().SetText(datas.Value1);
        temp.FindChild("Btn_Text").GetComponent<QMUILabelExtend>().SetText(datas.Value2);

        // The body text comes from the unlock config stored by Init, so Show must not run before
        // Init has found one.
        mTran.FindChild("Lbl_Content").GetComponent<QMUILabelExtend>().SetText(mOpenConfig.iIBtnTextID);

        if (CanExtend)
        {
            mExtendBtn.SetActive(true);
            mTowardBtn.transform.localPosition = new Vector3(-145, -176);
        }
        else
        {
            mExtendBtn.SetActive(false);
            mTowardBtn.transform.localPosition = new Vector3(0, -176);
        }
    }

    private void OnTowardBtnClick(GameObject go)
    {
        // The refresh-crystal module is checked as the jewelry module's unlock. Every other type
        // is checked as itself.
        if (RootUIManager.Instance.ModuleUnlockCheck(mType == QMModuleType.MODULE_FUNC_REFRESH_SHUIJING ? QMModuleType.MODULE_JEWELRY : mType, true))
        {
            // Closes the arena screens only while the arena store is active in the hierarchy.
            if (ArenaStoreScreen.Instance != null && ArenaStoreScreen.Instance.gameObject.activeInHierarchy)
            {
                ArenaStoreScreen.Instance.CloseAllScreensOfAthletics();
            }

            // The team-level-up and home-info screens are closed only if they exist and are
            // active, so the smithy is not opened beneath them.
            GameObject teamLvlScreen = RootUIManager.Instance.GetPageGameObjectByType(SCREEN_TYPE.TEAMLEVELUP_SCREEN);
            if (teamLvlScreen != null && teamLvlScreen.activeInHierarchy)
            {
                RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.TEAMLEVELUP_SCREEN, SCREEN_TYPE.INVALID);
            }

            GameObject hoomInfoScreen = RootUIManager.Instance.GetPageGameObjectByType(SCREEN_TYPE.HOMEINFO_SCREEN);
            if (hoomInfoScreen != null && hoomInfoScreen.activeInHierarchy)
            {
                RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.HOMEINFO_SCREEN, SCREEN_TYPE.INVALID);
            }
#region TowardFunction
            if (MainSceneManager.GetInstance().IsMainSceneReady())
            {
                //关闭所有的Pve界面
                CloseAllPveScreen();

                GameObject smithyScreenGO = RootUIManager.Instance.GetPageGameObjectByType(SCREEN_TYPE.SMITHY_SCREEN);
                // An existing smithy page is switched to its first tag. Otherwise the smithy
                // screen is opened fresh.
                if (smithyScreenGO != null)
                {
                    SmithyScreen target = smithyScreenGO.GetComponent<SmithyScreen>();
                    if (target != null)
                    {
                        target.SwitchToTargetTag(0);
                    }
                }
                else
                {
                    RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.INVALID, SCREEN_TYPE.SMITHY_SCREEN);
                }
                
            }
#endregion

            else
            {
                // The main scene is not ready, so the smithy is queued to open once the main UI
                // loads. The early return leaves this prompt open.
                RootUIManager.Instance.LoadMainUINeedOpen = SCREEN_TYPE.SMITHY_SCREEN;
                MainSceneManager.GetInstance().ShowMainScene();

                return;
            }
            // This runs only after navigating inside a ready main scene, and it hides the prompt.
            RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.PROMPT_TOWARD_FUNCTION_SCREEN, SCREEN_TYPE.INVALID);
        }
    }

    private void OnExtendBtnClick(GameObject go)
    {
    }

    private void OnCloseBtnClick(GameObject go)
    {
        RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.PROMPT_TOWARD_FUNCTION_SCREEN, SCREEN_TYPE.INVALID);
    }

    /// <summary>
    /// Closes every screen except the main UI screen.
    /// </summary>
    private void CloseAllPveScreen()
    {
        RootUIManager.Instance.CloseAllScreenButOne(SCREEN_TYPE.MAIN_UI_SCREEN);
    }
}
