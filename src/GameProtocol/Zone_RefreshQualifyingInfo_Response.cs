/*
 * Describes a protobuf-net message carrying only an int result as field 1, with unknown fields
 * kept in the extension object.
 */
namespace GameProtocol {

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Zone_RefreshQualifyingInfo_Response")]
	public partial class Zone_RefreshQualifyingInfo_Response : global::ProtoBuf.IExtensible {

		public Zone_RefreshQualifyingInfo_Response() {}

		private int _iResult;
		/// <summary>
		/// A result of 0 equals the default, so it is not written and reads back as 0 when absent.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired=false, Name=@"iResult", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int iResult {
			get { return _iResult; }
			set { _iResult = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { 
			return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
}
