/*
 * Response that carries only an int result code under tag 1; a value of 0 is not written, so the
 * encoded message is empty when the result is 0.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace GameProtocol
{
	[Serializable, ProtoContract(Name="Zone_GetFriendInfo_Response")]
	public class Zone_GetFriendInfo_Response : IExtensible
	{
		 private int _iResult;

		private IExtension extensionObject;

				IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}

		[ProtoMember(1, IsRequired = false, Name="iResult", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(0)]
		public int iResult
		{
			get { return this._iResult; }
			set { this._iResult = value; }
		}
	}
}
