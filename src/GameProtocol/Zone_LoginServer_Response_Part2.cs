/*
 * Wraps one HANDBOOK under tag 1, the same type GameLoginInfo carries under tag 10; the property
 * stays null when the decoded input lacks tag 1.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace GameProtocol
{
	[Serializable, ProtoContract(Name="Zone_LoginServer_Response_Part2")]
	public class Zone_LoginServer_Response_Part2 : IExtensible
	{
		 private HANDBOOK _stHandBook;
		private IExtension extensionObject;

		[ProtoMember(1, IsRequired = false, Name="stHandBook", DataFormat = DataFormat.Default)]
		[DefaultValue((string) null)]
		public HANDBOOK stHandBook
		{
			get { return this._stHandBook;}
			set { this._stHandBook = value;}
		}

				IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}
}
