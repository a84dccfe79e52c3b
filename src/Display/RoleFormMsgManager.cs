/*
 * Holds server list data. ServerInfo copies one RegAuth_ServerInfo entry into private fields and
 * exposes them through getter methods. ServerGroup holds group-level values and a list of
 * ServerInfo through same-named overload pairs, where the call without an argument reads a field
 * and the call with one argument writes it.
 */
using GameProtocol;
using System.Collections.Generic;

namespace Display
{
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

        /// <summary>
        /// A null info is logged and leaves every field at its default: 0, null, false, and the
        /// default Stage value.
        /// </summary>
        public ServerInfo(RegAuth_ServerInfo info)
        {
            if (info != null)
            {
                m_ZoneIndex = info.iWorldId;
                // Only 1 counts as having a role; any other value gives false.
                m_HaveRole = info.ishaverole == 1 ? true : false;
                m_Name = info.strServerName;
                m_RoleIP = info.strRoleServerIp;
                m_RolePort = info.iRoleServerPort;
                m_ZoneIP = info.strZoneServerIp;
                m_ZonePort = info.iZoneServerPort;
                m_ZoneServerID = info.iZoneServerID;
                m_ChatIP = info.strChatServerIp;
                m_ChatPort = info.iChatServerPort;
                // iState is cast without any range check, so a value that no Stage member names is
                // still stored.
                m_Status = (Stage)info.iState;
                // ServerState and Description have private setters, so this constructor is the
                // only place that assigns them.
                ServerState = info.iServerState;
                Description = info.strDesc;
                m_ShowId = info.iShowID;
            }
            else
            {
                UnityMiddleWare.LogError(LocalizedText2.GetTextById(10031536));
            }
        }

        public int WorldId() { return m_ZoneIndex; }

        public string ServerName() { return m_Name; }


        public string RoleServerIp() { return m_RoleIP; }

        public int RoleServerPort() { return m_RolePort; }

        public string ZoneServerIp() { return m_ZoneIP; }

        public int ZoneServerPort() { return m_ZonePort; }

        public int ZoneServerId() { return m_ZoneServerID; }

        public string ChatServerIp() { return m_ChatIP; }

        public int ChatServerPort() { return m_ChatPort; }

        public Stage ConnectionState() { return m_Status; }

        public bool HasRole() { return m_HaveRole; }

        public int ShowId() { return m_ShowId; }

        public int ServerState { get { return m_ServerState; } private set { m_ServerState = value; } }

        public string Description { get { return m_SrvMsg; } private set { m_SrvMsg = value; } }
    }

    public class ServerGroup
    {
        private uint _iWorldCount;
        private int _iDefaultWorldId;
        private string _strDesc;
        private bool _bZoneInfoUpdated;
        private int _iLastWorldId;
        private List<ServerInfo> _stWorldInfo;

        /// <summary>
        /// GroupId reads and writes _iWorldCount. Each later pair maps the same way to the field it
        /// returns: GroupType to _iDefaultWorldId, GroupName to _strDesc, IsRecommended to
        /// _bZoneInfoUpdated, and SortOrder to _iLastWorldId.
        /// </summary>
        public uint GroupId() { return _iWorldCount; }

        public void GroupId(uint value) { _iWorldCount = value; }

        public int GroupType() { return _iDefaultWorldId; }

        public void GroupType(int value) { _iDefaultWorldId = value; }

        public string GroupName() { return _strDesc; }

        public void GroupName(string value) { _strDesc = value; }

        public bool IsRecommended() { return _bZoneInfoUpdated; }

        public void IsRecommended(bool value) { _bZoneInfoUpdated = value; }

        public int SortOrder() { return _iLastWorldId; }

        public void SortOrder(int value) { _iLastWorldId = value; }

        /// <summary>
        /// Returns the stored list reference itself, which is null until set, so callers that edit
        /// it change the group's list.
        /// </summary>
        public List<ServerInfo> Servers() { return _stWorldInfo; }

        public void Servers(List<ServerInfo> value) { _stWorldInfo = value; }
    }
}
