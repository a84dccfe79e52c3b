/*
 * Runs a Unity popup that lets the player spend diamonds on extra uses of a count-limited function
 * or on extra trial fights, and explains the VIP limits when no purchase is left. A caller picks
 * one of three entry points: Init for a function type, InitTrialFightCount for trial fights, or
 * InitChestVipBoughtCount for a limited chest item. Each reads the VIP configuration for the
 * player's level, compares what has been bought with the limit, and then shows either the purchase
 * panel or the prompt panel. The fields mIsTrial, mFuncType, mParam, mLimitCount and mIsEnough
 * carry that choice to the fill methods and to the confirm click, which sends the purchase
 * request. While the screen is enabled, a success response closes it.
 */
using UnityEngine;
using System.Reflection;
using GameProtocol;
using Display;
using App.Smithy;
using Battle2;
using Activities;
using ZoneRequests;

[Obfuscation(Exclude = true)]
public class FuncBuyScreen : BaseUI
{
    private const int GOLDCHEST_ID = 93003;
    private const int SILVERCHEST_ID = 93002;

    #region 变量
    /// <summary>
    /// Root object found under the same dictionary key as the close button in Awake, so clicks on
    /// it also end in OnFuncCancleClick.
    /// </summary>
    private GameObject mMask;

    /// <summary>
    /// Cached own transform; the two panel transforms below are resolved from it in Awake and must
    /// exist before any Init call fills them.
    /// </summary>
    private Transform mTran;
    private Transform mFuncBuyTran;
    private Transform mPromptTran;

    /// <summary>
    /// Stays NONE until Init sets it; InitTrialFightCount and InitChestVipBoughtCount leave it
    /// unchanged.
    /// </summary>
    private GameConfig.QMFuncType mFuncType = GameConfig.QMFuncType.E_FUNCTIONS_TYPE_NONE;

    /// <summary>
    /// Holds the price tiers and the function parameter for mFuncType; when the lookup returns
    /// null, GetPrice yields 0 and both tip methods return empty text.
    /// </summary>
    private GameConfig.QMFuncBuyConfig mBuyConfig;
    /// <summary>
    /// Passed through unchanged: it keys GetSmallLevelGroupInfo for the level-group types and is
    /// sent with BuyFuncUseTimeRequest.
    /// </summary>
    private int mParam;
    /// <summary>
    /// -1 means no limit entry was found, so the buy panel is always shown; 0 means the current VIP
    /// level cannot buy at all, which FillPrompt shows through its can't-buy branch.
    /// </summary>
    private int mLimitCount = -1;

    /// <summary>
    /// Chosen by the caller; it only decides which sufficiency text FillFuncBuy or
    /// FillTrialFightBuy writes, and it does not gate the purchase.
    /// </summary>
    private bool mIsEnough;

    //试练购买相关变量
    private int mTrialBuyCount;
    /// <summary>
    /// True only after InitTrialFightCount; Init resets it, and it switches FillPrompt and
    /// OnFuncAffirmClick to the trial rules and the trial request.
    /// </summary>
    private bool mIsTrial;
    /// <summary>
    /// Group id sent with BuyCrossTimesRequest when a trial purchase is confirmed.
    /// </summary>
    private int mGroupId;

    private int my_only_buy_count;
    #endregion

    /// <summary>
    /// Resolves the purchase and prompt panels, writes fixed localized captions on their confirm
    /// and cancel buttons, and attaches the click handlers; the Init methods depend on these
    /// transforms.
    /// </summary>
    private void Awake()
    {
        mTran = this.transform;
        mFuncBuyTran = mTran.FindChild(StrDictionary.GetClientDictionaryString("#{3978}"));
        mPromptTran = mTran.FindChild(StrDictionary.GetClientDictionaryString("#{3979}"));

        //初始化功能购买界面
        Transform funcEnsurePath = mFuncBuyTran.FindChild(StrDictionary.GetClientDictionaryString("#{4042}"));
        funcEnsurePath.FindChild(StrDictionary.GetClientDictionaryString("#{3966}")).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(15001, ColorTag.Tone1));

        Transform funcCancelPath = mFuncBuyTran.FindChild(StrDictionary.GetClientDictionaryString("#{3701}"));
        funcCancelPath.FindChild(StrDictionary.GetClientDictionaryString("#{3966}")).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(15135, ColorTag.Tone1));

        //初始化提示界面
        Transform promptEnsurePath = mPromptTran.FindChild(StrDictionary.GetClientDictionaryString("#{4042}"));
        promptEnsurePath.FindChild(StrDictionary.GetClientDictionaryString("#{3966}")).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(28001, ColorTag.Tone1));

        Transform promptCancelPath = mPromptTran.FindChild(StrDictionary.GetClientDictionaryString("#{3701}"));
        promptCancelPath.FindChild(StrDictionary.GetClientDictionaryString("#{3966}")).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(15135, ColorTag.Tone1));

        mMask = mTran.FindChild(StrDictionary.GetClientDictionaryString("#{5472}")).gameObject;
        
        // Each panel has its own confirm and cancel handler; every cancel path, like the success
        // response, ends in OnFuncCancleClick.
        UIEventListener.Get(funcEnsurePath.gameObject).onClick = OnFuncAffirmClick;
        UIEventListener.Get(funcCancelPath.gameObject).onClick = OnFuncCancleClick;
        UIEventListener.Get(promptEnsurePath.gameObject).onClick = OnPromptAffirmClick;
        UIEventListener.Get(promptCancelPath.gameObject).onClick = OnPromptCancleClick;
        // This looks up the same child as mMask, so the assignment on the mask below replaces this
        // handler on the same object; both handlers close the screen the same way.
        UIEventListener.Get(mTran.FindChild(StrDictionary.GetClientDictionaryString("#{5472}")).gameObject).onClick = OnCloseClick;
        
        UIEventListener.Get(mMask).onClick = OnPromptCancleClick;

    }

    /// <summary>
    /// Registers one handler for both purchase responses, ordinary function and trial;
    /// LogicOnDisable removes exactly these two, so the handler is attached only while the screen
    /// is enabled.
    /// </summary>
    protected override void LogicOnEnable()
    {
        EndLogic();
        HandlerRegistry.GetInstance().AddProtocolCallback(ProtocolMsgID.MSG_BUY_FUNC_USE_TIME_RES, FuncBuySuccess);
        HandlerRegistry.GetInstance().AddProtocolCallback(ProtocolMsgID.MSG_BUY_CROSS_TIMES_RES, FuncBuySuccess); 
    }

    protected override void LogicOnDisable()
    {
        HandlerRegistry.GetInstance().RemoveProtocolCallback(ProtocolMsgID.MSG_BUY_FUNC_USE_TIME_RES, FuncBuySuccess);
        HandlerRegistry.GetInstance().RemoveProtocolCallback(ProtocolMsgID.MSG_BUY_CROSS_TIMES_RES, FuncBuySuccess); 
    }

    /// <summary>
    /// Only result 0 closes the screen; any other result leaves the popup open, so the player can
    /// retry or cancel.
    /// </summary>
    private void FuncBuySuccess(int result, object obj)
    {
        if (result == 0)
        {
            OnFuncCancleClick(null);  
        }
    }

    /// <summary>
    /// Entry point for trial-fight purchases; buyCount is the number already bought, and isEnough
    /// only picks the text shown.
    /// </summary>
    public void InitTrialFightCount(int buyCount, int groupId, bool isEnough)
    {     
        GameConfig.QMVipConfig maxConfig = QMConfigCenter.Instance.VIPConfigManager.GetMrialBuyMaxVip();
        // A null config means no VIP level allows trial purchases, so the screen shows a notice
        // and goes back to the level group screen without touching any panel.
        if (maxConfig == null)
        {
            NoticeManager.Instance.PopNotice(string.Empty, 152362, ColorTag.Tone1, NoticeStyle.DefaultParam);
            RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.SMALL_LEVEL_GROUP_SCREEN, SCREEN_TYPE.EMPTY_SCREEN);
            return;
        }

        mIsTrial = true;
        mGroupId = groupId;
        
        GameConfig.QMVipConfig config = QMConfigCenter.Instance.VIPConfigManager.GetVIPConfig(GameContext.Instance().GetLocalPlayerInfo().GetVipLevel());
        // The limit comes from the current VIP level's trial entry; for example, with limit 3,
        // buyCount 3 gives 3 >= 3 and shows the prompt, while buyCount 2 shows the buy panel.
        mLimitCount = config.iTrialFightCountBuyLimit;

        mTrialBuyCount = buyCount;
        mIsEnough = isEnough;

        if (mLimitCount != -1 && buyCount >= mLimitCount)
        {
            mFuncBuyTran.gameObject.SetActive(false);
            mPromptTran.gameObject.SetActive(true);
            FillPrompt();
        }
        else
        {
            mFuncBuyTran.gameObject.SetActive(true);
            mPromptTran.gameObject.SetActive(false);
            FillTrialFightBuy();
        }
    }
    /// <summary>
    /// Fills the purchase panel for a trial fight: sufficiency text, the price of the next
    /// purchase, the bought/limit line and the number of fights added.
    /// </summary>
    private void FillTrialFightBuy()
    {
        //FinePath
        Transform funcCancelDescPath = mFuncBuyTran.FindChild(StrDictionary.GetClientDictionaryString("#{3601}"));

        //设置是否充足
        LocalizedText2 localString = null;
        if (mIsEnough)
        {
            localString = new LocalizedText2("#{15226}");
        }
        else
        {
            localString = new LocalizedText2(152342);
        }
        funcCancelDescPath.FindChild(StrDictionary.GetClientDictionaryString("#{5245}")).GetComponent<QMUILabelExtend>().SetText(localString);
        //设置价钱
        GameConfig.QMBuyTrialFightCountConfig config = QMConfigCenter.Instance.BuyTrialFightCountConfigMgr.GetConfig(mTrialBuyCount + 1);
        int price = config.iCostMoneyAmount;
        int addCount = config.iAddCount;
        funcCancelDescPath.FindChild(StrDictionary.GetClientDictionaryString("#{5247}")).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(price.ToString(), ColorTag.Tone23));
        //设置已购买
        Transform boughtPath = mFuncBuyTran.FindChild(StrDictionary.GetClientDictionaryString("#{3602}"));     
        string result = null;
        // At the top VIP level there is nothing to upgrade to, so the line shows bought count, VIP
        // level and remaining purchases; for example, limit 5 with 2 bought shows 3.
        if (QMConfigCenter.Instance.VIPConfigManager.MAX_VIP == GameContext.Instance().GetLocalPlayerInfo().GetVipLevel())
        {           
            result = LocalizedText2.GetTextByIdColoredFormat(152360, ColorTag.Tone1, new object[] { mTrialBuyCount, GameContext.Instance().GetLocalPlayerInfo().GetVipLevel(), mLimitCount - mTrialBuyCount });
        }
        else
        {
            // Below the top level, the line names the next VIP level that raises the trial limit,
            // with the current and next limits.
            GameConfig.QMVipConfig nextConfig = QMConfigCenter.Instance.VIPConfigManager.GetNextBuyVip(GameContext.Instance().GetLocalPlayerInfo().GetVipLevel());
            if(nextConfig != null)
            {
                result = LocalizedText2.GetTextByIdColoredFormat(152358, ColorTag.Tone1, new object[] { mTrialBuyCount, nextConfig.iVip_level, mLimitCount, nextConfig.iTrialFightCountBuyLimit });
            }
            else
            {
                // No higher level raises the limit, so the screen shows a notice and closes before
                // the added-count label is written.
                NoticeManager.Instance.PopNotice(string.Empty, 152354, ColorTag.Tone1, NoticeStyle.DefaultParam);
                RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.SMALL_LEVEL_GROUP_SCREEN, SCREEN_TYPE.EMPTY_SCREEN);
                return;
            }
        }

        boughtPath.FindChild(StrDictionary.GetClientDictionaryString("#{5245}")).GetComponent<QMUILabelExtend>().SetText(result);

        //设置功能增加次数
        Transform addCountPath = mFuncBuyTran.FindChild(StrDictionary.GetClientDictionaryString("#{3604}"));
        // The added count is coloured separately and then placed into the surrounding message.
        LocalizedText2 addCountResult = new LocalizedText2(202231, ColorTag.Tone1, new string[] { new LocalizedText2(addCount.ToString(), ColorTag.Tone23).GetText() });
        addCountPath.FindChild(StrDictionary.GetClientDictionaryString("#{5245}")).GetComponent<QMUILabelExtend>().SetText(addCountResult);
    }

    /// <summary>
    /// Entry point for buying another use of funcType; param is the small level group id for the
    /// level-group types, and isEnough picks the sufficiency text.
    /// </summary>
    public void Init(GameConfig.QMFuncType funcType, int param, bool isEnough)
    {
        GameConfig.QMVipConfig maxConfig = QMConfigCenter.Instance.VIPConfigManager.GetFuncBuyMaxVip(funcType);
        // A null result means no VIP level allows buying this type, so the screen shows a
        // type-specific notice and closes; the fields below are not set on this path.
        if (maxConfig == null)
        {
            CloseScreenByFunTypeNum();
            return;
        }

        mIsTrial = false;

        mFuncType = funcType;
        mParam = param;
        mIsEnough = isEnough;

        mBuyConfig = QMConfigCenter.Instance.FuncBuyConfigManager.GetFuncBuyConfig(mFuncType);

        // Reset first, so a type missing from the VIP entry counts as unlimited instead of keeping
        // an earlier screen's limit.
        mLimitCount = -1;
        GameConfig.QMVipConfig config = QMConfigCenter.Instance.VIPConfigManager.GetVIPConfig(GameContext.Instance().GetLocalPlayerInfo().GetVipLevel());
        // Scans only the first iFuncLimitBuyTotal entries without breaking, so if a type appeared
        // twice the later entry would win.
        for (int i = 0; i < config.iFuncLimitBuyTotal; ++i)
        {
            GameConfig.QMVipLimitBuyCountFunc func = config.astFuncLimitBuyList[i];
            if (func.iFuncType == (int)mFuncType)
            {
                mLimitCount = func.iLimitBuyCount;
            }
        }

        // The bought count comes from a different source per type, matching GetBoughtCount for
        // every type except HADES.
        int curCount = 0;
        switch (mFuncType)
        {
            // For the fight-count type, the group's ResetCount serves as the bought count.
            case GameConfig.QMFuncType.E_FUNCTIONS_TYPE_BUY_SMALLLEVEL_FIGHT_COUNT:
                LevelProgress.SmallLevelGroupInfo groupInfo = GameContext.Instance().GetLocalPlayerInfo().GetLevelProgress().GetSmallLevelGroupInfo(mParam);
                curCount = groupInfo.ResetCount;
                break;
            case GameConfig.QMFuncType.E_FUNCTIONS_TYPE_HADES:
                curCount = GameContext.Instance().GetLocalPlayerInfo().GetFuncBuyCount(GameConfig.QMFuncType.E_FUNCTIONS_TYPE_HADES);
                break;
            case GameConfig.QMFuncType.E_FUNCTIONS_TYPE_SMALLLEVELGROUP_NORMAL:
            case GameConfig.QMFuncType.E_FUNCTIONS_TYPE_SMALLLEVELGROUP_HARD:
            case GameConfig.QMFuncType.E_FUNCTIONS_TYPE_SMALLLEVELGROUP_ELITE:
            case GameConfig.QMFuncType.E_FUNCTIONS_TYPE_SMALLLEVELGROUP_TURN_QUICK_NORMAL:
            case GameConfig.QMFuncType.E_FUNCTIONS_TYPE_SMALLLEVELGROUP_TURN_QUICK_HARD:
            case GameConfig.QMFuncType.E_FUNCTIONS_TYPE_SMALLLEVELGROUP_ELITE_TURN_QUICK:
            case GameConfig.QMFuncType.E_FUNCTIONS_TYPE_SMALLLEVELGROUP_RISK_ONE_KEY:
                // If the group is unknown, the count stays 0, so the buy panel is shown unless the
                // limit is 0.
                LevelProgress.SmallLevelGroupInfo groupInfoCount = GameContext.Instance().GetLocalPlayerInfo().GetLevelProgress().GetSmallLevelGroupInfo(mParam);
                if (groupInfoCount != null)
                {
                    curCount = groupInfoCount.BoughtCount;
                }
                break;
            default:
                curCount = GameContext.Instance().GetLocalPlayerInfo().GetPlayerFunBoughtCount(mFuncType);
                break;
        }
        // With limit 0, any count satisfies >=, so the prompt appears; for example, limit 4 with 4
        // bought also switches to the prompt.
        if (mLimitCount != -1 && curCount >= mLimitCount)
        {
            mFuncBuyTran.gameObject.SetActive(false);
            mPromptTran.gameObject.SetActive(true);
            FillPrompt();
        }
        else
        {
            mFuncBuyTran.gameObject.SetActive(true);
            mPromptTran.gameObject.SetActive(false);
            FillFuncBuy();
        }
    }

    /// <summary>
    /// Fills the prompt panel shown when the limit is reached; first it closes the screen if even
    /// the top VIP level gives no more purchases than the current one.
    /// </summary>
    private void FillPrompt()
    {

        GameConfig.QMVipConfig config = QMConfigCenter.Instance.VIPConfigManager.GetVIPConfig(GameContext.Instance().GetLocalPlayerInfo().GetVipLevel());
        if (mIsTrial)
        {
            // For trials, the current trial limit is compared with the top level's limit; if they
            // are equal, upgrading cannot help, so the screen shows a notice and closes.
            GameConfig.QMVipConfig maxConfig = QMConfigCenter.Instance.VIPConfigManager.GetVIPConfig(QMConfigCenter.Instance.VIPConfigManager.MAX_VIP);
            if (maxConfig.iTrialFightCountBuyLimit == config.iTrialFightCountBuyLimit)
            {
                NoticeManager.Instance.PopNotice(string.Empty, 152362, ColorTag.Tone1, NoticeStyle.DefaultParam);
                RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.SMALL_LEVEL_GROUP_SCREEN, SCREEN_TYPE.EMPTY_SCREEN);
                return;
            }
        }
        else
        {
            // Same test for functions through GetFuncBuyCount; for example, current 5 and top 5
            // close the screen, while current 2 and top 5 go on to the prompt. A type missing from
            // both levels gives 0 == 0 and closes too.
            int maxNum = GetFuncBuyCount(QMConfigCenter.Instance.VIPConfigManager.MAX_VIP);
            int curNum = GetFuncBuyCount(GameContext.Instance().GetLocalPlayerInfo().GetVipLevel());
            if (maxNum == curNum)
            {
                CloseScreenByFunTypeNum();
                return;
            }            
        }

        Transform goVipPath = mPromptTran.FindChild(StrDictionary.GetClientDictionaryString("#{3601}"));
        Transform cantBuyPath = mPromptTran.FindChild(StrDictionary.GetClientDictionaryString("#{3604}"));
        // Limit 0 means this VIP level cannot buy at all, so the can't-buy text is shown instead
        // of the upgrade text.
        if (mLimitCount == 0)
        {
            goVipPath.gameObject.SetActive(false);
            cantBuyPath.gameObject.SetActive(true);
            LocalizedText2 result = null;
            if (mIsTrial)
            {
                GameConfig.QMVipConfig vipConifg = QMConfigCenter.Instance.VIPConfigManager.GetMrialBuyMaxVip();
                // The VIP level is joined to a dictionary prefix, coloured, and placed into the
                // message.
                result = new LocalizedText2(15251, ColorTag.Tone1, new string[] { new LocalizedText2(StrDictionary.GetClientDictionaryString("#{4034}") + vipConifg.iVip_level.ToString(), ColorTag.Tone23).GetText() });
            }
            else
            {
                result = GetTip_CurrentVipCantBuy();
            }
            cantBuyPath.FindChild(StrDictionary.GetClientDictionaryString("#{5245}")).GetComponent<QMUILabelExtend>().SetText(result);
        }
        else
        {
            goVipPath.gameObject.SetActive(true);
            cantBuyPath.gameObject.SetActive(false);

            LocalizedText2 result = null;
            if (mIsTrial)
            {
                // Builds the upgrade text in three passes; each pass feeds the previous text back
                // in as the format with one more argument: next VIP level, then current limit,
                // then next limit.
                GameConfig.QMVipConfig nextConfig = QMConfigCenter.Instance.VIPConfigManager.GetNextBuyVip(GameContext.Instance().GetLocalPlayerInfo().GetVipLevel());
                if(nextConfig != null)
                {
                    LocalizedText2 tempResult = new LocalizedText2(152363, ColorTag.Tone1, new object[] { nextConfig.iVip_level });
                    LocalizedText2 parentResult = new LocalizedText2(tempResult.GetText(), ColorTag.Tone1, new object[] { config.iTrialFightCountBuyLimit });
                    result = new LocalizedText2(parentResult.GetText(), ColorTag.Tone1, new object[] { nextConfig.iTrialFightCountBuyLimit });

                }
            }
            else
            {
                result = GetTip_IncreaseVipToAddBuyCount();
            }
            goVipPath.FindChild(StrDictionary.GetClientDictionaryString("#{5245}")).GetComponent<QMUILabelExtend>().SetText(result);
        }

    }

    /// <summary>
    /// Picks the upgrade message for mFuncType and formats it with the next VIP level;
    /// GetTip_IncreaseVipToAddBuyCount then formats the counts into its text.
    /// </summary>
    private LocalizedText2 GerByFunTypeNum(int next_vip)
    {
        LocalizedText2 result = null;
        switch (mFuncType)
        {
            case GameConfig.QMFuncType.E_FUNCTIONS_TYPE_BUY_SMALLLEVEL_FIGHT_COUNT:
                result = new LocalizedText2(152364, ColorTag.Tone1, new object[] { next_vip });
                break;
            case GameConfig.QMFuncType.E_FUNCTIONS_TYPE_GOLD_COPY:
            case GameConfig.QMFuncType.E_FUNCTIONS_TYPE_HADES:
                result = new LocalizedText2(152363, ColorTag.Tone1, new object[] { next_vip });
                break;
            case GameConfig.QMFuncType.E_FUNCTIONS_TYPE_SMALLLEVELGROUP_NORMAL:
                result = new LocalizedText2(152363, ColorTag.Tone1, new object[] { next_vip });
                break;
            case GameConfig.QMFuncType.E_FUNCTIONS_TYPE_SMALLLEVELGROUP_HARD:
                result = new LocalizedText2(152363, ColorTag.Tone1, new object[] { next_vip });
                break;
            case GameConfig.QMFuncType.E_FUNCTIONS_TYPE_SMALLLEVELGROUP_RISK_ONE_KEY:
                result = new LocalizedText2(152363, ColorTag.Tone1, new object[] { next_vip });
                break;
            case GameConfig.QMFuncType.E_FUNCTIONS_TYPE_SMALLLEVELGROUP_ELITE_TURN_QUICK:
                result = new LocalizedText2(152363, ColorTag.Tone1, new object[] { next_vip });
                break;
            case GameConfig.QMFuncType.E_FUNCTIONS_TYPE_SMALLLEVELGROUP_TURN_QUICK_HARD:
                result = new LocalizedText2(152363, ColorTag.Tone1, new object[] { next_vip });
                break;
            case GameConfig.QMFuncType.E_FUNCTIONS_TYPE_SMALLLEVELGROUP_TURN_QUICK_NORMAL:
                result = new LocalizedText2(152363, ColorTag.Tone1, new object[] { next_vip });
                break;
            case GameConfig.QMFuncType.E_FUNCTIONS_TYPE_SMALLLEVELGROUP_ELITE:
                result = new LocalizedText2(152363, ColorTag.Tone1, new object[] { next_vip });
                break;
            case GameConfig.QMFuncType.E_FUNCTIONS_TYPE_SMALLLEVELGROUP_HEROES_SINGLE:
                result = new LocalizedText2(152363, ColorTag.Tone1, new object[] { next_vip });
                break;
            case GameConfig.QMFuncType.E_FUNCTIONS_TYPE_SMALLLEVELGROUP_HEROES_MULTI:
                result = new LocalizedText2(152366, ColorTag.Tone1, new object[] { next_vip });
                break;
            case GameConfig.QMFuncType.E_FUNCTIONS_TYPE_RESOURCE_BUY:
                result = new LocalizedText2(152367, ColorTag.Tone1, new object[] { next_vip });
                break;
            case GameConfig.QMFuncType.E_FUNCTIONS_TYPE_ARENAPK_1V1_NUM:
                result = new LocalizedText2(152365, ColorTag.Tone1, new object[] { next_vip });
                break;
            case GameConfig.QMFuncType.E_FUNCTIONS_TYPE_PVP_CROSSEVN_CHALLENGE:
                result = new LocalizedText2(17767, ColorTag.Tone1, new object[] { next_vip });
                break;
            // Every type without its own case gets this shared message.
            default: result = new LocalizedText2(152362, ColorTag.Tone1, new object[] { next_vip });
                break;
        }
        return result;
    }

    /// <summary>
    /// Shows a type-specific notice explaining that no more purchases are possible, then returns to
    /// the level group screen.
    /// </summary>
    private void CloseScreenByFunTypeNum()
    {
        LocalizedText2 result = null;
        switch (mFuncType)
        {
            case GameConfig.QMFuncType.E_FUNCTIONS_TYPE_BUY_SMALLLEVEL_FIGHT_COUNT:
                result = new LocalizedText2(152368, ColorTag.Tone1);
                break;
            case GameConfig.QMFuncType.E_FUNCTIONS_TYPE_GOLD_COPY:
            case GameConfig.QMFuncType.E_FUNCTIONS_TYPE_HADES:
                result = new LocalizedText2(152362, ColorTag.Tone1);
                break;
            case GameConfig.QMFuncType.E_FUNCTIONS_TYPE_SMALLLEVELGROUP_NORMAL:
                result = new LocalizedText2(152362, ColorTag.Tone1);
                break;
            case GameConfig.QMFuncType.E_FUNCTIONS_TYPE_SMALLLEVELGROUP_HARD:
                result = new LocalizedText2(152362, ColorTag.Tone1);
                break;
            case GameConfig.QMFuncType.E_FUNCTIONS_TYPE_SMALLLEVELGROUP_RISK_ONE_KEY:
                result = new LocalizedText2(152362, ColorTag.Tone1);
                break;
            case GameConfig.QMFuncType.E_FUNCTIONS_TYPE_SMALLLEVELGROUP_ELITE_TURN_QUICK:
                result = new LocalizedText2(152362, ColorTag.Tone1);
                break;
            case GameConfig.QMFuncType.E_FUNCTIONS_TYPE_SMALLLEVELGROUP_TURN_QUICK_HARD:
                result = new LocalizedText2(152362, ColorTag.Tone1);
                break;
            case GameConfig.QMFuncType.E_FUNCTIONS_TYPE_SMALLLEVELGROUP_TURN_QUICK_NORMAL:
                result = new LocalizedText2(152362, ColorTag.Tone1);
                break;
            case GameConfig.QMFuncType.E_FUNCTIONS_TYPE_SMALLLEVELGROUP_ELITE:
                result = new LocalizedText2(152362, ColorTag.Tone1);
                break;
            case GameConfig.QMFuncType.E_FUNCTIONS_TYPE_SMALLLEVELGROUP_HEROES_SINGLE:
                result = new LocalizedText2(152362, ColorTag.Tone1);
                break;
            case GameConfig.QMFuncType.E_FUNCTIONS_TYPE_SMALLLEVELGROUP_HEROES_MULTI:
                result = new LocalizedText2(152370, ColorTag.Tone1);
                break;
            case GameConfig.QMFuncType.E_FUNCTIONS_TYPE_RESOURCE_BUY:
                result = new LocalizedText2(152371, ColorTag.Tone1);
                break;
            case GameConfig.QMFuncType.E_FUNCTIONS_TYPE_ARENAPK_1V1_NUM:
                result = new LocalizedText2(152369, ColorTag.Tone1);
                break;
            case GameConfig.QMFuncType.E_FUNCTIONS_TYPE_PVP_CROSSEVN_CHALLENGE:
                result = new LocalizedText2(17768, ColorTag.Tone1);
                break;
            default:
                result = new LocalizedText2(152362, ColorTag.Tone1);
                break;
        }

        // The notice receives the resolved text and not the id, because result was already built
        // with its colour.
        NoticeManager.Instance.PopNotice(string.Empty, result.GetText(), ColorTag.Tone1, NoticeStyle.DefaultParam);
        RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.SMALL_LEVEL_GROUP_SCREEN, SCREEN_TYPE.EMPTY_SCREEN);
    }

    /// <summary>
    /// Returns the limit for mFuncType at vipLevel from the first matching entry, or 0 when none
    /// matches; unlike GetCurrentVipCount, it walks the whole array instead of the first
    /// iFuncLimitBuyTotal entries.
    /// </summary>
    private int GetFuncBuyCount(int vipLevel)
    {
        int result = 0;
        GameConfig.QMVipConfig config = QMConfigCenter.Instance.VIPConfigManager.GetVIPConfig(vipLevel);
        GameConfig.QMVipLimitBuyCountFunc[] funcList = config.astFuncLimitBuyList;
        foreach (GameConfig.QMVipLimitBuyCountFunc func in funcList)
        {
            if (func.iFuncType == (int)mFuncType)
            {
                result = func.iLimitBuyCount;
                break;
            }
        }
        return result;
    }
    /// <summary>
    /// Builds the can't-buy text naming the VIP level from GetFuncBuyMaxVip; it returns empty text
    /// when that lookup is null or the type has no case below, for example ARENAPK_1V1_NUM.
    /// </summary>
    private LocalizedText2 GetTip_CurrentVipCantBuy()
    {
        LocalizedText2 result = new LocalizedText2();
        GameConfig.QMVipConfig maxConifg = QMConfigCenter.Instance.VIPConfigManager.GetFuncBuyMaxVip(mFuncType);
        if (maxConifg != null)
        {
            switch (mFuncType)
            {
                case GameConfig.QMFuncType.E_FUNCTIONS_TYPE_BUY_SMALLLEVEL_FIGHT_COUNT:
                    // This type colours the level into a string argument; the other cases pass it
                    // through ApplyColor as an object argument.
                    result = new LocalizedText2(152340, ColorTag.Tone1, new string[] { new LocalizedText2(StrDictionary.GetClientDictionaryString("#{4034}") + maxConifg.iVip_level.ToString(), ColorTag.Tone23).GetText() });
                    break;
                case GameConfig.QMFuncType.E_FUNCTIONS_TYPE_GOLD_COPY:
                case GameConfig.QMFuncType.E_FUNCTIONS_TYPE_SMALLLEVELGROUP_NORMAL:
                case GameConfig.QMFuncType.E_FUNCTIONS_TYPE_SMALLLEVELGROUP_HARD:
                case GameConfig.QMFuncType.E_FUNCTIONS_TYPE_SMALLLEVELGROUP_RISK_ONE_KEY:
                case GameConfig.QMFuncType.E_FUNCTIONS_TYPE_SMALLLEVELGROUP_ELITE:
                case GameConfig.QMFuncType.E_FUNCTIONS_TYPE_SMALLLEVELGROUP_TURN_QUICK_NORMAL:
                case GameConfig.QMFuncType.E_FUNCTIONS_TYPE_SMALLLEVELGROUP_TURN_QUICK_HARD:
                case GameConfig.QMFuncType.E_FUNCTIONS_TYPE_SMALLLEVELGROUP_ELITE_TURN_QUICK:
                case GameConfig.QMFuncType.E_FUNCTIONS_TYPE_HADES:
                    result = new LocalizedText2(15251, ColorTag.Tone1, new object[] { LocalizedText2.ApplyColor(StrDictionary.GetClientDictionaryString("#{4034}") + maxConifg.iVip_level.ToString(), ColorTag.Tone23) });
                    break;
                case GameConfig.QMFuncType.E_FUNCTIONS_TYPE_SMALLLEVELGROUP_HEROES_SINGLE:
                    result = new LocalizedText2(152350, ColorTag.Tone1, new object[] { LocalizedText2.ApplyColor(StrDictionary.GetClientDictionaryString("#{4034}") + maxConifg.iVip_level.ToString(), ColorTag.Tone23) });
                    break;
                case GameConfig.QMFuncType.E_FUNCTIONS_TYPE_SMALLLEVELGROUP_HEROES_MULTI:
                    result = new LocalizedText2(15252, ColorTag.Tone1, new object[] { LocalizedText2.ApplyColor(StrDictionary.GetClientDictionaryString("#{4034}") + maxConifg.iVip_level.ToString(), ColorTag.Tone23) });
                    break;
                case GameConfig.QMFuncType.E_FUNCTIONS_TYPE_RESOURCE_BUY:
                    result = new LocalizedText2(152300, ColorTag.Tone1, new object[] { LocalizedText2.ApplyColor(StrDictionary.GetClientDictionaryString("#{4034}") + maxConifg.iVip_level.ToString(), ColorTag.Tone23) });
                    break;
                case GameConfig.QMFuncType.E_FUNCTIONS_TYPE_PVP_CROSSEVN_CHALLENGE:
                    result = new LocalizedText2(17769, ColorTag.Tone1, new object[] { LocalizedText2.ApplyColor(StrDictionary.GetClientDictionaryString("#{4034}") + maxConifg.iVip_level.ToString(), ColorTag.Tone23) });
                    break;
            }
        }

        return result;
    }

    /// <summary>
    /// Builds the upgrade hint from the type message plus the current and next limits; it stays
    /// empty when GetNextFunBuyVip finds no higher level.
    /// </summary>
    private LocalizedText2 GetTip_IncreaseVipToAddBuyCount()
    {
        LocalizedText2 result = new LocalizedText2();

        GameConfig.QMVipConfig config = QMConfigCenter.Instance.VIPConfigManager.GetVIPConfig(GameContext.Instance().GetLocalPlayerInfo().GetVipLevel());
        GameConfig.QMVipConfig nextConfig = QMConfigCenter.Instance.VIPConfigManager.GetNextFunBuyVip(mFuncType, GameContext.Instance().GetLocalPlayerInfo().GetVipLevel());
        if (nextConfig != null)
        {
            LocalizedText2 tempResult = GerByFunTypeNum(nextConfig.iVip_level);
            // Two format passes after the type message: first the current limit, then the next
            // one; for example, limits 2 and 4 fill those two slots in that order.
            LocalizedText2 parentResult = new LocalizedText2(tempResult.GetText(), ColorTag.Tone1, new object[] { GetCurrentVipCount(config) });
            result = new LocalizedText2(parentResult.GetText(), ColorTag.Tone1, new object[] { GetNextVipCount(nextConfig) });
        }

        return result;
    }

    /// <summary>
    /// Returns the limit for mFuncType from the first iFuncLimitBuyTotal entries of config, or -1
    /// when absent.
    /// </summary>
    private int GetCurrentVipCount(GameConfig.QMVipConfig config)
    {
        for (int i = 0; i < config.iFuncLimitBuyTotal; ++i)
        {
            GameConfig.QMVipLimitBuyCountFunc func = config.astFuncLimitBuyList[i];
            if (func.iFuncType == (int)mFuncType)
            {
                return func.iLimitBuyCount;
            }
        }
        return -1;
    }

    /// <summary>
    /// Same lookup as GetCurrentVipCount, applied to the next VIP level's config.
    /// </summary>
    private int GetNextVipCount(GameConfig.QMVipConfig NextConfig)
    {
        for (int i = 0; i < NextConfig.iFuncLimitBuyTotal; ++i)
        {
            GameConfig.QMVipLimitBuyCountFunc func = NextConfig.astFuncLimitBuyList[i];
            if (func.iFuncType == (int)mFuncType)
            {
                return func.iLimitBuyCount;
            }
        }
        return -1;
    }

    /// <summary>
    /// Fills the purchase panel for a function: sufficiency text, price, what one purchase grants,
    /// and the bought/limit line.
    /// </summary>
    private void FillFuncBuy()
    {
        //FinePath
        Transform funcCancelDescPath = mFuncBuyTran.FindChild(StrDictionary.GetClientDictionaryString("#{3601}"));
        Transform availablePath = mFuncBuyTran.FindChild(StrDictionary.GetClientDictionaryString("#{3604}"));

        //设置是否充足
        LocalizedText2 localString = new LocalizedText2(15226);
        if (mIsEnough)
        {
            localString = new LocalizedText2(15226);
        }
        else
        {
            // When funds are short, the type-specific reason replaces the default text.
            localString = GetFuncBuyReasonTip();
        }
        funcCancelDescPath.FindChild(StrDictionary.GetClientDictionaryString("#{5245}")).GetComponent<QMUILabelExtend>().SetText(localString);
        //设置价钱
        int price = GetPrice();
        funcCancelDescPath.FindChild(StrDictionary.GetClientDictionaryString("#{5247}")).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(price.ToString(), ColorTag.Tone23));
        //设置功能增加次数
        availablePath.FindChild(StrDictionary.GetClientDictionaryString("#{5245}")).GetComponent<QMUILabelExtend>().SetText(GetFuncBuyResultTip());

        int curCount = GetBoughtCount();
        //设置已购买
        Transform boughtPath = mFuncBuyTran.FindChild(StrDictionary.GetClientDictionaryString("#{3602}"));       

        LocalizedText2 result = new LocalizedText2();
        GameConfig.QMVipConfig nextConfig = QMConfigCenter.Instance.VIPConfigManager.GetNextFunBuyVip(mFuncType, GameContext.Instance().GetLocalPlayerInfo().GetVipLevel());

        // Shows the remaining form at the top VIP level or when no higher level raises the limit;
        // for example, limit 5 with 2 bought shows 3 left.
        if (QMConfigCenter.Instance.VIPConfigManager.MAX_VIP == GameContext.Instance().GetLocalPlayerInfo().GetVipLevel() || nextConfig == null)
        {
            result = new LocalizedText2(152360, ColorTag.Tone1, new object[] { curCount, GameContext.Instance().GetLocalPlayerInfo().GetVipLevel(), mLimitCount - curCount });
        }
        else
        {
            GameConfig.QMVipConfig config = QMConfigCenter.Instance.VIPConfigManager.GetVIPConfig(GameContext.Instance().GetLocalPlayerInfo().GetVipLevel());
            if(nextConfig != null)
            {
                // Shows bought count, next VIP level, current limit and next limit, with the
                // limits re-read from the VIP configs.
                result = new LocalizedText2(152358, ColorTag.Tone1, new object[] { curCount, nextConfig.iVip_level, GetCurrentVipCount(config), GetNextVipCount(nextConfig) });
            }
            else
            {
                NoticeManager.Instance.PopNotice(string.Empty, 152354, ColorTag.Tone1, NoticeStyle.DefaultParam);
                RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.SMALL_LEVEL_GROUP_SCREEN, SCREEN_TYPE.EMPTY_SCREEN);
                return;
            }
           
        }

        boughtPath.FindChild(StrDictionary.GetClientDictionaryString("#{5245}")).GetComponent<QMUILabelExtend>().SetText(result);
    }

    /// <summary>
    /// Returns the not-enough text for mFuncType; it is empty when mBuyConfig is null or the type
    /// has no case.
    /// </summary>
    private LocalizedText2 GetFuncBuyReasonTip()
    {
        LocalizedText2 result = new LocalizedText2();
        if (mBuyConfig != null)
        {
            switch (mFuncType)
            {
                case GameConfig.QMFuncType.E_FUNCTIONS_TYPE_ARENAPK_1V1_NUM:
                    result = new LocalizedText2(152341);
                    break;
                case GameConfig.QMFuncType.E_FUNCTIONS_TYPE_BUY_SMALLLEVEL_FIGHT_COUNT:
                    result = new LocalizedText2(152345);
                    break;
                case GameConfig.QMFuncType.E_FUNCTIONS_TYPE_GOLD_COPY:
                case GameConfig.QMFuncType.E_FUNCTIONS_TYPE_HADES:
                    result = new LocalizedText2(152342);
                    break;
                case GameConfig.QMFuncType.E_FUNCTIONS_TYPE_SMALLLEVELGROUP_HEROES_MULTI:
                    result = new LocalizedText2(152343);
                    break;
                case GameConfig.QMFuncType.E_FUNCTIONS_TYPE_RESOURCE_BUY:
                    result = new LocalizedText2(152344);
                    break;
                case GameConfig.QMFuncType.E_FUNCTIONS_TYPE_PVP_CROSSEVN_CHALLENGE:
                    result = new LocalizedText2(17770);
                    break;
                case GameConfig.QMFuncType.E_FUNCTIONS_TYPE_SMALLLEVELGROUP_NORMAL:
                case GameConfig.QMFuncType.E_FUNCTIONS_TYPE_SMALLLEVELGROUP_HARD:
                case GameConfig.QMFuncType.E_FUNCTIONS_TYPE_SMALLLEVELGROUP_RISK_ONE_KEY:
                case GameConfig.QMFuncType.E_FUNCTIONS_TYPE_SMALLLEVELGROUP_HEROES_SINGLE:
                case GameConfig.QMFuncType.E_FUNCTIONS_TYPE_SMALLLEVELGROUP_ELITE:
                case GameConfig.QMFuncType.E_FUNCTIONS_TYPE_SMALLLEVELGROUP_TURN_QUICK_NORMAL:
                case GameConfig.QMFuncType.E_FUNCTIONS_TYPE_SMALLLEVELGROUP_TURN_QUICK_HARD:
                case GameConfig.QMFuncType.E_FUNCTIONS_TYPE_SMALLLEVELGROUP_ELITE_TURN_QUICK:
                    result = new LocalizedText2(15226);
                    break;
            }
        }

        return result;
    }

    /// <summary>
    /// Finds the price tier that contains the ordinal of the next purchase, count + 1, with both
    /// bounds inclusive, and takes the first matching tier; it returns 0 when nothing matches. For
    /// example, with tiers 1-3 costing 10 and 4-6 costing 20, a count of 3 gives ordinal 4 and a
    /// price of 20.
    /// </summary>
    private int GetPrice()
    {
        int count = GetBoughtCount();
        int Price = 0;
        if (mBuyConfig != null)
        {
            for (int i = 0; i < mBuyConfig.iPriceAreasCount; ++i)
            {
                GameConfig.QMStorePriceAreaConfig config = mBuyConfig.astPriceAreasList[i];
                if (count + 1 >= config.iLimitBuyCount_Min &&
                     count + 1 <= config.iLimitBuyCount_Max)
                {
                    Price = config.iPrice;
                    break;
                }
            }
        }
        return Price;
    }

    /// <summary>
    /// Bought count for mFuncType, taken from the same sources as in Init: ResetCount for the
    /// fight-count type, group BoughtCount for level-group types (0 when the group is missing), and
    /// the player's per-function count otherwise.
    /// </summary>
    private int GetBoughtCount()
    {
        int count = 0;        
        switch (mFuncType)
        {
            case GameConfig.QMFuncType.E_FUNCTIONS_TYPE_BUY_SMALLLEVEL_FIGHT_COUNT:
                LevelProgress.SmallLevelGroupInfo groupInfo = GameContext.Instance().GetLocalPlayerInfo().GetLevelProgress().GetSmallLevelGroupInfo(mParam);
                count = groupInfo.ResetCount;
                break;
            case GameConfig.QMFuncType.E_FUNCTIONS_TYPE_SMALLLEVELGROUP_NORMAL:
            case GameConfig.QMFuncType.E_FUNCTIONS_TYPE_SMALLLEVELGROUP_HARD:
            case GameConfig.QMFuncType.E_FUNCTIONS_TYPE_SMALLLEVELGROUP_ELITE:
            case GameConfig.QMFuncType.E_FUNCTIONS_TYPE_SMALLLEVELGROUP_TURN_QUICK_NORMAL:
            case GameConfig.QMFuncType.E_FUNCTIONS_TYPE_SMALLLEVELGROUP_TURN_QUICK_HARD:
            case GameConfig.QMFuncType.E_FUNCTIONS_TYPE_SMALLLEVELGROUP_ELITE_TURN_QUICK:
            case GameConfig.QMFuncType.E_FUNCTIONS_TYPE_SMALLLEVELGROUP_RISK_ONE_KEY:
               LevelProgress.SmallLevelGroupInfo groupInfoCount = GameContext.Instance().GetLocalPlayerInfo().GetLevelProgress().GetSmallLevelGroupInfo(mParam);
               if (groupInfoCount != null)
               {
                   count = groupInfoCount.BoughtCount;
               }
               break;
            default:
                count = GameContext.Instance().GetLocalPlayerInfo().GetPlayerFunBoughtCount(mFuncType);
                break;
        }
        return count;
    }

    /// <summary>
    /// Builds the line saying what one purchase grants; most types show iFuncParam, and level-group
    /// types show a fixed dictionary string in its place.
    /// </summary>
    private LocalizedText2 GetFuncBuyResultTip()
    {
        LocalizedText2 result = new LocalizedText2();
        if (mBuyConfig != null)
        {
            string param = mBuyConfig.iFuncParam.ToString();
            switch (mFuncType)
            {
                case GameConfig.QMFuncType.E_FUNCTIONS_TYPE_ARENAPK_1V1_NUM:
                    result = new LocalizedText2(15227, ColorTag.Tone1, new string[] { new LocalizedText2(param, ColorTag.Tone23).GetText() });
                    break;
                case GameConfig.QMFuncType.E_FUNCTIONS_TYPE_BUY_SMALLLEVEL_FIGHT_COUNT:
                    result = new LocalizedText2(15228, ColorTag.Tone1, new string[] { new LocalizedText2(param, ColorTag.Tone23).GetText() });
                    break;
                case GameConfig.QMFuncType.E_FUNCTIONS_TYPE_GOLD_COPY:
                case GameConfig.QMFuncType.E_FUNCTIONS_TYPE_HADES:
                    result = new LocalizedText2(15229, ColorTag.Tone1, new string[] { new LocalizedText2(param, ColorTag.Tone23).GetText() });
                    break;
                case GameConfig.QMFuncType.E_FUNCTIONS_TYPE_SMALLLEVELGROUP_HEROES_MULTI:
                    result = new LocalizedText2(15233, ColorTag.Tone1, new string[] { new LocalizedText2(param, ColorTag.Tone23).GetText() });
                    break;
                case GameConfig.QMFuncType.E_FUNCTIONS_TYPE_RESOURCE_BUY:
                    result = new LocalizedText2(15247, ColorTag.Tone1, new string[] { new LocalizedText2(param, ColorTag.Tone23).GetText() });
                    break;
                case GameConfig.QMFuncType.E_FUNCTIONS_TYPE_PVP_CROSSEVN_CHALLENGE:
                    result = new LocalizedText2(17771, ColorTag.Tone1, new string[] { new LocalizedText2(param, ColorTag.Tone23).GetText() });
                    break;
                case GameConfig.QMFuncType.E_FUNCTIONS_TYPE_SMALLLEVELGROUP_NORMAL:
                case GameConfig.QMFuncType.E_FUNCTIONS_TYPE_SMALLLEVELGROUP_HARD:
                case GameConfig.QMFuncType.E_FUNCTIONS_TYPE_SMALLLEVELGROUP_RISK_ONE_KEY:
                case GameConfig.QMFuncType.E_FUNCTIONS_TYPE_SMALLLEVELGROUP_ELITE:
                case GameConfig.QMFuncType.E_FUNCTIONS_TYPE_SMALLLEVELGROUP_TURN_QUICK_NORMAL:
                case GameConfig.QMFuncType.E_FUNCTIONS_TYPE_SMALLLEVELGROUP_TURN_QUICK_HARD:
                case GameConfig.QMFuncType.E_FUNCTIONS_TYPE_SMALLLEVELGROUP_ELITE_TURN_QUICK:
                    result = new LocalizedText2(15229, ColorTag.Tone1, new string[] { new LocalizedText2(StrDictionary.GetClientDictionaryString("#{4041}"), ColorTag.Tone23).GetText() });
                    break;
                case GameConfig.QMFuncType.E_FUNCTIONS_TYPE_SMALLLEVELGROUP_HEROES_SINGLE:
                    result = new LocalizedText2(152352, ColorTag.Tone1, new string[] { new LocalizedText2(StrDictionary.GetClientDictionaryString("#{4041}"), ColorTag.Tone23).GetText() });
                    break;

            }
        }
        return result;
    }



    /// <summary>
    /// Checks the limit again before buying, then either switches to the prompt, sends the purchase
    /// request, or opens recharge when diamonds fall short.
    /// </summary>
    private void OnFuncAffirmClick(GameObject go)
    {
        // Defaults to the player's per-function count; the two overrides below take the group
        // ResetCount for the fight-count type and mTrialBuyCount for trials.
        int curCount = GameContext.Instance().GetLocalPlayerInfo().GetPlayerFunBoughtCount(mFuncType);
        if (mFuncType == GameConfig.QMFuncType.E_FUNCTIONS_TYPE_BUY_SMALLLEVEL_FIGHT_COUNT)
        {
            LevelProgress.SmallLevelGroupInfo groupInfo = GameContext.Instance().GetLocalPlayerInfo().GetLevelProgress().GetSmallLevelGroupInfo(mParam);
            curCount = groupInfo.ResetCount;
        }
        if (mIsTrial)
        {
            curCount = mTrialBuyCount;
        }
        // If the limit is reached, the prompt replaces the buy panel instead of sending a request.
        if (mLimitCount != -1 && curCount >= mLimitCount)
        {
            mFuncBuyTran.gameObject.SetActive(false);
            mPromptTran.gameObject.SetActive(true);
            FillPrompt();
        }
        else
        {
            int price = 0;
            if (!mIsTrial)
            {
                price = GetPrice();
            }
            else
            {
                // The trial price uses the same next-purchase row as FillTrialFightBuy, so the
                // charged amount matches what was displayed.
                GameConfig.QMBuyTrialFightCountConfig config = QMConfigCenter.Instance.BuyTrialFightCountConfigMgr.GetConfig(mTrialBuyCount + 1);
                price = config.iCostMoneyAmount;
            }
            // A balance equal to the price is enough; the screen stays open until FuncBuySuccess
            // receives result 0.
            if (GameContext.Instance().GetLocalPlayerInfo().GetDiamond() >= price)
            {
                if (mIsTrial)
                {
                    BuyCrossTimesRequest.Send(mGroupId);
                }
                else
                {
                    BuyFuncUseTimeRequest.Send(mFuncType, mParam);
                }
            }
            else
            {
                // Short on diamonds: this opens the recharge screen in place of sending a request.
                RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.EMPTY_SCREEN, SCREEN_TYPE.RECHARGE_SCREEN);
            }
        }

    }

    /// <summary>
    /// Common exit for every close path: returns to the level group screen.
    /// </summary>
    private void OnFuncCancleClick(GameObject go)
    {
        RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.SMALL_LEVEL_GROUP_SCREEN, SCREEN_TYPE.EMPTY_SCREEN);
    }

    /// <summary>
    /// Logs an analytics event, opens the recharge screen, then closes this popup.
    /// </summary>
    private void OnPromptAffirmClick(GameObject go)
    {
        AnalyticsManager.Instance().ReportLog(StrDictionary.GetClientDictionaryString("#{4541}"));

        RootUIManager.Instance.OpenRechargeScreen();
        OnFuncCancleClick(null);
    }

    private void OnPromptCancleClick(GameObject go)
    {
        OnFuncCancleClick(null);
    }

    private void OnCloseClick(GameObject go)
    {
        OnFuncCancleClick(null);
    }
    /// <summary>
    /// Prompt for a VIP-limited item: compares the item's purchase limit at the current VIP level
    /// with the limit at the top level, and always uses the go-VIP panel of the prompt.
    /// </summary>
    public void InitChestVipBoughtCount(int goods_ids)
    {
        int myNum = GetMyNumByConfigs(goods_ids);
        int maxNum = GetMaxNumByConfigs(goods_ids);

        // Equal limits, including 0 == 0 when no level lists the item, mean upgrading gives
        // nothing more, so the screen shows a notice and closes.
        if (myNum == maxNum)
        {
            NoticeManager.Instance.PopNotice(StrDictionary.GetClientDictionaryString("#{3986}"), 152354, ColorTag.Tone1, NoticeStyle.DefaultParam);
            RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.SMALL_LEVEL_GROUP_SCREEN, SCREEN_TYPE.EMPTY_SCREEN);
            return;
        }
            
        mFuncBuyTran.gameObject.SetActive(false);
        mPromptTran.gameObject.SetActive(true);

        //FinePath
        Transform goVipPath = mPromptTran.FindChild(StrDictionary.GetClientDictionaryString("#{3601}"));
        Transform cantBuyPath = mPromptTran.FindChild(StrDictionary.GetClientDictionaryString("#{3604}"));

        goVipPath.gameObject.SetActive(true);
        cantBuyPath.gameObject.SetActive(false);

        LocalizedText2 result = null;

        // Finds the VIP level offering more than myNum for this item; when it is null, result
        // stays null.
        GameConfig.QMVipConfig config = QMConfigCenter.Instance.VIPConfigManager.GetChestBuyVipId(goods_ids, GameContext.Instance().GetLocalPlayerInfo().GetVipLevel(), myNum);

        if (config != null)
        {
            // Three format passes, as in FillPrompt: VIP level, then current limit, then that
            // level's limit.
            LocalizedText2 tempResult = new LocalizedText2(152359, ColorTag.Tone1, new object[] { config.iVip_level });
            LocalizedText2 tempResult2 = new LocalizedText2(tempResult.GetText(), ColorTag.Tone1, new object[] { myNum });
            result = new LocalizedText2(tempResult2.GetText(), ColorTag.Tone1, new object[] { GetNextNumByConfigs(goods_ids, config) });
        }

        
        goVipPath.FindChild(StrDictionary.GetClientDictionaryString("#{5245}")).GetComponent<QMUILabelExtend>().SetText(result);
    }

    /// <summary>
    /// Item limit at the top VIP level; it scans the first iCountOfLimitedItemKinds entries, takes
    /// the first match, and returns 0 when none matches.
    /// </summary>
    private int GetMaxNumByConfigs(int ids)
    {
        GameConfig.QMVipConfig tempConfig = QMConfigCenter.Instance.VIPConfigManager.GetVIPConfig(QMConfigCenter.Instance.VIPConfigManager.MAX_VIP);
        int maxNum = 0;
        for (int i = 0; i < tempConfig.iCountOfLimitedItemKinds; ++i)
        {
            if (tempConfig.astLimitBuyCountItemList[i].iLimitedItemID == ids)
            {
                maxNum = tempConfig.astLimitBuyCountItemList[i].iLimitedItemBuyCount;
                break;
            }
        }
        return maxNum;        
    }

    /// <summary>
    /// Item limit at the player's current VIP level, with the same scan rules as
    /// GetMaxNumByConfigs.
    /// </summary>
    private int GetMyNumByConfigs(int ids)
    {
        int myNum = 0;
        GameConfig.QMVipConfig tempMyConfig = QMConfigCenter.Instance.VIPConfigManager.GetVIPConfig(GameContext.Instance().GetLocalPlayerInfo().GetVipLevel());
        for (int i = 0; i < tempMyConfig.iCountOfLimitedItemKinds; ++i)
        {
            if (tempMyConfig.astLimitBuyCountItemList[i].iLimitedItemID == ids)
            {
                myNum = tempMyConfig.astLimitBuyCountItemList[i].iLimitedItemBuyCount;
                break;
            }
        }
        return myNum;
    }

    /// <summary>
    /// Item limit inside next_config, with the same first-match, 0-if-absent rule.
    /// </summary>
    private int GetNextNumByConfigs(int ids, GameConfig.QMVipConfig next_config)
    {
        int myNextNum = 0;
        for (int i = 0; i < next_config.iCountOfLimitedItemKinds; ++i)
        {
            if (next_config.astLimitBuyCountItemList[i].iLimitedItemID == ids)
            {
                myNextNum = next_config.astLimitBuyCountItemList[i].iLimitedItemBuyCount;
                break;
            }
        }
        return myNextNum;
    }
}
