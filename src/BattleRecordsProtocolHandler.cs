/*
 * Handles the PVP history response. On result zero the record list is stored in
 * BattleRecordManager and an active record screen is told that the request succeeded. On any other
 * result an error notice pops and an active record screen is told that it failed. The screen is
 * looked up by type each time, and a screen that exists but is inactive is left alone.
 */
#region

using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using App.Smithy;
using Display;
using GameProtocol;

#endregion

[Obfuscation(Exclude = true)]
public class BattleRecordsProtocolHandler : ProtocolHandlerBase
{
    #region Public Methods

    public BattleRecordsProtocolHandler()
    {
    }

    public override int RegisterHandler()
    {
        {
            return HandlerRegistry.GetInstance().AddHandler(ProtocolMsgID.MSGID_ZONE_PVPHISTORY_RESPONSE, this);
        }
    }

    public override void OnRecvProtoMsg(GameProtocol.CS.ProtocolCSMsg msg)
    {
        {
            var response = msg.m_stMsgBody.m_stZone_PVPHistory_Response;

            if (response.iResult == 0)
            {
                DoWhenSuccess(response.stPvpInfo);
            }
            else
            {
                DoWhenFailed(response.iResult);
            }
        }
    }

    private void DoWhenSuccess(List<PvpHistoryInfo> records)
    {
        // Records are stored before the screen reads them.
        BattleRecordManager.SetPvpRecords(records);

        var screen = RootUIManager.Instance.GetPageGameObjectByType(SCREEN_TYPE.SCREEN_PVPRECORD);

        // GetComponent expects the page object to carry a BattleRecordsScreen. activeInHierarchy
        // is false when the object or any of its parents is disabled.
        if (screen != null && screen.activeInHierarchy) screen.GetComponent<BattleRecordsScreen>().DowWhenRequestSuccess();
    }

    /// <summary>
    /// A failure shows a notice and tells an active record screen. No listener notify happens on
    /// either path.
    /// </summary>
    private void DoWhenFailed(int errorCode)
    {
        NoticeManager.Instance.PopNotice(string.Empty, errorCode, ColorTag.Tone1, NoticeStyle.DefaultParam);

        var battleRecordsScreen = RootUIManager.Instance.GetPageGameObjectByType(SCREEN_TYPE.SCREEN_PVPRECORD);

        if (battleRecordsScreen != null && battleRecordsScreen.activeInHierarchy)
            battleRecordsScreen.GetComponent<BattleRecordsScreen>().DowWhenRequestFailed();
    }

    #endregion
}
