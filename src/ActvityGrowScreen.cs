/*
 * Runs the screen for a paid growth plan. Awake caches child objects and the scroll panel's
 * starting position and clip range. Each OnEnable restores the panel, reloads the player and plan
 * config, sets the buy or bought button, and fills a table with one row per plan part. The buy
 * button checks VIP level, then diamonds, before sending a purchase request. Two protocol
 * callbacks, added in OnEnable and removed in OnDisable, take the server replies, rebuild the rows
 * and pop notices. Awake must run before OnEnable, which reads m_panel and the cached values.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using Display;
using App.Smithy;
using Activities;
using Battle2;
using Traps;
using ProgressRequests;
using Strings;
using PlayerData = Traps.PlayerData;
using Object = UnityEngine.Object;

[Obfuscation(Exclude = true)]
public class ActvityGrowScreen:MonoBehaviour 
{      
    Transform mRechargeBtn;
    Transform mBoughtBtn;
    Transform mCanNotBoughtBtn;
    Transform mFirstLine;
    /// <summary>
    /// Plan config, reloaded by StartScreen on every enable; the buy check and both reply callbacks
    /// read it, so they rely on StartScreen having run.
    /// </summary>
    GameConfig.QMGrowPlanConfig mgrow_config;
    Transform mTop;
    Transform mTop_Vip_text;
    /// <summary>
    /// Particle effect spawned under mTop after a part purchase; any earlier one is destroyed
    /// before a new one is made and again when the screen reopens, so at most one is kept.
    /// </summary>
    Transform m_effect ;
    GameObject mItem_obj;
    Transform m_panel;
    /// <summary>
    /// Starting panel position and clip range, captured once in Awake and written back in OnEnable
    /// so the scroll view reopens where it began.
    /// </summary>
    Vector3 mPanelPosition = Vector3.zero;
    Vector4 mRanger = Vector4.zero;
    Transform mBottom;
    Transform mTable;
    PlayerData myself_player;
    int PlayerLevel = 0;
    void Awake()
    {
        mTop = transform.Find("Top");
        mBottom = transform.Find("Bottom");
        mRechargeBtn = mTop.Find("RechargeBtn");
        mBoughtBtn = mTop.FindChild("BoughtBtn");
        mCanNotBoughtBtn = mTop.FindChild("CanNotBoughtBtn");
        mFirstLine = mTop.Find("FirstLine");
        mTop_Vip_text = mTop.FindChild("Vip_Text");
        mTable = mBottom.FindChild("Table");
        mItem_obj = mBottom.FindChild("Item").gameObject;
        m_panel = transform.FindChild("Panel");
        // Read before any scrolling happens, so this is the resting position that OnEnable returns
        // to.
        mPanelPosition = m_panel.GetComponent<UIPanel>().transform.localPosition;
        mRanger = m_panel.GetComponent<UIPanel>().clipRange;
        UIEventListener.Get(mRechargeBtn.gameObject).onClick = ChangeToRechargeScreen;
        UIEventListener.Get(mBoughtBtn.gameObject).onClick = BoughtGrowProject;
    }

    void OnEnable()
    {
        // Drops an effect left over from an earlier visit so it does not show on reopening.
        if (m_effect != null)
        {
            m_effect.GetComponent<ParticleSystem>().Stop();
            DestroyImmediate(m_effect.gameObject);
        }
        // A spring component left on the panel from earlier scrolling could keep animating it, so
        // it is destroyed at once before the stored position and clip range are written back.
        if (m_panel.GetComponent<SpringPanel>() != null)
        {
            DestroyImmediate(m_panel.GetComponent<SpringPanel>());
        }
        m_panel.localPosition = mPanelPosition;
        m_panel.GetComponent<UIPanel>().clipRange = mRanger;
        StartScreen();
        // Registered after StartScreen, so the config is loaded before any reply is handled; each
        // add is paired with a remove in OnDisable.
        HandlerRegistry.GetInstance().AddProtocolCallback(GameProtocol.ProtocolMsgID.BUY_ACT_GROWTH_PLAN_PART_RESULT, RefreshItemBtn);
        HandlerRegistry.GetInstance().AddProtocolCallback(GameProtocol.ProtocolMsgID.BUY_ACT_GROWTH_PLAN_RESULT, BuyGrowPlanSuceess);
    }

       
    void OnDisable()
    {
        HandlerRegistry.GetInstance().RemoveProtocolCallback(GameProtocol.ProtocolMsgID.BUY_ACT_GROWTH_PLAN_PART_RESULT, RefreshItemBtn);
        HandlerRegistry.GetInstance().RemoveProtocolCallback(GameProtocol.ProtocolMsgID.BUY_ACT_GROWTH_PLAN_RESULT, BuyGrowPlanSuceess);
    }

    /// <summary>
    /// 跳转充值页面
    /// </summary>
    /// <param name="go"></param>
    void ChangeToRechargeScreen(GameObject go)
    {
       
    
        RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.SUB_ACTIVITY_SCREEN, SCREEN_TYPE.DIAMOND_MALL);
        // The mall page object is fetched only after the switch, then told to set its close
        // behaviour.
        GameObject mallPage = RootUIManager.Instance.GetPageGameObjectByType(SCREEN_TYPE.DIAMOND_MALL);
        DiamondMallScreen mallScreen = mallPage.GetComponent<DiamondMallScreen>();
        mallScreen.InitCloseType();
    }
    /// <summary>
    /// 购买计划
    /// </summary>
    /// <param name="go"></param>
    void BoughtGrowProject(GameObject go)
    {
        // VIP level is checked first: a player below the required level gets notice 25003 with the
        // level filled in, even with enough diamonds; with a required level of 3 and a player at
        // 2, no request is sent.
        if ((int)myself_player.GetVipLevel() < this.mgrow_config.iINeedVipLevel)
        {
            LocalizedText2 notice = new LocalizedText2(25003, ColorTag.Tone0, new object[] { mgrow_config.iINeedVipLevel.ToString() });
            NoticeManager.Instance.PopNotice(string.Empty, notice.GetText(), ColorTag.Tone9, NoticeStyle.SUB_ACTIVITY_SCREEN);
            return;
        }
        else if (myself_player.GetDiamond() < this.mgrow_config.iICostAmount)
        {
            // Enough VIP but too few diamonds opens the recharge prompt instead; the comparison is
            // strict, so diamonds equal to the cost pass.
            RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.NULL_SCREEN, SCREEN_TYPE.PROMPT_RECHARGE_SCREEN);
        }
        else
        {
            AnalyticsManager.Instance().SetDiamondConsume(DiamondConsumeType.GROW_BTN_CLICK, string.Empty);
            // The reply comes back through BuyGrowPlanSuceess.
            BuyGrowPlanRequest.Send(1);
        }
    }

    //初始化用
    void StartScreen()
    {
        // The player is fetched again on each open, and the button handlers use this reference.
        myself_player = GameContext.GetInstance().GetMyselfPlayer();
        if (myself_player.HaveBuyActGrowthPlan())
        {
            mBoughtBtn.gameObject.SetActive(false);
            mCanNotBoughtBtn.gameObject.SetActive(true);
        }
        else
        {
            mBoughtBtn.gameObject.SetActive(true);
            mCanNotBoughtBtn.gameObject.SetActive(false);
        }
        // Loaded after the button toggle but before StartScreenDetail, which reads it.
        mgrow_config = QMConfigCenter.Instance.GrowActivityConfigManager.GetGrowPlanConfig();
        StartScreenDetail();

    }    
    

    /// <summary>
    /// 初始化屏幕信息
    /// </summary>
    void StartScreenDetail()
    {
        mTop_Vip_text.GetComponent<QMUILabelExtend>().SetText(EncodedStringCache.GetString447() + mgrow_config.iINeedVipLevel.ToString());
        mFirstLine.Find("Tip").GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(25005));
        mFirstLine.Find("First_Cost_Point").GetComponent<UISpriteNumberGroup>().Text = mgrow_config.iICostAmount.ToString();
        mFirstLine.Find("Tip2").GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(25006));
        // The second figure is the total from the config manager, separate from the plan's own
        // iICostAmount shown just above.
        mFirstLine.Find("Second_Cost_Ponint").GetComponent<UISpriteNumberGroup>().Text = QMConfigCenter.Instance.GrowActivityConfigManager.GetAllCostNum().ToString();
        mFirstLine.Find("Tip3").GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(25007));

        mTop.FindChild("TimeText").GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(25001));

        // The header table is repositioned in a coroutine after a 0.1 second wait instead of
        // straight away; the coroutine only runs while this object is active.
        StartCoroutine(StartTableReposition());
        StartItemToPanel();
    }
    IEnumerator StartTableReposition()
    {
        yield return new WaitForSeconds(0.1f);
        mFirstLine.GetComponent<UITable>().Reposition();
    }

    void StartItemToPanel()
    {
        // Existing rows are reused: the first blockCount children are re-initialised and only the
        // missing rows are cloned from the template. With 3 children and 5 parts, rows 0 to 2 are
        // reused and 2 clones are added; children beyond the part count are left as they are.
        int blockCount = 0;
        blockCount = mTable.childCount;
        for (int i = 0; i < mgrow_config.iIPartNum; i++)
        {
            int NeedLevel = mgrow_config.astAstPlanPartCfg[i].iINeedLevel;
            int Cost_num = mgrow_config.astAstPlanPartCfg[i].iICostNum;
            // The icon name is stored in the config as a byte array and converted to a string
            // here.
            string sName = CommonTools.GetStringFromByteArr(mgrow_config.astAstPlanPartCfg[i].szICostIcon);
            if (i < blockCount)
            {
                mTable.GetChild(i).GetComponent<ActivityGrowItem>().InitGrowPlanItem(NeedLevel, Cost_num, sName);
            }
            else
            {
                GameObject clone_Item = UnityMiddleWare.InstantiateGameObject(mItem_obj);
                if (clone_Item != null)
                {
                    // The clone is parented to the table with its local position and scale reset;
                    // the Reposition call after the loop lays the rows out.
                    clone_Item.transform.parent = mTable.transform;
                    clone_Item.transform.localPosition = Vector3.zero;
                    clone_Item.transform.localScale = Vector3.one;
                    clone_Item.SetActive(true);
                }
                clone_Item.GetComponent<ActivityGrowItem>().InitGrowPlanItem(NeedLevel, Cost_num, sName);
            }
        }
        mTable.GetComponent<UITable>().Reposition();
    }

        /// <summary>
        /// 购买排队过后回调
        /// </summary>
        /// <param name="result"></param>
        /// <param name="obj"></param>
    void RefreshItemBtn(int result, object obj)
    {
        // The reply object carries the need level of the part that was bought; it is used below to
        // look up that part's cost.
        int NeedLevel = (int)obj;
        int Cost_num = 0;
        if (result == 0)//排队成功
        {          
            // Rows are rebuilt from the config after a successful part purchase.
            StartItemToPanel();
            if (m_effect != null)
            {
                DestroyImmediate(m_effect.gameObject);
            }

            // The cost is found by matching need level. If several parts share a level the last
            // one wins, and if none match the cost stays 0.
            for (int i = 0; i < mgrow_config.iIPartNum; i++)
            {
                if (mgrow_config.astAstPlanPartCfg[i].iINeedLevel == NeedLevel)
                {
                    Cost_num = mgrow_config.astAstPlanPartCfg[i].iICostNum;
                }
            }


            List<LocalizedText2> noticeList = new List<LocalizedText2>();
            // The notice joins three coloured pieces: text 15361, a cached string plus text 15294,
            // and a second cached string followed by the cost.
            LocalizedText2 n = new LocalizedText2(new LocalizedText2(15361).GetText(), ColorTag.Tone6)+new LocalizedText2(EncodedStringCache.GetString226()+new LocalizedText2(15294).GetText(), ColorTag.Tone1)+new LocalizedText2(EncodedStringCache.GetString693()+Cost_num, ColorTag.Tone6);
            noticeList.Add(n);

            // The effect is loaded from a resource path, placed under mTop at z -10, and restarted
            // by Stop then Play.
            m_effect = UnityMiddleWare.InstantiateGameObject(Resources.Load(EncodedStringCache.GetString694())).transform;
            m_effect.gameObject.name = EncodedStringCache.GetString695();
            m_effect.parent = mTop.transform;
            m_effect.localScale = Vector3.one;
            m_effect.localPosition = new Vector3(0,0,-10f);
            m_effect.GetComponent<ParticleSystem>().Stop();
            m_effect.GetComponent<ParticleSystem>().Play();
            NoticeManager.Instance.PopNotice(string.Empty, new LocalizedText2(string.Empty, ColorTag.Tone1), noticeList, Vector3.zero, NoticeStyle.BAG_SCREEN);
        }
    }
    /// <summary>
    /// 一键购买排队过后回调
    /// </summary>
    /// <param name="result"></param>
    /// <param name="res"></param>
    void BuyGrowPlanSuceess(int result, object res)
    {

        // Only result 0 is handled; any other result leaves the screen unchanged.
        if (result == 0)//排队成功
        {
            StartItemToPanel();
            // The button state is read again from the player after the purchase, in the same way
            // as StartScreen.
            if (myself_player.HaveBuyActGrowthPlan())
            {
                mBoughtBtn.gameObject.SetActive(false);
                mCanNotBoughtBtn.gameObject.SetActive(true);
            }
            else
            {
                mBoughtBtn.gameObject.SetActive(true);
                mCanNotBoughtBtn.gameObject.SetActive(false);
            }
            List<LocalizedText2> noticeList = new List<LocalizedText2>();
            LocalizedText2 n = new LocalizedText2(new LocalizedText2(25002).GetText(), ColorTag.Tone6);
            noticeList.Add(n);
            NoticeManager.Instance.PopNotice(string.Empty, new LocalizedText2(string.Empty, ColorTag.Tone1), noticeList, Vector3.zero, NoticeStyle.BAG_SCREEN);
        }
    }
    
}
