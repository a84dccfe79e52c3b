/*
 * Relogin request with uin, a session key string, a role id and an iTime value under tags 1 to 4;
 * the numeric members are unsigned varints left out when zero.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace GameProtocol
{
	[Serializable, ProtoContract(Name="Zone_ReloginServer_Request")]
	public class Zone_ReloginServer_Request : IExtensible
	{
		 private uint _uin;

		 /// <summary>
		 /// Starts as string.Empty, so an absent tag 2 decodes to an empty key rather than null; an
		 /// empty key is also left out when writing.
		 /// </summary>
		 private string _strSessionKey = string.Empty;

		 private uint _uRoleId;

		 private uint _iTime;

		private IExtension extensionObject;

		[ProtoMember(1, IsRequired = false, Name="uin", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(0L)]
		public uint uin
		{
			get { return this._uin; }
			set { this._uin = value; }
		}

		[ProtoMember(2, IsRequired = false, Name="strSessionKey", DataFormat = DataFormat.Default)]
		[DefaultValue("")]
		public string strSessionKey
		{
			get { return this._strSessionKey; }
			set { this._strSessionKey = value; }
		}

		[ProtoMember(3, IsRequired = false, Name="uRoleId", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(0L)]
		public uint uRoleId
		{
			get { return this._uRoleId; }
			set { this._uRoleId = value; }
		}

		/// <summary>
		/// iTime is unsigned and written as a plain varint; a zero value is not written, so readers
		/// cannot tell it apart from a missing field.
		/// </summary>
		[ProtoMember(4, IsRequired = false, Name="iTime", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(0L)]
		public uint iTime
		{
			get { return this._iTime; }
			set { this._iTime = value; }
		}

				IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}
}
