/*
 * Protobuf-net contracts for querying an account by uin and zone, and for a notify that pushes a
 * day increment and a next-time value for a uin in a zone. The response echoes the uin at tag 6
 * and the zone at tag 7, so a reply can be tied back to its request without other state. The zone
 * id sits at a different tag in each message (2 in the request, 7 in the response, 1 in the
 * notify), so values must be moved between them by property, not by tag number.
 */
namespace GameProtocol
{
    using System;
    using ProtoBuf;
    using ProtoBuf.Meta;

	/// <summary>
	/// 手機綁定獎勵領取請求
	/// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Zone_QueryUin_Request")]
    public class Zone_QueryUin_Request : global::ProtoBuf.IExtensible
    {

		/// <summary>
		/// 帳號圖元號碼
		/// </summary>
        private int _iuin = default(int);
        /// <summary>
        /// Spelled iuin here and iUin in the response and notify. The binary form uses only the
        /// tag, which is 1 here but 6 and 2 in the other two messages.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iuin", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int iuin
        {
            get { return _iuin; }
            set { _iuin = value; }
        }

		/// <summary>
		/// 區編號
		/// </summary>
        private int _iZoneid = default(int);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"iZoneid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int iZoneid
        {
            get { return _iZoneid; }
            set { _iZoneid = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

	/// <summary>
	/// 手機綁定獎勵領取回覆
	/// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Zone_QueryUin_Response")]
    public class Zone_QueryUin_Response : global::ProtoBuf.IExtensible
    {

		/// <summary>
		/// 結果 0成功 -1該角色不存在
		/// </summary>
        private int _iResult = default(int);
        /// <summary>
        /// Nonzero codes are written, and -1 as a TwosComplement varint takes ten bytes. Success
        /// (0) is omitted, so an empty response body reads as success.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iResult", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int iResult
        {
            get { return _iResult; }
            set { _iResult = value; }
        }

		/// <summary>
        /// 關禁月數
		/// </summary>
        private int _iAmt = default(int);
        /// <summary>
        /// A count that the field comment gives in months. The setter accepts any int, including
        /// negatives, and 0 is not written.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"iAmt", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int iAmt
        {
            get { return _iAmt; }
            set { _iAmt = value; }
        }

		/// <summary>
		/// 連續登錄天數
		/// </summary>
        private int _iLastDay = default(int);
        /// <summary>
        /// iLastDay and iLastLoginNum are separate counters at tags 3 and 4; nothing here keeps
        /// them consistent with each other.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"iLastDay", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int iLastDay
        {
            get { return _iLastDay; }
            set { _iLastDay = value; }
        }

		/// <summary>
		/// 上次登錄的天數
		/// </summary>
        private int _iLastLoginNum = default(int);
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"iLastLoginNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int iLastLoginNum
        {
            get { return _iLastLoginNum; }
            set { _iLastLoginNum = value; }
        }

		/// <summary>
		/// 離線到何時
        /// 下次發送大區網站更新請求的時間時間
		/// </summary>
        private int _iNextTime = default(int);
        /// <summary>
        /// Time value under tag 5. As a signed 32-bit int it must fit in int range, and 0, which is
        /// also the default, is omitted.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"iNextTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int iNextTime
        {
            get { return _iNextTime; }
            set { _iNextTime = value; }
        }

		/// <summary>
		/// 回傳uin供大區網站使用
		/// </summary>
        private int _iUin = default(int);
        /// <summary>
        /// Echo of the request's iuin at tag 6, so the reply identifies the account it answers.
        /// </summary>
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"iUin", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int iUin
        {
            get { return _iUin; }
            set { _iUin = value; }
        }

        /// <summary>
		/// iZoneid
        /// </summary>
        private int _iZoneid = default(int);
        /// <summary>
        /// Echo of the request's zone, placed at tag 7 rather than the request's tag 2.
        /// </summary>
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"iZoneid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int iZoneid
        {
            get { return _iZoneid; }
            set { _iZoneid = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

	/// <summary>
	/// 手機綁定獎勵通知
	/// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Zone_Update_LastDay_Notify")]
    public class Zone_Update_LastDay_Notify : global::ProtoBuf.IExtensible
    {

		/// <summary>
		/// 區編號
		/// </summary>
        private int _iZoneid = default(int);
        /// <summary>
        /// Zone id at tag 1, ahead of the uin at tag 2. This is the reverse of
        /// Zone_QueryUin_Request, which puts the uin first.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iZoneid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int iZoneid
        {
            get { return _iZoneid; }
            set { _iZoneid = value; }
        }

        /// <summary>
		/// 玩家id
        /// </summary>
        private int _iUin = default(int);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"iUin", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int iUin
        {
            get { return _iUin; }
            set { _iUin = value; }
        }

		/// <summary>
		/// 增加的天數
		/// </summary>
        private int _iAddDay = default(int);
        /// <summary>
        /// Day increment under tag 3. The setter takes any int, and 0 is not written, so a notify
        /// adding no days carries only the other fields.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"iAddDay", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int iAddDay
        {
            get { return _iAddDay; }
            set { _iAddDay = value; }
        }

		/// <summary>
		/// 下一次發這個請求的時間
		/// </summary>
        private int _iNextTime = default(int);
        /// <summary>
        /// Same name and int type as Zone_QueryUin_Response.iNextTime, but under tag 4 rather than
        /// 5.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"iNextTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int iNextTime
        {
            get { return _iNextTime; }
            set { _iNextTime = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
}
