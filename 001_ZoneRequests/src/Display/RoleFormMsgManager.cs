using Foundation;
using Foundation.BaseMsg;
using GameProtocol;
using System.Collections.Generic;

namespace Display
{
    /// <summary>
    /// One login server entry, built from the registration server's info. The names of the private
    /// fields do not match the public properties, so the properties are the names to rely on.
    /// </summary>
    public class ServerInfo
    {
        private int m_ZoneIndex;
        private string m_Name;
        private string m_RoleIP;
        private int m_RolePort;
        private string m_ZoneIP;
        private int m_ZonePort;
        private int m_ZoneServerID;
        private string m_ChatIP;
        private int m_ChatPort;
        private Stage m_Status;
        private bool m_HaveRole;
        private int m_ServerState;
        private string m_SrvMsg;
        private int m_ShowId;

        public ServerInfo(RegAuth_ServerInfo info)
        {
            // A null info is logged and leaves every field at its default: 0, null strings, false
            // and the default Stage.
            if (info != null)
            {
                WorldId = info.iWorldId;
                // Only the value 1 means a role exists; any other value reads as false.
                HasRole = info.ishaverole == 1 ? true : false;
                ServerName = info.strServerName;
                RoleServerIp = info.strRoleServerIp;
                RoleServerPort = info.iRoleServerPort;
                ZoneServerIp = info.strZoneServerIp;
                ZoneServerPort = info.iZoneServerPort;
                ZoneServerId = info.iZoneServerID;
                ChatServerIp = info.strChatServerIp;
                ChatServerPort = info.iChatServerPort;
                // iState is cast to Stage with no range check, so an unknown value becomes an
                // undefined Stage member.
                ConnectionState = (Stage)info.iState;
                ServerState = info.iServerState;
                Description = info.strDesc;
                ShowId = info.iShowID;
            }
            else
            {
                UnityMiddleWare.LogError(LanguageManager.Instance.GetStringById(10031536));
            }
        }

        public int WorldId { get { return m_ZoneIndex; } private set { m_ZoneIndex = value; } }

        public string ServerName { get { return m_Name; } private set { m_Name = value; } }


        public string RoleServerIp { get { return m_RoleIP; } private set { m_RoleIP = value; } }

        public int RoleServerPort { get { return m_RolePort; } private set { m_RolePort = value; } }

        public string ZoneServerIp { get { return m_ZoneIP; } private set { m_ZoneIP = value; } }

        public int ZoneServerPort { get { return m_ZonePort; } private set { m_ZonePort = value; } }

        public int ZoneServerId { get { return m_ZoneServerID; } private set { m_ZoneServerID = value; } }

        public string ChatServerIp { get { return m_ChatIP; } private set { m_ChatIP = value; } }

        public int ChatServerPort { get { return m_ChatPort; } private set { m_ChatPort = value; } }

        public Stage ConnectionState { get { return m_Status; } private set { m_Status = value; } }

        public bool HasRole { get { return m_HaveRole; } private set { m_HaveRole = value; } }

        /// <summary>
        /// Unlike the other properties, ShowId is publicly settable, so callers can change it after
        /// construction.
        /// </summary>
        public int ShowId { get { return m_ShowId; } set { m_ShowId = value; } }

        public int ServerState { get { return m_ServerState; } private set { m_ServerState = value; } }

        public string Description { get { return m_SrvMsg; } private set { m_SrvMsg = value; } }
    }

    /// <summary>
    /// A server group with its list of entries. The private field names do not match the
    /// properties, so go by the property names.
    /// </summary>
    public class ServerGroup
    {
        private uint _iWorldCount;
        private int _iDefaultWorldId;
        private string _strDesc;
        private bool _bZoneInfoUpdated;
        private int _iLastWorldId;
        private List<ServerInfo> _stWorldInfo;

        public uint GroupId { get { return _iWorldCount; } set { _iWorldCount = value; } }

        public int GroupType { get { return _iDefaultWorldId; } set { _iDefaultWorldId = value; } }

        public string GroupName { get { return _strDesc; } set { _strDesc = value; } }

        public bool IsRecommended { get { return _bZoneInfoUpdated; } set { _bZoneInfoUpdated = value; } }

        public int SortOrder { get { return _iLastWorldId; } set { _iLastWorldId = value; } }

        /// <summary>
        /// Servers is null until it is assigned; the class never creates the list itself.
        /// </summary>
        public List<ServerInfo> Servers { get { return _stWorldInfo; } set { _stWorldInfo = value; } }
    }
}
