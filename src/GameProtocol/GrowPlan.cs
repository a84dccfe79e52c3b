/*
 * Pairs an iPlanId with a repeated integer list, stRecords, as a protobuf-net message.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace GameProtocol
{
	// Type: GrowPlan
	[ProtoContract(Name = @"GrowPlan")]
	[global::System.Serializable]
	public class GrowPlan : IExtensible
	{
		public GrowPlan() {}
		
		private int _iPlanId = default(int);
		[ProtoMember(1, IsRequired = false, Name=@"iPlanId", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int iPlanId
		{
			get { return _iPlanId; }
			set { _iPlanId = value; }
		}
		/// <summary>
		/// Repeated field 2 is not marked packed, so each element is written with its own tag.
		/// Decoded values are added to this readonly list, and an empty list writes nothing.
		/// </summary>
		private readonly List<int> _stRecords = new List<int>();
		[ProtoMember(2, Name=@"stRecords", DataFormat = DataFormat.TwosComplement)]
		public List<int> stRecords
		{
			get { return _stRecords; }
		}
		  
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);}  
	  
	}
}
