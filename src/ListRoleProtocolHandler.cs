/*
 * Handles the reply that lists an account's roles and notifies listeners with the result code and
 * a state record; the record stays empty when the request failed.
 */
using System.Reflection;

[System.Reflection.ObfuscationAttribute(Exclude = true)]
public class ListRoleProtocolHandler : Display.ProtocolHandlerBase
{
    public ListRoleProtocolHandler()
    {}
    public override int RegisterHandler()
    {
        return Display.HandlerRegistry.GetInstance().AddHandler(GameProtocol.ProtocolMsgID.MSGID_ACCOUNT_LISTROLE_RESPONSE, this);
    }
    public override void OnRecvProtoMsg(GameProtocol.CS.ProtocolCSMsg msg)
    {
        GameProtocol.ListRole_Account_Response info = msg.m_stMsgBody.m_stAccountListRoleResponse;
        Display.StateRecord responseInfo = new Display.StateRecord();

        int result = info.iResult;
        if (result == ErrorCodeDefine.Success)
        {
            responseInfo.Flag(info.bRoleExist);
            UnityMiddleWare.Log(StringDefine.ProtocolHandle_ExeListRoleSuccess + responseInfo.Flag()+StringDefine.Common_ServerAreaCount+info.roles.Count);
            // Both the exist flag and a non-empty role list are needed. When both hold, a server
            // info update is sent and the id of roles[0] is stored as the starting role, so a
            // reply with the flag set but no roles stores nothing.
            if (responseInfo.Flag() && info.roles.Count > 0)
            {
                //角色存在,保存一下开始角色PID
                Game.Requests.UpdateServerInfoRequest.SendUpdateServerInfo();
                responseInfo.SecondCounter(info.roles[0].uRoleId);
            }
        }
        else
        {
            UnityMiddleWare.LogError(StringDefine.ProtocolHandle_ExeListRoleFail + result);
        }

        Notify(result, responseInfo);
    }
}
