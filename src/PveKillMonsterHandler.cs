/*
 * Handles the PVE kill-monster response by collecting its item rewards into
 * GameContext.LevelRewards, a map from monster index to a list of drops. Rewards with iItemID of 0
 * or below are skipped. Failures are only logged, and Notify is not called.
 */
using App.Smithy;
using Battle2;
using Display;
using GameProtocol;
using GameProtocol.CS;

[System.Reflection.Obfuscation(Exclude = true)]
public class PveKillMonsterHandler : ProtocolHandlerBase
{
    #region Constructor

    public PveKillMonsterHandler()
    {
    }

    #endregion

    #region Method

    public override int RegisterHandler()
    {
        return HandlerRegistry.GetInstance().AddHandler(ProtocolMsgID.MSGID_ZONE_PVEKILLMONSTER_RESPONSE, this);
    }

    public override void OnRecvProtoMsg(ProtocolCSMsg msg)
    {
        UnityMiddleWare.Log("接收击杀Moster消息");

        Zone_KillMonster_Response responMsg = msg.m_stMsgBody.m_stZone_KillMonster_Response;
        int ret = responMsg.iResult;
        if (ret == 0)
        {
            foreach (OneKillReward reward in responMsg.stRewards.stOneReward)
            {
                if (reward.iItemID > 0)
                {
                    ResourceDropInfo data = new ResourceDropInfo();
                    // The field mapping is as written: the monster index becomes both Id and the
                    // map key, iItemNum goes to Amount, and iItemID goes to Count.
                    data.Id = reward.iMonsterIndex;
                    data.ResourceType = (GameConfig.enResourceType)reward.iItemType;
                    data.Amount = reward.iItemNum;
                    data.Count = reward.iItemID;
                    // The first drop for an index creates its list, and later drops for the same
                    // index are appended; for example, two rewards with index 3 give one two-entry
                    // list under key 3.
                    if (GameContext.Instance().LevelRewards().ContainsKey(data.Id))
                    {
                        GameContext.Instance().LevelRewards()[data.Id].Add(data);
                    }
                    else
                        GameContext.Instance().LevelRewards()[data.Id] = new System.Collections.Generic.List<ResourceDropInfo>() { data };
                }
            }
        }
        else
        {
            UnityMiddleWare.LogError("kill monster 失败" + ret + "");
        }
    }

    #endregion
}
