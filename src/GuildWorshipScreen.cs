/*
 * Shows the guild worship panel: the remaining worship count and one card per worship config,
 * where the card for config i is the child named the page prefix plus i+1. On enable it resets the
 * pending energy reward, ends the loading logic, computes the remaining count from the VIP config
 * minus the times already used, and fills the cards from GuildWorshipConfigManager. Clicking a
 * card checks remaining times, the card's VIP limit and its cost, then sends a guild request aimed
 * at GuildManager's current worship member; a resource shortfall opens the shop, the recharge
 * screen or a notice. WorshipSuccess reports the rewards stored at click time and refreshes the
 * count, leaving the cards unchanged.
 */
using Activities;
using App.Smithy;
using Battle2;
using Display;
using GameConfig;
using Strings;
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

//公会膜拜界面
[Obfuscation(Exclude = true)]
public class GuildWorshipScreen : BaseUI
{
    private const string POKER_NAME = "Page";
    
    private Transform mTran;
    private Transform mCloseBtn;
    private QMUILabelExtend mTitleLabel;
    /// <summary>
    /// Max count minus times used; it can drop below zero, which takes the Tone32 branch in
    /// InitScreen and blocks clicks in OnPageClick.
    /// </summary>
    private int mLeftWorshipTimes;
    private List<QMGuildWorshipConfig> mWorshipConfigs = new List<QMGuildWorshipConfig>();
    /// <summary>
    /// Set in OnPageClick just before the request and read by WorshipSuccess; energy is reset on
    /// each enable while the badge value keeps its last setting, starting at 10.
    /// </summary>
    private int mRewardEnergy = 0;
    private int mRewardBadge = 10;

    private void Awake()
    {
        mTran = transform;

        mTitleLabel = mTran.FindChild(EncodedStringCache.GetTitleLabel()).GetComponent<QMUILabelExtend>();

        UIEventListener.Get(mTran.FindChild(EncodedStringCache.GetBackground()).gameObject).onClick = OnCloseClick;
        UIEventListener.Get(mTran.FindChild(EncodedStringCache.GetCloseButton()).gameObject).onClick = OnCloseClick;

        // Registered once per instance in Awake.
        GuildManager.GetInstance().RegisterScreen(this);
    }
    
    protected override void LogicOnEnable()
    {
        mRewardEnergy = 0;
        // Runs before the UI is filled because this screen needs no server reply to draw.
        EndLogic();
        
        InitScreen();
        InitWorshipPokers();
    }
    
    /// <summary>
    /// 初始化标题和剩余膜拜次数
    /// </summary>
    private void InitScreen()
    {
        mTitleLabel.SetText(new LocalizedText2(17371));

        // The daily maximum comes from the VIP config for the player's current VIP level.
        int iMaxCount = QMConfigCenter.Instance.VIPConfigManager.GetVIPConfig(GameContext.GetInstance().GetMainRole().GetVipLevel()).iGuildWorshipCount;
        // Example: a maximum of 5 with 3 used leaves 2, drawn in Tone7 as the count, the separator
        // and 5; with 5 used it is 0 and drawn in Tone32.
        mLeftWorshipTimes = iMaxCount - GuildManager.GetInstance().GetWorshipTimes();
        if (mLeftWorshipTimes > 0)
        {
            mTran.FindChild(EncodedStringCache.GetTimesLabel()).GetComponent<QMUILabelExtend>()
                .SetText(new LocalizedText2(mLeftWorshipTimes.ToString(), ColorTag.Tone7) + new LocalizedText2(EncodedStringCache.GetString46() + iMaxCount));
        }
        else
        {
            mTran.FindChild(EncodedStringCache.GetTimesLabel()).GetComponent<QMUILabelExtend>()
                .SetText(new LocalizedText2(mLeftWorshipTimes.ToString(), ColorTag.Tone32) + new LocalizedText2(EncodedStringCache.GetString46() + iMaxCount));
        }
    }

    /// <summary>
    /// 初始化膜拜列表
    /// </summary>
    private void InitWorshipPokers()
    {
        // The list order decides which card each config fills and, through the card name, which
        // config a click picks.
        mWorshipConfigs = QMConfigCenter.Instance.GuildWorshipConfigManager.GetAllWorshipConfigs();

        if (null != mWorshipConfigs)
        {
            for (int i = 0; i < mWorshipConfigs.Count; i++)
            {
                QMGuildWorshipConfig tempConfig = mWorshipConfigs[i];
                // Card names are 1-based; configs without a matching child are skipped without a
                // message.
                Transform tempTran = mTran.FindChild(EncodedStringCache.GetPageChildPrefix() + (i + 1));

                if (null != tempTran)
                {
                    QMUILabelExtend lb_title = tempTran.FindChild(EncodedStringCache.GetPageTitleLabel()).GetComponent<QMUILabelExtend>();
                    lb_title.SetText(new LocalizedText2(tempConfig.iWorshipTypeName));
                    
                    // A positive cost shows the cost block with its amount and currency icon; zero
                    // or less shows the free text instead.
                    if (tempConfig.iCostValue > 0)
                    {
                        tempTran.FindChild(EncodedStringCache.GetCanWorship()).gameObject.SetActive(true);
                        tempTran.FindChild(EncodedStringCache.GetFreeWorship()).gameObject.SetActive(false);
                        QMUILabelExtend lb_cost = tempTran.FindChild(EncodedStringCache.GetCostDesc()).GetComponent<QMUILabelExtend>();
                        lb_cost.SetText(new LocalizedText2(tempConfig.iCostValue.ToString()));
                        UISprite icon = tempTran.FindChild(EncodedStringCache.GetCoinIcon()).GetComponent<UISprite>();
                        if (null != icon)
                        {
                            ECONOMY_RESOURCE_TYPE iType = ConfigTypeConverter.ConvertResourceType(tempConfig.iCostType);
                            // Bound mineral gets the bound-coin sprite; every other cost type
                            // falls back to the unbound one.
                            if (iType == ECONOMY_RESOURCE_TYPE.RESOURCE_BIND_MINERAL)
                            {
                                icon.spriteName = EncodedStringCache.GetBindCoinSprite();
                            }
                            else
                            {
                                icon.spriteName = EncodedStringCache.GetUnbindCoinSprite();
                            }
                        }
                    }
                    else
                    {
                        tempTran.FindChild(EncodedStringCache.GetFreeWorship()).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(17373));
                        tempTran.FindChild(EncodedStringCache.GetCanWorship()).gameObject.SetActive(false);
                        tempTran.FindChild(EncodedStringCache.GetFreeWorship()).gameObject.SetActive(true);
                    }
                    
                    QMUILabelExtend lab_energy = tempTran.FindChild(EncodedStringCache.GetEnergyLabel()).GetComponent<QMUILabelExtend>();
                    // Both reward lines are formatted from localized templates with the config's
                    // reward amounts.
                    lab_energy.SetText(TextFormatter.FormatParams(new LocalizedText2(17372).GetText(), new object[] { tempConfig.iRewardCount }));

                    QMUILabelExtend lb_badge = tempTran.FindChild(EncodedStringCache.GetBadgeLabel()).GetComponent<QMUILabelExtend>();
                    lb_badge.SetText(TextFormatter.FormatParams(new LocalizedText2(173721).GetText(), new object[] { tempConfig.iRewardBadgeCount }));
                    
                    // The click lands on the card root, whose name OnPageClick parses back into an
                    // index.
                    UIEventListener.Get(tempTran.gameObject).onClick = OnPageClick;
                }
            }
        }
    }

    private void OnPageClick(GameObject go)
    {
        // Remaining times are checked before anything else, so no config check runs once the count
        // is used up.
        if (mLeftWorshipTimes > 0)
        {
            string mPokerName = go.name;
            // Drops the page-name prefix by length; a card named that prefix plus 3 leaves 3,
            // which becomes config index 2 below, and a non-numeric rest fails TryParse and the
            // click is ignored.
            mPokerName = mPokerName.Substring(EncodedStringCache.GetPageNamePrefix().Length);
            int index = -1;
            if (Int32.TryParse(mPokerName, out index))
            {
                int mWorshipIndex = index - 1;
                // Only the upper bound is compared here.
                if ( mWorshipIndex < mWorshipConfigs.Count)
                {
                    QMGuildWorshipConfig mConfig = mWorshipConfigs[mWorshipIndex];
                    if (null != mConfig)
                    {
                        // The player's VIP level must reach the card's limit before cost is looked
                        // at.
                        if (GameContext.GetInstance().GetMainRole().GetVipLevel() >= mConfig.iLimitVIPLevel)
                        {
                            ECONOMY_RESOURCE_TYPE iType = ConfigTypeConverter.ConvertResourceType(mConfig.iCostType);
                            // Free cards skip the resource check entirely.
                            if (mConfig.iCostValue <= 0 || GameContext.GetInstance().GetMainRole().IsResourceEnough(iType, mConfig.iCostValue))
                            {
                                // The rewards are stored before sending so WorshipSuccess can
                                // report what this card gave.
                                mRewardEnergy = mConfig.iRewardCount;
                                mRewardBadge = mConfig.iRewardBadgeCount;
                                // Role id and uin come from GuildManager's current worship member,
                                // not from this screen.
                                GuildManager.GetInstance().SendGuildRequestR2(GuildManager.GetInstance().GetCurrentWorshipMember().iRoleId, GuildManager.GetInstance().GetCurrentWorshipMember().iUin, mConfig.iWorshipType);
                            }
                            else
                            {
                                // A shortfall of bound mineral opens the shop, gold opens the
                                // recharge helper, and any other resource only shows a notice.
                                if (iType == ECONOMY_RESOURCE_TYPE.RESOURCE_BIND_MINERAL)
                                {
                                    RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.INVALID, SCREEN_TYPE.SHOP_SCREEN);
                                }
                                else if (iType == ECONOMY_RESOURCE_TYPE.RESOURCE_GOLD)
                                {
                                    RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.INVALID, SCREEN_TYPE.RECHARGE_HELPER_SCREEN);
                                }
                                else
                                {
                                    NoticeManager.Instance.PopNotice(String.Empty, new LocalizedText2(202110), NoticeStyle.DefaultParam);      
                                }
                            }
                        }
                        else
                        {
                            // The notice is formatted with the VIP level the card requires.
                            NoticeManager.Instance.PopNotice(String.Empty, new LocalizedText2(136096, ColorTag.Tone1, new object[] { mConfig.iLimitVIPLevel }), NoticeStyle.DefaultParam);      
                        }
                    }
                }
            }
        }
        else
        {
            NoticeManager.Instance.PopNotice(EncodedStringCache.GetNoticeTipsTitle(), new LocalizedText2(17398), NoticeStyle.DefaultParam);   
        }
    }
    private void OnCloseClick(GameObject go)
    {
        RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.GUILD_WORSHIP_SCREEN, SCREEN_TYPE.INVALID);
    }

    /// <summary>
    /// The notice uses the energy and badge values stored by the last accepted click.
    /// </summary>
    public void WorshipSuccess()
    {
        NoticeManager.Instance.PopNotice(EncodedStringCache.GetNoticeTipsTitle(), new LocalizedText2(TextFormatter.FormatParams(new LocalizedText2(17374).GetText(), new object[] { mRewardEnergy, mRewardBadge })), NoticeStyle.DefaultParam);   
        
        // Only the count label is refreshed; InitScreen re-reads used times from GuildManager.
        InitScreen();
    }
    
    protected override void LogicOnDisable()
    {
        
    }
}
