/*
 * Handles the PVE level reset response. On success it writes the server's reset and fight counts
 * to the named small-level group, pops a notice, and calls Notify with null. A failure is only
 * logged and skips Notify. The result field read here is named result.
 */
using App.Smithy;
using Battle2;
using Display;
using GameProtocol;
using GameProtocol.CS;

[System.Reflection.Obfuscation(Exclude = true)]
public class PveResetLevelProtocolHandler : ProtocolHandlerBase
{
    #region Constructor

    public PveResetLevelProtocolHandler()
    {
    }

    #endregion

    #region Method

    public override int RegisterHandler()
    {
        return HandlerRegistry.GetInstance().AddHandler(ProtocolMsgID.MSGID_ZONE_RESETPVE_RESPONSE, this);
    }

    public override void OnRecvProtoMsg(ProtocolCSMsg msg)
    {
        UnityMiddleWare.Log("重置Pve关卡");

        Zone_PveReset_Response responMsg = msg.m_stMsgBody.m_stZone_PveReset_Response;
        int ret = responMsg.result;

        UnityMiddleWare.Log("重置Pve关卡的返回结果是:" + ret);
        if (ret == 0)
        {
            PVEResetCount opCount = responMsg.ResetCount;
            // The group is looked up by uCrossGrpID, and both of its counts are overwritten with
            // the server values rather than adjusted locally.
            LevelProgress.SmallLevelGroupInfo groupInfo = GameContext.Instance().GetPlayerData().GetLevelProgress().GetSmallLevelGroupInfo((int)opCount.uCrossGrpID);
            groupInfo.ResetCount = (int)opCount.iResetCount;
            groupInfo.DareCount = (int)opCount.iFightCount;
            NoticeManager.Instance.PopNotice("（* ^ ▽ ^*）", LocalizedText2.GetTextById(202252), ColorTag.Tone8, NoticeStyle.DefaultParam);
            Notify(ret, null);
        }
        else
        {
            UnityMiddleWare.LogError("重置Pve关卡，服务器返回失败" + ret + "");
        }
    }

    #endregion
}
