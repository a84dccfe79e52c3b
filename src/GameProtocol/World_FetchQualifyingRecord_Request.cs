/*
 * Request holding two ints, iWorldID under tag 1 and iRoleId under tag 2, each written as a varint
 * and left out when it is 0; a negative value takes ten bytes on the wire.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace GameProtocol
{
	[Serializable, ProtoContract(Name="World_FetchQualifyingRecord_Request")]
	public class World_FetchQualifyingRecord_Request : IExtensible
	{
		 private int _iWorldID;

		private int _iRoleId;

		private IExtension extensionObject;

		[ProtoMember(1, IsRequired = false, Name="iWorldID", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(0)]
		public int iWorldID
		{
			get { return this._iWorldID;}
			set { this._iWorldID = value;}
		}

		[ProtoMember(2, IsRequired = false, Name="iRoleId", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(0)]
		public int iRoleId
		{
			get { return this._iRoleId;}
			set { this._iRoleId = value;}
		}

				IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}
}
