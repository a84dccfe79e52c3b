/*
 * Wraps a single ITEMDBINFO under tag 1, the same type GameLoginInfo carries under tag 3; a
 * message without tag 1 decodes with stItemInfo left null.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace GameProtocol
{
	[Serializable, ProtoContract(Name="LoginItemInfo_Notify")]
	public class LoginItemInfo_Notify : IExtensible
	{

		 private ITEMDBINFO _stItemInfo;
		private IExtension extensionObject;

		[ProtoMember(1, IsRequired = false, Name="stItemInfo", DataFormat = DataFormat.Default)]
		[DefaultValue((string) null)]
		public ITEMDBINFO stItemInfo
		{
			get { return this._stItemInfo;}
			set { this._stItemInfo = value;}
		}

				IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}
}
