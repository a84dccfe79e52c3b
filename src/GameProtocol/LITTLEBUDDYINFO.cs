/*
 * Wraps a single optional LITTLEBUDDYSLOT sub-message under field 1.
 */
using global::System;
using ProtoBuf;

namespace GameProtocol
{
	// Type: LITTLEBUDDYINFO
	[ProtoContract(Name = @"LITTLEBUDDYINFO")]
	[global::System.Serializable]
	public class LITTLEBUDDYINFO : IExtensible
	{
		public LITTLEBUDDYINFO() {}
		
		/// <summary>
		/// This starts as null and stays null when field 1 is absent from the input. Readers must
		/// check for null before reaching stLittleBuddyIndex through it.
		/// </summary>
		private LITTLEBUDDYSLOT _stLittleBuddySlot = null;
		[ProtoMember(1, IsRequired = false, Name=@"stLittleBuddySlot", DataFormat = DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(LITTLEBUDDYSLOT))]
		public LITTLEBUDDYSLOT stLittleBuddySlot
		{
			get { return _stLittleBuddySlot; }
			set { _stLittleBuddySlot = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);}  
	  
	}
}
