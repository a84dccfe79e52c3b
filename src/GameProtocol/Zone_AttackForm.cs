/*
 * Protobuf-net contracts for setting a formation. The request names a formation type and a list of
 * indexes. The response returns a result together with that type and list, each at a tag one
 * higher, because the result takes tag 1.
 */
namespace GameProtocol
{
    using System;
    using System.Collections.Generic;
    using ProtoBuf;
    using ProtoBuf.Meta;

	/// <summary>
	/// 設置攻擊陣形請求
	/// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Zone_SetAttackForm_Request")]
    public class Zone_SetAttackForm_Request : global::ProtoBuf.IExtensible
    {

		/// <summary>
		/// 陣形攻擊類型(1:PVE攻擊陣型,2:PVE防守陣型)
		/// </summary>
        private int _iAttachFormType = default(int);
        /// <summary>
        /// The field comment lists 1 and 2, but the setter stores any int and the contract does no
        /// check. 0 is the default and is not written.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iAttachFormType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iAttachFormType
        {
            get { return _iAttachFormType; }
            set { _iAttachFormType = value; }
        }

		/// <summary>
		/// 陣形對應武將資料索引，不用武將留空，見攻擊陣型設定表(ffFightFormation.xls)“格子對應武將”欄位
		/// </summary>
		private readonly List<int> _iFormIndex = new System.Collections.Generic.List<int>();
		/// <summary>
		/// Repeated int without IsPacked, so each index is written as its own tag-2 varint in list
		/// order and decoded back in the same order; that order is what ties an index to a
		/// formation slot. The list has no setter, starts empty and is filled in place on decode.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, Name = "iFormIndex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public List<int> iFormIndex
		{
			get { return _iFormIndex; }
		}

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

	/// <summary>
	/// 設置攻擊陣形回覆
	/// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Zone_SetAttackForm_Response")]
    public class Zone_SetAttackForm_Response : global::ProtoBuf.IExtensible
    {

		/// <summary>
		/// 結果(0代表成功)
		/// </summary>
        private int _iResult = default(int);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iResult", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int iResult
        {
            get { return _iResult; }
            set { _iResult = value; }
        }

		/// <summary>
		/// 陣形攻擊類型(1:PVE攻擊陣型,2:PVE防守陣型)
		/// </summary>
        private int _iAttachFormType = default(int);
        /// <summary>
        /// Echoes the request's type, moved from tag 1 to tag 2 because the result occupies tag 1.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"iAttachFormType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int iAttachFormType
        {
            get { return _iAttachFormType; }
            set { _iAttachFormType = value; }
        }

		/// <summary>
		/// 陣形對應武將資料索引，攻擊陣形留空用表中預設，防守留空隨便放
		/// </summary>
		private readonly List<int> _iFormIndex = new System.Collections.Generic.List<int>();
		/// <summary>
		/// Same element encoding as the request list, but under tag 3. It is read-only, so callers
		/// fill it with Add rather than assigning a new list.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, Name = "iFormIndex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public List<int> iFormIndex
		{
			get { return _iFormIndex; }
		}

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
}
