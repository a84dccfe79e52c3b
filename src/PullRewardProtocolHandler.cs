/*
 * Handles the response to claiming a big level's star reward. On result 0 it marks the reward
 * index as taken in that level's BigLevelInfo, refreshes the big-level reward screen when it is
 * open and active, then builds one coloured line per dropped item and pops them together in one
 * notice. Failures are only logged, and Notify is not called.
 */
using App.Smithy;
using Battle2;
using Display;
using GameProtocol;
using GameProtocol.CS;
using Strings;
using System.Collections.Generic;
using UnityEngine;

[System.Reflection.Obfuscation(Exclude = true)]
public class PullRewardProtocolHandler : ProtocolHandlerBase
{
    #region Constructor

    public PullRewardProtocolHandler()
    {
    }

    #endregion

    #region Method

    public override int RegisterHandler()
    {
        return HandlerRegistry.GetInstance().AddHandler(ProtocolMsgID.MSGID_ZONE_GETSTARREWARD_RESPONSE, this);
    }
    public override void OnRecvProtoMsg(ProtocolCSMsg msg)
    {
        UnityMiddleWare.Log("领取大关奖励");

        Zone_GetStarReward_Response responMsg = msg.m_stMsgBody.m_stZone_GetStarReward_Response;
        int ret = responMsg.iResult;
        if (ret == 0)
        {
            int instanceId = responMsg.iInsId;
            int rewardIndex = responMsg.iRewardIndex;
            // The server's int instance id is cast to uint to match the key type that
            // GetBigLevelInfo takes.
            LevelProgress.BigLevelInfo data = GameContext.Instance().GetPlayerData().GetLevelProgress().GetBigLevelInfo((uint)instanceId);
            data.SetRewardOver(rewardIndex);

            // 飘字
            GameObject go = RootUIManager.Instance.GetPageGameObjectByType(SCREEN_TYPE.NEWLEVEL_REWARD);
            GameObject newLevelMapScreen = RootUIManager.Instance.GetPageGameObjectByType(SCREEN_TYPE.BIGLEVEL_REWARD);
            // The page object may be missing or hidden; RefreshItem runs only when it exists and
            // is active, so a closed screen is left untouched.
            if (null != newLevelMapScreen && newLevelMapScreen.activeSelf)
            {
                newLevelMapScreen.GetComponent<BigLevelRewardScreen>().RefreshItem();
            }
            List<SingleDropInfo> drop = responMsg.stDropList.stSingleDropInfo;
            ShowFlyWords(drop);
        }
        else
        {
            UnityMiddleWare.LogError("领取大关奖励，服务器返回失败" + ret);
        }
    }

    /// <summary>
    /// Builds one text entry per drop, in list order, and shows the whole list in a single
    /// FY_NPC_DIALOG notice; an empty drop list still reaches PopNotice with an empty list.
    /// </summary>
    private void ShowFlyWords(List<SingleDropInfo> dropInfoList)
    {
        List<LocalizedText2> list = new List<LocalizedText2>();
        for (int i = 0; i < dropInfoList.Count; i++)
        {
            SingleDropInfo op = dropInfoList[i];
            // iDropType is converted once, so the coloured-name lookup and the gold/ticket check
            // below use the same resource type.
            ECONOMY_RESOURCE_TYPE type = ConfigTypeConverter.ConvertResourceType(op.iDropType);
            string name = QMNGUITools.GetColoredName(type, op.iDropID);
            // Square brackets are stripped from the coloured name before the line is assembled.
            name = name.Replace("[", "");
            name = name.Replace("]", "");
            name = name.Replace("[", "[A3E189]");
            name = name.Replace("]", "[-]");
            // The amount gets a leading plus sign and Tone14 colour; for example, iDropAmt 50
            // gives "+50".
            string content = LocalizedText2.ApplyColor("+" + op.iDropAmt.ToString(), ColorTag.Tone14);
            string getWord = LocalizedText2.GetTextByIdColored(15361, ColorTag.Tone14);
            // Default line: the localized prefix, then the name, then the amount, with nothing in
            // between.
            string finalWords = getWord + name + content;
            // Gold and ticket entries replace that default line: the name is placed between two
            // copies of EncodedStringCache.GetString226(), after the prefix and before the amount.
            if (type == ECONOMY_RESOURCE_TYPE.GOLD || type == ECONOMY_RESOURCE_TYPE.TICKET)
            {
                name = name.Replace("[A3E189]", string.Empty);
                name = name.Replace("[-]", string.Empty);
                finalWords = getWord + EncodedStringCache.GetString226() + name + EncodedStringCache.GetString226() + content;
            }
            LocalizedText2 data = new LocalizedText2(finalWords);
            list.Add(data);
        }

        NoticeManager.Instance.PopNotice(string.Empty, new LocalizedText2(string.Empty, ColorTag.Tone1), list, Vector3.zero, NoticeStyle.FY_NPC_DIALOG);
    }

    #endregion
}
