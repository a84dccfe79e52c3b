/*
 * Handles the start-PVE-fight response. On success it settles the game mode, starts the game in
 * that mode, sends the level analytics call, uses one tower sweep count on conquest tower levels,
 * and syncs the special layer's remaining count. On failure it pops and logs the error code.
 * Notify runs with the result code either way.
 */
using Activities;
using App.Smithy;
using Battle2;
using Display;
using GameProtocol;
using GameProtocol.CS;
using Traps;

[System.Reflection.Obfuscation(Exclude = true)]
public class PveStartProtocolHandler : ProtocolHandlerBase
{
    #region Constructor

    public PveStartProtocolHandler()
    {
    }

    #endregion

    #region Method

    public override int RegisterHandler()
    {
        return HandlerRegistry.GetInstance().AddHandler(ProtocolMsgID.MSGID_ZONE_PVESTARTFIGHT_RESPONSE, this);
    }

    public override void OnRecvProtoMsg(ProtocolCSMsg msg)
    {
        Zone_PveStartFight_Response responMsg = msg.m_stMsgBody.m_stZone_PveStartFight_Response;
        int ret = responMsg.iResult;
        if (ret == 0)
        {
            // Sidebar mode is kept and every other mode becomes Footer; StartGame then receives
            // the resulting mode.
            if (GameContext.Instance().CurrentGameMode() != ElementType.Sidebar)
            {
                GameContext.Instance().CurrentGameMode(ElementType.Footer);
            }
            else
            {
                GameContext.Instance().CurrentGameMode(ElementType.Sidebar);
            }
            GameContext.Instance().StartGame(GameContext.Instance().CurrentGameMode());

            AnalyticsManager.Instance().ShowLevelMessage(GameContext.Instance().BigLevelId(), GameContext.Instance().SmallLevelId());

            if (GameContext.Instance().IsConquestTowerLevel())
            {
                ConquestTower tower = ConquestTower.Instance;
                // One use is spent per started tower fight; PveOverProtocolHandler resets
                // MopUpCount to the configured per-layer count after a successful fight.
                tower.MopUpCount = tower.MopUpCount - 1;
            }

            if (GameContext.Instance().IsSpecialTowerLevel() && null != responMsg.stSpecialLayer)
            {
                SpecialLayer layer = responMsg.stSpecialLayer;

                MysteryLayerInfo serverInfo = ConquestTower.Instance.GetMysteryLayer(layer.iCrossid);
                if (null != serverInfo)
                {
                    // A layer with a remaining count above zero gets its progress updated, and at
                    // zero or below the local layer is removed; nothing happens if the layer id is
                    // not known locally.
                    if (layer.iRemainCount > 0)
                    {
                        serverInfo.SetProgress(layer.iRemainCount);
                    }
                    else
                    {
                        ConquestTower.Instance.RemoveMysteryLayer(serverInfo);
                    }
                }
            }
        }
        else
        {
            NoticeManager.Instance.PopNotice(string.Empty, ret, ColorTag.Tone1, NoticeStyle.DefaultParam);
            UnityMiddleWare.LogError("请求pve战斗开始，服务器返回失败" + ret + "");
        }

        Notify(ret, null);
    }

    #endregion
}
