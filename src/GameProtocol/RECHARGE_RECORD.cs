/*
 * Records one recharge as an amount and a time, stored in two optional varint integers under tags
 * 1 and 2.
 */
using ProtoBuf;

namespace GameProtocol
{
	// Type: RECHARGE_RECORD
	[ProtoContract(Name = @"RECHARGE_RECORD")]
	[global::System.Serializable]
	public class RECHARGE_RECORD : IExtensible
	{
		public RECHARGE_RECORD() {}
		
		private int _iRechargeAmt = default(int);
		[ProtoMember(1, IsRequired = false, Name=@"iRechargeAmt", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int iRechargeAmt
		{
			get { return _iRechargeAmt; }
			set { _iRechargeAmt = value; }
		}
		/// <summary>
		/// This is a signed 32-bit int, so any time value stored here must fit the int range. A
		/// value of 0 equals the default and is omitted from the encoded output.
		/// </summary>
		private int _iRechargeTime = default(int);
		[ProtoMember(2, IsRequired = false, Name=@"iRechargeTime", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int iRechargeTime
		{
			get { return _iRechargeTime; }
			set { _iRechargeTime = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);}  
	  
	}
}
