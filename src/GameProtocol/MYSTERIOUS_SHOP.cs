/*
 * Describes one shop's state as a protobuf-net message: a repeated list of MYSTERIOUS_SHOPITEM
 * entries under field 1, and five optional integer counters and times under fields 2 to 6.
 * RESERVEDBINFO1 uses this same type for three separate shops, so changing these tags affects all
 * of them.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace GameProtocol
{
	// Type: MYSTERIOUS_SHOP
	[ProtoContract(Name = @"MYSTERIOUS_SHOP")]
	[global::System.Serializable]
	public class MYSTERIOUS_SHOP : IExtensible
	{
		public MYSTERIOUS_SHOP() {}
		
		/// <summary>
		/// Entries keep the order in which they arrive. Nothing here enforces unique iShopItemId
		/// values, so duplicates survive a round trip.
		/// </summary>
		private readonly List<MYSTERIOUS_SHOPITEM> _stShopItems = new List<MYSTERIOUS_SHOPITEM>();
		[ProtoMember(1, Name=@"stShopItems", DataFormat = DataFormat.Default)]
		public List<MYSTERIOUS_SHOPITEM> stShopItems
		{
			get { return _stShopItems; }
		}
		  
		/// <summary>
		/// This is an optional varint with a default of 0. A value of 0 is left off the wire, and a
		/// missing field decodes as 0.
		/// </summary>
		private int _iHasCoinUpdatedTimes = default(int);
		[ProtoMember(2, IsRequired = false, Name=@"iHasCoinUpdatedTimes", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int iHasCoinUpdatedTimes
		{
			get { return _iHasCoinUpdatedTimes; }
			set { _iHasCoinUpdatedTimes = value; }
		}
		private int _iCanFreeUpdateTimes = default(int);
		[ProtoMember(3, IsRequired = false, Name=@"iCanFreeUpdateTimes", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int iCanFreeUpdateTimes
		{
			get { return _iCanFreeUpdateTimes; }
			set { _iCanFreeUpdateTimes = value; }
		}
		private int _iShowTime = default(int);
		[ProtoMember(4, IsRequired = false, Name=@"iShowTime", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int iShowTime
		{
			get { return _iShowTime; }
			set { _iShowTime = value; }
		}
		/// <summary>
		/// Like the other int fields, this is a signed 32-bit value. Negative values are legal in
		/// this encoding but cost ten bytes each.
		/// </summary>
		private int _iMissTime = default(int);
		[ProtoMember(5, IsRequired = false, Name=@"iMissTime", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int iMissTime
		{
			get { return _iMissTime; }
			set { _iMissTime = value; }
		}
		private int _iLuckyPoint = default(int);
		[ProtoMember(6, IsRequired = false, Name=@"iLuckyPoint", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int iLuckyPoint
		{
			get { return _iLuckyPoint; }
			set { _iLuckyPoint = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);}  
	  
	}
}
