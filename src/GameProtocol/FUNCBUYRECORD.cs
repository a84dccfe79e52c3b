/*
 * Records purchase counts and a last-purchase time for one iFuncType as a protobuf-net message of
 * four optional varint integers, tags 1 to 4.
 */
using ProtoBuf;

namespace GameProtocol
{
	// Type: FUNCBUYRECORD
	[ProtoContract(Name = @"FUNCBUYRECORD")]
	[global::System.Serializable]
	public class FUNCBUYRECORD : IExtensible
	{
		public FUNCBUYRECORD() {}
		
		private int _iFuncType = default(int);
		[ProtoMember(1, IsRequired = false, Name=@"iFuncType", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int iFuncType
		{
			get { return _iFuncType; }
			set { _iFuncType = value; }
		}
		private int _iDailyBuyAmt = default(int);
		/// <summary>
		/// TwosComplement is a plain varint encoding. A negative value such as -1 takes ten bytes
		/// on the wire, whereas ZigZag encoding would use one.
		/// </summary>
		[ProtoMember(2, IsRequired = false, Name=@"iDailyBuyAmt", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int iDailyBuyAmt
		{
			get { return _iDailyBuyAmt; }
			set { _iDailyBuyAmt = value; }
		}
		/// <summary>
		/// The value is stored as a signed 32-bit int, so any time value written here must fit the
		/// int range. Like the other fields, 0 is the declared default and is omitted on
		/// serialization.
		/// </summary>
		private int _iLastBuyTime = default(int);
		[ProtoMember(3, IsRequired = false, Name=@"iLastBuyTime", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int iLastBuyTime
		{
			get { return _iLastBuyTime; }
			set { _iLastBuyTime = value; }
		}
		private int _iBuyAmt = default(int);
		[ProtoMember(4, IsRequired = false, Name=@"iBuyAmt", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int iBuyAmt
		{
			get { return _iBuyAmt; }
			set { _iBuyAmt = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);}  
	  
	}
}
