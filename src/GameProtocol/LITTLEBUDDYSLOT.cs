/*
 * Holds a repeated integer list under field 1 as a protobuf-net message; unknown fields are kept
 * in extensionObject.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace GameProtocol
{
	// Type: LITTLEBUDDYSLOT
	[ProtoContract(Name = @"LITTLEBUDDYSLOT")]
	[global::System.Serializable]
	public class LITTLEBUDDYSLOT : IExtensible
	{
		public LITTLEBUDDYSLOT() {}
		
		/// <summary>
		/// The property is getter-only and the field readonly, so callers change the contents with
		/// Add or Clear. Deserialization adds into this list rather than replacing it.
		/// </summary>
		private readonly List<int> _stLittleBuddyIndex = new List<int>();
		[ProtoMember(1, Name=@"stLittleBuddyIndex", DataFormat = DataFormat.TwosComplement)]
		public List<int> stLittleBuddyIndex
		{
			get { return _stLittleBuddyIndex; }
		}
		  
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);}  
	  
	}
}
