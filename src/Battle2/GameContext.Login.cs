/*
 * Keeps what the login collected on the GameContext instance: the account, its password, and the
 * role, zone and chat server addresses, each set and read through one-line accessors. Two nested
 * views, PlayerManager for the login flow and LoginData for the test server screen, keep no
 * copies. Each of their calls fetches GameContext.GetInstance() and reads or writes that
 * instance's private fields, so a value set through either view or through the instance accessors
 * lands in the same storage. Several accessors share one field: setting the account id also sets
 * the UIN, and the reconnect calls read and write the net-broken flag.
 */
using UnityEngine;

namespace Battle2
{
    // What the login keeps: the account it signed in with and the servers of the chosen world.
    public partial class GameContext
    {
        /// <summary>
        /// Built once with the class, and GetPlayerManager, GetPlayerMgr and CharacterInfo all
        /// return this one object.
        /// </summary>
        private static readonly PlayerManager s_player_manager = new PlayerManager();
        /// <summary>
        /// Holds no state of its own: every call goes to the current GameContext instance.
        /// </summary>
        private static readonly LoginData s_login_data = new LoginData();
        private string m_local_account;
        private string m_password;
        private uint m_account_id;
        private string m_role_server_ip;
        private int m_role_server_port;
        private string m_zone_server_ip;
        private int m_zone_server_port;
        private int m_zone_server_id;
        private string m_chat_server_ip;
        private int m_chat_server_port;
        private bool m_has_role;
        private uint m_uin;
        private int m_server_time_zone;
        private bool m_allow_reconnect = true;
        private int m_login_type;
        private bool m_is_net_broken;
        private int m_enter_game_time;
        private System.DateTime m_role_create_time;

        public static PlayerManager GetPlayerManager() => s_player_manager;

        public static LoginData GetLoginData() => s_login_data;

        public static PlayerManager GetPlayerMgr() => s_player_manager;

        public static PlayerManager CharacterInfo() => s_player_manager;

        public string GetLocalAccount() => this.m_local_account;

        /// <summary>
        /// Passes null through the same call that SetActivateState uses to store a session key.
        /// </summary>
        public void ClearPlayerSessionKey() => this.PlayerSessionKey(null);

        /// <summary>
        /// This and IsInGameScene both answer with the login-success check, so being in the game
        /// scene is not tracked apart from being logged in.
        /// </summary>
        public bool IsLoggedIn() => this.IsLoginSuccess();

        public bool IsInGameScene() => this.IsLoginSuccess();

        /// <summary>
        /// Sets QMConfigCenter.NeedHoldLoader to true when focus is lost and back to false when it
        /// returns.
        /// </summary>
        public void SetApplicationFocus(bool focus) => QMConfigCenter.NeedHoldLoader = !focus;

        public void SetLocalAccount(string value) => this.m_local_account = value;

        public string GetPassword() => this.m_password;

        public void SetPassword(string value) => this.m_password = value;

        /// <summary>
        /// Gives the id as decimal text, so 1024 becomes "1024"; PlayerManager.GetAccountID returns
        /// the raw uint.
        /// </summary>
        public string GetAccountId() => this.m_account_id.ToString();

        /// <summary>
        /// Writes both the account id and the UIN. A later SetUIN or LoginData.SetPlayerUin can
        /// make the two differ again.
        /// </summary>
        public void SetAccountId(uint value) => this.m_account_id = this.m_uin = value;

        public void SetRoleServerIp(string value) => this.m_role_server_ip = value;

        public void SetRoleServerPort(int value) => this.m_role_server_port = value;

        public void SetZoneServerIp(string value) => this.m_zone_server_ip = value;

        public void SetZoneServerPort(int value) => this.m_zone_server_port = value;

        public void SetZoneServerId(int value) => this.m_zone_server_id = value;

        public void SetChatServerIp(string value) => this.m_chat_server_ip = value;

        public void SetChatServerPort(int value) => this.m_chat_server_port = value;

        public void SetHasRole(bool value) => this.m_has_role = value;

        public void SetServerName(string value) => this.m_server_name = value;

        public string GetRegWorldType() => this.m_world_id.ToString();

        public string GetRegServerId() => this.m_zone_server_id.ToString();

        public string GetChannelId() => this.m_channel_name;

        public int GetLoginType() => this.m_login_type;

        public void SetActivateState(string value) => this.PlayerSessionKey(value);

        public uint GetUin() => this.m_uin;

        public void SetUIN(uint value) => this.m_uin = value;

        public int GetServerTimeOffset() => (int)this.m_server_time_offset;

        public int GetServerTimeZoneHours() => this.m_server_time_zone;

        public void SetServerTimeZone(int value) => this.m_server_time_zone = value;

        /// <summary>
        /// Reads the same flag that SetLoginFinished writes.
        /// </summary>
        public bool IsInited() => this.m_is_login_success;

        public void SetLoginFinished(bool value) => this.m_is_login_success = value;

        // A relogin is allowed while the link is broken (RootUIManager sets it with the prompt); the relogin's
        // reconnect ends the broken state (ReloginScreen), so the next lost connection relogins again.
        public bool IsAllowReconnect() => this.m_is_net_broken;

        /// <summary>
        /// Writes the same flag as SetNetBroken, so allowing a relogin and marking the link broken
        /// are one state. SetReconnectEnabled writes a different field.
        /// </summary>
        public void SetAllowReconnect(bool value) => this.m_is_net_broken = value;

        public void SetReconnectEnabled(bool value) => this.m_allow_reconnect = value;

        public bool IsNetBroken() => this.m_is_net_broken;

        public void SetNetBroken(bool value) => this.m_is_net_broken = value;

        public int GetEnterGameTime() => this.m_enter_game_time;

        public void SetEnterGameTime(int value) => this.m_enter_game_time = value;

        public void SetActiveRoleCreateTime(System.DateTime value) => this.m_role_create_time = value;

        public void RegisterNetworkHandlers() => Display.HandlerRegistry.GetInstance().RegisterAllHandlers();

        // The login's view of the context: the account and the servers BaseLogin connects to.
        public class PlayerManager
        {
            private int m_is_new_role;

            /// <summary>
            /// Looks the instance up on every call rather than caching it, so each getter sees the
            /// fields of the current context.
            /// </summary>
            private static GameContext Context() => GameContext.GetInstance();

            public string GetUserName() => Context().m_local_account;

            public string GetUserPassword() => Context().m_password;

            /// <summary>
            /// Returns the stored password, the same value as GetUserPassword.
            /// </summary>
            public string GetUserNewPassword() => Context().m_password;

            public string GetUserEmail() => string.Empty;

            /// <summary>
            /// This and GetMobleSerialID both report Unity's device unique identifier.
            /// </summary>
            public string GetUserMacAdd() => SystemInfo.deviceUniqueIdentifier;

            public string GetMobleSerialID() => SystemInfo.deviceUniqueIdentifier;

            public uint GetAccountID() => Context().m_account_id;

            /// <summary>
            /// The zone server id as text, the same value GetRegServerId gives.
            /// </summary>
            public string GetServerID() => Context().m_zone_server_id.ToString();

            public string GetRoleServerIP() => Context().m_role_server_ip;

            public int GetRoleServerPort() => Context().m_role_server_port;

            public string GetGameServerIP() => Context().m_zone_server_ip;

            public int GetGameServerPort() => Context().m_zone_server_port;

            /// <summary>
            /// The "all" server address and port are the chat server's.
            /// </summary>
            public string GetAllServerIP() => Context().m_chat_server_ip;

            public int GetAllServerPort() => Context().m_chat_server_port;

            public IntroBehaviours.BagManager GetBagManager() => Context().GetPlayerData().GetBagManager();

            public void SetAccoutType(GameProtocol.enAccountType value) => Context().AccountType(value);

            public void SetIsNewRole(int value) => this.m_is_new_role = value;

            /// <summary>
            /// The role id goes into the player data, not into a field of the context.
            /// </summary>
            public void SetRoleID(uint value) => Context().GetPlayerData().SetPlayerId(value);

            public Traps.PlayerData GetMyPlayerInfo() => Context().GetPlayerData();

            public Traps.PlayerData PackageData() => Context().GetPlayerData();
        }

        // The test server screen's view of the same login values.
        public class LoginData
        {
            private static GameContext Context() => GameContext.GetInstance();

            /// <summary>
            /// Sets only the account id, unlike GetInstance().SetAccountId, which also copies it
            /// into the UIN.
            /// </summary>
            public void SetAccountUid(uint value) => Context().m_account_id = value;

            public void SetAccountToken(string value) => Context().m_user_token = value;

            /// <summary>
            /// Shares m_uin with SetUIN and SetAccountId, so whichever of these runs last decides
            /// the value.
            /// </summary>
            public void SetPlayerUin(uint value) => Context().m_uin = value;

            public uint GetPlayerUin() => Context().m_uin;

            public void SetGwNumber(uint value) => Context().SetWorldId(value);
        }
    }
}
