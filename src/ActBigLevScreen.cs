// 活動大關卡主要介面

using UnityEngine;
using System.Collections.Generic;
using System.Reflection;
using Activities;
using Display;
using App.Smithy;

/// <summary>
/// Shows the activity big levels as a list of clickable items and sends each click to either the
/// gold-ore challenge popup or the difficulty selection popup. Awake saves the view camera's start
/// position, wires the close button, ties the viewport and camera depth to the main camera, and
/// then builds one item per big-level config entry. A click passes three checks in order: unlocked,
/// schedule open, then group type. While a popup is open, its onEnable and onDisable hooks switch
/// this screen's camera input off and back on. The static BIGLEV_NEED_TO_CLICK carries a big-level
/// id that is clicked automatically when this screen is enabled again.
/// </summary>
[Obfuscation(Exclude = true)]
public class ActBigLevScreen : PopRegisteredInScreenType
{
    #region UInspector values
    public Transform m_viewCam;
    public Transform m_table;
    public GameObject m_demo;
    public GameObject m_closeBtn;
    #endregion

    /// <summary>
    /// Captured once in Awake. Reset writes it back to the view camera, so a rebuilt list starts
    /// with the camera where it began.
    /// </summary>
    private Vector3 m_camOriginPos;
    /// <summary>
    /// Holds one ActBigLevItem per big-level config entry, in config order. Reset empties it before
    /// each rebuild.
    /// </summary>
    private List<ActBigLevItem> m_actBigLevItemList = new List<ActBigLevItem>();
    //這個值會在挑戰金礦的物品更新之前被修改
    public static int BIGLEV_NEED_TO_CLICK = 0;

    /// <summary>
    /// StoreCamOriginPos must run before BuildView, because BuildView calls Reset, which reads
    /// m_camOriginPos. Without it, the camera would be moved to Vector3.zero.
    /// </summary>
    private void Awake()
    {
        StoreCamOriginPos();
        SetDelegate();
        SetViewPort();
        SetViewCamDepth();
        BuildView();
    }

    private void StoreCamOriginPos()
    {
        m_camOriginPos = m_viewCam.transform.localPosition;
    }

    private void SetDelegate()
    {
        UIEventListener.Get(m_closeBtn).onClick = CloseClick;
    }

    private void SetViewPort()
    {
        // GameObject.Find returns null when no object matches the path, so a missing main camera
        // makes this line throw.
        m_viewCam.GetComponent<QMUIViewport>().sourceCamera = GameObject.Find(UiPathConfig.LoadMainCameraPath).GetComponent<Camera>();
    }

    private void SetViewCamDepth()
    {
        // One above the main camera's depth, so Unity renders this camera after the main one and
        // it draws on top.
        m_viewCam.GetComponent<Camera>().depth = GameObject.Find(UiPathConfig.LoadMainCameraPath).GetComponent<Camera>().depth + 1;
    }

    private void BuildView()
    {
        // Clearing first stops a repeated build from adding a second set of items next to the old
        // ones.
        Reset();
        CreateBigLevelItems();
    }

    private void CreateBigLevelItems()
    {
        List<GameConfig.QMBigLevelConfig> listConfigs = QMConfigCenter.Instance.BigLevelConfigManager.GetActBigLevelList();

        for (int i = 0; i < listConfigs.Count; ++i)
        {
            GameConfig.QMBigLevelConfig oneConfig = listConfigs[i];

            // The item is set up with the config's iIPinstanceID, and BigLevelClick is attached as
            // its click handler.
            m_actBigLevItemList.Add(SetItemScript(CreateOneItem(), oneConfig.iIPinstanceID));
        }

        // repositionNow asks UITable to lay out its children on its next update. With no config
        // entries, the path is logged instead.
        if (m_actBigLevItemList.Count > 0)
        {
            m_table.GetComponent<UITable>().repositionNow = true;
        }
        else
        {
            UnityMiddleWare.Log(UiPathConfig.ActBigLevelPath);
        }
    }

    private GameObject CreateOneItem()
    {
        GameObject newItem = UnityMiddleWare.InstantiateGameObject(m_demo);

        newItem.SetActive(true);
        newItem.transform.parent = m_table;
        newItem.transform.localScale = Vector3.one;
        newItem.transform.localPosition = Vector3.zero;

        return newItem;
    }

    private ActBigLevItem SetItemScript(GameObject go, int bigLevID)
    {
        ActBigLevItem script = go.GetComponent<ActBigLevItem>();

        script.Init(bigLevID);
        script.onClick = BigLevelClick;

        return script;
    }

    private void BigLevelClick(int bigLevelID)
    {
        // Zero is treated as "no level". It is also the resting value of BIGLEV_NEED_TO_CLICK.
        if (bigLevelID != NumericDefine.ZERO)
        {
            if (LevelUnlockHelper.IsBigLevelUnlocked(bigLevelID))
            {
                if (LevelUnlockHelper.IsScheduleOpen(bigLevelID))
                {
                    // A locked level shows the unlock tip. A closed schedule shows text 13619 as a
                    // notice. Only an unlocked level with an open schedule reaches this type
                    // check.
                    if (IfTimeCountDownMission(bigLevelID))
                    {
                        ShowChallengeGoldOre(bigLevelID);
                    }
                    else
                    {
                        ShowDifficultySelection(bigLevelID);
                    }
                }
                else
                {
                    string mText = QMConfigCenter.Instance.TextConfigManager.GetStringByTextID(13619);
                    NoticeManager.Instance.PopNotice(string.Empty, mText, ColorTag.DefaultNoticeText, NoticeStyle.DefaultParam);
                }
            }
            else
            {
                LevelUnlockHelper.ShowUnlockTip(bigLevelID);
            }
        }
    }

    /// <summary>
    /// Decides using the first small level of the big level only. That level's cross group config
    /// must have iType 1 for the gold-ore popup to open. An empty small-level list throws on the
    /// index.
    /// </summary>
    private bool IfTimeCountDownMission(int bigLevelID)
    {
        List<GameConfig.QMSmallLevelConfig> listConfig = QMConfigCenter.Instance.SmallLevelConfigManager.GetListSmallLevelConfByBigLevel(bigLevelID);
        int crossGroupID = listConfig[NumericDefine.ZERO].iICrossGroupID;
        GameConfig.QMSmallLevelGroupConfig gConfig = QMConfigCenter.Instance.SmallLevelGroupConfigManager.GetSmallLevelGroupConfig(crossGroupID);

        if (gConfig.iType == 1)
        {
            return true;
        }

        return false;
    }

    private void ShowChallengeGoldOre(int bigLevelID)
    {
        // The first argument is NONE, whereas CloseClick passes this screen's type there. So this
        // screen stays in place while the popup opens on top of it.
        RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.NONE, SCREEN_TYPE.CHALLENGEGOLDORE);

        GameObject preGo = RootUIManager.Instance.GetPageGameObjectByType(SCREEN_TYPE.CHALLENGEGOLDORE);

        if (preGo != null)
        {
            ChallengeGoldOre script = preGo.GetComponent<ChallengeGoldOre>();

            // Hooks are attached only when empty. Reopening the same popup instance therefore
            // keeps the first delegates instead of stacking or replacing them.
            if(script.onEnable == null)
            {
                script.onEnable = MakeViewCamCanNotClick;
            }
            if(script.onDisable == null)
            {
                script.onDisable = MakeViewCamCanClick;
            }

            // SetID calls onEnable as its first step, so the hooks must be set before this call
            // for the camera to be disabled.
            script.SetID(bigLevelID);
        }
    }

    private void ShowDifficultySelection(int bigLevelID)
    {
        RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.NONE, SCREEN_TYPE.DIFFICULTYSELECTION);

        GameObject preGo = RootUIManager.Instance.GetPageGameObjectByType(SCREEN_TYPE.DIFFICULTYSELECTION);

        if (preGo != null)
        {
            DifficultySelection script = preGo.GetComponent<DifficultySelection>();

            if(script.onEnable == null)
            {
                script.onEnable = MakeViewCamCanNotClick;
            }
            if(script.onDisable == null)
            {
                script.onDisable = MakeViewCamCanClick;
            }

            // As with the gold-ore popup, the hooks are set before Init runs.
            script.Init(bigLevelID);
        }
    }

    private void Reset()
    {
        m_actBigLevItemList.Clear();

        // Destroy removes objects at the end of the frame. The old children are still under
        // m_table while the new items are added in the same frame.
        foreach (Transform childTransform in m_table)
        {
            Destroy(childTransform.gameObject);
        }

        m_viewCam.localPosition = m_camOriginPos;
    }

    private void CloseClick(GameObject go)
    {
        RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.ACTBIGLEVEL, SCREEN_TYPE.NONE);
        OpenNeedOpenScreen();
    }

    /// <summary>
    /// Runs on every enable. It restores camera input in case a popup turned it off, then handles a
    /// pending automatic click at most once.
    /// </summary>
    protected override void LogicOnEnable()
    {
        base.LogicOnEnable();
        EndLogic();
        m_viewCam.GetComponent<UICamera>().eventReceiverMask = 1 << LayerMask.NameToLayer(UiPathConfig.ViewCameraPath);

        // Both values are set by ChallengeGoldOre.SendFightMessage before it enters a level. When
        // the screen is enabled with LoadMainUINeedOpen equal to ACTBIGLEVEL, the stored id is
        // clicked. Both values are then reset so the click does not repeat.
        if(BIGLEV_NEED_TO_CLICK != 0 && RootUIManager.Instance.LoadMainUINeedOpen == SCREEN_TYPE.ACTBIGLEVEL)
        {
            BigLevelClick(BIGLEV_NEED_TO_CLICK);
            BIGLEV_NEED_TO_CLICK = 0;
            RootUIManager.Instance.LoadMainUINeedOpen = SCREEN_TYPE.NONE;
        }
    }

    /// <summary>
    /// The null checks allow the popup to call this hook after this screen's objects are already
    /// destroyed. Unity reports destroyed objects as null.
    /// </summary>
    private void MakeViewCamCanClick()
    {
        if (m_viewCam != null)
        {
            UICamera camComponent = m_viewCam.GetComponent<UICamera>();
            if (camComponent != null)
            {
                camComponent.eventReceiverMask = 1 << LayerMask.NameToLayer(UiPathConfig.ViewCameraPath);
            }
        }
    }

    private void MakeViewCamCanNotClick()
    {
        if (m_viewCam != null)
        {
            UICamera camComponent = m_viewCam.GetComponent<UICamera>();
            if (camComponent != null)
            {
                // A mask of 0 matches no layer, so the view camera stops receiving input events
                // while a popup is open.
                camComponent.eventReceiverMask = 0;
            }
        }
    }
}
