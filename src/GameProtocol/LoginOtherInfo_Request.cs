/*
 * Carries one int, iLoginInfoType, as a varint under tag 1; a value of 0 equals the declared
 * default and is left out, so an empty message decodes to 0.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace GameProtocol
{
	[Serializable, ProtoContract(Name="LoginOtherInfo_Request")]
	public class LoginOtherInfo_Request : IExtensible
	{
		 private int _iLoginInfoType;
		private IExtension extensionObject;

		[ProtoMember(1, IsRequired = false, Name="iLoginInfoType", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(0)]
		public int iLoginInfoType
		{
			get { return this._iLoginInfoType;}
			set { this._iLoginInfoType = value;}
		}

				IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}
}
