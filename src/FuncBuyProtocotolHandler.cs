/*
 * Handles the response to buying extra uses of a function. On success the daily buy amount is
 * recorded against the function type. A per-type step then updates the state that owns that
 * function and shows a confirmation notice, often built from that function's configured parameter.
 * Listeners are notified afterwards with the result and no body. On failure the code is shown as a
 * notice and logged.
 */
using GameProtocol;
using GameProtocol.CS;
using System.Reflection;
using UnityEngine;
using Activities;
using App.Smithy;
using Battle2;
using Display;
using Traps;

[Obfuscation(Exclude = true)]
public class FuncBuyProtocotolHandler : ProtocolHandlerBase
{
    public override int RegisterHandler()
    {
        return HandlerRegistry.GetInstance().AddHandler(
              ProtocolMsgID.MSGID_ZONE_BUYFUNCUSETIME_RESPONSE,
            this);
    }

    public override void OnRecvProtoMsg(ProtocolCSMsg msg)
    {
        Zone_BuyFuncUseTime_Response proto_response = msg.m_stMsgBody.m_stZone_BuyFuncUseTime_Response;
        int result = proto_response.iResult;
        if (result == (int)ERROR_GROUPINTENSIVE.ERROR_SUCCESS)
        {
            /// 记录购买次数
            FUNCBUYRECORD proto = proto_response.stFuncBuyRecord;
            GameConfig.QMFuncType type = (GameConfig.QMFuncType)proto.iFuncType;
            // iDailyBuyAmt is cast to int before it is stored as the buy count.
            int dailyAmt = (int)proto.iDailyBuyAmt; 
            //记录购买次数
            GameContext.GetInstance().GetPlayer().SetFuncBuyCount(type, dailyAmt);

            /// 额外处理
            GameConfig.QMFuncBuyConfig funcBuyCfg = QMConfigCenter.Instance.FuncBuyConfigManager.GetFuncBuyConfig(type);
            switch (type)
            {
                case GameConfig.QMFuncType.FUNC_HEROITEMS_BUYTIMES:    /// 英雄神魔爆
                    NoticeManager.Instance.PopNotice(string.Empty, LocalizedText2.GetTextById(15305), ColorTag.Tone9, NoticeStyle.DefaultParam);
                    break;

                case GameConfig.QMFuncType.FUNC_SMALLGROUP_BUYTIMES:   /// 群雄逐鹿
                    // The id from iFuncParam selects the group whose info is changed: iCurParam
                    // becomes its dare count and iResetTimes its reset count.
                    int id = proto_response.iFuncParam;/// 大组 id
                    LevelProgress.SmallLevelGroupInfo smallInfo = GameContext.GetInstance().GetPlayer().GetPveInfo().GetSmallLevelGroupInfo(id);
                    smallInfo.DareCount = proto_response.iCurParam;
                    smallInfo.ResetCount = proto_response.iResetTimes;

                    NoticeManager.Instance.PopNotice("", LocalizedText2.GetTextById(202252), ColorTag.Tone8, NoticeStyle.DefaultParam);
                    break;

                case GameConfig.QMFuncType.FUNC_EXPCANGBAOTU_BUYTIMES:  /// 经验藏宝图
                    // For this type the buy count set above is overwritten with iCurParam, so the
                    // stored count ends as the current parameter rather than the daily amount.
                    GameContext.GetInstance().GetPlayer().SetFuncBuyCount(type, proto_response.iCurParam);


                    LocalizedText2 msgKey = new LocalizedText2(15244, ColorTag.Tone1, new string[] { funcBuyCfg.iFuncParam.ToString() });
                    NoticeManager.Instance.PopNotice(string.Empty, msgKey, NoticeStyle.DefaultParam);

                    break;

                case GameConfig.QMFuncType.FUNC_TOWERRESET_BUYTIMES:   /// 重置无尽
                    // Same overwrite of the buy count with iCurParam as in the case above.
                    GameContext.GetInstance().GetPlayer().SetFuncBuyCount(type, proto_response.iCurParam);

                    /// 通知格式 -> 消費鉆石x“次数”，成功購買挑戰次數
                    LocalizedText2 msgKey_0 = new LocalizedText2(15244, ColorTag.Tone1, new string[] { funcBuyCfg.iFuncParam.ToString() });
                    NoticeManager.Instance.PopNotice(string.Empty, msgKey_0, NoticeStyle.DefaultParam);

                    break;
                    
                case GameConfig.QMFuncType.FUNC_MAZERESET_BUYTIMES:     /// 重置迷宫
                    // Same overwrite of the buy count with iCurParam, followed by a notice with
                    // its own text id.
                    GameContext.GetInstance().GetPlayer().SetFuncBuyCount(type, proto_response.iCurParam);

                    /// 通知格式 -> 消費鉆石x“次数”，成功購買挑戰次數
                    LocalizedText2 msgKey_1 = new LocalizedText2(15245, ColorTag.Tone1, new string[] { funcBuyCfg.iFuncParam.ToString() });
                    NoticeManager.Instance.PopNotice(string.Empty, msgKey_1, NoticeStyle.DefaultParam);

                    break;

                case GameConfig.QMFuncType.FUNC_FIGHTMASTER_BUYTIMES:   /// 重置大师挑战次数
                    // The master challenge buy writes iCurParam as the remaining challenge count
                    // rather than touching the buy count again.
                    FightMasterState.SetRestChallengeCount(proto_response.iCurParam);
                    /// 通知格式 -> 消費鉆石x“次数”，成功購買挑戰次數
                    string recvResult_2 = new LocalizedText2(15248, ColorTag.Tone1, new string[] { funcBuyCfg.iFuncParam.ToString() }).GetText();
                    NoticeManager.Instance.PopNotice(string.Empty, recvResult_2, ColorTag.Tone1, NoticeStyle.DefaultParam);
                    break;

                case GameConfig.QMFuncType.FUNC_FORGOTTENLAND_BUYTIMES: //荒漠之地
                    // The forgotten land buy sets the tower's cleared layers from iCurParam.
                    ConquestTower.Instance.ClearedLayers = proto_response.iCurParam;
                    LocalizedText2 msgKey_3 = new LocalizedText2(152353, ColorTag.Tone1, new string[] { funcBuyCfg.iFuncParam.ToString() });
                    NoticeManager.Instance.PopNotice(string.Empty, msgKey_3, NoticeStyle.DefaultParam);
                    break;

                // These seven sweep and exchange types share one notice, filled with text looked
                // up by id instead of the config parameter, and update no state beyond the buy
                // count recorded above.
                case GameConfig.QMFuncType.FUNC_TOWERSWEEP_BUYTIMES://重置无尽
                case GameConfig.QMFuncType.FUNC_SMALLGROUPSWEEP_BUYTIMES://重置群雄逐鹿
                case GameConfig.QMFuncType.FUNC_EXPCANGBAOTU_SWEEPBUYTIMES://重置经验藏宝图
                case GameConfig.QMFuncType.FUNC_FORGOTTENLAND_SWEEPBUYTIMES://重置经验
                case GameConfig.QMFuncType.FUNC_EQUIPEXCHANGE_BUYTIMES://重置装备兑换次数
                case GameConfig.QMFuncType.FUNC_TOWER_SWEEP_BUYTIMES://无尽
                case GameConfig.QMFuncType.FUNC_SMALLFORMATION_SWEEP_BUYTIMES://阵法解锁
                    LocalizedText2 sweepNotice = new LocalizedText2(15244, ColorTag.Tone1, new string[] { LocalizedText2.GetTextById(3804) });
                    NoticeManager.Instance.PopNotice(string.Empty, sweepNotice, NoticeStyle.DefaultParam);
                    break;
                case GameConfig.QMFuncType.FUNC_HUANGYOUTASK_BUYTIMES://荒游任务
                    // This case builds its argument as an object array and resolves the text
                    // before popping it.
                    LocalizedText2 msgKey_4 = new LocalizedText2(17787, ColorTag.Tone1, new object[] { funcBuyCfg.iFuncParam.ToString() });
                    NoticeManager.Instance.PopNotice(string.Empty, msgKey_4.GetText(), ColorTag.Tone1, NoticeStyle.DefaultParam);
                    break;

                // Other function types keep only the recorded buy count, with no notice.
                default:
                    break;
            }

            // Notify sits inside the success branch, so a failed purchase reaches no listener.
            Notify(result, null);
        }
        else
        {
            // The failure notice uses Tone9, and the code is also written as an error log.
            NoticeManager.Instance.PopNotice(string.Empty, result, ColorTag.Tone9, NoticeStyle.DefaultParam);
            UnityMiddleWare.LogError("keycode = "+result);
        }

        
    }
}
