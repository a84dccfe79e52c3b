/*
 * Tracks one task by iTaskId, with iSchedule and iGetTag integers, as a protobuf-net message that
 * TASK repeats in its stTasks list.
 */
using ProtoBuf;

namespace GameProtocol
{
	// Type: ONETASK
	[ProtoContract(Name = @"ONETASK")]
	[global::System.Serializable]
	public class ONETASK : IExtensible
	{
		public ONETASK() {}
		
		private int _iTaskId = default(int);
		[ProtoMember(1, IsRequired = false, Name=@"iTaskId", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int iTaskId
		{
			get { return _iTaskId; }
			set { _iTaskId = value; }
		}
		private int _iSchedule = default(int);
		/// <summary>
		/// This is an optional varint field. As with fields 1 and 3, a value equal to the default
		/// of 0 is not written.
		/// </summary>
		[ProtoMember(2, IsRequired = false, Name=@"iSchedule", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int iSchedule
		{
			get { return _iSchedule; }
			set { _iSchedule = value; }
		}
		private int _iGetTag = default(int);
		[ProtoMember(3, IsRequired = false, Name=@"iGetTag", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int iGetTag
		{
			get { return _iGetTag; }
			set { _iGetTag = value; }
		}
		/// <summary>
		/// This stays null until an unknown field is read or GetExtensionObject is called with
		/// createIfMissing set to true.
		/// </summary>
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);}  
	  
	}
}
