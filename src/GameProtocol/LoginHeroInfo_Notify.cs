/*
 * Wraps a single HERODBINFO under tag 1, the same type GameLoginInfo carries under tag 2; a
 * message without tag 1 decodes with stHeroInfo left null.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace GameProtocol
{
	[Serializable, ProtoContract(Name="LoginHeroInfo_Notify")]
	public class LoginHeroInfo_Notify : IExtensible
	{
		 private HERODBINFO _stHeroInfo;
		private IExtension extensionObject;

		[ProtoMember(1, IsRequired = false, Name="stHeroInfo", DataFormat = DataFormat.Default)]
		[DefaultValue((string) null)]
		public HERODBINFO stHeroInfo
		{
			get { return this._stHeroInfo;}
			set { this._stHeroInfo = value;}
		}

				IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}
}
