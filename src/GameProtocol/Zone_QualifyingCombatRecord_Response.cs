/*
 * Describes a protobuf-net message with an int result as field 1 and a repeated record list as
 * field 2; unknown fields are kept in the extension object.
 */
namespace GameProtocol {

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Zone_QualifyingCombatRecord_Response")]
	public partial class Zone_QualifyingCombatRecord_Response : global::ProtoBuf.IExtensible {

		public Zone_QualifyingCombatRecord_Response() {}

		private int _iResult;
		[global::ProtoBuf.ProtoMember(1, IsRequired=false, Name=@"iResult", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int iResult {
			get { return _iResult; }
			set { _iResult = value; }
		}

		/// <summary>
		/// The list is created once and has no setter, so protobuf-net adds read records to this
		/// same instance; an empty list writes nothing, and a missing field leaves it empty rather
		/// than null.
		/// </summary>
		private readonly global::System.Collections.Generic.List<GameProtocol.QualifyingRecord> _stRecordList = new global::System.Collections.Generic.List<GameProtocol.QualifyingRecord>();
		[global::ProtoBuf.ProtoMember(2, Name=@"stRecordList", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<GameProtocol.QualifyingRecord> stRecordList {
			get { return _stRecordList; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { 
			return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
}
