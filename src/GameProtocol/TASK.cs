/*
 * Holds a score and a repeated list of ONETASK entries as a protobuf-net message.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace GameProtocol
{
	// Type: TASK
	[ProtoContract(Name = @"TASK")]
	[global::System.Serializable]
	public class TASK : IExtensible
	{
		public TASK() {}
		
		private readonly List<ONETASK> _stTasks = new List<ONETASK>();
		/// <summary>
		/// This is declared before iScore but numbered 2. The wire layout follows the tag numbers,
		/// so reordering these declarations does not change the encoding.
		/// </summary>
		[ProtoMember(2, Name=@"stTasks", DataFormat = DataFormat.Default)]
		public List<ONETASK> stTasks
		{
			get { return _stTasks; }
		}
		  
		/// <summary>
		/// This is an optional varint with a default of 0. A zero score is not written and reads
		/// back as 0.
		/// </summary>
		private int _iScore = default(int);
		[ProtoMember(1, IsRequired = false, Name=@"iScore", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int iScore
		{
			get { return _iScore; }
			set { _iScore = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);}  
	  
	}
}
