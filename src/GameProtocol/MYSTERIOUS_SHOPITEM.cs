/*
 * Pairs a shop item id with its iBuyTimes count as a two-field protobuf-net message; it is the
 * element type of MYSTERIOUS_SHOP.stShopItems.
 */
using ProtoBuf;

namespace GameProtocol
{
	// Type: MYSTERIOUS_SHOPITEM
	[ProtoContract(Name = @"MYSTERIOUS_SHOPITEM")]
	[global::System.Serializable]
	public class MYSTERIOUS_SHOPITEM : IExtensible
	{
		public MYSTERIOUS_SHOPITEM() {}
		
		private int _iShopItemId = default(int);
		[ProtoMember(1, IsRequired = false, Name=@"iShopItemId", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int iShopItemId
		{
			get { return _iShopItemId; }
			set { _iShopItemId = value; }
		}
		/// <summary>
		/// Zero is the declared default and is not serialized, so an item whose iBuyTimes is 0 is
		/// encoded with field 1 alone.
		/// </summary>
		private int _iBuyTimes = default(int);
		[ProtoMember(2, IsRequired = false, Name=@"iBuyTimes", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int iBuyTimes
		{
			get { return _iBuyTimes; }
			set { _iBuyTimes = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);}  
	  
	}
}
