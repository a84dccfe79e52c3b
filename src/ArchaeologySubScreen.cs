/*
 * Drives one archaeology panel, chosen by ArchaeologyType, with a weekly and a daily reward table
 * and buttons that extract once or ten times. Awake sets labels and button prices from the
 * ArchaeologyData for that type. Each enable registers the extract-response callback, refills both
 * reward lists from config and rebuilds the tables. A click runs VIP, material and bag-space
 * checks, then sends an ArchExtractRequest and raises the page's front mask to block input. A
 * response of the same type plays a roll effect, opens the result screen and lowers the mask.
 */
using UnityEngine;
using System.Collections;
using System;
using System.Collections.Generic;
using GameProtocol;
using Activities;
using GameRequests;
using Display;
using Battle2;
using App.Smithy;

[System.Reflection.ObfuscationAttribute(Exclude = true)]
public class ArchaeologySubScreen : MonoBehaviour
{
    //const
    private const int WEEK_DRAG_LIMIT = 3;
    /// <summary>
    /// Show compares each table's entry count with its drag limit, so with a limit of 3 a fourth
    /// reward turns dragging on and three rewards leave it off.
    /// </summary>
    private const int DAY_DRAG_LIMIT = 3;
    /// <summary>
    /// Both counts are sent to the server as the extract count and passed to GetOperateCost for the
    /// button price labels.
    /// </summary>
    private const int OPERATE_ONCE = 1;
    private const int OPERATE_N = 10;

    //ui items
    public QM_ARCHAEOLOGY_TYPE ArchaeologyType;
    public GameObject mItemDemo_week;
    public GameObject mItemDemo_day;
    public UITableManager mTableMgr_week;
    public UITableManager mTableMgr_day;
    public GameObject mArchaeologyOneBtn;
    public GameObject mArchaeologyTenBtn;
    private GameObject mFrontMask;

    /// <summary>
    /// Each tuple holds resource type (Value1), id (Value2) and amount (Value3), as ShowItemInfo
    /// and CheckIfShowStreamLight read them.
    /// </summary>
    private List<TupleClass<ECONOMY_RESOURCE_TYPE, int, int>> mItemsInfo_week = new List<TupleClass<ECONOMY_RESOURCE_TYPE, int, int>>();
    private List<TupleClass<ECONOMY_RESOURCE_TYPE, int, int>> mItemsInfo_day = new List<TupleClass<ECONOMY_RESOURCE_TYPE, int, int>>();
    /// <summary>
    /// X offsets indexed by entry count minus one, with counts above three using the last value: 1
    /// entry gives -50 and 5 entries give -155.
    /// </summary>
    private List<float> mTablePos_week = new List<float>() { -50, -100, -155 };
    private List<float> mTablePos_day = new List<float>() { -50, -100, -155 };

    private void Awake()
    {
        // Show indexes these lists by entry count, so Awake logs an error when either list is not
        // exactly three long, but it carries on.
        if (mTablePos_week.Count != 3)
        {
            UnityMiddleWare.LogError(LocalizedText2.GetTextById(152508));
        }
        if (mTablePos_day.Count != 3)
        {
            UnityMiddleWare.LogError(LocalizedText2.GetTextById(152509));
        }

        // The mask lives on the ARCHAEOLOGY page object rather than under this panel, so it is
        // found through RootUIManager.
        Transform pagGo = RootUIManager.Instance.GetPageGameObjectByType(SCREEN_TYPE.ARCHAEOLOGY).transform;
        this.mFrontMask = pagGo.FindChild("Canvas Mask").gameObject;

        UIEventListener.Get(this.mArchaeologyOneBtn).onClick = new UIEventListener.VoidDelegate(this.ArchOneBtnClick);
        UIEventListener.Get(this.mArchaeologyTenBtn).onClick = new UIEventListener.VoidDelegate(this.ArchTenBtnClick);

        QMUILabelExtend desc = base.transform.FindChild("QMUINoFullLabel").GetComponent<QMUILabelExtend>();
        // BLUE_PRINT gets one description id, and every other type gets the other.
        int descId = (ArchaeologyType == QM_ARCHAEOLOGY_TYPE.BLUE_PRINT) ? 138009 : 138010;
        desc.SetText(descId);
        QMUILabelExtend bingo = base.transform.FindChild("QMUINoFullLabel_1").GetComponent<QMUILabelExtend>();
        bingo.SetText(138007);
        QMUILabelExtend count = base.transform.FindChild("QMUINoFullLabel_2").GetComponent<QMUILabelExtend>();
        count.SetText(138008);
        // handle nesserary info
        ArchaeologyData config = ArchaeologyManager.GetArchData(this.ArchaeologyType);
        // The prices for 1 and 10 extractions are read once here and are not refreshed on later
        // enables.
        this.mArchaeologyOneBtn.transform.FindChild("Text").GetComponent<QMUILabelExtend>().SetText(config.GetOperateCost(OPERATE_ONCE).ToString());
        this.mArchaeologyTenBtn.transform.FindChild("Text").GetComponent<QMUILabelExtend>().SetText(config.GetOperateCost(OPERATE_N).ToString());
    }

    private void OnEnable()
    {
        // The callback is live only while the panel is enabled, and OnDisable removes it with a
        // new delegate to the same method.
        HandlerRegistry.GetInstance().AddProtocolCallback(ProtocolMsgID.Zone_ArchExtract_Response, new ProtocolHandlerBase.ProtocolDelegate(this.OnRecOperateMsg));
        this.Show();
        // Enabling always lowers the mask, so a mask left up by an unanswered request is cleared
        // when the panel is shown again.
        this.MakeButtonsCanClick(true);
    }

    private void OnDisable()
    {
        HandlerRegistry.GetInstance().RemoveProtocolCallback(ProtocolMsgID.Zone_ArchExtract_Response, new ProtocolHandlerBase.ProtocolDelegate(this.OnRecOperateMsg));
    }

    #region UI Items Control

    // show all promised tips for this screen
    private void Show()
    {
        // The lists are refilled before the tables start, because the table callbacks index into
        // them.
        this.SetItemsIDs();
        this.mTableMgr_week.StartUITableManager(this.mItemsInfo_week.Count, 0, mItemDemo_week, this.CommunicateWithTableManager_Week);
        this.mTableMgr_day.StartUITableManager(this.mItemsInfo_day.Count, 0, mItemDemo_day, this.CommunicateWithTableManager_Day);

        // With two week rewards, mTablePos_week[1] puts the table at x = -100. Because pos is read
        // only from the week table, the day table also takes the week table's y and z.
        float newPos = 0;
        Vector3 pos = this.mTableMgr_week.transform.localPosition;
        if (this.mItemsInfo_week.Count > mTablePos_week.Count)
        {
            newPos = mTablePos_week[mTablePos_week.Count - 1];
        }
        else
        {
            newPos = mTablePos_week[this.mItemsInfo_week.Count - 1];
        }
        pos.x = newPos;
        this.mTableMgr_week.transform.localPosition = pos;
        if (this.mItemsInfo_day.Count > mTablePos_day.Count)
        {
            newPos = mTablePos_day[mTablePos_day.Count - 1];
        }
        else
        {
            newPos = mTablePos_day[this.mItemsInfo_day.Count - 1];
        }
        pos.x = newPos;
        this.mTableMgr_day.transform.localPosition = pos;

        // The draggable panel is the table's parent, and it is switched off when all entries fit.
        var dragComp = this.mTableMgr_week.transform.parent.GetComponent<UIDraggablePanel>();
        dragComp.enabled = (this.mItemsInfo_week.Count > WEEK_DRAG_LIMIT);
        dragComp = this.mTableMgr_day.transform.parent.GetComponent<UIDraggablePanel>();
        dragComp.enabled = (this.mItemsInfo_day.Count > DAY_DRAG_LIMIT);

        this.ShowMustBingoTip();
    }

    // set items id that need to show (which link to archaeology's config)
    private void SetItemsIDs()
    {
        ArchaeologyData config = ArchaeologyManager.GetArchData(this.ArchaeologyType);
        this.mItemsInfo_week.Clear();
        this.mItemsInfo_week.AddRange(config.GetRewards(QM_ARCHAEOLOGY_HOT_TYPE.WEEK));
        this.mItemsInfo_day.Clear();
        this.mItemsInfo_day.AddRange(config.GetRewards(QM_ARCHAEOLOGY_HOT_TYPE.DAY));
    }

    /// <summary>
    /// UITableManager calls these for each row: index picks the tuple from the matching list, and
    /// go is the row to fill.
    /// </summary>
    private void CommunicateWithTableManager_Week(int index, GameObject go)
    {
        this.ShowItemInfo(this.mItemsInfo_week[index], go);
    }

    private void CommunicateWithTableManager_Day(int index, GameObject go)
    {
        this.ShowItemInfo(this.mItemsInfo_day[index], go);
    }

    // show portions item info, we take quality contains many infomation we need
    private void ShowItemInfo(TupleClass<ECONOMY_RESOURCE_TYPE, int, int> itemInfo, GameObject itemGo)
    {
        QuaAndIconAttach qAndIAttach = itemGo.transform.FindChild("QuaAndIconAttach").GetComponent<QuaAndIconAttach>();
        // Type and id select the icon and quality frame, shown in preview mode.
        qAndIAttach.Init(itemInfo.Value1, itemInfo.Value2, QuaAndIconAttach.CheckType.PREVIEW);

        GameObject lightBGGo = itemGo.transform.FindChild("UIWidget_light1").gameObject;
        lightBGGo.SetActive(this.CheckIfShowStreamLight(itemInfo));

        Transform amountGoTrans = itemGo.transform.FindChild("Sprite_small");
        // The amount badge appears only for amounts above one, and its label is set only while the
        // badge is active in the hierarchy.
        amountGoTrans.gameObject.SetActive(itemInfo.Value3 > 1);

        if (amountGoTrans.gameObject.activeInHierarchy)
        {
            amountGoTrans.FindChild("Label").GetComponent<QMUILabelExtend>().SetText(itemInfo.Value3.ToString());
        }
    }

    /// <summary>
    /// Returns true only for suit equipment. An ITEM whose prop type is EQUIP is resolved through
    /// its UseParam, and an EQUIP is looked up by id. The config found must be a NormalEquipConfig
    /// with a nonzero SuitId. Any other resource type gives false.
    /// </summary>
    private bool CheckIfShowStreamLight(TupleClass<ECONOMY_RESOURCE_TYPE, int, int> itemInfo)
    {
        bool isLighted = false;
        EquipConfig equipConfig = null;
        if (itemInfo.Value1 == ECONOMY_RESOURCE_TYPE.ITEM)
        {
            PropConfig propConfig = QMConfigCenter.Instance.PropConfigManager.GetPropConfig(itemInfo.Value2);
            if (propConfig.Type == PROP_TYPE.EQUIP)
            {
                equipConfig = QMConfigCenter.Instance.EquipmentConfigManager.GetEquipmentConfig(propConfig.UseParam);
            }
        }
        else if (itemInfo.Value1 == ECONOMY_RESOURCE_TYPE.EQUIP)
        {
            equipConfig = QMConfigCenter.Instance.EquipmentConfigManager.GetEquipmentConfig(itemInfo.Value2);
        }

        if (equipConfig != null)
        {
            if ((equipConfig is NormalEquipConfig) && ((NormalEquipConfig)equipConfig).SuitId != 0)
            {
                isLighted = true;
            }
        }

        return isLighted;
    }

    private void ShowMustBingoTip()
    {
        QMUILabelExtend tip = base.transform.FindChild("QMUILabelExtend").GetComponent<QMUILabelExtend>();
        ArchaeologyData config = ArchaeologyManager.GetArchData(this.ArchaeologyType);
        // BLUE_PRINT shows one tip id, and every other type shows the other.
        int tipId = this.ArchaeologyType == QM_ARCHAEOLOGY_TYPE.BLUE_PRINT ? 138003 : 138004;
        tip.SetText(tipId);
    }

    #endregion

    #region Btn Class Handle

    // one extract button click handle
    private void ArchOneBtnClick(GameObject go)
    {
        this.DoArchBtnClick(OPERATE_ONCE);
    }

    private void DoArchBtnClick(int operateCount)
    {
        // On success the request goes out and the mask stays up until ShowResult finishes, which
        // blocks repeated clicks while the request is pending.
        if (!this.HandleArchCheck(operateCount))
        {
            return;
        }

        ArchExtractRequest.Send(this.ArchaeologyType, operateCount);
        this.MakeButtonsCanClick(false);
    }

    // handle recognize and send archaeology msg
    private bool HandleArchCheck(int operateCount)
    {
        // check if vip level is enough
        ArchaeologyData config = ArchaeologyManager.GetArchData(this.ArchaeologyType);
        // The checks run in the order VIP, material, bag space. The first failure opens its own
        // prompt and returns false, so later checks are skipped. A VIP failure fills the prompt
        // text with the required level.
        if (GameContext.GetInstance().GetPlayerData().GetVipLevel() < config.GetRequiredVip())
        {
            RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.INVALID, SCREEN_TYPE.TIP_ADD_MONEY);
            PromptRechargeScreen prompt = RootUIManager.Instance.GetPageGameObjectByType(SCREEN_TYPE.TIP_ADD_MONEY).GetComponent<PromptRechargeScreen>();
            string tip = new LocalizedText2(138013, ColorTag.Tone1, new object[] { config.GetRequiredVip().ToString() }).GetText();
            prompt.Init(tip);

            return false;
        }

        // check if has enouth material
        int hasAmount = GameContext.GetInstance().GetPlayerData().GetBagData().GetItemCount(this.mItemsInfo_week[0].Value1,
            this.mItemsInfo_week[0].Value2);
        // The owned amount is counted for the type and id of the first week reward entry. For
        // example, a 10-extraction needs at least GetOperateCost(10) of it.
        if (hasAmount < config.GetOperateCost(operateCount))
        {
            this.OpenGoToSmithyScreen();
            return false;
        }

        // check if empty place is enough
        if (GameContext.GetInstance().GetPlayerData().GetFreeBagSpace() < operateCount)
        {
            // Each extraction needs one free bag slot, so a 10-extraction with 9 free slots is
            // refused here.
            RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.INVALID, SCREEN_TYPE.TIP_ADD_MONEY);
            return false;
        }

        return true;
    }

    private void OpenRechargeScreen()
    {
        RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.INVALID, SCREEN_TYPE.CHARGE_SCREEN);
    }

    private void OpenGoToSmithyScreen()
    {
        // After the switch, the prompt gets a target chosen by type, and a type other than
        // BLUE_PRINT or TRAIN_PLAN leaves it uninitialized.
        RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.INVALID, SCREEN_TYPE.GOTO_RELATED_FUNCTION);
        GameObject goToScreen = RootUIManager.Instance.GetPageGameObjectByType(SCREEN_TYPE.GOTO_RELATED_FUNCTION);
        if (this.ArchaeologyType == QM_ARCHAEOLOGY_TYPE.BLUE_PRINT)
        {
            goToScreen.GetComponent<PromptTowardFunctionScreen>().Init(GameConfig.QMModuleType.Module_Zhizaofang, PromptTarget.GOTO_ZHIZAO);
        }
        else if (this.ArchaeologyType == QM_ARCHAEOLOGY_TYPE.TRAIN_PLAN)
        {
            goToScreen.GetComponent<PromptTowardFunctionScreen>().Init(GameConfig.QMModuleType.Module_Zhizaofang, PromptTarget.GOTO_JINENG);
        }
    }

    //set buttons can click or not
    private void MakeButtonsCanClick(bool canClick)
    {
        // change front mask to enble or disable
        this.mFrontMask.SetActive(!canClick);
    }

    // ten extract button click handle
    private void ArchTenBtnClick(GameObject go)
    {
        this.DoArchBtnClick(OPERATE_N);
    }
    #endregion

    private void OnRecOperateMsg(int result, object res)
    {
        Zone_ArchExtract_Response response = (Zone_ArchExtract_Response)res;
        // The response is cast without a check and shown only when its converted iType matches
        // this panel's type.
        if (ConfigTypeConverter.ConvertArchaeologyType(response.iType) == this.ArchaeologyType)
        {
            StartCoroutine(this.ShowResult(response));
        }
    }

    private IEnumerator ShowResult(Zone_ArchExtract_Response response)
    {
        // create roll special effect
        GameObject rollEffect_go = Instantiate(Resources.Load("ForEffects/ArchaeologyRollEffect")) as GameObject;
        QMParticleBehaviour rollEffect = rollEffect_go.GetComponent<QMParticleBehaviour>();
        GameObject cam_go = GameObject.Find("NGUI_Camera");
        rollEffect.transform.parent = cam_go.transform;
        rollEffect.transform.localPosition = Vector3.zero;
        rollEffect.transform.localScale = Vector3.one;
        // Stopping before playing restarts the effect from its beginning.
        rollEffect.Stop();
        rollEffect.Play();
        // play roll audio
        AudioPlayer.Instance.PlayAudio(100);
        // The results wait for the effect's Duration, so they appear after the roll.
        yield return new WaitForSeconds(rollEffect.Duration);

        // roll is end, show result
        List<SingleDropInfo> drops = response.stDropList.stSingleDropInfo;
        // An empty drop list logs an error instead of opening the result screen, and the mask is
        // lowered either way.
        if (drops.Count != 0)
        {
            RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.INVALID, SCREEN_TYPE.GET_ARCHAEOLOGY_RESULT);
            GameObject heroJoinScreen = RootUIManager.Instance.GetPageGameObjectByType(SCREEN_TYPE.GET_ARCHAEOLOGY_RESULT);
            // The result screen gets this panel's click handlers, so another 1 or 10 extraction
            // from there passes through the same checks.
            heroJoinScreen.GetComponent<ArchaeologyResultScreen>().InitArchaeologyResult(
                this.ArchaeologyType, drops,
                this.ArchOneBtnClick, this.ArchTenBtnClick);
        }
        else
        {
            UnityMiddleWare.LogError(LocalizedText2.GetTextById(152510));
        }

        this.MakeButtonsCanClick(true);
    }
}
