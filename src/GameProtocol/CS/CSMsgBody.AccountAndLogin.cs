/*
 * Holds one part of a protobuf-net message body that carries a large set of optional sub-messages,
 * each under a fixed field number from 1 to 67. Every member is a plain reference slot that stays
 * null until a caller assigns it or the deserializer reads its tag. Null slots are left out of the
 * encoded bytes. Decoding first creates the object through the empty constructor and then fills
 * members as their tags arrive. Tags that match no member are kept in the extension object reached
 * through IExtensible, so they survive a decode followed by a re-encode, and nothing in this part
 * stops several payloads from being set at once.
 */
using ProtoBuf;

namespace GameProtocol.CS
{
  public partial class CSMsgBody : IExtensible
  {
    /// <summary>
    /// protobuf-net creates instances through this parameterless constructor when decoding, so
    /// every payload slot starts null and only the tags present in the input become non-null.
    /// </summary>
    public CSMsgBody() {}
    /// <summary>
    /// Explicit implementation that gives protobuf-net the holder for unknown fields; with
    /// createIfMissing false it may return null when nothing unknown was read, with true it
    /// allocates the holder and stores it back into extensionObject through the ref argument.
    /// </summary>
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    /// <summary>
    /// Starts null and is filled only by the call above; it keeps fields whose tags match no
    /// member, and the serializer writes them out again on re-encode instead of dropping them.
    /// </summary>
    IExtension extensionObject;

    /// <summary>
    /// Backing fields start null, matching the DefaultValue(null) attribute below, so a fresh
    /// object and a decoded one that lacked this tag look the same to callers.
    /// </summary>
    private AccountDB_AddAccount_Request _m_stAccountDB_AddAccount_Request = null;
    /// <summary>
    /// Tag 1 with wire type 2 (length-delimited, which is what the Default format gives a nested
    /// contract type) yields key 1*8+2 = 10, one byte 0x0A; the tag, not the property name,
    /// identifies the member on the wire, so renumbering breaks existing encodings while renaming
    /// the property does not.
    /// </summary>
    [ProtoMember(1, IsRequired = false, Name=@"m_stAccountDB_AddAccount_Request", DataFormat = DataFormat.Default)]
    [System.ComponentModel.DefaultValue(null)]
    public AccountDB_AddAccount_Request m_stAccountDB_AddAccount_Request
    {
      // Returns the stored reference as is, without a copy, so changes made through it show up
      // when this body is next serialized.
      get { return _m_stAccountDB_AddAccount_Request; }
      // Stores the caller's instance by reference, so later edits by the caller are seen here;
      // assigning null removes the payload from the next encoding.
      set { _m_stAccountDB_AddAccount_Request = value; }
    }
    private AccountDB_AddAccount_Response _m_stAccountDB_AddAccount_Response = null;
    /// <summary>
    /// IsRequired = false lets decoding succeed when tag 2 is absent, and the member then stays
    /// null; its key is 2*8+2 = 18 (0x12).
    /// </summary>
    [ProtoMember(2, IsRequired = false, Name=@"m_stAccountDB_AddAccount_Response", DataFormat = DataFormat.Default)]
    [System.ComponentModel.DefaultValue(null)]
    public AccountDB_AddAccount_Response m_stAccountDB_AddAccount_Response
    {
      get { return _m_stAccountDB_AddAccount_Response; }
      set { _m_stAccountDB_AddAccount_Response = value; }
    }
    private AccountDB_DeleteAccount_Request _m_stAccountDB_Delete_Request = null;
    /// <summary>
    /// The Name string is the field name protobuf-net uses when it describes the schema; the binary
    /// bytes carry only tag 3, as key 26 (0x1A).
    /// </summary>
    [ProtoMember(3, IsRequired = false, Name=@"m_stAccountDB_Delete_Request", DataFormat = DataFormat.Default)]
    [System.ComponentModel.DefaultValue(null)]
    public AccountDB_DeleteAccount_Request m_stAccountDB_Delete_Request
    {
      get { return _m_stAccountDB_Delete_Request; }
      set { _m_stAccountDB_Delete_Request = value; }
    }
    private AccountDB_DeleteAccount_Response _m_stAccountDB_Delete_Response = null;
    /// <summary>
    /// A non-null but empty response is still written as key 34 followed by a length of 0, so the
    /// receiver gets a non-null object; only null leaves tag 4 out entirely.
    /// </summary>
    [ProtoMember(4, IsRequired = false, Name=@"m_stAccountDB_Delete_Response", DataFormat = DataFormat.Default)]
    [System.ComponentModel.DefaultValue(null)]
    public AccountDB_DeleteAccount_Response m_stAccountDB_Delete_Response
    {
      get { return _m_stAccountDB_Delete_Response; }
      set { _m_stAccountDB_Delete_Response = value; }
    }
    private AccountDB_FetchAccount_Request _m_stAccountDB_Fetch_Request = null;
    /// <summary>
    /// If tag 5 appears twice in one input, protobuf merge rules fold the second occurrence into
    /// the instance built from the first instead of replacing it.
    /// </summary>
    [ProtoMember(5, IsRequired = false, Name=@"m_stAccountDB_Fetch_Request", DataFormat = DataFormat.Default)]
    [System.ComponentModel.DefaultValue(null)]
    public AccountDB_FetchAccount_Request m_stAccountDB_Fetch_Request
    {
      get { return _m_stAccountDB_Fetch_Request; }
      set { _m_stAccountDB_Fetch_Request = value; }
    }
    private AccountDB_FetchAccount_Response _m_stAccountDB_Fetch_Response = null;
    /// <summary>
    /// Tag 6 gives key 6*8+2 = 50 (0x32); like every member here it is a nested message, so it is
    /// written as a length prefix followed by its own encoded fields.
    /// </summary>
    [ProtoMember(6, IsRequired = false, Name=@"m_stAccountDB_Fetch_Response", DataFormat = DataFormat.Default)]
    [System.ComponentModel.DefaultValue(null)]
    public AccountDB_FetchAccount_Response m_stAccountDB_Fetch_Response
    {
      get { return _m_stAccountDB_Fetch_Response; }
      set { _m_stAccountDB_Fetch_Response = value; }
    }
    private AccountDB_UpdateAccount_Request _m_stAccountDB_Update_Request = null;
    /// <summary>
    /// Tag 7, key 58 (0x3A); decoding this tag creates a fresh instance and stores it through the
    /// setter below.
    /// </summary>
    [ProtoMember(7, IsRequired = false, Name=@"m_stAccountDB_Update_Request", DataFormat = DataFormat.Default)]
    [System.ComponentModel.DefaultValue(null)]
    public AccountDB_UpdateAccount_Request m_stAccountDB_Update_Request
    {
      get { return _m_stAccountDB_Update_Request; }
      set { _m_stAccountDB_Update_Request = value; }
    }
    private AccountDB_UpdateAccount_Response _m_stAccountDB_Update_Response = null;
    /// <summary>
    /// Tag 8, key 66 (0x42); the DefaultValue(null) attribute tells the serializer that null is the
    /// value to skip.
    /// </summary>
    [ProtoMember(8, IsRequired = false, Name=@"m_stAccountDB_Update_Response", DataFormat = DataFormat.Default)]
    [System.ComponentModel.DefaultValue(null)]
    public AccountDB_UpdateAccount_Response m_stAccountDB_Update_Response
    {
      get { return _m_stAccountDB_Update_Response; }
      set { _m_stAccountDB_Update_Response = value; }
    }
    private RegAuth_RegAccount_Request _m_stRegAuth_RegAccount_Request = null;
    /// <summary>
    /// Tag 9, key 74 (0x4A); members are written in ascending tag order, so this one follows tags 1
    /// to 8 when several are set.
    /// </summary>
    [ProtoMember(9, IsRequired = false, Name=@"m_stRegAuth_RegAccount_Request", DataFormat = DataFormat.Default)]
    [System.ComponentModel.DefaultValue(null)]
    public RegAuth_RegAccount_Request m_stRegAuth_RegAccount_Request
    {
      get { return _m_stRegAuth_RegAccount_Request; }
      set { _m_stRegAuth_RegAccount_Request = value; }
    }
    private RegAuth_RegAccount_Response _m_stRegAuth_RegAccount_Response = null;
    [ProtoMember(10, IsRequired = false, Name=@"m_stRegAuth_RegAccount_Response", DataFormat = DataFormat.Default)]
    [System.ComponentModel.DefaultValue(null)]
    public RegAuth_RegAccount_Response m_stRegAuth_RegAccount_Response
    {
      get { return _m_stRegAuth_RegAccount_Response; }
      set { _m_stRegAuth_RegAccount_Response = value; }
    }
    private RegAuth_AuthAccount_Request _m_stRegAuth_AuthAccount_Request = null;
    [ProtoMember(11, IsRequired = false, Name=@"m_stRegAuth_AuthAccount_Request", DataFormat = DataFormat.Default)]
    [System.ComponentModel.DefaultValue(null)]
    public RegAuth_AuthAccount_Request m_stRegAuth_AuthAccount_Request
    {
      get { return _m_stRegAuth_AuthAccount_Request; }
      set { _m_stRegAuth_AuthAccount_Request = value; }
    }
    private RegAuth_AuthAccount_Response _m_stRegAuth_AuthAccount_Response = null;
    /// <summary>
    /// Tag 12, key 98 (0x62); an absent tag leaves this slot null, which is the same state as never
    /// having set it.
    /// </summary>
    [ProtoMember(12, IsRequired = false, Name=@"m_stRegAuth_AuthAccount_Response", DataFormat = DataFormat.Default)]
    [System.ComponentModel.DefaultValue(null)]
    public RegAuth_AuthAccount_Response m_stRegAuth_AuthAccount_Response
    {
      get { return _m_stRegAuth_AuthAccount_Response; }
      set { _m_stRegAuth_AuthAccount_Response = value; }
    }
    private RegAuth_UpdateLastWorld_Request _m_stRegAuth_UpdateLastWorld_Request = null;
    [ProtoMember(13, IsRequired = false, Name=@"m_stRegAuth_UpdateLastWorld_Request", DataFormat = DataFormat.Default)]
    [System.ComponentModel.DefaultValue(null)]
    public RegAuth_UpdateLastWorld_Request m_stRegAuth_UpdateLastWorld_Request
    {
      get { return _m_stRegAuth_UpdateLastWorld_Request; }
      set { _m_stRegAuth_UpdateLastWorld_Request = value; }
    }
    private RegAuth_UpdateLastWorld_Response _m_stRegAuth_UpdateAccount_Response = null;
    /// <summary>
    /// Tag 14 holds a RegAuth_UpdateLastWorld_Response under the name shown; it is key 114 (0x72)
    /// on the wire and decodes into this type whatever the property is called.
    /// </summary>
    [ProtoMember(14, IsRequired = false, Name=@"m_stRegAuth_UpdateAccount_Response", DataFormat = DataFormat.Default)]
    [System.ComponentModel.DefaultValue(null)]
    public RegAuth_UpdateLastWorld_Response m_stRegAuth_UpdateAccount_Response
    {
      get { return _m_stRegAuth_UpdateAccount_Response; }
      set { _m_stRegAuth_UpdateAccount_Response = value; }
    }
    private RegAuth_BindActiveCode_Request _m_stRegAuth_BindActiveCode_Request = null;
    /// <summary>
    /// Tag 15 is the last member whose key fits in one varint byte: 15*8+2 = 122 (0x7A).
    /// </summary>
    [ProtoMember(15, IsRequired = false, Name=@"m_stRegAuth_BindActiveCode_Request", DataFormat = DataFormat.Default)]
    [System.ComponentModel.DefaultValue(null)]
    public RegAuth_BindActiveCode_Request m_stRegAuth_BindActiveCode_Request
    {
      get { return _m_stRegAuth_BindActiveCode_Request; }
      set { _m_stRegAuth_BindActiveCode_Request = value; }
    }
    private RegAuth_BindActiveCode_Response _m_stRegAuth_BindActiveCode_Response = null;
    /// <summary>
    /// From tag 16 on, keys take two bytes: 16*8+2 = 130, written as varint 0x82 0x01, so each set
    /// member from here costs one byte more of overhead than tags 1 to 15.
    /// </summary>
    [ProtoMember(16, IsRequired = false, Name=@"m_stRegAuth_BindActiveCode_Response", DataFormat = DataFormat.Default)]
    [System.ComponentModel.DefaultValue(null)]
    public RegAuth_BindActiveCode_Response m_stRegAuth_BindActiveCode_Response
    {
      get { return _m_stRegAuth_BindActiveCode_Response; }
      set { _m_stRegAuth_BindActiveCode_Response = value; }
    }
    private RegAuth_UpdateServerInfo_Request _m_stRegAuth_UpdateServerInfo_Request = null;
    /// <summary>
    /// Tag 17, key 138, written as 0x8A 0x01.
    /// </summary>
    [ProtoMember(17, IsRequired = false, Name=@"m_stRegAuth_UpdateServerInfo_Request", DataFormat = DataFormat.Default)]
    [System.ComponentModel.DefaultValue(null)]
    public RegAuth_UpdateServerInfo_Request m_stRegAuth_UpdateServerInfo_Request
    {
      get { return _m_stRegAuth_UpdateServerInfo_Request; }
      set { _m_stRegAuth_UpdateServerInfo_Request = value; }
    }
    private RegAuth_UpdateServerInfo_Response _m_stRegAuth_UpdateServerInfo_Response = null;
    /// <summary>
    /// Tag 18, key 146, written as 0x92 0x01.
    /// </summary>
    [ProtoMember(18, IsRequired = false, Name=@"m_stRegAuth_UpdateServerInfo_Response", DataFormat = DataFormat.Default)]
    [System.ComponentModel.DefaultValue(null)]
    public RegAuth_UpdateServerInfo_Response m_stRegAuth_UpdateServerInfo_Response
    {
      get { return _m_stRegAuth_UpdateServerInfo_Response; }
      set { _m_stRegAuth_UpdateServerInfo_Response = value; }
    }
    private AccountDB_BindActiveCode_Request _m_stAccountDB_BindActiveCode_Request = null;
    /// <summary>
    /// Tag 19, key 154, written as 0x9A 0x01; the low seven bits of 154 are 26 (0x1A), with the
    /// continuation bit added to give 0x9A.
    /// </summary>
    [ProtoMember(19, IsRequired = false, Name=@"m_stAccountDB_BindActiveCode_Request", DataFormat = DataFormat.Default)]
    [System.ComponentModel.DefaultValue(null)]
    public AccountDB_BindActiveCode_Request m_stAccountDB_BindActiveCode_Request
    {
      get { return _m_stAccountDB_BindActiveCode_Request; }
      set { _m_stAccountDB_BindActiveCode_Request = value; }
    }
    private AccountDB_BindActiveCode_Response _m_stAccountDB_BindActiveCode_Response = null;
    /// <summary>
    /// Tag 20, key 162, written as 0xA2 0x01.
    /// </summary>
    [ProtoMember(20, IsRequired = false, Name=@"m_stAccountDB_BindActiveCode_Response", DataFormat = DataFormat.Default)]
    [System.ComponentModel.DefaultValue(null)]
    public AccountDB_BindActiveCode_Response m_stAccountDB_BindActiveCode_Response
    {
      get { return _m_stAccountDB_BindActiveCode_Response; }
      set { _m_stAccountDB_BindActiveCode_Response = value; }
    }
    private CreateRole_Account_Request _m_stAccountCreateRoleRequest = null;
    /// <summary>
    /// Tag 21, key 170, written as 0xAA 0x01; the property's naming pattern differs from the
    /// members above, and the pattern has no effect on encoding.
    /// </summary>
    [ProtoMember(21, IsRequired = false, Name=@"m_stAccountCreateRoleRequest", DataFormat = DataFormat.Default)]
    [System.ComponentModel.DefaultValue(null)]
    public CreateRole_Account_Request m_stAccountCreateRoleRequest
    {
      get { return _m_stAccountCreateRoleRequest; }
      set { _m_stAccountCreateRoleRequest = value; }
    }
    private CreateRole_Account_Response _m_stAccountCreateRoleResponse = null;
    [ProtoMember(22, IsRequired = false, Name=@"m_stAccountCreateRoleResponse", DataFormat = DataFormat.Default)]
    [System.ComponentModel.DefaultValue(null)]
    public CreateRole_Account_Response m_stAccountCreateRoleResponse
    {
      get { return _m_stAccountCreateRoleResponse; }
      set { _m_stAccountCreateRoleResponse = value; }
    }
    private Account_ListZone_Request _m_stAccount_ListZone_Request = null;
    /// <summary>
    /// Tag 23, key 186, written as 0xBA 0x01.
    /// </summary>
    [ProtoMember(23, IsRequired = false, Name=@"m_stAccount_ListZone_Request", DataFormat = DataFormat.Default)]
    [System.ComponentModel.DefaultValue(null)]
    public Account_ListZone_Request m_stAccount_ListZone_Request
    {
      get { return _m_stAccount_ListZone_Request; }
      set { _m_stAccount_ListZone_Request = value; }
    }
    private Account_ListZone_Response _m_stAccount_ListZone_Response = null;
    [ProtoMember(24, IsRequired = false, Name=@"m_stAccount_ListZone_Response", DataFormat = DataFormat.Default)]
    [System.ComponentModel.DefaultValue(null)]
    public Account_ListZone_Response m_stAccount_ListZone_Response
    {
      get { return _m_stAccount_ListZone_Response; }
      set { _m_stAccount_ListZone_Response = value; }
    }
    private DeleteRole_Account_Request _m_stAccountDeleteRoleRequest = null;
    [ProtoMember(25, IsRequired = false, Name=@"m_stAccountDeleteRoleRequest", DataFormat = DataFormat.Default)]
    [System.ComponentModel.DefaultValue(null)]
    public DeleteRole_Account_Request m_stAccountDeleteRoleRequest
    {
      get { return _m_stAccountDeleteRoleRequest; }
      set { _m_stAccountDeleteRoleRequest = value; }
    }
    private DeleteRole_Account_Response _m_stAccountDeleteRoleResponse = null;
    [ProtoMember(26, IsRequired = false, Name=@"m_stAccountDeleteRoleResponse", DataFormat = DataFormat.Default)]
    [System.ComponentModel.DefaultValue(null)]
    public DeleteRole_Account_Response m_stAccountDeleteRoleResponse
    {
      get { return _m_stAccountDeleteRoleResponse; }
      set { _m_stAccountDeleteRoleResponse = value; }
    }
    private ListRole_Account_Request _m_stAccountListRoleRequest = null;
    [ProtoMember(27, IsRequired = false, Name=@"m_stAccountListRoleRequest", DataFormat = DataFormat.Default)]
    [System.ComponentModel.DefaultValue(null)]
    public ListRole_Account_Request m_stAccountListRoleRequest
    {
      get { return _m_stAccountListRoleRequest; }
      set { _m_stAccountListRoleRequest = value; }
    }
    private ListRole_Account_Response _m_stAccountListRoleResponse = null;
    [ProtoMember(28, IsRequired = false, Name=@"m_stAccountListRoleResponse", DataFormat = DataFormat.Default)]
    [System.ComponentModel.DefaultValue(null)]
    public ListRole_Account_Response m_stAccountListRoleResponse
    {
      get { return _m_stAccountListRoleResponse; }
      set { _m_stAccountListRoleResponse = value; }
    }
    private LogoutServer_Request _m_stLogoutServer_Request = null;
    /// <summary>
    /// Tag 29, key 234, written as 0xEA 0x01.
    /// </summary>
    [ProtoMember(29, IsRequired = false, Name=@"m_stLogoutServer_Request", DataFormat = DataFormat.Default)]
    [System.ComponentModel.DefaultValue(null)]
    public LogoutServer_Request m_stLogoutServer_Request
    {
      get { return _m_stLogoutServer_Request; }
      set { _m_stLogoutServer_Request = value; }
    }
    private LogoutServer_Response _m_stLogoutServer_Response = null;
    [ProtoMember(30, IsRequired = false, Name=@"m_stLogoutServer_Response", DataFormat = DataFormat.Default)]
    [System.ComponentModel.DefaultValue(null)]
    public LogoutServer_Response m_stLogoutServer_Response
    {
      get { return _m_stLogoutServer_Response; }
      set { _m_stLogoutServer_Response = value; }
    }
    private World_ZoneChanged_Notify _m_stWorld_ZoneChanged_Notify = null;
    /// <summary>
    /// Tag 31, key 250, written as 0xFA 0x01; unlike its neighbours it has no Response partner at
    /// the next tag, and tag 32 starts a new Request/Response pair.
    /// </summary>
    [ProtoMember(31, IsRequired = false, Name=@"m_stWorld_ZoneChanged_Notify", DataFormat = DataFormat.Default)]
    [System.ComponentModel.DefaultValue(null)]
    public World_ZoneChanged_Notify m_stWorld_ZoneChanged_Notify
    {
      get { return _m_stWorld_ZoneChanged_Notify; }
      set { _m_stWorld_ZoneChanged_Notify = value; }
    }
    private World_CreateRole_Request _m_stWorld_CreateRole_Request = null;
    /// <summary>
    /// Tag 32, key 258, written as 0x82 0x02; the second varint byte now reaches 2 because 258 =
    /// 2*128 + 2.
    /// </summary>
    [ProtoMember(32, IsRequired = false, Name=@"m_stWorld_CreateRole_Request", DataFormat = DataFormat.Default)]
    [System.ComponentModel.DefaultValue(null)]
    public World_CreateRole_Request m_stWorld_CreateRole_Request
    {
      get { return _m_stWorld_CreateRole_Request; }
      // Setting this clears no other member; several payloads can be non-null together, and all of
      // them are encoded in tag order.
      set { _m_stWorld_CreateRole_Request = value; }
    }
    private World_CreateRole_Response _m_stWorld_CreateRole_Response = null;
    [ProtoMember(33, IsRequired = false, Name=@"m_stWorld_CreateRole_Response", DataFormat = DataFormat.Default)]
    [System.ComponentModel.DefaultValue(null)]
    public World_CreateRole_Response m_stWorld_CreateRole_Response
    {
      get { return _m_stWorld_CreateRole_Response; }
      set { _m_stWorld_CreateRole_Response = value; }
    }
    private World_FetchRole_Request _m_stWorld_FetchRole_Request = null;
    [ProtoMember(34, IsRequired = false, Name=@"m_stWorld_FetchRole_Request", DataFormat = DataFormat.Default)]
    [System.ComponentModel.DefaultValue(null)]
    public World_FetchRole_Request m_stWorld_FetchRole_Request
    {
      get { return _m_stWorld_FetchRole_Request; }
      set { _m_stWorld_FetchRole_Request = value; }
    }
    private World_FetchRole_Response _m_stWorld_FetchRole_Response = null;
    [ProtoMember(35, IsRequired = false, Name=@"m_stWorld_FetchRole_Response", DataFormat = DataFormat.Default)]
    [System.ComponentModel.DefaultValue(null)]
    public World_FetchRole_Response m_stWorld_FetchRole_Response
    {
      get { return _m_stWorld_FetchRole_Response; }
      set { _m_stWorld_FetchRole_Response = value; }
    }
    private Zone_Logout_Notify _m_stZone_Logout_Notify = null;
    /// <summary>
    /// Tag 36, key 290, written as 0xA2 0x02; it is a lone Notify between the UpdateRole and
    /// FetchRole pairs.
    /// </summary>
    [ProtoMember(36, IsRequired = false, Name=@"m_stZone_Logout_Notify", DataFormat = DataFormat.Default)]
    [System.ComponentModel.DefaultValue(null)]
    public Zone_Logout_Notify m_stZone_Logout_Notify
    {
      get { return _m_stZone_Logout_Notify; }
      set { _m_stZone_Logout_Notify = value; }
    }
    private World_UpdateRole_Request _m_stWorld_UpdateRole_Request = null;
    [ProtoMember(37, IsRequired = false, Name=@"m_stWorld_UpdateRole_Request", DataFormat = DataFormat.Default)]
    [System.ComponentModel.DefaultValue(null)]
    public World_UpdateRole_Request m_stWorld_UpdateRole_Request
    {
      get { return _m_stWorld_UpdateRole_Request; }
      set { _m_stWorld_UpdateRole_Request = value; }
    }
    private World_UpdateRole_Response _m_stWorld_UpdateRole_Response = null;
    [ProtoMember(38, IsRequired = false, Name=@"m_stWorld_UpdateRole_Response", DataFormat = DataFormat.Default)]
    [System.ComponentModel.DefaultValue(null)]
    public World_UpdateRole_Response m_stWorld_UpdateRole_Response
    {
      get { return _m_stWorld_UpdateRole_Response; }
      set { _m_stWorld_UpdateRole_Response = value; }
    }
    private Zone_GetFriendInfo_Request _m_stZone_GetFriendInfo_Request = null;
    [ProtoMember(39, IsRequired = false, Name=@"m_stZone_GetFriendInfo_Request", DataFormat = DataFormat.Default)]
    [System.ComponentModel.DefaultValue(null)]
    public Zone_GetFriendInfo_Request m_stZone_GetFriendInfo_Request
    {
      get { return _m_stZone_GetFriendInfo_Request; }
      set { _m_stZone_GetFriendInfo_Request = value; }
    }
    private Zone_GetFriendInfo_Response _m_stZone_GetFriendInfo_Response = null;
    /// <summary>
    /// Tag 40, key 322, written as 0xC2 0x02.
    /// </summary>
    [ProtoMember(40, IsRequired = false, Name=@"m_stZone_GetFriendInfo_Response", DataFormat = DataFormat.Default)]
    [System.ComponentModel.DefaultValue(null)]
    public Zone_GetFriendInfo_Response m_stZone_GetFriendInfo_Response
    {
      get { return _m_stZone_GetFriendInfo_Response; }
      set { _m_stZone_GetFriendInfo_Response = value; }
    }
    private Zone_LoginServer_Request _m_stZone_LoginServer_Request = null;
    [ProtoMember(41, IsRequired = false, Name=@"m_stZone_LoginServer_Request", DataFormat = DataFormat.Default)]
    [System.ComponentModel.DefaultValue(null)]
    public Zone_LoginServer_Request m_stZone_LoginServer_Request
    {
      get { return _m_stZone_LoginServer_Request; }
      set { _m_stZone_LoginServer_Request = value; }
    }
    private Zone_LoginServer_Response _m_stZone_LoginServer_Response = null;
    [ProtoMember(42, IsRequired = false, Name=@"m_stZone_LoginServer_Response", DataFormat = DataFormat.Default)]
    [System.ComponentModel.DefaultValue(null)]
    public Zone_LoginServer_Response m_stZone_LoginServer_Response
    {
      get { return _m_stZone_LoginServer_Response; }
      set { _m_stZone_LoginServer_Response = value; }
    }
    private World_KickRole_Request _m_stWorld_KickRole_Request = null;
    [ProtoMember(43, IsRequired = false, Name=@"m_stWorld_KickRole_Request", DataFormat = DataFormat.Default)]
    [System.ComponentModel.DefaultValue(null)]
    public World_KickRole_Request m_stWorld_KickRole_Request
    {
      get { return _m_stWorld_KickRole_Request; }
      set { _m_stWorld_KickRole_Request = value; }
    }
    private World_KickRole_Response _m_stWorld_KickRole_Response = null;
    [ProtoMember(44, IsRequired = false, Name=@"m_stWorld_KickRole_Response", DataFormat = DataFormat.Default)]
    [System.ComponentModel.DefaultValue(null)]
    public World_KickRole_Response m_stWorld_KickRole_Response
    {
      get { return _m_stWorld_KickRole_Response; }
      set { _m_stWorld_KickRole_Response = value; }
    }
    private Zone_OnlineRole_Request _m_stZone_OnlineRole_Request = null;
    /// <summary>
    /// Tag 45, key 362, written as 0xEA 0x02; tag 46 holds a different request type, so the
    /// numbering does not require request and response to alternate.
    /// </summary>
    [ProtoMember(45, IsRequired = false, Name=@"m_stZone_OnlineRole_Request", DataFormat = DataFormat.Default)]
    [System.ComponentModel.DefaultValue(null)]
    public Zone_OnlineRole_Request m_stZone_OnlineRole_Request
    {
      get { return _m_stZone_OnlineRole_Request; }
      // Returns null both when tag 45 was absent from the input and when it was never set, so
      // callers cannot tell these cases apart.
      set { _m_stZone_OnlineRole_Request = value; }
    }
    private World_OnlineStat_Request _m_stWorld_OnlineStat_Request = null;
    [ProtoMember(46, IsRequired = false, Name=@"m_stWorld_OnlineStat_Request", DataFormat = DataFormat.Default)]
    [System.ComponentModel.DefaultValue(null)]
    public World_OnlineStat_Request m_stWorld_OnlineStat_Request
    {
      get { return _m_stWorld_OnlineStat_Request; }
      set { _m_stWorld_OnlineStat_Request = value; }
    }
    private World_OnlineStat_Response _m_stWorld_OnlineStat_Response = null;
    [ProtoMember(47, IsRequired = false, Name=@"m_stWorld_OnlineStat_Response", DataFormat = DataFormat.Default)]
    [System.ComponentModel.DefaultValue(null)]
    public World_OnlineStat_Response m_stWorld_OnlineStat_Response
    {
      get { return _m_stWorld_OnlineStat_Response; }
      set { _m_stWorld_OnlineStat_Response = value; }
    }
    private Zone_GameMaster_Request _m_stZone_GameMaster_Request = null;
    [ProtoMember(48, IsRequired = false, Name=@"m_stZone_GameMaster_Request", DataFormat = DataFormat.Default)]
    [System.ComponentModel.DefaultValue(null)]
    public Zone_GameMaster_Request m_stZone_GameMaster_Request
    {
      get { return _m_stZone_GameMaster_Request; }
      set { _m_stZone_GameMaster_Request = value; }
    }
    private Zone_GameMaster_Response _m_stZone_GameMaster_Response = null;
    [ProtoMember(49, IsRequired = false, Name=@"m_stZone_GameMaster_Response", DataFormat = DataFormat.Default)]
    [System.ComponentModel.DefaultValue(null)]
    public Zone_GameMaster_Response m_stZone_GameMaster_Response
    {
      get { return _m_stZone_GameMaster_Response; }
      set { _m_stZone_GameMaster_Response = value; }
    }
    private Zone_PveFinFight_Request _m_stZone_PveFinFight_Request = null;
    /// <summary>
    /// Tag 50, key 402, written as 0x92 0x03, since 402 = 3*128 + 18 and 18 with the continuation
    /// bit is 0x92.
    /// </summary>
    [ProtoMember(50, IsRequired = false, Name=@"m_stZone_PveFinFight_Request", DataFormat = DataFormat.Default)]
    [System.ComponentModel.DefaultValue(null)]
    public Zone_PveFinFight_Request m_stZone_PveFinFight_Request
    {
      get { return _m_stZone_PveFinFight_Request; }
      set { _m_stZone_PveFinFight_Request = value; }
    }
    private Zone_PveFinFight_Response _m_stZone_PveFinFight_Response = null;
    [ProtoMember(51, IsRequired = false, Name=@"m_stZone_PveFinFight_Response", DataFormat = DataFormat.Default)]
    [System.ComponentModel.DefaultValue(null)]
    public Zone_PveFinFight_Response m_stZone_PveFinFight_Response
    {
      get { return _m_stZone_PveFinFight_Response; }
      set { _m_stZone_PveFinFight_Response = value; }
    }
    private Zone_PveStartFight_Request _m_stZone_PveStartFight_Request = null;
    [ProtoMember(52, IsRequired = false, Name=@"m_stZone_PveStartFight_Request", DataFormat = DataFormat.Default)]
    [System.ComponentModel.DefaultValue(null)]
    public Zone_PveStartFight_Request m_stZone_PveStartFight_Request
    {
      get { return _m_stZone_PveStartFight_Request; }
      set { _m_stZone_PveStartFight_Request = value; }
    }
    private Zone_PveStartFight_Response _m_stZone_PveStartFight_Response = null;
    [ProtoMember(53, IsRequired = false, Name=@"m_stZone_PveStartFight_Response", DataFormat = DataFormat.Default)]
    [System.ComponentModel.DefaultValue(null)]
    public Zone_PveStartFight_Response m_stZone_PveStartFight_Response
    {
      get { return _m_stZone_PveStartFight_Response; }
      set { _m_stZone_PveStartFight_Response = value; }
    }
    private Zone_ResourceChange_Notify _m_stZone_ResourceChange_Notify = null;
    /// <summary>
    /// Tag 54, key 434, written as 0xB2 0x03; another lone Notify between request/response pairs.
    /// </summary>
    [ProtoMember(54, IsRequired = false, Name=@"m_stZone_ResourceChange_Notify", DataFormat = DataFormat.Default)]
    [System.ComponentModel.DefaultValue(null)]
    public Zone_ResourceChange_Notify m_stZone_ResourceChange_Notify
    {
      get { return _m_stZone_ResourceChange_Notify; }
      set { _m_stZone_ResourceChange_Notify = value; }
    }
    private Zone_UpgradeEquip_Request _m_stZone_UpgradeEquip_Request = null;
    [ProtoMember(55, IsRequired = false, Name=@"m_stZone_UpgradeEquip_Request", DataFormat = DataFormat.Default)]
    [System.ComponentModel.DefaultValue(null)]
    public Zone_UpgradeEquip_Request m_stZone_UpgradeEquip_Request
    {
      get { return _m_stZone_UpgradeEquip_Request; }
      set { _m_stZone_UpgradeEquip_Request = value; }
    }
    private Zone_UpgradeEquip_Response _m_stZone_UpgradeEquip_Response = null;
    [ProtoMember(56, IsRequired = false, Name=@"m_stZone_UpgradeEquip_Response", DataFormat = DataFormat.Default)]
    [System.ComponentModel.DefaultValue(null)]
    public Zone_UpgradeEquip_Response m_stZone_UpgradeEquip_Response
    {
      get { return _m_stZone_UpgradeEquip_Response; }
      // Reassigning replaces only the reference; the previous instance is left untouched and may
      // still be held by whoever set it.
      set { _m_stZone_UpgradeEquip_Response = value; }
    }
    private Zone_KillMonster_Request _m_stZone_KillMonster_Request = null;
    [ProtoMember(57, IsRequired = false, Name=@"m_stZone_KillMonster_Request", DataFormat = DataFormat.Default)]
    [System.ComponentModel.DefaultValue(null)]
    public Zone_KillMonster_Request m_stZone_KillMonster_Request
    {
      get { return _m_stZone_KillMonster_Request; }
      set { _m_stZone_KillMonster_Request = value; }
    }
    private Zone_KillMonster_Response _m_stZone_KillMonster_Response = null;
    [ProtoMember(58, IsRequired = false, Name=@"m_stZone_KillMonster_Response", DataFormat = DataFormat.Default)]
    [System.ComponentModel.DefaultValue(null)]
    public Zone_KillMonster_Response m_stZone_KillMonster_Response
    {
      get { return _m_stZone_KillMonster_Response; }
      set { _m_stZone_KillMonster_Response = value; }
    }
    private Zone_HeroEquip_Request _m_stZone_HeroEquip_Request = null;
    /// <summary>
    /// Tag 59, key 474, written as 0xDA 0x03.
    /// </summary>
    [ProtoMember(59, IsRequired = false, Name=@"m_stZone_HeroEquip_Request", DataFormat = DataFormat.Default)]
    [System.ComponentModel.DefaultValue(null)]
    public Zone_HeroEquip_Request m_stZone_HeroEquip_Request
    {
      get { return _m_stZone_HeroEquip_Request; }
      set { _m_stZone_HeroEquip_Request = value; }
    }
    private Zone_HeroEquip_Response _m_stZone_HeroEquip_Response = null;
    [ProtoMember(60, IsRequired = false, Name=@"m_stZone_HeroEquip_Response", DataFormat = DataFormat.Default)]
    [System.ComponentModel.DefaultValue(null)]
    public Zone_HeroEquip_Response m_stZone_HeroEquip_Response
    {
      get { return _m_stZone_HeroEquip_Response; }
      set { _m_stZone_HeroEquip_Response = value; }
    }
    private Zone_HeroEmploy_Request _m_stZone_HeroEmploy_Request = null;
    [ProtoMember(61, IsRequired = false, Name=@"m_stZone_HeroEmploy_Request", DataFormat = DataFormat.Default)]
    [System.ComponentModel.DefaultValue(null)]
    public Zone_HeroEmploy_Request m_stZone_HeroEmploy_Request
    {
      get { return _m_stZone_HeroEmploy_Request; }
      set { _m_stZone_HeroEmploy_Request = value; }
    }
    private Zone_HeroEmploy_Response _m_stZone_HeroEmploy_Response = null;
    [ProtoMember(62, IsRequired = false, Name=@"m_stZone_HeroEmploy_Response", DataFormat = DataFormat.Default)]
    [System.ComponentModel.DefaultValue(null)]
    public Zone_HeroEmploy_Response m_stZone_HeroEmploy_Response
    {
      get { return _m_stZone_HeroEmploy_Response; }
      set { _m_stZone_HeroEmploy_Response = value; }
    }
    private Zone_SetFightForm_Request _m_stZone_SetFightForm_Request = null;
    [ProtoMember(63, IsRequired = false, Name=@"m_stZone_SetFightForm_Request", DataFormat = DataFormat.Default)]
    [System.ComponentModel.DefaultValue(null)]
    public Zone_SetFightForm_Request m_stZone_SetFightForm_Request
    {
      get { return _m_stZone_SetFightForm_Request; }
      set { _m_stZone_SetFightForm_Request = value; }
    }
    private Zone_SetFightForm_Response _m_stZone_SetFightForm_Response = null;
    /// <summary>
    /// Tag 64, key 514, written as 0x82 0x04.
    /// </summary>
    [ProtoMember(64, IsRequired = false, Name=@"m_stZone_SetFightForm_Response", DataFormat = DataFormat.Default)]
    [System.ComponentModel.DefaultValue(null)]
    public Zone_SetFightForm_Response m_stZone_SetFightForm_Response
    {
      get { return _m_stZone_SetFightForm_Response; }
      set { _m_stZone_SetFightForm_Response = value; }
    }
    private Zone_SellUserItem_Request _m_stZone_SellUserItem_Request = null;
    [ProtoMember(65, IsRequired = false, Name=@"m_stZone_SellUserItem_Request", DataFormat = DataFormat.Default)]
    [System.ComponentModel.DefaultValue(null)]
    public Zone_SellUserItem_Request m_stZone_SellUserItem_Request
    {
      get { return _m_stZone_SellUserItem_Request; }
      set { _m_stZone_SellUserItem_Request = value; }
    }
    private Zone_SellUserItem_Response _m_stZone_SellUserItem_Response = null;
    [ProtoMember(66, IsRequired = false, Name=@"m_stZone_SellUserItem_Response", DataFormat = DataFormat.Default)]
    [System.ComponentModel.DefaultValue(null)]
    public Zone_SellUserItem_Response m_stZone_SellUserItem_Response
    {
      get { return _m_stZone_SellUserItem_Response; }
      set { _m_stZone_SellUserItem_Response = value; }
    }
    private Zone_UpgradeSkill_Request _m_stZone_UpgradeSkill_Request = null;
    /// <summary>
    /// Tag 67, key 538, written as 0x9A 0x04; keys stay at two bytes up to tag 2047 (2047*8+2 =
    /// 16378, below 16384), and any new member needs a tag that no other member of CSMsgBody uses
    /// in any part of the partial class, because protobuf-net rejects duplicate tags.
    /// </summary>
    [ProtoMember(67, IsRequired = false, Name=@"m_stZone_UpgradeSkill_Request", DataFormat = DataFormat.Default)]
    [System.ComponentModel.DefaultValue(null)]
    public Zone_UpgradeSkill_Request m_stZone_UpgradeSkill_Request
    {
      get { return _m_stZone_UpgradeSkill_Request; }
      // Like every setter here it accepts null, which leaves tag 67 out of the encoded body.
      set { _m_stZone_UpgradeSkill_Request = value; }
    }
  }
}
