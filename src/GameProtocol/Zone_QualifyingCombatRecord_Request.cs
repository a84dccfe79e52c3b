/*
 * Describes a protobuf-net message with no fields, so it serializes to zero bytes; any unknown
 * fields it receives are kept in the extension object.
 */
namespace GameProtocol {

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Zone_QualifyingCombatRecord_Request")]
	public partial class Zone_QualifyingCombatRecord_Request : global::ProtoBuf.IExtensible {

		public Zone_QualifyingCombatRecord_Request() {}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { 
			return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
}
