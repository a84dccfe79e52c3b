/*
 * Notification carrying only a uint uin as a varint under tag 1; a uin of 0 matches the default
 * and is not written, which gives an empty message.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace GameProtocol
{
	[Serializable, ProtoContract(Name="Zone_Logout_Notify")]
	public class Zone_Logout_Notify : IExtensible
	{
		 private uint _uin;
		private IExtension extensionObject;

		[ProtoMember(1, IsRequired = false, Name="uin", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(0L)]
		public uint uin
		{
			get { return this._uin; }
			set { this._uin = value; }
		}

				IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}
}
