/*
 * Handles the server's reply to a role-creation request and notifies listeners with the result
 * code and a record in both cases. On success it requests a server info update, marks the player
 * as a new role, puts the new role id and session key into the record, and sets the runtime start
 * time from the enter-game time. On failure it only logs the code, and the record stays empty.
 */
using System.Reflection;

[System.Reflection.ObfuscationAttribute(Exclude = true)]
public class CreateRoleProtocolHandler : Display.ProtocolHandlerBase
{
    public CreateRoleProtocolHandler()
    { }
    public override int RegisterHandler()
    {
        return Display.HandlerRegistry.GetInstance().AddHandler(GameProtocol.ProtocolMsgID.MSGID_ACCOUNT_CREATEROLE_RESPONSE, this);
    }
    public override void OnRecvProtoMsg(GameProtocol.CS.ProtocolCSMsg msg)
    {
        UnityMiddleWare.Log(StringDefine.ProtocolHandle_ExeCreateRole);
        GameProtocol.CreateRole_Account_Response info = msg.m_stMsgBody.m_stAccountCreateRoleResponse;
        int result = info.iResult;
        UnityMiddleWare.Log(StringDefine.ProtocolHandle_ExeCreateRoleResult + result);

        Display.NameValueRecord responseInfo = new Display.NameValueRecord();

        if (result == ErrorCodeDefine.Success)
        {
            Game.Requests.UpdateServerInfoRequest.SendUpdateServerInfo();
            Battle2.GameContext.GetPlayerManager().SetIsNewRole(1);
            responseInfo.Id(info.uRoleId);
            responseInfo.Label(info.strSessionKey);

            global::A.GameRuntime.SetStartTime(Battle2.GameContext.Instance().GetEnterGameTime());
        }       
        else
        {
            UnityMiddleWare.LogError(StringDefine.ProtocolHandle_ExeCreateRoleResult + result);
        }
        Notify(result, responseInfo);

    }
}
