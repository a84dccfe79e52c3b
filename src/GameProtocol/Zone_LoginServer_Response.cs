/*
 * Login response with a result code, the uin, zone and world ids, the GameLoginInfo snapshot under
 * tag 5, a role id and an ACCOUNTSTATU under tag 7. Scalar members are varints left out when zero,
 * and both nested members stay null when absent.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace GameProtocol
{
	[Serializable, ProtoContract(Name="Zone_LoginServer_Response")]
	public class Zone_LoginServer_Response : IExtensible
	{
		 private int _iResult;

		 private uint _uin;

		 private int _iZoneID;

		 private int _iWorldID;
		private GameLoginInfo _stLoginInfo;

		 private uint _uRoleId;

		 private ACCOUNTSTATU _stAccountStatu;

		private IExtension extensionObject;

		[ProtoMember(1, IsRequired = false, Name="iResult", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(0)]
		public int iResult
		{
			get { return this._iResult; }
			set { this._iResult = value; }
		}

		[ProtoMember(2, IsRequired = false, Name="uin", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(0L)]
		public uint uin
		{
			get { return this._uin; }
			set { this._uin = value; }
		}

		[ProtoMember(3, IsRequired = false, Name="iZoneID", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(0)]
		public int iZoneID
		{
			get { return this._iZoneID; }
			set { this._iZoneID = value; }
		}

		[ProtoMember(4, IsRequired = false, Name="iWorldID", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(0)]
		public int iWorldID
		{
			get { return this._iWorldID; }
			set { this._iWorldID = value; }
		}

		/// <summary>
		/// Holds the full GameLoginInfo, so all fourteen of its optional members are nested inside
		/// tag 5; a response without tag 5 leaves this null, so readers must check it before
		/// reaching any member.
		/// </summary>
		[ProtoMember(5, IsRequired = false, Name="stLoginInfo", DataFormat = DataFormat.Default)]
		[DefaultValue((string) null)]
		public GameLoginInfo stLoginInfo
		{
			get { return this._stLoginInfo; }
			set { this._stLoginInfo = value; }
		}

		[ProtoMember(6, IsRequired = false, Name="uRoleId", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(0L)]
		public uint uRoleId
		{
			get { return this._uRoleId; }
			set { this._uRoleId = value; }
		}

		/// <summary>
		/// Zone_ReloginServer_Response has no counterpart to tag 7; its tags 1 to 6 match this
		/// class in name, type and number.
		/// </summary>
		[ProtoMember(7, IsRequired = false, Name="stAccountStatu", DataFormat = DataFormat.Default)]
		[DefaultValue((string) null)]
		public ACCOUNTSTATU stAccountStatu
		{
			get { return this._stAccountStatu; }
			set { this._stAccountStatu = value; }
		}

				IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}
}
