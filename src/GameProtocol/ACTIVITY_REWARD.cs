/*
 * Holds one activity reward entry as a protobuf-net message: five optional scalar fields plus a
 * repeated list of ONE_REWARD_ITEM sub-messages under field 3. The ProtoMember tag numbers define
 * the wire format, so they must stay stable for peers to read the data; property names and
 * declaration order do not affect it.
 */
using global::System;
using System.Collections.Generic;
using ProtoBuf;

namespace GameProtocol
{
	// Type: ACTIVITY_REWARD
	[ProtoContract(Name = @"ACTIVITY_REWARD")]
	[global::System.Serializable]
	public class ACTIVITY_REWARD : IExtensible
	{
		public ACTIVITY_REWARD() {}
		
		private int _iRewardId = default(int);
		/// <summary>
		/// This field is varint-encoded (TwosComplement). Because it is optional with a default of
		/// 0, a value of 0 is not written, and an absent field reads back as 0.
		/// </summary>
		[ProtoMember(1, IsRequired = false, Name=@"iRewardId", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int iRewardId
		{
			get { return _iRewardId; }
			set { _iRewardId = value; }
		}
		private int _iGetTag = default(int);
		[ProtoMember(2, IsRequired = false, Name=@"iGetTag", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int iGetTag
		{
			get { return _iGetTag; }
			set { _iGetTag = value; }
		}
		/// <summary>
		/// The list reference is read-only. The deserializer adds decoded entries to this same
		/// list, so merging a second message into an existing instance adds to the items already
		/// present.
		/// </summary>
		private readonly List<ONE_REWARD_ITEM> _stRewardList = new List<ONE_REWARD_ITEM>();
		[ProtoMember(3, Name=@"stRewardList", DataFormat = DataFormat.Default)]
		public List<ONE_REWARD_ITEM> stRewardList
		{
			get { return _stRewardList; }
		}
		  
		private int _iConditonType = default(int);
		[ProtoMember(4, IsRequired = false, Name=@"iConditonType", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int iConditonType
		{
			get { return _iConditonType; }
			set { _iConditonType = value; }
		}
		private int _iConditonParam = default(int);
		[ProtoMember(5, IsRequired = false, Name=@"iConditonParam", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int iConditonParam
		{
			get { return _iConditonParam; }
			set { _iConditonParam = value; }
		}
		/// <summary>
		/// The default is an empty string, which is not written. A reader cannot tell an explicitly
		/// empty title from a missing one.
		/// </summary>
		private string _strTitle = string.Empty;
		[ProtoMember(6, IsRequired = false, Name=@"strTitle", DataFormat = DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string strTitle
		{
			get { return _strTitle; }
			set { _strTitle = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);}  
	  
	}
}
