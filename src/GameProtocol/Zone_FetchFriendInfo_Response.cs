/*
 * Response holding an int result code under tag 1 and one FRIENDDBINFO under tag 2, the same type
 * GameLoginInfo carries under tag 5.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace GameProtocol
{
	[Serializable, ProtoContract(Name="Zone_FetchFriendInfo_Response")]
	public class Zone_FetchFriendInfo_Response : IExtensible
	{
		 private int _iResult;
		private FRIENDDBINFO _stFriendInfos;

		private IExtension extensionObject;

		[ProtoMember(1, IsRequired = false, Name="iResult", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(0)]
		public int iResult
		{
			get { return this._iResult;}
			set { this._iResult = value;}
		}

		/// <summary>
		/// Stays null when the input lacks tag 2, so readers must test it before use.
		/// </summary>
		[ProtoMember(2, IsRequired = false, Name="stFriendInfos", DataFormat = DataFormat.Default)]
		[DefaultValue((string) null)]
		public FRIENDDBINFO stFriendInfos
		{
			get { return this._stFriendInfos; }
			set { this._stFriendInfos = value; }
		}

				IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}
}
