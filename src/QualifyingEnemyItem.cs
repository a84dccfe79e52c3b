/*
 * Shows one qualifying opponent, filled from the simple-info cache, and starts a challenge from
 * its confirm button. OnConfirmBtnClick picks one of three paths. With free attempts left and a
 * fight cooldown running, it opens a tip that offers a cooldown reset. With attempts left and no
 * cooldown, it opens team setup, whose success callback loads the opponent's details and then
 * starts the battle. With no attempts left, it opens the purchase screen. The mSelfInited flag
 * lets both Awake and Init set up the button handlers exactly once, whichever of them runs first.
 */
using System.Collections.Generic;
using UnityEngine;
using Traps;
using GameConfig;
using GameProtocol;
using Strings;
using App.Smithy;
using Battle2;
using Display;
using GameRequests;
using PlayerData = Battle2.PlayerData;

[System.Reflection.ObfuscationAttribute(Exclude = true)]
public class QualifyingEnemyItem : MonoBehaviour
{
    private Transform mTran;
	/// <summary>
	/// Init can run before Awake, because Unity calls Awake only once the object becomes active;
	/// this flag keeps InitSelf from running twice.
	/// </summary>
	private bool mSelfInited;
    private PlayerData mSimpleInfo;

    void Awake()
    {
        if (!mSelfInited)
        {
            InitSelf();
        }
    }

    private void InitSelf()
    {
        if (!mSelfInited)
        {
            mSelfInited = true;
            mTran = transform;
            Transform confirmBtn = mTran.FindChild(EncodedStringCache.ConfirmBtnPath());
            confirmBtn.FindChild(EncodedStringCache.ConfirmBtnLabelPath()).GetComponent<QMUILabelExtend>().SetText(LocalizedText2.GetTextById(202245));    //挑战
            UIEventListener.Get(confirmBtn.gameObject).onClick = OnConfirmBtnClick;
            UIEventListener.Get(gameObject).onClick = OnCheckBtnClick;
        }
    }

    public void Init(int worldId, int playerId)
    {
        // The lookup uses world and player id together; the result is kept for the labels and for
        // the later battle calls.
        mSimpleInfo = PlayerSimpleInfoCache.Instance().Find(worldId, playerId);
        Init();
    }

    private void Init()
    {
        if (!mSelfInited)
        {
            InitSelf();
        }
        mTran.FindChild(EncodedStringCache.NameLabelPath()).GetComponent<QMUILabelExtend>().SetText(15014);    //昵称
        // The power label shows Energy and the level label shows FightValue, both as read from the
        // cached data.
        mTran.FindChild(EncodedStringCache.PowerValuePath()).GetComponent<QMUILabelExtend>().SetText(mSimpleInfo.Energy.ToString());    //战力
        mTran.FindChild(EncodedStringCache.LevelValuePath()).GetComponent<QMUILabelExtend>().SetText(mSimpleInfo.FightValue.ToString());    //等级
        mTran.FindChild(EncodedStringCache.NickLabelPath()).GetComponent<QMUILabelExtend>().SetText(mSimpleInfo.Guild);    //昵称
        mTran.FindChild(EncodedStringCache.SocietyNamePath()).GetComponent<QMUILabelExtend>().SetText(mSimpleInfo.Signature);    //联盟
        // The division is chosen by Exp, and its name, colour and icon all come from this one
        // config.
        QMQualifyingDivisionConfig divisionConfig = QMConfigCenter.Instance.QualifyingDivisionConfigManager.GetDivisionConfigByIntegration(mSimpleInfo.Exp);
        string tempLabel = LocalizedText2.GetTextByIdColored(divisionConfig.iDivisionNameId, QMNGUITools.GetColorByQMColorType((QMColorType)divisionConfig.iColorType));
        mTran.FindChild(EncodedStringCache.BadgeLabelPath()).GetComponent<QMUILabelExtend>().SetText(tempLabel);     //段位显示
        UISprite divisionIcon = mTran.FindChild(EncodedStringCache.BadgeIconPath()).GetComponent<UISprite>();    //段位图标
        divisionIcon.spriteName = CommonTools.GetStringFromByteArr(divisionConfig.szIcon);
        divisionIcon.MakePixelPerfect();
        // Set to an empty string on every fill.
        mTran.FindChild(EncodedStringCache.CommissionLabelPath()).GetComponent<QMUILabelExtend>().SetText(string.Empty);  //今日剩余可攻打次数
        string iconName = QMConfigCenter.Instance.ProfileIconMgr.GetIconName(mSimpleInfo.Diamond);
        QMUITextureLoader headLoader = mTran.FindChild(EncodedStringCache.HeadIconPath()).GetComponent<QMUITextureLoader>();
        // The icon name comes from the profile icon table, keyed by Diamond.
        headLoader.StartLoad(ResourceType.TextureDetail, iconName, ResourceType.TextureDetail,EncodedStringCache.HeadIconHorizontalDesc());
    }

    private void OnConfirmBtnClick(GameObject go)
    {
        // Free attempts are checked before the cooldown, so with none left the purchase screen
        // opens even while a cooldown is running.
        if (GameContext.Instance().LocalPlayerInfo.GetQualifyingData().RemainingFreeCount() > 0)
        {
            if (GameContext.Instance().LocalPlayerInfo.GetQualifyingData().IsInFightCooldown())
            {
                RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.NONE, SCREEN_TYPE.COMMON_TIP_SCREEN);
                GameObject obj = RootUIManager.Instance.GetPageGameObjectByType(SCREEN_TYPE.COMMON_TIP_SCREEN);
                if (obj != null)
                {
                    CommonTipScreen comp = obj.GetComponent<CommonTipScreen>();
                    string title = LocalizedText2.GetTextById(15226);
                    string content = LocalizedText2.GetTextById(136257);
                    List<string> contents = new List<string>();
                    contents.Add(title);
                    contents.Add(content);
                    QMQualifyingConfig config = QMConfigCenter.Instance.QualifyingConfigManager.GetQualifyingConfig();
                    ECONOMY_RESOURCE_TYPE costType = ConfigTypeConverter.ConvertResourceType(config.iResetCDPriceType);
                    int costAmount = config.iResetCDPriceValue;
                    // The tip carries the reset price from the qualifying config; confirming calls
                    // ConfirmToReset, which checks the cooldown and the resource again.
                    comp.Init(string.Empty, contents, costType, costAmount, ConfirmToReset);
                }
                return;
            }
            RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.NONE, SCREEN_TYPE.QUALIFYING_SET_FIGHTTEAM);
            GameObject pageGo = RootUIManager.Instance.GetPageGameObjectByType(SCREEN_TYPE.QUALIFYING_SET_FIGHTTEAM);
            if (pageGo != null)
            {
                // SetTeamSuccess is called back once the team is set; the third argument is null.
                pageGo.GetComponent<SetQualyingFightTeamScreen>().Init(FIGHT_LIST_TYPE.BATTLE_LIST_QUALIFYING, SetTeamSuccess, null);
            }
            
        }
        else
        {
            RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.NONE, SCREEN_TYPE.FUNC_BUY_SCREEN);
            GameObject obj = RootUIManager.Instance.GetPageGameObjectByType(SCREEN_TYPE.FUNC_BUY_SCREEN);
            if (obj != null)
            {
                obj.GetComponent<FuncBuyScreen>().Init(QMFuncType.Qualifying_Refresh, 0, false);
            }
        }


    }

    private void SetTeamSuccess()
    {
        
        // Level and VipLevel are passed as the pair LoadInWorld takes; GetDataSuccess passes the
        // same pair when it starts the battle.
        PlayerDetailInfoCache.Instance().LoadInWorld(mSimpleInfo.Level, mSimpleInfo.VipLevel, GetDataSuccess, RobotType.QUALIFYING);

    }

    private void GetDataSuccess(PlayerDetailInfo playerDetailInfo)
    {
        GameContext.Instance().StartQualifyingBattle(mSimpleInfo.Level, mSimpleInfo.VipLevel);
        RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.NONE, SCREEN_TYPE.SET_EQUIPMENT_FIGHTTEAM);
    }

    private void OnCheckBtnClick(GameObject go)
    {

    }
	
    private void ConfirmToReset()
    {
        // Checked again at confirm time: if the cooldown ended while the tip was open, notice
        // 202028 is shown and nothing is spent.
        if (GameContext.Instance().LocalPlayerInfo.GetQualifyingData().IsInFightCooldown())
        {
            QMQualifyingConfig config = QMConfigCenter.Instance.QualifyingConfigManager.GetQualifyingConfig();
            int costAmount = config.iResetCDPriceValue;
            ECONOMY_RESOURCE_TYPE resourceType = ConfigTypeConverter.ConvertResourceType(config.iResetCDPriceType);
            // The reset request is sent only when the resource covers the cost; otherwise the
            // resource's source is opened.
            if (GameContext.Instance().LocalPlayerInfo.HasEnoughResource(resourceType, costAmount))
            {
                ClearQualifyingCdSender.Send();
            }
            else
            {
                GameContext.Instance().LocalPlayerInfo.OpenResourceSource(resourceType);
            }
            return;
        }
        NoticeManager.Instance.PopNotice(string.Empty, LocalizedText2.GetTextById(202028), ColorTag.DefaultNoticeText, NoticeStyle.DefaultParam);
    }


}
