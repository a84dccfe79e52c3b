/*
 * Protobuf-net contracts for a queue: a notify with the number of waiting roles and the remaining
 * wait in seconds, a request to leave the queue, and the reply with its result.
 */
namespace GameProtocol
{
    using System;
    using ProtoBuf;
    using ProtoBuf.Meta;

	/// <summary>
	/// 服務器主動返回玩家排隊人數
	/// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Zone_LineUpInfo_Notify")]
    public class Zone_LineUpInfo_Notify : global::ProtoBuf.IExtensible
    {

		/// <summary>
		/// 等待此攻擊的玩家人數
		/// </summary>
        private int _iLineRoleNum = default(int);
        /// <summary>
        /// Count under tag 1; at 0 it is omitted, so such a notify arrives without tag 1.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iLineRoleNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int iLineRoleNum
        {
            get { return _iLineRoleNum; }
            set { _iLineRoleNum = value; }
        }

		/// <summary>
		/// 此次攻擊，還等待多久(以秒為單位)
		/// </summary>
        private int _iWaitSeconds = default(int);
        /// <summary>
        /// Seconds as a signed int under tag 2. A count of 0 and a wait of 0 together produce an
        /// empty body.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"iWaitSeconds", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int iWaitSeconds
        {
            get { return _iWaitSeconds; }
            set { _iWaitSeconds = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }


	/// <summary>
	/// 取消排隊
	/// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Zone_CancelLineUp_Request")]
    public class Zone_CancelLineUp_Request : global::ProtoBuf.IExtensible
    {

        /// <summary>
        /// The request has no fields, so its encoded form is empty unless extension data was
        /// attached; the message type alone carries the meaning.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    

	/// <summary>
	/// 取消排隊回覆
	/// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Zone_CancelLineUp_Response")]
    public class Zone_CancelLineUp_Response : global::ProtoBuf.IExtensible
    {

		/// <summary>
		/// 返回結果（0-成功；其他-失敗，參見錯誤碼表）
		/// </summary>
        private int _iResult = default(int);
        /// <summary>
        /// Per the field comment 0 means success, and it is not written, so a successful reply has
        /// an empty body; any failure code is written under tag 1.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iResult", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
    
}
