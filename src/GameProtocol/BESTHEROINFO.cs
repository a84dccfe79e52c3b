/*
 * Carries three integer counters as a flat protobuf-net message with fields 1 to 3, each optional
 * and varint-encoded.
 */
using ProtoBuf;

namespace GameProtocol
{
	// Type: BESTHEROINFO
	[ProtoContract(Name = @"BESTHEROINFO")]
	[global::System.Serializable]
	public class BESTHEROINFO : IExtensible
	{
		public BESTHEROINFO() {}
		
		private int _iNextFreeTime = default(int);
		/// <summary>
		/// Because DefaultValue is 0 and the field is optional, zero is left off the wire. A reader
		/// cannot tell an explicit 0 from a missing value.
		/// </summary>
		[ProtoMember(1, IsRequired = false, Name=@"iNextFreeTime", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int iNextFreeTime
		{
			get { return _iNextFreeTime; }
			set { _iNextFreeTime = value; }
		}
		private int _iExtractCount = default(int);
		[ProtoMember(2, IsRequired = false, Name=@"iExtractCount", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int iExtractCount
		{
			get { return _iExtractCount; }
			set { _iExtractCount = value; }
		}
		private int _iScore = default(int);
		[ProtoMember(3, IsRequired = false, Name=@"iScore", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int iScore
		{
			get { return _iScore; }
			set { _iScore = value; }
		}
		/// <summary>
		/// Stores fields with tags this class does not declare, met during deserialization, so they
		/// are written back out when the object is re-serialized.
		/// </summary>
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);}  
	  
	}
}
