/*
 * Carries four optional integer fields (an item id, an amount and two time values) as a flat
 * protobuf-net message with tags 1 to 4.
 */
using ProtoBuf;

namespace GameProtocol
{
	// Type: ONERECHARGE_INFO
	[ProtoContract(Name = @"ONERECHARGE_INFO")]
	[global::System.Serializable]
	public class ONERECHARGE_INFO : IExtensible
	{
		public ONERECHARGE_INFO() {}
		
		private int _iItemId = default(int);
		[ProtoMember(1, IsRequired = false, Name=@"iItemId", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int iItemId
		{
			get { return _iItemId; }
			set { _iItemId = value; }
		}
		private int _iItemAmt = default(int);
		[ProtoMember(2, IsRequired = false, Name=@"iItemAmt", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int iItemAmt
		{
			get { return _iItemAmt; }
			set { _iItemAmt = value; }
		}
		private int _iEndTime = default(int);
		/// <summary>
		/// Times are kept as signed 32-bit ints with a default of 0. A 0 here is omitted when
		/// written and reads back the same as an absent field.
		/// </summary>
		[ProtoMember(3, IsRequired = false, Name=@"iEndTime", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int iEndTime
		{
			get { return _iEndTime; }
			set { _iEndTime = value; }
		}
		private int _iLastGetTime = default(int);
		[ProtoMember(4, IsRequired = false, Name=@"iLastGetTime", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int iLastGetTime
		{
			get { return _iLastGetTime; }
			set { _iLastGetTime = value; }
		}
		/// <summary>
		/// protobuf-net parks tags it does not recognise here and writes them out again on
		/// serialization. Because the interface is implemented explicitly, this is reachable only
		/// through IExtensible.
		/// </summary>
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);}  
	  
	}
}
