/*
 * Six handlers each register for one tower message ID, copy the server's data into the shared
 * ConquestTower.Instance singleton, and then call Notify so listeners can refresh. The enter
 * response fills the whole tower state. The reset, sweep-start, cancel-sweep and sweep-finished
 * messages each overwrite part of it, and the award response clears the pending reward list. Five
 * handlers act only when iResult equals XErrorCode.SUCCESS; on failure they show a notice with the
 * error code and log it, leaving the state alone. The sweep-finished notify reads no result code
 * and always applies. Award box ids and special layers are parsed the same way in four of the
 * handlers.
 */
using System.Reflection;

using GameProtocol;
using GameProtocol.CS;
using Display;
using Strings;
using App.Smithy;
using Traps;
using Battle2;

[Obfuscation(Exclude = true)]
public class ConquestTowerDataProtocolHandler : ProtocolHandlerBase
{
    public ConquestTowerDataProtocolHandler() { }

    public override int RegisterHandler()
    {
        // Binds this handler to the enter-tower response ID and passes on whatever AddHandler
        // returns.
        return HandlerRegistry.GetInstance().AddHandler(ProtocolMsgID.MSGID_ZONE_ENTERCONQTOWER_RESPONSE, this);
    }

    public override void OnRecvProtoMsg(ProtocolCSMsg msg)
    {
        // Reads the enter-tower body from the message union; each handler in this file reads its
        // own member of the same m_stMsgBody.
        Zone_EnterConqTower_Response body = msg.m_stMsgBody.m_stZone_EnterConqTower_Response;

        int result = body.iResult;

        if (result == (int)XErrorCode.SUCCESS)
        {
            ConquestTower towerProxy = ConquestTower.Instance;
            // IsFinished is set on a successful enter reply and by no other handler in this file.
            towerProxy.IsFinished = true;
            towerProxy.CurrentLayer = body.iCurLayer;
            // Server fields map onto proxy properties with different names: iRemainCount becomes
            // MopUpCount, iSweepTime becomes MopUpStartTime, iMaxSweepLayer becomes HighestLayer,
            // iBuyCount becomes LastMopUpTime and iResetCount becomes ClearedLayers. The reset
            // handler later adjusts LastMopUpTime and ClearedLayers starting from these values.
            towerProxy.MopUpCount = body.iRemainCount;
            towerProxy.MopUpStartTime = body.iSweepTime;
            towerProxy.HighestLayer = body.iMaxSweepLayer;
            towerProxy.LastMopUpTime = body.iBuyCount;
            towerProxy.ClearedLayers = body.iResetCount; 
            // The reset purchase count is kept on player data under QM_FUNC_TOWER_RESET_COUNT, not
            // on the tower proxy.
            GameContext.GetInstance().GetPlayerData().SetFuncBuyCount(GameConfig.QMFuncType.QM_FUNC_TOWER_RESET_COUNT, body.iBuyResetCount);

            // In this reply stSpecialLayer is the list itself, whereas the reset, cancel and
            // finish messages wrap it in an stOne field.
            System.Collections.Generic.List<GameProtocol.SpecialLayer> crossTowerLayerList = body.stSpecialLayer;
            GameProtocol.TowerAward AwardData = body.stAwardList;

            // Rewards are replaced only when both the award block and its box-id list are present;
            // otherwise the previous reward list stays.
            if (null != AwardData && null != AwardData.iBoxid)
            {
                towerProxy.SetRewardList(AwardData.iBoxid);
            }

            if (null != crossTowerLayerList)
            {
                for (int i = 0; i < crossTowerLayerList.Count; ++i)
                {
                    GameProtocol.SpecialLayer crossTowerLayer = crossTowerLayerList[i];
                    // Each special layer becomes a MysteryLayerInfo built from its id and
                    // remaining time, with iRemainCount passed as progress. The layers are handed
                    // to the proxy in server order.
                    MysteryLayerInfo towerInfo = new MysteryLayerInfo(crossTowerLayer.iCrossid, crossTowerLayer.iRemainTime);
                    towerInfo.SetProgress(crossTowerLayer.iRemainCount);
                    towerProxy.AddMysteryLayer(towerInfo);
                }
            }

            // Listeners are told only after all the state above is written, so they read the
            // updated tower.
            this.Notify(result, null);
        }
        else
        {
            // Failure leaves the proxy untouched and sends no Notify; the error code goes to a
            // tone-9 notice and to the error log.
            NoticeManager.Instance.PopNotice(string.Empty, result, ColorTag.Tone9, NoticeStyle.DefaultParam);
            UnityMiddleWare.LogError(EncodedStringCache.GetString4976() + result);
        }

    }
}

/// <summary>
/// Handles the tower reset reply, whose iType selects one of three ways to rewrite the proxy's
/// counters.
/// </summary>
[Obfuscation(Exclude = true)]
public class ConquestTowerResetProtocolHandler : ProtocolHandlerBase
{
    public ConquestTowerResetProtocolHandler() { }

    public override int RegisterHandler()
    {
        return HandlerRegistry.GetInstance().AddHandler(ProtocolMsgID.MSGID_ZONE_CONQTOWERRESET_RESPONSE, this);
    }

    public override void OnRecvProtoMsg(ProtocolCSMsg msg)
    {
        Zone_ConqTowerReset_Response body = msg.m_stMsgBody.m_stZone_ConqTowerReset_Response;

        // The config is fetched before the result check, though only the RESET_MAX and
        // RESET_FORWARD branches use it, to refill MopUpCount with iEachLayerDareCount.
        GameConfig.QMConquestTowerConfig config = QMConfigCenter.Instance.ConquestTowerManager.GetConquestTowerConfig();

        int result = body.iResult;

        if (result == (int)XErrorCode.SUCCESS)
        {
            // The reset kind arrives as a plain int. Values other than the three handled cases
            // change no counters, but they still apply awards and special layers and reach Notify.
            GameProtocol.eReset eType = (GameProtocol.eReset)body.iType;

            switch (eType)
            {
                case GameProtocol.eReset.RESET_MAX:
                    {
                        // RESET_MAX lifts the current layer to the highest recorded one and zeroes
                        // both sweep time fields; for example, current 4 with highest 15 ends at
                        // current 15.
                        ConquestTower.Instance.CurrentLayer = ConquestTower.Instance.HighestLayer;
                        ConquestTower.Instance.MopUpCount = config.iEachLayerDareCount;
                        ConquestTower.Instance.LastMopUpTime = 0;
                        ConquestTower.Instance.MopUpStartTime = 0;
                    }
                    break;
                case GameProtocol.eReset.RESET_FORWARD:
                    {
                        // RESET_FORWARD first raises HighestLayer to the current layer if that is
                        // higher, so the record survives the drop to layer 0: current 12 with
                        // highest 10 ends with highest 12 and current 0.
                        if (ConquestTower.Instance.CurrentLayer > ConquestTower.Instance.HighestLayer)
                        {
                            ConquestTower.Instance.HighestLayer = ConquestTower.Instance.CurrentLayer;
                        }
                        
                        ConquestTower.Instance.CurrentLayer = 0;
                        ConquestTower.Instance.MopUpCount = config.iEachLayerDareCount;
                        ConquestTower.Instance.LastMopUpTime = 0;
                        ConquestTower.Instance.MopUpStartTime = 0;
                        // Takes one off the count that the enter reply loaded from iResetCount.
                        ConquestTower.Instance.ClearedLayers -= 1;

                        // Of the three reset kinds, only the forward reset shows a notice on
                        // success.
                        NoticeManager.Instance.PopNotice(EncodedStringCache.GetString732(), EncodedStringCache.GetString4977(), ColorTag.Tone9, NoticeStyle.DefaultParam);
                    }
                    break;
                case GameProtocol.eReset.RESET_FAST:
                    {
                        // RESET_FAST adds one to the counter that the enter reply filled from
                        // iBuyCount and sets MopUpCount to exactly 1, leaving layers and sweep
                        // time unchanged.
                        ConquestTower.Instance.LastMopUpTime += 1;
                        ConquestTower.Instance.MopUpCount = 1;

                    }
                    break;
            }

            GameProtocol.TowerAward awardData = body.stAwardList;

            if (null != awardData && null != awardData.iBoxid)
            {
                ConquestTower.Instance.SetRewardList(awardData.iBoxid);
            }

            var crossTowerLayerList = body.stSpecialLayer;

            if (null != crossTowerLayerList)
            {
                // Here the list sits inside stOne; the wrapper and the list can each be null and
                // are checked separately.
                System.Collections.Generic.List<GameProtocol.SpecialLayer> crossTowerLayerlist = crossTowerLayerList.stOne;

                if (null != crossTowerLayerlist)
                {
                    for (int i = 0; i < crossTowerLayerlist.Count; ++i)
                    {
                        GameProtocol.SpecialLayer crossTowerLayer = crossTowerLayerlist[i];
                        MysteryLayerInfo towerInfo = new MysteryLayerInfo(crossTowerLayer.iCrossid, crossTowerLayer.iRemainTime);
                        towerInfo.SetProgress(crossTowerLayer.iRemainCount);
                        ConquestTower.Instance.AddMysteryLayer(towerInfo);
                    }
                }
            }

            // eType is the Notify payload, so listeners can tell which reset happened.
            this.Notify(result, eType);
        }
        else
        {
            NoticeManager.Instance.PopNotice(string.Empty, result, ColorTag.Tone9, NoticeStyle.DefaultParam);
            UnityMiddleWare.LogError(EncodedStringCache.GetString4978() + result);
        }
    }
}

[Obfuscation(Exclude = true)]
public class ConquestTowerStartMopUpProtocolHandler : ProtocolHandlerBase
{
    public ConquestTowerStartMopUpProtocolHandler() { }

    public override int RegisterHandler()
    {
        return HandlerRegistry.GetInstance().AddHandler(ProtocolMsgID.MSGID_ZONE_SWEEPCONQTOER_RESPONSE, this);
    }

    public override void OnRecvProtoMsg(ProtocolCSMsg msg)
    {
        Zone_SweepConqTower_response body = msg.m_stMsgBody.m_stZone_SweepConqTower_response;
        int result = body.iResult;

        if (result == (int)XErrorCode.SUCCESS)
        {
            // A started sweep only records the server's start time and the highest layer it will
            // reach; the current layer is changed later by the finish notify or the cancel reply.
            ConquestTower.Instance.MopUpStartTime = body.iSweepTime;
            ConquestTower.Instance.HighestLayer = body.iMaxSweepLayer;
            this.Notify(result, null);
        }
        else
        {
            NoticeManager.Instance.PopNotice(string.Empty, result, ColorTag.Tone9, NoticeStyle.DefaultParam);
            UnityMiddleWare.LogError(EncodedStringCache.GetString4979() + result);
        }
    }
}

[Obfuscation(Exclude = true)]
public class ConquestTowerCancleMopUpProtocolHandler : ProtocolHandlerBase
{
    public ConquestTowerCancleMopUpProtocolHandler() { }

    public override int RegisterHandler()
    {
        return HandlerRegistry.GetInstance().AddHandler(ProtocolMsgID.MSGID_ZONE_CANCLESWEEP_RESPONSE, this);
    }

    public override void OnRecvProtoMsg(ProtocolCSMsg msg)
    {
        Zone_CancelSweep_Response body = msg.m_stMsgBody.m_stZone_CancelSweep_Response;

        int result = body.iResult;

        if (result == (int)XErrorCode.SUCCESS)
        {
            GameConfig.QMConquestTowerConfig config = QMConfigCenter.Instance.ConquestTowerManager.GetConquestTowerConfig();

            // Cancelling sets the server's current layer, zeroes both sweep time fields and
            // refills MopUpCount with the per-layer count, the same counters a forward reset
            // writes.
            ConquestTower.Instance.CurrentLayer = body.iCurLayer;
            ConquestTower.Instance.MopUpStartTime = 0;
            ConquestTower.Instance.MopUpCount = config.iEachLayerDareCount;
            ConquestTower.Instance.LastMopUpTime = 0;

            GameProtocol.TowerAward awardData = body.stAwardList;

            if (null != awardData && null != awardData.iBoxid)
            {
                ConquestTower.Instance.SetRewardList(awardData.iBoxid);
            }

            var crossTowerLayerList = body.stSpecialLayer;

            if (null != crossTowerLayerList)
            {
                System.Collections.Generic.List<GameProtocol.SpecialLayer> crossTowerLayerlist = crossTowerLayerList.stOne;

                if (null != crossTowerLayerlist)
                {
                    for (int i = 0; i < crossTowerLayerlist.Count; ++i)
                    {
                        GameProtocol.SpecialLayer crossTowerLayer = crossTowerLayerlist[i];
                        MysteryLayerInfo towerInfo = new MysteryLayerInfo(crossTowerLayer.iCrossid, crossTowerLayer.iRemainTime);
                        towerInfo.SetProgress(crossTowerLayer.iRemainCount);
                        ConquestTower.Instance.AddMysteryLayer(towerInfo);
                    }
                }
            }

            this.Notify(result, null);
        }
        else
        {
            NoticeManager.Instance.PopNotice(string.Empty, result, ColorTag.Tone9, NoticeStyle.DefaultParam);
            UnityMiddleWare.LogError(EncodedStringCache.GetString4980() + result);
        }
    }
}

[Obfuscation(Exclude = true)]
public class ConquestTowerOverMopUpProtocolHandler : ProtocolHandlerBase
{
    public ConquestTowerOverMopUpProtocolHandler() { }

    public override int RegisterHandler()
    {
        return HandlerRegistry.GetInstance().AddHandler(ProtocolMsgID.MSGID_ZONE_FINSWEEPTOWER_NOTIFY, this);
    }

    public override void OnRecvProtoMsg(ProtocolCSMsg msg)
    {
        // This notify is applied without reading any result code.
        Zone_FinSweepTower_Notify body = msg.m_stMsgBody.m_stZone_FinSweepTower_Notify;

        // Unlike cancel, finishing a sweep keeps MopUpCount and LastMopUpTime as they were; it
        // only sets the layer and clears the start time.
        ConquestTower.Instance.CurrentLayer = body.iCurLayer;
        ConquestTower.Instance.MopUpStartTime = 0;

        TowerAward awardData = body.stAwardList;

        if (null != awardData && null != awardData.iBoxid)
        {
            ConquestTower.Instance.SetRewardList(awardData.iBoxid);
        }

        var crossTowerLayerList = body.stSpecialLayer;

        if (null != crossTowerLayerList)
        {
            System.Collections.Generic.List<SpecialLayer> crossTowerLayerlist = crossTowerLayerList.stOne;

            if (null != crossTowerLayerlist)
            {
                for (int i = 0; i < crossTowerLayerlist.Count; ++i)
                {
                    SpecialLayer crossTowerLayer = crossTowerLayerlist[i];
                    MysteryLayerInfo towerInfo = new MysteryLayerInfo(crossTowerLayer.iCrossid, crossTowerLayer.iRemainTime);
                    towerInfo.SetProgress(crossTowerLayer.iRemainCount);
                    ConquestTower.Instance.AddMysteryLayer(towerInfo);
                }
            }
        }

        // Notify always reports 0 here, whatever the message holds.
        this.Notify(0, null);
    }
}

[Obfuscation(Exclude = true)]
public class ConquestTowerGetRewardProtocolHandler : ProtocolHandlerBase
{
    public ConquestTowerGetRewardProtocolHandler() { }

    public override int RegisterHandler()
    {
        return HandlerRegistry.GetInstance().AddHandler(ProtocolMsgID.MSGID_ZONE_GETTOWERAWARD_RESPONSE, this);
    }

    public override void OnRecvProtoMsg(ProtocolCSMsg msg)
    {
        Zone_GetTowerAward_Response body = msg.m_stMsgBody.m_stZone_GetTowerAward_Response;

        int result = body.iResult;

        if (result == (int)XErrorCode.SUCCESS)
        {
            // A successful claim clears RewardList in place before listeners are notified.
            ConquestTower.Instance.RewardList.Clear();
            this.Notify(result, null);
        }
        else
        {
            NoticeManager.Instance.PopNotice(string.Empty, result, ColorTag.Tone9, NoticeStyle.DefaultParam);
            UnityMiddleWare.LogError(EncodedStringCache.GetString4981() + result);
        }

    }
}
