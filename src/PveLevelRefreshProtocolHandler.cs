/*
 * Applies the daily refresh notification to local level progress. Each DataAttr entry is
 * dispatched on iDataType: fight-count and reset-count values are written to every small-level
 * group alike, the sweep-time value goes to SetTrialTimes, and other types are ignored. Entries
 * are applied in list order, so a later entry of the same type overwrites an earlier one. Notify
 * is not called.
 */
using Battle2;
using Display;
using GameProtocol;
using GameProtocol.CS;
using System.Collections.Generic;

[System.Reflection.Obfuscation(Exclude = true)]
public class PveLevelRefreshProtocolHandler : ProtocolHandlerBase
{
    #region Constructor

    public PveLevelRefreshProtocolHandler()
    {
    }

    #endregion

    #region Method

    public override int RegisterHandler()
    {
        return HandlerRegistry.GetInstance().AddHandler(ProtocolMsgID.MSGID_ZONE_DAILYFRESH_NOTIFY, this);
    }

    public override void OnRecvProtoMsg(ProtocolCSMsg msg)
    {
        UnityMiddleWare.Log("副本pve刷新： ");

        Zone_DailyFresh_Notify notify = msg.m_stMsgBody.m_stZone_DailyFresh_Notify;

        List<DataAttr> dataList = notify.stData;

        foreach (DataAttr data in dataList)
        {
            switch (data.iDataType)
            {
                // 大关挑战，
                case enDataType.enDataType_FightCount:
                    {
                        // No group id is read from the message, so every group gets the same
                        // value; for example, iDataValue 3 sets DareCount to 3 in all groups.
                        foreach (LevelProgress.SmallLevelGroupInfo info in GameContext.Instance().GetPlayerData().GetLevelProgress().GetAllSmallLevelGroupInfos())
                        {
                            info.DareCount = data.iDataValue;
                        }
                    }
                    break;

                // 重置
                case enDataType.enDataType_ResetCount:
                    {
                        foreach (LevelProgress.SmallLevelGroupInfo info in GameContext.Instance().GetPlayerData().GetLevelProgress().GetAllSmallLevelGroupInfos())
                        {
                            info.ResetCount = data.iDataValue;
                        }
                    }
                    break;

                // 扫荡时间
                case enDataType.enDataType_SweepTime:
                    {
                        GameContext.Instance().GetPlayerData().GetLevelProgress().SetTrialTimes(data.iDataValue);
                    }
                    break;
            }
        }
    }

    #endregion
}
