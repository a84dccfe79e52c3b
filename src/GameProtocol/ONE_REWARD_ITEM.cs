/*
 * Describes one reward drop by type, id and amount in three optional varint fields;
 * ACTIVITY_REWARD holds a list of these.
 */
using ProtoBuf;

namespace GameProtocol
{
	// Type: ONE_REWARD_ITEM
	[ProtoContract(Name = @"ONE_REWARD_ITEM")]
	[global::System.Serializable]
	public class ONE_REWARD_ITEM : IExtensible
	{
		public ONE_REWARD_ITEM() {}
		
		private int _iDropType = default(int);
		[ProtoMember(1, IsRequired = false, Name=@"iDropType", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int iDropType
		{
			get { return _iDropType; }
			set { _iDropType = value; }
		}
		private int _iDropId = default(int);
		[ProtoMember(2, IsRequired = false, Name=@"iDropId", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int iDropId
		{
			get { return _iDropId; }
			set { _iDropId = value; }
		}
		/// <summary>
		/// An amount of 0 matches the declared default and is skipped on write. A zero-amount entry
		/// still appears in the parent list, but it carries only its non-zero fields.
		/// </summary>
		private int _iDropAmt = default(int);
		[ProtoMember(3, IsRequired = false, Name=@"iDropAmt", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int iDropAmt
		{
			get { return _iDropAmt; }
			set { _iDropAmt = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);}  
	  
	}
}
