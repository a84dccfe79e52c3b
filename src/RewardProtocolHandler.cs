/*
 * Applies a reward claim reply to client state according to its reward type, shows the
 * obtained-items screen for the types that carry a drop list, and notifies listeners. On success
 * the switch updates the matching reward record and red-point notice, and the block after it sends
 * the notification for types whose case did not already send one, so each successful reply leads
 * to exactly one Notify. On failure only weekly sign-in rewards pop a notice, and listeners get
 * the whole reply.
 */
using System.Reflection;
using System.Collections.Generic;
using GameProtocol;
using UnityEngine;

[System.Reflection.ObfuscationAttribute(Exclude = true)]
public class RewardProtocolHandler : Display.ProtocolHandlerBase
{
    public RewardProtocolHandler()
    { }
    public override int RegisterHandler()
    {
        return Display.HandlerRegistry.GetInstance().AddHandler(GameProtocol.ProtocolMsgID.MSGID_ZONE_GETREWARD_RESPONSE, this);
    }
    public override void OnRecvProtoMsg(GameProtocol.CS.ProtocolCSMsg msg)
    {
        GameProtocol.Zone_GetReward_Response info = msg.m_stMsgBody.m_stZone_GetReward_Response;
        UnityMiddleWare.Log(StringDefine.ProtocolHandle_GetRewardResult + info.iResult);
        // A success reply is the only path that touches reward state; the failure branch below
        // changes nothing locally.
        if (info.iResult == ErrorCodeDefine.Success)
        {
            // iRewardType is cast to the enum. A value with no case skips the switch and is
            // notified after it with the drop list.
            switch ((GameConfig.QMRewardModule)info.iRewardType)
            {
                case GameConfig.QMRewardModule.QM_LEVEL_UP_REWARD:
                    {
                        //更新玩家的数据
                        Battle2.GameContext.Instance().GetActivePlayer().GetRewardInfo().LevelRewardList.Add(info.iRewardParam);
                        App.Smithy.RedPointManager.RefreshNotice(App.Smithy.RedPointManager.NoticeType.PLAYER_LEVEL_REWARD);
                        List<GameProtocol.SingleDropInfo> singleItemRewardList = info.stDropList.stSingleDropInfo;

                        // The obtained-items screen is switched to first and then fetched by type.
                        // If no page object comes back, the items are not shown, but the
                        // notification below still goes out.
                        if (singleItemRewardList != null)//显示获得物品的过度界面
                        {
                            RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.INVALID, SCREEN_TYPE.OBTAINITEM);//先显示获得物品界面
                            GameObject itemGetScreenGO = RootUIManager.Instance.GetPageGameObjectByType(SCREEN_TYPE.OBTAINITEM);
                            if (itemGetScreenGO != null)
                            {
                                ItemGetScreen itemGetScreen = itemGetScreenGO.GetComponent<ItemGetScreen>();
                                //用列表来初始化
                                itemGetScreen.ChangeTitleAndInit(singleItemRewardList, Display.LocalizedText2.GetTextById(15361), Display.LocalizedText2.GetTextById(202014), null);
                            }
                        }
                        // Listeners receive the claimed parameter here, and the block after the
                        // switch excludes this type so it is not notified twice.
                        Notify(info.iResult, info.iRewardParam);
                    }
                    break;
                // Same flow as the level-up case, but the parameter goes to the open-server reward
                // list and its own red point.
                case GameConfig.QMRewardModule.QM_OPEN_SEVER_REWARD:
                    {
                        //更新玩家的数据
                        Battle2.GameContext.Instance().GetActivePlayer().GetRewardInfo().StartRewardList.Add(info.iRewardParam);
                        App.Smithy.RedPointManager.RefreshNotice(App.Smithy.RedPointManager.NoticeType.OPEN_SERVICE_REWARD);
                        List<GameProtocol.SingleDropInfo> singleItemRewardList = info.stDropList.stSingleDropInfo;

                        if (singleItemRewardList != null)//显示获得物品的过度界面
                        {
                            RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.INVALID, SCREEN_TYPE.OBTAINITEM);//先显示获得物品界面
                            GameObject itemGetScreenGO = RootUIManager.Instance.GetPageGameObjectByType(SCREEN_TYPE.OBTAINITEM);
                            if (itemGetScreenGO != null)
                            {
                                ItemGetScreen itemGetScreen = itemGetScreenGO.GetComponent<ItemGetScreen>();
                                //用列表来初始化
                                itemGetScreen.ChangeTitleAndInit(singleItemRewardList, Display.LocalizedText2.GetTextById(15361), Display.LocalizedText2.GetTextById(202014), null);
                            }
                        }
                        Notify(info.iResult, info.iRewardParam);
                    }
                    break;
                // The claimed day is appended to the signed-in day list and written back, and the
                // remaining re-sign count is taken from the reply. No screen is shown, and the
                // notification with the whole reply comes after the switch.
                case GameConfig.QMRewardModule.QM_CONSECUTIVE_SIGNIN_REWARD:
                    {
                        int day = info.iRewardParam;
                        List<int> couArr = App.Smithy.SignInData.GetSignedInDays();
                        //加入领取的记录
                        couArr.Add(day);
                        //往累计签到的列表里面加入这个记录
                        App.Smithy.SignInData.SetSignedInDays(couArr);
                        //且重新签到的次数也相应的减少了
                        App.Smithy.SignInData.SetRepairSignedInCount(info.iReSignTimes);
                    }
                    break;
                // Only records the claim with the daily task manager; the drop list is sent to
                // listeners after the switch.
                case GameConfig.QMRewardModule.QM_DAILY_TASK_REWARD:
                    {
                        Battle2.DailyTaskManager.Instance().AddRewardPull(info.iRewardParam);
                    }
                    break;
                case GameConfig.QMRewardModule.QM_SIGNIN_IN_PAGE_REAWRD:
                    {
                        // The parameter is a day count. Day 7 and day 15 set their milestone
                        // flags, and any day above 15 sets the full flag. Other days, for example
                        // 10, set no flag but still refresh the sign-in red point.
                        int day = info.iRewardParam;
                        if (day == 7)
                        {
                            App.Smithy.SignInData.SetSevenDaysRewarded(true);
                        }
                        else if (day == 15)
                        {
                            App.Smithy.SignInData.SetFifteenDaysRewarded(true);
                        }
                        else if (day > 15)
                        {
                            App.Smithy.SignInData.SetFullDaysRewarded(true);
                        }
                        App.Smithy.RedPointManager.RefreshNotice(App.Smithy.RedPointManager.NoticeType.SIGN_IN);
                    }
                    break;
                case GameConfig.QMRewardModule.QM_MONTH_REWARD:
                    {
                        // The parameter is a card id. If the active player has no recharge record
                        // for it, nothing changes; otherwise its Bonus is set to the current
                        // server timestamp and the month, week and forever card red points are
                        // refreshed.
                        int cardId = info.iRewardParam;
                        Traps.RechargeTrigger card = Battle2.GameContext.Instance().GetActivePlayer().GetRechargeInfo(cardId);
                        if (card != null)
                        {
                            card.Bonus = Display.GameUtility.GetServerTimestamp();
                            App.Smithy.RedPointManager.RefreshNotice(App.Smithy.RedPointManager.NoticeType.MONTH_CARD_ON_TAG);
                            App.Smithy.RedPointManager.RefreshNotice(App.Smithy.RedPointManager.NoticeType.WEEK_CARD_ON_TAG);
                            App.Smithy.RedPointManager.RefreshNotice(App.Smithy.RedPointManager.NoticeType.FOREVER_CARD);
                        }
                    }
                    break;
                case GameConfig.QMRewardModule.QM_VIP_LEVEL_REWARD:
                    {
                        // Same flow as the level-up case, using the VIP reward list and the VIP
                        // red point.
                        Battle2.GameContext.Instance().GetActivePlayer().GetRewardInfo().VipRewardList.Add(info.iRewardParam);
                        App.Smithy.RedPointManager.RefreshNotice(App.Smithy.RedPointManager.NoticeType.VIP_REWARD);
                        List<GameProtocol.SingleDropInfo> singleItemRewardList = info.stDropList.stSingleDropInfo;

                        if (singleItemRewardList != null)//显示获得物品的过度界面
                        {
                            RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.INVALID, SCREEN_TYPE.OBTAINITEM);//先显示获得物品界面
                            GameObject itemGetScreenGO = RootUIManager.Instance.GetPageGameObjectByType(SCREEN_TYPE.OBTAINITEM);
                            if (itemGetScreenGO != null)
                            {
                                ItemGetScreen itemGetScreen = itemGetScreenGO.GetComponent<ItemGetScreen>();
                                //用列表来初始化
                                itemGetScreen.ChangeTitleAndInit(singleItemRewardList, Display.LocalizedText2.GetTextById(15361), Display.LocalizedText2.GetTextById(202014), null);
                            }
                        }
                        // Listeners get iRewardType here, not iRewardParam as in the level-up,
                        // open-server and weekly cases.
                        Notify(info.iResult, info.iRewardType);
                    }
                    break;
                case GameConfig.QMRewardModule.QM_WEEK_SIGNIN_REWARD:
                    {
                        // Same flow as the level-up case with the weekly sign-in list, except that
                        // the red point is refreshed after the screen is set up.
                        Battle2.GameContext.Instance().GetActivePlayer().GetRewardInfo().WeekSignInRewardList.Add(info.iRewardParam);
                        List<GameProtocol.SingleDropInfo> singleItemRewardList = info.stDropList.stSingleDropInfo;

                        if (singleItemRewardList != null)//显示获得物品的过度界面
                        {
                            RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.INVALID, SCREEN_TYPE.OBTAINITEM);//先显示获得物品界面
                            GameObject itemGetScreenGO = RootUIManager.Instance.GetPageGameObjectByType(SCREEN_TYPE.OBTAINITEM);
                            if (itemGetScreenGO != null)
                            {
                                ItemGetScreen itemGetScreen = itemGetScreenGO.GetComponent<ItemGetScreen>();
                                //用列表来初始化
                                itemGetScreen.ChangeTitleAndInit(singleItemRewardList, Display.LocalizedText2.GetTextById(15361), Display.LocalizedText2.GetTextById(202014), null);
                            }
                        }
                        App.Smithy.RedPointManager.RefreshNotice(App.Smithy.RedPointManager.NoticeType.WEEK_SIGN_IN);
                        Notify(info.iResult, info.iRewardParam);
                    }
                    break;
            }

            // This block sends the notification for every type whose case above did not send one.
            // The consecutive sign-in, sign-in page and month card types get the whole reply,
            // while daily task and any unlisted type get only the drop list.
            GameConfig.QMRewardModule rewardModule = (GameConfig.QMRewardModule)info.iRewardType;

            //添加签到的时候不需要飘字,广播
            if (rewardModule == GameConfig.QMRewardModule.QM_CONSECUTIVE_SIGNIN_REWARD ||
                rewardModule == GameConfig.QMRewardModule.QM_SIGNIN_IN_PAGE_REAWRD ||
                rewardModule == GameConfig.QMRewardModule.QM_MONTH_REWARD
                )
            {
                Notify(info.iResult, info );
            }
            else if (rewardModule != GameConfig.QMRewardModule.QM_LEVEL_UP_REWARD &&
                    rewardModule != GameConfig.QMRewardModule.QM_OPEN_SEVER_REWARD &&
                    rewardModule != GameConfig.QMRewardModule.QM_VIP_LEVEL_REWARD &&
                    rewardModule != GameConfig.QMRewardModule.QM_WEEK_SIGNIN_REWARD)
            {
                // For example, a daily task claim reaches here after AddRewardPull and passes
                // stSingleDropInfo, which may be null, to listeners.
                List<GameProtocol.SingleDropInfo> singleItemRewardList = info.stDropList.stSingleDropInfo;
                Notify(info.iResult, singleItemRewardList);
            }
        }
        else
        {
            // Only a failed weekly sign-in claim shows the error notice; other failures only reach
            // listeners, with the whole reply.
            if (info.iRewardType == (int)GameConfig.QMRewardModule.QM_WEEK_SIGNIN_REWARD )
            {
                NoticeManager.Instance.PopNotice(string.Empty, info.iResult, Display.ColorTag.Tone1, App.Smithy.NoticeStyle.DefaultParam);
            }
            Notify(info.iResult, info);
        }
    }
}
