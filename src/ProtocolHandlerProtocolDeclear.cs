/*
 * Handlers for activation-code binding, the server notice board, achievements and activities. Each
 * registers for one message ID, reads its body from ProtocolCSMsg and reports through Notify. Most
 * also pass the data to a manager singleton such as BoardDataManager, AchievementManager or
 * ActivityManager. Three reward handlers repeat the same steps to turn each drop into a colored
 * prefix, name and amount line shown in one notice popup. Four handlers notify listeners only on
 * success and pop an error notice on failure instead.
 */
using GameProtocol;
using GameProtocol.CS;
using Strings;
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

[Obfuscation(Exclude=true)]
public class ActiveCodeBindProtocolHandler : Display.ProtocolHandlerBase
{
    public override void OnRecvProtoMsg(ProtocolCSMsg msg)
    {
        RegAuth_BindActiveCode_Response m_stRegAuth_BindActiveCode_Response = msg.m_stMsgBody.m_stRegAuth_BindActiveCode_Response;
        int iresult = m_stRegAuth_BindActiveCode_Response.iresult;
        // Success is also written through LogError, with a fixed message. On failure the result
        // code is appended to the message.
        if (iresult == 0)
        {
            UnityMiddleWare.LogError(EncodedStringCache.avP());
        }
        else
        {
            UnityMiddleWare.LogError(EncodedStringCache.avp() + iresult);
        }
        // Listeners get the code on both paths and no payload.
        base.Notify(iresult, null);
    }

    /// <summary>
    /// Returns AddHandler's result for this message ID. Every handler here follows this pattern
    /// with its own ID.
    /// </summary>
    public override int RegisterHandler()
    {
        return Display.HandlerRegistry.GetInstance().AddHandler(ProtocolMsgID.MSGID_REGAUTH_BINDCODE_RESPONSE, this);
    }
}

[Obfuscation(Exclude=true)]
public class ServerBoardProtocolHandler : Display.ProtocolHandlerBase
{
    public override void OnRecvProtoMsg(ProtocolCSMsg msg)
    {
        RegAuth_Notice_Notify m_stRegAuth_Notice_Notify = msg.m_stMsgBody.m_stRegAuth_Notice_Notify;
        string strTitle = m_stRegAuth_Notice_Notify.strTitle;
        // The notice body arrives as a byte array and is turned into a string by CommonTools. The
        // title and button text are already strings.
        string stringFromByteArr = CommonTools.GetStringFromByteArr(m_stRegAuth_Notice_Notify.strContext);
        string strBtnText = m_stRegAuth_Notice_Notify.strBtnText;
        Battle2.BoardDataManager.Instance.SetBoardContent(strTitle, stringFromByteArr, strBtnText);
        // Listeners get a fixed 0 and no payload, so they have to read the content from
        // BoardDataManager.
        base.Notify(0, null);
    }

    public override int RegisterHandler()
    {
        return Display.HandlerRegistry.GetInstance().AddHandler(ProtocolMsgID.MSGID_REGAUTH_NOTICE_NOTIFY, this);
    }
}

[Obfuscation(Exclude=true)]
public class AchievementUpdateProtocolHandler : Display.ProtocolHandlerBase
{
    public override void OnRecvProtoMsg(ProtocolCSMsg msg)
    {
        Zone_AchievementUpdate_Notify m_stZone_AchievementUpdate_Notify = msg.m_stMsgBody.m_stZone_AchievementUpdate_Notify;
        ACHIEVEMENT stAchievement = m_stZone_AchievementUpdate_Notify.stAchievement;
        // A missing achievement record is skipped, but listeners are still notified with 0.
        if (stAchievement != null)
        {
            // The record is passed unpacked, as id, param, finish tag and reward tag, in that
            // order.
            Battle2.AchievementManager.Instance.SetAchievementData(stAchievement.iId, stAchievement.iParam, stAchievement.iFinishTag, stAchievement.iRewardTag);
        }
        base.Notify(0, null);
    }

    public override int RegisterHandler()
    {
        return Display.HandlerRegistry.GetInstance().AddHandler(ProtocolMsgID.MSGID_ZONE_ACHIEVEMENTUPDATE_NOTIFY, this);
    }
}

[Obfuscation(Exclude=true)]
public class AchievementGetRewardProtocolHandler : Display.ProtocolHandlerBase
{
    public override void OnRecvProtoMsg(ProtocolCSMsg msg)
    {
        Zone_GetAchievementReward_Response m_stZone_GetAchievementReward_Response = msg.m_stMsgBody.m_stZone_GetAchievementReward_Response;
        int iResult = m_stZone_GetAchievementReward_Response.iResult;
        int achievementId = 0;
        if (iResult == 0)
        {
            achievementId = m_stZone_GetAchievementReward_Response.iAchievementId;
            List<Display.LocalizedText2> contentList = new List<Display.LocalizedText2>();
            SingleDropInfo m_stDropInfo = m_stZone_GetAchievementReward_Response.stDropInfo;
            // The drop type is mapped to the client resource enum, which chooses the colored name
            // and also decides the spacing further down.
            ECONOMY_RESOURCE_TYPE qtype = ConfigTypeConverter.ConvertResourceType(m_stDropInfo.iDropType);
            string qmString = QMNGUITools.GetColoredName(qtype, m_stDropInfo.iDropID);
            // The color tags in the name are rewritten for this notice. The replacements run in
            // sequence, so each one works on the output of the one before it.
            qmString = qmString.Replace("[ec0c0c]", "[c982ff]");
            qmString = qmString.Replace("[00ccff]", "[f0d203]");
            qmString = qmString.Replace("[c982ff]", "[ec0c0c]");
            qmString = qmString.Replace("[00ff00]", "[88f6d2]");
            // The amount becomes the text "x N" in Tone14; for example, a drop amount of 5 gives
            // "x 5" wrapped in that tone.
            string amountText = new Display.LocalizedText2("x " + m_stDropInfo.iDropAmt.ToString(), Display.ColorTag.Tone14).GetText();
            // Text ID 0x3c01 supplies the prefix from the text config, colored in the same tone as
            // the amount.
            string prefixText = QMConfigCenter.Instance.TextConfigManager.GetStringByTextID(0x3c01);
            prefixText = new Display.LocalizedText2(prefixText, Display.ColorTag.Tone14).GetText();
            // The default layout joins prefix, name and amount with no spaces between them.
            string noticeText = prefixText + qmString + amountText;
            // For diamond, gold and stamina the line is rebuilt with a single space between each
            // of the three parts.
            if (((qtype == ECONOMY_RESOURCE_TYPE.DIAMOND) || (qtype == ECONOMY_RESOURCE_TYPE.GOLD)) || (qtype == ECONOMY_RESOURCE_TYPE.STAMINA))
            {
                qmString.Replace("[-]", string.Empty);
                qmString.Replace(EncodedStringCache.gt(), string.Empty);
                noticeText = prefixText + " " + qmString + " " + amountText;
            }
            // The finished line becomes the only content entry. PopNotice gets an empty title, an
            // empty Tone1 header, position Vector3.zero and style C.
            Display.LocalizedText2 item = new Display.LocalizedText2(noticeText);
            contentList.Add(item);
            NoticeManager.Instance.PopNotice(string.Empty, new Display.LocalizedText2(string.Empty, Display.ColorTag.Tone1), contentList, Vector3.zero, App.Smithy.NoticeStyle.C);
        }
        else
        {
            // The error is only logged; no notice is shown, and listeners still receive the
            // non-zero code.
            UnityMiddleWare.LogError("get pray reward Error -->" + iResult);
        }
        base.Notify(iResult, null);
    }

    public override int RegisterHandler()
    {
        return Display.HandlerRegistry.GetInstance().AddHandler(ProtocolMsgID.MSGID_ZONE_GETACHIEVEMENTREWARD_RESPONSE, this);
    }
}

[Obfuscation(Exclude=true)]
public class ActivityListProtocolHandler : Display.ProtocolHandlerBase
{
    public override void OnRecvProtoMsg(ProtocolCSMsg msg)
    {
        Zone_ActivityList_Response m_stZone_ActivityList_Response = msg.m_stMsgBody.m_stZone_ActivityList_Response;
        // A null list leaves both the activities and the main screen unchanged.
        if (m_stZone_ActivityList_Response.stActivityList != null)
        {
            for (int i = 0; i < m_stZone_ActivityList_Response.stActivityList.Count; i++)
            {
                ACTIVITY_DATA m_data = m_stZone_ActivityList_Response.stActivityList[i];
                // Each entry goes to ActivityManager separately, in message order.
                Activities.ActivityManager.GetInstance().UpdateActivity(m_data);
            }
            // The icons are refreshed only while the main page is open and its object exists. The
            // GetComponent result is used without a check, so that object must carry a
            // MainUIScreen.
            if (RootUIManager.Instance.GetIsPageOpen(SCREEN_TYPE.MAINUI))
            {
                GameObject pageGameObjectByType = RootUIManager.Instance.GetPageGameObjectByType(SCREEN_TYPE.MAINUI);
                if (pageGameObjectByType != null)
                {
                    pageGameObjectByType.GetComponent<MainUIScreen>().ControlActivityIconShow();
                }
            }
        }
    }

    public override int RegisterHandler()
    {
        return Display.HandlerRegistry.GetInstance().AddHandler(ProtocolMsgID.MSGID_ZONE_ACTIVITYLIST_RESPONSE, this);
    }
}

[Obfuscation(Exclude=true)]
public class ActivityChangeProtocolHandler : Display.ProtocolHandlerBase
{
    public override void OnRecvProtoMsg(ProtocolCSMsg msg)
    {
        Zone_Activity_Notify m_stZone_Activity_Notify = msg.m_stMsgBody.m_stZone_Activity_Notify;
        // Both the notify body and its activity are checked for null before the update. Listeners
        // are notified with 0 in either case.
        if ((m_stZone_Activity_Notify != null) && (m_stZone_Activity_Notify.stActivity != null))
        {
            Activities.ActivityManager.GetInstance().UpdateActivity(m_stZone_Activity_Notify.stActivity);
        }
        // Listeners run after the data update but before the main-screen icon refresh below.
        base.Notify(0, null);
        if (RootUIManager.Instance.GetIsPageOpen(SCREEN_TYPE.MAINUI))
        {
            GameObject pageGameObjectByType = RootUIManager.Instance.GetPageGameObjectByType(SCREEN_TYPE.MAINUI);
            if (pageGameObjectByType != null)
            {
                pageGameObjectByType.GetComponent<MainUIScreen>().ControlActivityIconShow();
            }
        }
    }

    public override int RegisterHandler()
    {
        return Display.HandlerRegistry.GetInstance().AddHandler(ProtocolMsgID.MSGID_ZONE_ACTIVITY_NOTIFY, this);
    }
}

[Obfuscation(Exclude=true)]
public class ActivityUpdateProgressProtocolHandler : Display.ProtocolHandlerBase
{
    public override void OnRecvProtoMsg(ProtocolCSMsg msg)
    {
        Zone_ActivityInfo_Notify m_stZone_ActivityInfo_Notify = msg.m_stMsgBody.m_stZone_ActivityInfo_Notify;
        // Only the progress info is passed on, through UpdateActivityInfo. Listeners get 0 even
        // when the info is null.
        if (m_stZone_ActivityInfo_Notify.stActivityInfo != null)
        {
            Activities.ActivityManager.GetInstance().UpdateActivityInfo(m_stZone_ActivityInfo_Notify.stActivityInfo);
        }
        base.Notify(0, null);
    }

    public override int RegisterHandler()
    {
        return Display.HandlerRegistry.GetInstance().AddHandler(ProtocolMsgID.MSGID_ZONE_ACTIVITYINFO_NOTIFY, this);
    }
}

[Obfuscation(Exclude=true)]
public class ActivityGetRewardProgressProtocolHandler : Display.ProtocolHandlerBase
{
    public override void OnRecvProtoMsg(ProtocolCSMsg msg)
    {
        Zone_ActivityGetReward_Response m_stZone_ActivityGetReward_Response = msg.m_stMsgBody.m_stZone_ActivityGetReward_Response;
        int iResult = m_stZone_ActivityGetReward_Response.iResult;
        if (iResult == 0)
        {
            // The batch and reward IDs are stored before any notice is built, so the state changes
            // even when there are no drops.
            Activities.ActivityManager.GetInstance().SetActivityValue(m_stZone_ActivityGetReward_Response.iBatchId, m_stZone_ActivityGetReward_Response.iRewardId);
            // Reward text is built only when the drop list and its entry list both exist.
            if ((m_stZone_ActivityGetReward_Response.stDropList != null) && (m_stZone_ActivityGetReward_Response.stDropList.stSingleDropInfo != null))
            {
                List<Display.LocalizedText2> contentList = new List<Display.LocalizedText2>();
                // Each drop produces one line using the same steps as the achievement reward. All
                // lines then appear together in a single notice.
                for (int i = 0; i < m_stZone_ActivityGetReward_Response.stDropList.stSingleDropInfo.Count; i++)
                {
                    SingleDropInfo m_stDropInfo = m_stZone_ActivityGetReward_Response.stDropList.stSingleDropInfo[i];
                    ECONOMY_RESOURCE_TYPE qtype = ConfigTypeConverter.ConvertResourceType(m_stDropInfo.iDropType);
                    string qmString = QMNGUITools.GetColoredName(qtype, m_stDropInfo.iDropID);
                    qmString = qmString.Replace("[ec0c0c]", "[c982ff]");
                    qmString = qmString.Replace("[00ccff]", "[f0d203]");
                    qmString = qmString.Replace("[c982ff]", "[ec0c0c]");
                    qmString = qmString.Replace("[00ff00]", "[88f6d2]");
                    string amountText = new Display.LocalizedText2("x " + m_stDropInfo.iDropAmt.ToString(), Display.ColorTag.Tone14).GetText();
                    string prefixText = QMConfigCenter.Instance.TextConfigManager.GetStringByTextID(0x3c01);
                    prefixText = new Display.LocalizedText2(prefixText, Display.ColorTag.Tone14).GetText();
                    string noticeText = prefixText + qmString + amountText;
                    if (((qtype == ECONOMY_RESOURCE_TYPE.DIAMOND) || (qtype == ECONOMY_RESOURCE_TYPE.GOLD)) || (qtype == ECONOMY_RESOURCE_TYPE.STAMINA))
                    {
                        qmString.Replace("[-]", string.Empty);
                        qmString.Replace(EncodedStringCache.gt(), string.Empty);
                        noticeText = prefixText + " " + qmString + " " + amountText;
                    }
                    Display.LocalizedText2 item = new Display.LocalizedText2(noticeText);
                    contentList.Add(item);
                }
                NoticeManager.Instance.PopNotice(string.Empty, new Display.LocalizedText2(string.Empty, Display.ColorTag.Tone1), contentList, Vector3.zero, App.Smithy.NoticeStyle.C);
            }
            // Listeners receive the batch ID and reward ID as a pair, batch first: batch 3 with
            // reward 7 arrives as (3, 7).
            base.Notify(iResult, new TupleStruct<int, int>(m_stZone_ActivityGetReward_Response.iBatchId, m_stZone_ActivityGetReward_Response.iRewardId));
        }
        else
        {
            // On failure listeners are not called. The player sees a notice built from the fixed
            // value 0x698a in Tone9.
            UnityMiddleWare.LogError("get pray reward Error -->" + iResult);
            NoticeManager.Instance.PopNotice(string.Empty, 0x698a, Display.ColorTag.Tone9, App.Smithy.NoticeStyle.DefaultParam);
        }
    }

    public override int RegisterHandler()
    {
        return Display.HandlerRegistry.GetInstance().AddHandler(ProtocolMsgID.MSGID_ZONE_ACTIVITYGETREWARD_RESPONSE, this);
    }
}

[Obfuscation(Exclude=true)]
public class ActivityScoreRankProtocolHandler : Display.ProtocolHandlerBase
{
    public override void OnRecvProtoMsg(ProtocolCSMsg msg)
    {
        Zone_ActScoreRank_Response m_stZone_ActScoreRank_Response = msg.m_stMsgBody.m_stZone_ActScoreRank_Response;
        int iResult = m_stZone_ActScoreRank_Response.iResult;
        if (iResult == 0)
        {
            int iBatchId = m_stZone_ActScoreRank_Response.iBatchId;
            int iActId = m_stZone_ActScoreRank_Response.iActId;
            // The activity is looked up by batch and activity ID. Only a TimeLimitTreasureActivity
            // receives the rank data; a missing or different entry is skipped, and listeners still
            // hear success.
            Activities.ActivityEntry entry = Activities.ActivityManager.GetInstance().GetActivityData(iBatchId, iActId);
            if ((entry != null) && (entry is IntroBehaviours.TimeLimitTreasureActivity))
            {
                IntroBehaviours.TimeLimitTreasureActivity activity = entry as IntroBehaviours.TimeLimitTreasureActivity;
                // The player's own rank goes in through SetActivityId and the maximum rank through
                // SetSyncedStamp.
                activity.SetActivityId(m_stZone_ActScoreRank_Response.iSelfRank);
                activity.SetSyncedStamp(m_stZone_ActScoreRank_Response.iMaxRank);
                // When the rank list is null, ReplaceScoreRankList is skipped and the activity
                // keeps whatever list it already holds.
                if (m_stZone_ActScoreRank_Response.stRankList != null)
                {
                    activity.ReplaceScoreRankList(m_stZone_ActScoreRank_Response.stRankList);
                }
            }
            base.Notify(iResult, null);
        }
        else
        {
            // On failure the result code itself is shown in a Tone9 notice, and listeners are not
            // notified.
            UnityMiddleWare.LogError("merge activet Error -->" + iResult);
            NoticeManager.Instance.PopNotice(string.Empty, iResult, Display.ColorTag.Tone9, App.Smithy.NoticeStyle.DefaultParam);
        }
    }

    public override int RegisterHandler()
    {
        return Display.HandlerRegistry.GetInstance().AddHandler(ProtocolMsgID.MSGID_ZONE_ACTSCORERANK_RESPONSE, this);
    }
}

[Obfuscation(Exclude=true)]
public class TimeLimitTreasureExtractionProtocolHandler : Display.ProtocolHandlerBase
{
    public override void OnRecvProtoMsg(ProtocolCSMsg msg)
    {
        Zone_ActExtractReward_Response m_stZone_ActExtractReward_Response = msg.m_stMsgBody.m_stZone_ActExtractReward_Response;
        int iResult = m_stZone_ActExtractReward_Response.iResult;
        if (iResult == 0)
        {
            // Listeners receive the raw drop list, or null when the list or its entries are
            // missing. They must therefore handle a null payload even on success.
            List<SingleDropInfo> list = null;
            if ((m_stZone_ActExtractReward_Response.stDropList != null) && (m_stZone_ActExtractReward_Response.stDropList.stSingleDropInfo != null))
            {
                list = m_stZone_ActExtractReward_Response.stDropList.stSingleDropInfo;
            }
            base.Notify(iResult, list);
        }
        else
        {
            // On failure the error is logged and shown as a notice for the result code; listeners
            // are not called.
            UnityMiddleWare.LogError("boxOpen Error -->" + iResult);
            NoticeManager.Instance.PopNotice(string.Empty, iResult, Display.ColorTag.Tone9, App.Smithy.NoticeStyle.DefaultParam);
        }
    }

    public override int RegisterHandler()
    {
        return Display.HandlerRegistry.GetInstance().AddHandler(ProtocolMsgID.MSGID_ZONE_ACTEXTRACTREWARD_RESPONSE, this);
    }
}

[Obfuscation(Exclude=true)]
public class ActScoreRankGetRewardProtocolHandler : Display.ProtocolHandlerBase
{
    public override void OnRecvProtoMsg(ProtocolCSMsg msg)
    {
        Zone_GetActRankReward_Response m_stZone_GetActRankReward_Response = msg.m_stMsgBody.m_stZone_GetActRankReward_Response;
        int iResult = m_stZone_GetActRankReward_Response.iResult;
        if (iResult == 0)
        {
            // This writes a fixed 1 as the batch's activity value, where the activity reward
            // handler stores the reward ID.
            Activities.ActivityManager.GetInstance().SetActivityValue(m_stZone_GetActRankReward_Response.iBatchId, 1);
            if ((m_stZone_GetActRankReward_Response.stDropList != null) && (m_stZone_GetActRankReward_Response.stDropList.stSingleDropInfo != null))
            {
                // Each drop becomes one line using the same steps as the other reward handlers,
                // and all lines appear in one notice.
                List<Display.LocalizedText2> contentList = new List<Display.LocalizedText2>();
                for (int i = 0; i < m_stZone_GetActRankReward_Response.stDropList.stSingleDropInfo.Count; i++)
                {
                    SingleDropInfo m_stDropInfo = m_stZone_GetActRankReward_Response.stDropList.stSingleDropInfo[i];
                    ECONOMY_RESOURCE_TYPE qtype = ConfigTypeConverter.ConvertResourceType(m_stDropInfo.iDropType);
                    string qmString = QMNGUITools.GetColoredName(qtype, m_stDropInfo.iDropID);
                    qmString = qmString.Replace("[ec0c0c]", "[c982ff]");
                    qmString = qmString.Replace("[00ccff]", "[f0d203]");
                    qmString = qmString.Replace("[c982ff]", "[ec0c0c]");
                    qmString = qmString.Replace("[00ff00]", "[88f6d2]");
                    string amountText = new Display.LocalizedText2("x " + m_stDropInfo.iDropAmt.ToString(), Display.ColorTag.Tone14).GetText();
                    string prefixText = QMConfigCenter.Instance.TextConfigManager.GetStringByTextID(0x3c01);
                    prefixText = new Display.LocalizedText2(prefixText, Display.ColorTag.Tone14).GetText();
                    string noticeText = prefixText + qmString + amountText;
                    if (((qtype == ECONOMY_RESOURCE_TYPE.DIAMOND) || (qtype == ECONOMY_RESOURCE_TYPE.GOLD)) || (qtype == ECONOMY_RESOURCE_TYPE.STAMINA))
                    {
                        qmString.Replace("[-]", string.Empty);
                        qmString.Replace(EncodedStringCache.gt(), string.Empty);
                        noticeText = prefixText + " " + qmString + " " + amountText;
                    }
                    Display.LocalizedText2 item = new Display.LocalizedText2(noticeText);
                    contentList.Add(item);
                }
                NoticeManager.Instance.PopNotice(string.Empty, new Display.LocalizedText2(string.Empty, Display.ColorTag.Tone1), contentList, Vector3.zero, App.Smithy.NoticeStyle.C);
            }
            // Success is reported with no payload; the drops are shown to the player but not
            // passed to listeners.
            base.Notify(iResult, null);
        }
        else
        {
            // Failure logs the code and pops a Tone9 notice for it, without notifying listeners.
            UnityMiddleWare.LogError("boxOpen Error -->" + iResult);
            NoticeManager.Instance.PopNotice(string.Empty, iResult, Display.ColorTag.Tone9, App.Smithy.NoticeStyle.DefaultParam);
        }
    }

    public override int RegisterHandler()
    {
        return Display.HandlerRegistry.GetInstance().AddHandler(ProtocolMsgID.MSGID_ZONE_GETACTRANKREWARD_RESPONSE, this);
    }
}
