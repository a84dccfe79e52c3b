/*
 * Wraps a single FIGHTDBINFO under tag 1, the same type GameLoginInfo carries under tag 4; when
 * the input lacks tag 1, stFightInfo stays null.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace GameProtocol
{
	[Serializable, ProtoContract(Name="LoginFightInfo_Notify")]
	public class LoginFightInfo_Notify : IExtensible
	{

		 private FIGHTDBINFO _stFightInfo;

		private IExtension extensionObject;

		[ProtoMember(1, IsRequired = false, Name="stFightInfo", DataFormat = DataFormat.Default)]
		[DefaultValue((string) null)]
		public FIGHTDBINFO stFightInfo
		{
			get { return this._stFightInfo;}
			set { this._stFightInfo = value;}
		}

				IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}
}
