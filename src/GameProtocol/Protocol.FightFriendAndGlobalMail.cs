/*
 * Protobuf-net message contracts for starting and finishing a fight against another role, and for
 * adding, fetching and revoking global mail. Each class only holds data. Protobuf-net encodes and
 * decodes its properties by the ProtoMember tag numbers, which sender and receiver must agree on,
 * while property names do not reach the binary form. Scalar fields default to 0 or null and are
 * skipped on the wire at that value, so zero and absent decode alike. Each class keeps
 * unrecognised fields in a private extension object, so they survive a decode and re-encode.
 */
namespace GameProtocol
{
    using System;
    using System.Collections.Generic;
    using ProtoBuf;
    using ProtoBuf.Meta;

	/// <summary>
	/// 角色請求開始攻擊
	/// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Zone_StartFightFriend_Request")]
    public class Zone_StartFightFriend_Request : global::ProtoBuf.IExtensible
    {

		/// <summary>
		/// 好友id
		/// </summary>
        private int _iRoleId = default(int);
        /// <summary>
        /// Tag 1 with TwosComplement is a plain varint: small positive ids take one or two bytes,
        /// while any negative id takes ten. IsRequired is false and the DefaultValue is 0, so an id
        /// of 0 is not written at all, and a receiver that reads no tag 1 gets 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iRoleId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int iRoleId
        {
            get { return _iRoleId; }
            set { _iRoleId = value; }
        }
        /// <summary>
        /// Holds fields from the stream that this contract has no member for; it stays null until
        /// protobuf-net asks for it with createIfMissing set to true.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Explicit IExtensible implementation that protobuf-net calls while reading and writing.
        /// Extensible.GetExtensionObject creates the store through the ref only when asked to, so a
        /// message with no unknown fields never allocates one.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

	/// <summary>
	/// 角色請求攻擊回覆
	/// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Zone_StartFightFriend_Response")]
    public class Zone_StartFightFriend_Response : global::ProtoBuf.IExtensible
    {

		/// <summary>
		/// 結果(0-成功,其他失敗,錯誤碼見ErrorDef.h文件
		/// </summary>
        private int _iResult = default(int);
        /// <summary>
        /// Per the field comment, 0 means success. Since 0 is also the default it is never written,
        /// so a success reply carries no tag 1 and a reply without tag 1 reads as success.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iResult", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int iResult
        {
            get { return _iResult; }
            set { _iResult = value; }
        }

		/// <summary>
		/// 攻擊角色資料
		/// </summary>
        private PlayerSummaryInfo _stPlySummaryInfo = null;
        /// <summary>
        /// DataFormat.Default writes the PlayerSummaryInfo as a length-prefixed sub-message under
        /// tag 2. Null is the default and is omitted, so a reader gets null whenever tag 2 was not
        /// sent and has to allow for that before using the summary.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"stPlySummaryInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute(null)]
        public PlayerSummaryInfo stPlySummaryInfo
        {
            get { return _stPlySummaryInfo; }
            set { _stPlySummaryInfo = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    

	/// <summary>
	/// 角色請求攻擊結束
	/// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Zone_FinishFightFriend_Request")]
    public class Zone_FinishFightFriend_Request : global::ProtoBuf.IExtensible
    {

		/// <summary>
		/// 攻擊好友id,防守方則為攻擊名次
		/// </summary>
        private int _iRoleId = default(int);
        /// <summary>
        /// Same tag 1 and int type as Zone_StartFightFriend_Request.iRoleId. Nothing in this class
        /// checks which of the two meanings in the field comment applies to a given value.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iRoleId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int iRoleId
        {
            get { return _iRoleId; }
            set { _iRoleId = value; }
        }

		/// <summary>
		/// 戰鬥结果(0失败 1成功)
		/// </summary>
        private int _iCombatResult = default(int);
        /// <summary>
        /// Only 0 and 1 are described. A loss (0) equals the default and is omitted, so only a win
        /// puts tag 2 on the wire. Any other value is encoded as given, since the setter does no
        /// range check.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"iCombatResult", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int iCombatResult
        {
            get { return _iCombatResult; }
            set { _iCombatResult = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

	/// <summary>
	/// 角色請求攻擊結束回覆
	/// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Zone_FinishFightFriend_Response")]
    public class Zone_FinishFightFriend_Response : global::ProtoBuf.IExtensible
    {

		/// <summary>
		/// 結果
		/// </summary>
        private int _iResult = default(int);
        /// <summary>
        /// Result code under tag 1. Unlike the start response there is no summary payload, only
        /// this code and the role id at tag 2.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iResult", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int iResult
        {
            get { return _iResult; }
            set { _iResult = value; }
        }

        /// <summary>
        /// Spelled iRoleid with a lower-case d, unlike the request's iRoleId. The ProtoMember Name
        /// keeps that spelling, but only tag 2 matters in the binary form.
        /// </summary>
        private int _iRoleid = default(int);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"iRoleid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int iRoleid
        {
            get { return _iRoleid; }
            set { _iRoleid = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// One entry of Zone_FetchGlobalMail_Response.stGMail. Tags 1 to 10 line up with
    /// Zone_AddNewGlobalMail_Request, but here iversion sits at tag 11, while the request puts
    /// iZoneID at 11 and iversion at 12. Converting between the two must therefore copy by property
    /// name, not by tag, and this class has no zone field to receive iZoneID.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GlobalMail")]
    public class GlobalMail : global::ProtoBuf.IExtensible
    {

        private int _id = default(int);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int id
        {
            get { return _id; }
            set { _id = value; }
        }
        
        /// <summary>
        /// Mail body as raw bytes, written under tag 2 as one length-delimited field. This class
        /// does not interpret them, and null is the default, so a null body is not written.
        /// </summary>
        private byte[] _stMail = default(byte[]);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"stMail", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute(null)]
        public byte[] stMail
        {
            get { return _stMail; }
            set { _stMail = value; }
        }
        
        /// <summary>
        /// A signed 32-bit int, so any time value it carries has to fit in int range; 0 is not
        /// written.
        /// </summary>
        private int _iSendTime = default(int);
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"iSendTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int iSendTime
        {
            get { return _iSendTime; }
            set { _iSendTime = value; }
        }
        
        /// <summary>
        /// Lower bound paired with iMaxRole at tag 5. Nothing in the contract requires iMinRole
        /// &lt;= iMaxRole, and both decode as 0 when omitted, so an all-zero pair cannot be told
        /// apart from an unset one.
        /// </summary>
        private int _iMinRole = default(int);
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"iMinRole", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int iMinRole
        {
            get { return _iMinRole; }
            set { _iMinRole = value; }
        }
        
        private int _iMaxRole = default(int);
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"iMaxRole", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int iMaxRole
        {
            get { return _iMaxRole; }
            set { _iMaxRole = value; }
        }
        
        /// <summary>
        /// Paired with iMaxVip at tag 7 in the same way as the role bounds: no ordering is enforced
        /// and 0 is never written.
        /// </summary>
        private int _iMinVip = default(int);
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"iMinVip", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int iMinVip
        {
            get { return _iMinVip; }
            set { _iMinVip = value; }
        }
        
        private int _iMaxVip = default(int);
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"iMaxVip", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int iMaxVip
        {
            get { return _iMaxVip; }
            set { _iMaxVip = value; }
        }
        
        private int _iGuild = default(int);
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"iGuild", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int iGuild
        {
            get { return _iGuild; }
            set { _iGuild = value; }
        }
        
        /// <summary>
        /// Start of a window closed by iLoginEnd at tag 10. As with the other pairs, the contract
        /// does not check that the start comes before the end.
        /// </summary>
        private int _iLoginBegin = default(int);
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"iLoginBegin", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int iLoginBegin
        {
            get { return _iLoginBegin; }
            set { _iLoginBegin = value; }
        }
        
        private int _iLoginEnd = default(int);
        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"iLoginEnd", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int iLoginEnd
        {
            get { return _iLoginEnd; }
            set { _iLoginEnd = value; }
        }
        
        /// <summary>
        /// Tag 11 here; the add request carries the same-named field at tag 12.
        /// </summary>
        private int _iversion = default(int);
        [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"iversion", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int iversion
        {
            get { return _iversion; }
            set { _iversion = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    

	/// <summary>
	///  新增新的全域郵件
	/// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Zone_AddNewGlobalMail_Request")]
    public class Zone_AddNewGlobalMail_Request : global::ProtoBuf.IExtensible
    {

		/// <summary>
		/// ID
		/// </summary>
        private int _id = default(int);
        /// <summary>
        /// Tags 1 through 10 of this request match GlobalMail one for one, so those fields map
        /// across directly; only the last two tags differ.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int id
        {
            get { return _id; }
            set { _id = value; }
        }
        
        /// <summary>
        /// Opaque mail bytes with the same tag and encoding as GlobalMail.stMail; a null array is
        /// not written.
        /// </summary>
        private byte[] _stMail = default(byte[]);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"stMail", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute(null)]
        public byte[] stMail
        {
            get { return _stMail; }
            set { _stMail = value; }
        }
        
        private int _iSendTime = default(int);
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"iSendTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int iSendTime
        {
            get { return _iSendTime; }
            set { _iSendTime = value; }
        }
        
        private int _iMinRole = default(int);
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"iMinRole", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int iMinRole
        {
            get { return _iMinRole; }
            set { _iMinRole = value; }
        }
        
        private int _iMaxRole = default(int);
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"iMaxRole", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int iMaxRole
        {
            get { return _iMaxRole; }
            set { _iMaxRole = value; }
        }
        
        private int _iMinVip = default(int);
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"iMinVip", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int iMinVip
        {
            get { return _iMinVip; }
            set { _iMinVip = value; }
        }
        
        private int _iMaxVip = default(int);
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"iMaxVip", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int iMaxVip
        {
            get { return _iMaxVip; }
            set { _iMaxVip = value; }
        }
        
        private int _iGuild = default(int);
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"iGuild", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int iGuild
        {
            get { return _iGuild; }
            set { _iGuild = value; }
        }

		/// <summary>
		/// 上線時間
		/// </summary>
        private int _iLoginBegin = default(int);
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"iLoginBegin", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int iLoginBegin
        {
            get { return _iLoginBegin; }
            set { _iLoginBegin = value; }
        }

		/// <summary>
		/// 上限時間
		/// </summary>
        private int _iLoginEnd = default(int);
        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"iLoginEnd", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int iLoginEnd
        {
            get { return _iLoginEnd; }
            set { _iLoginEnd = value; }
        }

		/// <summary>
		/// 區編號
		/// </summary>
        private int _iZoneID = default(int);
        /// <summary>
        /// Zone id at tag 11, the tag GlobalMail uses for iversion. GlobalMail has no zone field,
        /// so this value has nowhere to go in a fetched entry.
        /// </summary>
        [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"iZoneID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int iZoneID
        {
            get { return _iZoneID; }
            set { _iZoneID = value; }
        }

		/// <summary>
		/// 版本號
		/// </summary>
        private int _iversion = default(int);
        /// <summary>
        /// Tag 12, one past GlobalMail's iversion at 11.
        /// </summary>
        [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"iversion", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int iversion
        {
            get { return _iversion; }
            set { _iversion = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

	/// <summary>
	///  獲取全球郵件請求
	/// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Zone_FetchGlobalMail_Request")]
    public class Zone_FetchGlobalMail_Request : global::ProtoBuf.IExtensible
    {

		/// <summary>
		/// 郵箱版本
		/// </summary>
        private int _iMailVersion = default(int);
        /// <summary>
        /// Paired with iZoneID at tag 2. The response has no version field of its own, so a client
        /// that tracks a mailbox version can only learn new values from the iversion of the
        /// GlobalMail entries it receives.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iMailVersion", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int iMailVersion
        {
            get { return _iMailVersion; }
            set { _iMailVersion = value; }
        }

		/// <summary>
		/// 域ID
		/// </summary>
        private int _iZoneID = default(int);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"iZoneID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int iZoneID
        {
            get { return _iZoneID; }
            set { _iZoneID = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

	/// <summary>
	/// 獲取全球郵件回覆
	/// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Zone_FetchGlobalMail_Response")]
    public class Zone_FetchGlobalMail_Response : global::ProtoBuf.IExtensible
    {

		/// <summary>
		/// 全球郵件列表
		/// </summary>
		private readonly List<GlobalMail> _stGMail = new System.Collections.Generic.List<GlobalMail>();
		/// <summary>
		/// Read-only list with no setter: protobuf-net adds each decoded GlobalMail into this
		/// existing instance, so the list is never null and starts empty. Each entry is written as
		/// its own length-delimited tag-1 field in list order, and an empty list writes nothing.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, Name = "stGMail", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<GlobalMail> stGMail
		{
			get { return _stGMail; }
		}

        private int _iZoneID = default(int);
        /// <summary>
        /// Zone id at tag 2, the same position iZoneID has in the fetch request.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"iZoneID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int iZoneID
        {
            get { return _iZoneID; }
            set { _iZoneID = value; }
        }

		/// <summary>
		/// 結果
		/// </summary>
        private int _iResult = default(int);
        /// <summary>
        /// Result code at tag 3. Because 0 is omitted, a reply with an empty list and no tag 3
        /// decodes as result 0 with no mails.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"iResult", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int iResult
        {
            get { return _iResult; }
            set { _iResult = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

	/// <summary>
	/// 撤銷的全球郵件
	/// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Zone_RevokeGlobalMail_Notify")]
    public class Zone_RevokeGlobalMail_Notify : global::ProtoBuf.IExtensible
    {

		/// <summary>
		/// 撤銷郵件ID
		/// </summary>
        private int _iMailId = default(int);
        /// <summary>
        /// The only field in the notify. An id of 0 is omitted, which leaves an empty body that
        /// decodes to iMailId 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iMailId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int iMailId
        {
            get { return _iMailId; }
            set { _iMailId = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
