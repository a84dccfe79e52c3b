/*
 * Protobuf-net contract for a one-field notify that reports a remaining free-draw count.
 */
namespace GameProtocol
{
    using System;
    using ProtoBuf;
    using ProtoBuf.Meta;

	/// <summary>
	/// 指定娃娃機剩餘免費次數(上線、點選六芒星時主動發起。)
	/// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Zone_DailyFreeFMTimes_Notify")]
    public class Zone_DailyFreeFMTimes_Notify : global::ProtoBuf.IExtensible
    {

		/// <summary>
		/// 剩余免費抽取次數
		/// </summary>
        private int _iFreeExtractTimes = default(int);
        /// <summary>
        /// The only field in the message. When the count is 0 it is not written, so the notify body
        /// is empty and decodes as 0 remaining.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iFreeExtractTimes", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int iFreeExtractTimes
        {
            get { return _iFreeExtractTimes; }
            set { _iFreeExtractTimes = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
