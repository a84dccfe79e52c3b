/*
 * Runs the engraving page: children of showCenter show every graver level with the current one
 * highlighted, a diamond button sends an upgrade request, and single and ten-time draw buttons
 * check money against the current level's config. OnEnable registers OnRecGraverMsgs for
 * Response_Grave and draws everything, and OnDisable removes it. SetInscriptiionTeacher has to run
 * before SetBtnContents or any click, since it loads mCurrentConfig that the cost checks read.
 * Replies store the player's level and redraw; draw results go to
 * PopInscriptionScreens.ShowFlyWords or, after a ten-time draw, to the item get page, chosen by
 * mControlIsTenTimeClick.
 */
using System.Collections.Generic;
using System.Reflection;
using App.Smithy;
using Battle2;
using Display;
using GameRequests;
using Traps;
using UnityEngine;
using PlayerData = Traps.PlayerData;

[Obfuscation(Exclude = true)]
public class InscriptinScreen : MonoBehaviour {

    const string TEACHER_NAME = "Teacher";
    /// <summary>
    /// Static handle set in Awake.
    /// </summary>
    public static InscriptinScreen Instance;
    private Transform mInscriptionBtn; ///单抽
    private Transform mTenTimeBtn; ///连抽
    private Transform mDiamondBtn;///宝石等级btn
    private Transform mShowCenter;
    private int m_current_incription_lv;///当前的宝石等级
    private int m_diamond_num; //当前的宝石数量
    GameConfig.QMGraverConfig mCurrentConfig;///当前碑文的内容
    /// <summary>
    /// Every graver config, indexed in step with the children of showCenter.
    /// </summary>
    private List<GameConfig.QMGraverConfig> mList = new List<GameConfig.QMGraverConfig>();
    PlayerData my_self_player;
    bool mControlKey;
    /// <summary>
    /// True from a ten-time click until its reply is handled; picks which result view
    /// OnRecGraverMsgs shows.
    /// </summary>
    bool mControlIsTenTimeClick;
    void Awake()
    {
        Instance = this;
        mInscriptionBtn = transform.FindChild("InscriptionBtn".IntoTagText());
        mTenTimeBtn = transform.FindChild("TenTimeBtn".IntoTagText());
        mDiamondBtn = transform.FindChild("DiamondBtn".IntoTagText());
        mShowCenter = transform.FindChild("showCenter".IntoTagText());
        UIEventListener.Get(mDiamondBtn.gameObject).onClick = mDiamondClick;
        UIEventListener.Get(mInscriptionBtn.gameObject).onClick = mInscriptionBtnClick;
        UIEventListener.Get(mTenTimeBtn.gameObject).onClick = mTenTimeBtnClick;

    }
    void OnEnable()
    {
        // Resets both flags and takes the owning player before drawing, because the click handlers
        // read my_self_player and the button costs read mCurrentConfig set by
        // SetInscriptiionTeacher.
        mControlKey = true;
        mControlIsTenTimeClick = false;
        HandlerRegistry.GetInstance().AddProtocolCallback(GameProtocol.ProtocolMsgID.Response_Grave, OnRecGraverMsgs);
        my_self_player = GameContext.GetInstance().GetOwnerPlayer();
        ///实时显示需要点
        SetInscriptiionTeacher();
        ///右侧的信息
        SetBtnContents();///按钮图标
        PopInscriptionScreens.Instance.SetCurrentData();
        PopInscriptionScreens.Instance.GraverShowRightPanelContents();
    }
    void OnDisable()
    {
        // Ends notices tied to this screen, then removes the callback registered in OnEnable.
        NoticeManager.Instance.EndNoticeByScreenDisable();
        HandlerRegistry.GetInstance().RemoveProtocolCallback(GameProtocol.ProtocolMsgID.Response_Grave, OnRecGraverMsgs);
    }
    void OnRecGraverMsgs(int result,object res)
    {
        // Only result 0 is handled; any other result leaves the page and both flags unchanged.
        if(result == 0)
        {
            mControlKey = true;
            GameProtocol.Zone_Grave_Response mGrave_Response = (GameProtocol.Zone_Grave_Response)res;
            GRAVER_POSY_TYPE m_current_type = (GRAVER_POSY_TYPE)mGrave_Response.iGraveType;
            switch(m_current_type){
            case GRAVER_POSY_TYPE.GRAVER_OPERATION_ONCE_SUCCESS:
                GameContext.GetInstance().GetOwnerPlayer().SetPosyLevel(mGrave_Response.iGraverLv);
                SetInscriptiionTeacher();
                SetBtnContents();///按钮图标
                // Single and diamond replies show fly words; a ten-time reply clears the flag
                // first, so the next reply defaults back to fly words.
                if(!mControlIsTenTimeClick)
                {
                    PopInscriptionScreens.Instance.ShowFlyWords(mGrave_Response.PosyList);
                    mControlIsTenTimeClick = false;
                }else
                {
                    mControlIsTenTimeClick = false;
                    // Each returned posy id becomes its own drop entry of amount 1, so ten ids
                    // give ten entries even if some repeat.
                    List<GameProtocol.SingleDropInfo> mList = new List<GameProtocol.SingleDropInfo>();
                    for (int i = 0; i < mGrave_Response.PosyList.Count; i++) {
                        GameProtocol.SingleDropInfo mInfo = new GameProtocol.SingleDropInfo();
                        mInfo.iDropType = 20034;
                        mInfo.iDropID = mGrave_Response.PosyList[i];
                        mInfo.iDropAmt = 1;
                        mList.Add(mInfo);
                    }

                    RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.SCREEN_NONE,SCREEN_TYPE.SCREEN_ITEM_GET);
                    GameObject my_go = RootUIManager.Instance.GetPageGameObjectByType(SCREEN_TYPE.SCREEN_ITEM_GET);
                    my_go.GetComponent<ItemGetScreen>().SetIsCombineDrop(false);
                    // Hands ControlTenTimeBtnClick to the item get page as its callback, which
                    // repeats the ten-time draw with the same money check.
                    my_go.GetComponent<ItemGetScreen>().ChangePosyTitleAndInit(mList,LocalizedText2.GetTextById(202222),LocalizedText2.GetTextById(202222), ControlTenTimeBtnClick);
                }
                RedPointManager.RefreshNotice(RedPointManager.NoticeType.POSY_COMPOSE);
                PopInscriptionScreens.Instance.ShowRightPosyBagPanel();
                break;

            case GRAVER_POSY_TYPE.GRAVER_OPERATION_LEVEL_FULL:
                // Level full still stores the returned level and redraws before showing the
                // notice.
                GameContext.GetInstance().GetOwnerPlayer().SetPosyLevel(mGrave_Response.iGraverLv);
                SetInscriptiionTeacher();
                SetBtnContents();///按钮图标
                NoticeManager.Instance.PopNotice(string.Empty,18284,ColorTag.DefaultNoticeText,NoticeStyle.DefaultParam);
                break;
            default :
                UnityMiddleWare.LogError("couldnot go to here"+m_current_type);
                break;
            }

        }

    }


    ///设置老师
    void SetInscriptiionTeacher()
    {
        // A stored level of 0 or below falls back to iInital_level from the param config.
        if(GameContext.GetInstance().GetOwnerPlayer().GetPosyLevel() <= 0)
        {
            GameConfig.QMPosyParamConfig mParamConfig = QMConfigCenter.Instance.PosyParamConfigManager.Config;
            m_current_incription_lv = mParamConfig.iInital_level;
        }else
        {
            m_current_incription_lv = GameContext.GetInstance().GetOwnerPlayer().GetPosyLevel();
        }
        mCurrentConfig = QMConfigCenter.Instance.GraverConfigManager.GetConfig(m_current_incription_lv);
        mList = QMConfigCenter.Instance.GraverConfigManager.GetAllConfig();

        // Child i of showCenter shows config i, so mList needs at least as many entries as there
        // are children or mList[i] throws. Child i is highlighted when the level equals i+1: at
        // level 3 the third child gets haveGet and img_select, all others get dark.
        for (int i = 0; i < mShowCenter.GetChildCount(); i++) {
            Transform getChildTransform = mShowCenter.GetChild(i);
            if(getChildTransform != null)
            {
                ITEM_QUALITY currentQulity = ConfigTypeConverter.ConvertItemQuality(mList[i].iQuality);
                ColorTag colorRes = QMNGUITools.GetFontColorByQuality (currentQulity);
                LocalizedText2 t = new LocalizedText2(mList[i].iGraverTextId, colorRes);
                getChildTransform.FindChild("text_name".IntoTagText()).GetComponent<QMUILabelExtend>().SetText(t.GetText());
                UISprite mSprite = getChildTransform.FindChild("sprite_Qulity".IntoTagText()).GetComponent<UISprite>();
                ITEM_QUALITY m_uality = ConfigTypeConverter.ConvertItemQuality(mList[i].iQuality);
				SetTeacherQualityIcon(mSprite, m_uality);
				string imgName = CommonTools.GetStringFromByteArr(mList[i].szIcon);
				getChildTransform.FindChild("TextureLoader".IntoTagText()).GetComponent<QMUITextureLoader>().StartLoad(ResourceType.TextureOther, imgName , Vector3.one);
                if(m_current_incription_lv == (i + 1))
                {
                    getChildTransform.FindChild("haveGet".IntoTagText()).gameObject.SetActive(true);
                    getChildTransform.FindChild("dark".IntoTagText()).gameObject.SetActive(false);
                    getChildTransform.FindChild("img_select".IntoTagText()).gameObject.SetActive(true);
                }else
                {
                    getChildTransform.FindChild("haveGet".IntoTagText()).gameObject.SetActive(false);
                    getChildTransform.FindChild("dark".IntoTagText()).gameObject.SetActive(true);
                    getChildTransform.FindChild("img_select".IntoTagText()).gameObject.SetActive(false);
                }
            }
        }
    }

    ///设置按钮
    void SetBtnContents()
    {
        ////钻石那部分

        GameConfig.QMPosyParamConfig mParamConfig = QMConfigCenter.Instance.PosyParamConfigManager.Config;
        // The diamond button's cost type comes from the param config, while the single draw's cost
        // type below comes from the current level's config; the ten-time button only gets its
        // label.
        ECONOMY_RESOURCE_TYPE m_diamond_type = ConfigTypeConverter.ConvertResourceType(mParamConfig.iUpgradeposycosttype);
        UISprite mDiamondBtn_Sprite = mDiamondBtn.FindChild("btn_icon".IntoTagText()).GetComponent<UISprite>();
        SetCostIcon(mDiamondBtn_Sprite, m_diamond_type);
        mDiamondBtn.FindChild("btn_value".IntoTagText()).GetComponent<QMUILabelExtend>().SetText(GetCostOfMoney(m_diamond_type).ToString());
        mDiamondBtn.FindChild("btn_infoText".IntoTagText()).GetComponent<QMUILabelExtend>().SetText(18274);


        ////单抽
        ECONOMY_RESOURCE_TYPE m_single_type = ConfigTypeConverter.ConvertResourceType(mCurrentConfig.iGravecosttype);
        UISprite mInscriptionBtnSprite = mInscriptionBtn.FindChild("btn_icon".IntoTagText()).GetComponent<UISprite>();
        SetCostIcon(mInscriptionBtnSprite, m_single_type);
        mInscriptionBtn.FindChild("amount".IntoTagText()).GetComponent<QMUILabelExtend>().SetText(GetCostOfMoney(m_single_type).ToString());
        mInscriptionBtn.FindChild("btn_infoText".IntoTagText()).GetComponent<QMUILabelExtend>().SetText(18272);
        ////十连抽
        mTenTimeBtn.FindChild("btn_infoText".IntoTagText()).GetComponent<QMUILabelExtend>().SetText(18275);


    }

    ///设置老师的动画效果
    void SetTeacherQualityIcon(UISprite sprites,ITEM_QUALITY type)
    {
        // Maps six qualities to frame sprites; any other quality keeps the sprite's previous name.
        if(type == ITEM_QUALITY.QUALITY_GREEN)
        {
            sprites.spriteName = "1_frame_LB_1".IntoTagText();
        }else if(type == ITEM_QUALITY.QUALITY_BLUE)
        {
            sprites.spriteName = "LB_frame_JY".IntoTagText();
        }else if(type == ITEM_QUALITY.QUALITY_PURPLE)
        {
            sprites.spriteName = "1_frame_LB_3".IntoTagText();
        }else if(type == ITEM_QUALITY.QUALITY_ORANGE)
        {
            sprites.spriteName = "LB_frame_CJ".IntoTagText();
        }else if(type == ITEM_QUALITY.QUALITY_GOLD)
        {
            sprites.spriteName = "1_frame_LB_2".IntoTagText();
        }else if(type == ITEM_QUALITY.QUALITY_RED)
        {
            sprites.spriteName = "LB_frame_ML".IntoTagText();
        }
    }


    ///按钮图标的切换
    void SetCostIcon(UISprite sprites,ECONOMY_RESOURCE_TYPE types)
    {

        // Only diamond and gold have icons; other types keep the current sprite.
        if(types == ECONOMY_RESOURCE_TYPE.RESOURCE_DIAMOND)
        {
            sprites.spriteName = "1_sk_zs".IntoTagText();
        }else if(types == ECONOMY_RESOURCE_TYPE.RESOURCE_GOLD)
        {
            sprites.spriteName = "11_jinbi".IntoTagText();

        }
    }

    ////获取钱数
    int GetCostOfMoney(ECONOMY_RESOURCE_TYPE types)
    {
        // 0 is the result for any type other than diamond or gold, and is what the label then
        // shows.
        int result = 0;
        if(types == ECONOMY_RESOURCE_TYPE.RESOURCE_DIAMOND)
        {
            return GetDiamondCost();
        }else if(types == ECONOMY_RESOURCE_TYPE.RESOURCE_GOLD)
        {
            return mCurrentConfig.iGraveprice;
        }
        return result;
    }

    ///nextLevel for Diamond
    ///下个等级解锁的 下一等级需要解锁
    int GetDiamondCost()
    {
        ///需要的是当前宝石解锁下一等级
        ///当前宝石的数量+1;
        

        m_diamond_num = GameContext.GetInstance().GetOwnerPlayer().GetDiamond();
        // Prices come from tiers with inclusive iMin..iMax bounds, matched against the player's
        // GetDiamond value plus one. Example: a value of 4 looks up 5, so a tier 1..5 supplies the
        // price; a value past every iMax falls to the last tier. At least one tier is required,
        // since an empty array reaches index -1.
        GameConfig.QMPosyParamConfig mParamConfig = QMConfigCenter.Instance.PosyParamConfigManager.Config;
        int mAstUpgradeposypricesLen = mParamConfig.astUpgradeposyprices.Length;
        for (int i = 0; i < mParamConfig.astUpgradeposyprices.Length;i++ ) {
            if(mParamConfig.astUpgradeposyprices[i].iMin <= (m_diamond_num +1) && (m_diamond_num +1)<= mParamConfig.astUpgradeposyprices[i].iMax)
            {
                return mParamConfig.astUpgradeposyprices[i].iPrice;
            }
        }
        return mParamConfig.astUpgradeposyprices[mAstUpgradeposypricesLen-1].iPrice;
    }

    ///////钻石解锁
    void mDiamondClick(GameObject go)
    {
        //////钻石解锁
        if (RootUIManager.Instance.ModuleUnlockCheck(GameConfig.QMModuleType.POSY,true))
        {
		    ///先检查配置文件是否开启了功能，否则提示功能未开放
		    if (QMConfigCenter.Instance.PosyParamConfigManager.Config.iTarget_level
		        > GameContext.GetInstance().GetOwnerPlayer().GetPosyLevel())
		    {

		        // Reached only when the module is unlocked and iTarget_level is still above the
		        // player's level; compares GetTotalDiamond with the tier price and sends with
		        // second argument 1, where the draw buttons send 0, or switches to
		        // SCREEN_DIAMOND_ABUNDANT.
		        if(my_self_player.GetTotalDiamond() >= GetDiamondCost()){
		            GraveRequest.Send(1,1);
		        }else
		        {
		            RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.SCREEN_NONE,SCREEN_TYPE.SCREEN_DIAMOND_ABUNDANT);
		        }
		    }else
		    {
		        // The level has reached iTarget_level, so a notice replaces the request.
		        NoticeManager.Instance.PopNotice(string.Empty,18283,ColorTag.DefaultNoticeText,NoticeStyle.DefaultParam);
		    }
        }
    }

    ///单抽
    void mInscriptionBtnClick(GameObject go)
    {
        ////判断金钱是否足够
        if(my_self_player.GetMoney() >= mCurrentConfig.iGraveprice)
        {
            // Clears the ten-time flag before sending so the reply is shown as fly words.
            mControlIsTenTimeClick = false;
            GraveRequest.Send(1,0);
        }else
        {
            RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.SCREEN_NONE,SCREEN_TYPE.SCREEN_MONEY_ABUNDANT);
        }

    }

    ///十连抽按钮
    void mTenTimeBtnClick(GameObject go)
    {
        // The check uses the same single-draw iGraveprice that the single button checks.
        if(my_self_player.GetMoney() >= mCurrentConfig.iGraveprice)
        {
            // Set before sending so OnRecGraverMsgs routes the reply to the item get page.
            mControlIsTenTimeClick = true;
            GraveRequest.Send(10,0);
        }else
        {
            RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.SCREEN_NONE,SCREEN_TYPE.SCREEN_MONEY_ABUNDANT);
        }
    }

    /// <summary>
    /// Callback for the item get page; repeats mTenTimeBtnClick's check, flag and request.
    /// </summary>
    void ControlTenTimeBtnClick()
    {
        if(my_self_player.GetMoney() >= mCurrentConfig.iGraveprice)
        {
            mControlIsTenTimeClick = true;
            GraveRequest.Send(10,0);
        }else
        {
            RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.SCREEN_NONE,SCREEN_TYPE.SCREEN_MONEY_ABUNDANT);
        }
    }
}
