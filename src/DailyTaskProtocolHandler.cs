/*
 * Three handlers route daily-task traffic into the DailyTaskManager singleton. A progress push
 * updates one task, a reset push clears the day and refreshes the daily-task red point, and a
 * reward reply marks the task as claimed and applies any team experience gain. Only the reward
 * reply checks a result code and calls Notify; the two pushes change state without notifying
 * listeners.
 */
using GameProtocol;
using GameProtocol.CS;
using Display;
using Strings;
using App.Smithy;
using Battle2;
using System.Reflection;

[Obfuscation(Exclude = true)]
public class DailyTaskProtocolHandler : ProtocolHandlerBase
{
    public DailyTaskProtocolHandler()
    {
    }

    public override int RegisterHandler()
    {
        return HandlerRegistry.GetInstance().AddHandler(ProtocolMsgID.MSGID_UPDATETASKSCHEDULE_NOTIFY, this);
    }

    public override void OnRecvProtoMsg(ProtocolCSMsg msg)
    {
        Zone_UpdateTaskSchedule_Notify body = msg.m_stMsgBody.m_stZone_UpdateTaskSchedule_Notify;

        int taskID = body.iTaskId;
        int progress = body.iSchedule;

        // Passes the server's progress value for one task id, with false as the third argument; no
        // result code is read from this push.
        DailyTaskManager.Instance().UpdateTask(taskID, progress, false);
    }
}

[Obfuscation(Exclude = true)]
public class ResetDailyTaskProtocolHandler : ProtocolHandlerBase
{
    public ResetDailyTaskProtocolHandler()
    {
    }

    public override int RegisterHandler()
    {
        return HandlerRegistry.GetInstance().AddHandler(ProtocolMsgID.MSGID_RESET_DAILYTASK_NOTIFY, this);
    }

    public override void OnRecvProtoMsg(ProtocolCSMsg msg)
    {
        // The red-point refresh runs after the reset, so the badge is recomputed from the cleared
        // tasks.
        DailyTaskManager.Instance().ResetDaily();
        RedPointManager.RefreshNotice(RedPointManager.NoticeType.DAILY_TASK);
    }
}

[Obfuscation(Exclude = true)]
public class GetDailyTaskScoreProtocolHandler : ProtocolHandlerBase
{
    public GetDailyTaskScoreProtocolHandler()
    {
    }

    public override int RegisterHandler()
    {
        return HandlerRegistry.GetInstance().AddHandler(ProtocolMsgID.MSGID_ZONE_GETDAILYTASKREWARD_RESPONSE, this);
    }

    public override void OnRecvProtoMsg(ProtocolCSMsg msg)
    {
        Zone_GetDailyTaskReward_Response body = msg.m_stMsgBody.m_stZone_GetDailyTaskReward_Response;

        int result = body.iResult;

        if ((int)XErrorCode.SUCCESS == result)
        {
            int taskID = body.iTaskId;

            DailyTaskInfo task = DailyTaskManager.Instance().GetDailyTask(taskID);

            if (null != task)
            {
                // An unknown task id is skipped without error, but the experience update and
                // Notify still run.
                task.IsRewardTaken(true);
            }

            if (null != body.stTeamRewardInfo)
            {
                // Experience and level are set to the server's new absolute values, not added to
                // the current ones.
                GameContext.GetInstance().GetPlayerData().SetExpAndLevel(body.stTeamRewardInfo.iNewExp, body.stTeamRewardInfo.iNewLevel);
            }

            // The task id is the payload, so listeners know which entry changed.
            this.Notify(result, taskID);
        }
        else
        {
            UnityEngine.Debug.LogError(EncodedStringCache.GetString4982() + result);
            NoticeManager.Instance.PopNotice(string.Empty, result, ColorTag.Tone9, NoticeStyle.DefaultParam);
        }
    }
}
