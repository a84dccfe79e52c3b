using UnityEngine;

namespace Battle2
{
    // What the login keeps: the account it signed in with and the servers of the chosen world.
    public partial class GameContext
    {
        private static readonly PlayerManager s_player_manager = new PlayerManager();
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

        public static PlayerManager GetPlayerManager() => s_player_manager;

        public string GetLocalAccount() => this.m_local_account;

        public void SetLocalAccount(string value) => this.m_local_account = value;

        public string GetPassword() => this.m_password;

        public void SetPassword(string value) => this.m_password = value;

        public string GetAccountId() => this.m_account_id.ToString();

        public void SetAccountId(uint value) => this.m_account_id = value;

        public void SetRoleServerIp(string value) => this.m_role_server_ip = value;

        public void SetRoleServerPort(int value) => this.m_role_server_port = value;

        public void SetZoneServerIp(string value) => this.m_zone_server_ip = value;

        public void SetZoneServerPort(int value) => this.m_zone_server_port = value;

        public void SetZoneServerId(int value) => this.m_zone_server_id = value;

        public void SetChatServerIp(string value) => this.m_chat_server_ip = value;

        public void SetChatServerPort(int value) => this.m_chat_server_port = value;

        public void SetHasRole(bool value) => this.m_has_role = value;

        public void SetServerName(string value) => this.m_server_name = value;

        // The login's view of the context: the account and the servers BaseLogin connects to.
        public class PlayerManager
        {
            private int m_is_new_role;

            private static GameContext Context() => GameContext.GetInstance();

            public string GetUserName() => Context().m_local_account;

            public string GetUserPassword() => Context().m_password;

            public string GetUserNewPassword() => Context().m_password;

            public string GetUserEmail() => string.Empty;

            public string GetUserMacAdd() => SystemInfo.deviceUniqueIdentifier;

            public string GetMobleSerialID() => SystemInfo.deviceUniqueIdentifier;

            public uint GetAccountID() => Context().m_account_id;

            public int GetServerID() => Context().m_zone_server_id;

            public string GetRoleServerIP() => Context().m_role_server_ip;

            public int GetRoleServerPort() => Context().m_role_server_port;

            public string GetGameServerIP() => Context().m_zone_server_ip;

            public int GetGameServerPort() => Context().m_zone_server_port;

            public string GetAllServerIP() => Context().m_chat_server_ip;

            public int GetAllServerPort() => Context().m_chat_server_port;

            public IntroBehaviours.BagManager GetBagManager() => Context().GetPlayerData().GetBagManager();

            public void SetAccoutType(GameProtocol.enAccountType value) => Context().AccountType(value);

            public void SetIsNewRole(int value) => this.m_is_new_role = value;

            public void SetRoleID(uint value) => Context().GetPlayerData().SetPlayerId(value);
        }
    }
}
