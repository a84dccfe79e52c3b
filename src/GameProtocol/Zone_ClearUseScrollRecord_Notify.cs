/*
 * Describes a protobuf-net message with two optional int fields, numbers 1 and 2, sent as plain
 * varints. The field numbers, not the property names, identify the values on the wire, and fields
 * the contract does not know are kept in the extension object so they survive a read and re-write.
 */
namespace GameProtocol {

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Zone_ClearUseScrollRecord_Notify")]
	public partial class Zone_ClearUseScrollRecord_Notify : global::ProtoBuf.IExtensible {

		public Zone_ClearUseScrollRecord_Notify() {}

		private int _iCurrScrollHeroCount;
		/// <summary>
		/// A value equal to the declared default of 0 is not written, and a missing field reads
		/// back as 0; a negative value takes ten bytes as a varint.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired=false, Name=@"iCurrScrollHeroCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int iCurrScrollHeroCount {
			get { return _iCurrScrollHeroCount; }
			set { _iCurrScrollHeroCount = value; }
		}

		private int _iCurrTenScrollHeroCount;
		[global::ProtoBuf.ProtoMember(2, IsRequired=false, Name=@"iCurrTenScrollHeroCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int iCurrTenScrollHeroCount {
			get { return _iCurrTenScrollHeroCount; }
			set { _iCurrTenScrollHeroCount = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { 
			return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
}
