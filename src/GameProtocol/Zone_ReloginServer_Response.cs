/*
 * Relogin response whose tags 1 to 6 match Zone_LoginServer_Response in name, type and number.
 * These carry the result code, the uin, the zone and world ids, the GameLoginInfo snapshot and the
 * role id. It has no tag 7, so no ACCOUNTSTATU member is decoded.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace GameProtocol
{
	[Serializable, ProtoContract(Name="Zone_ReloginServer_Response")]
	public class Zone_ReloginServer_Response : IExtensible
	{
		 private int _iResult;

		 private uint _uin;

		 private int _iZoneID;

		 private int _iWorldID;
		private GameLoginInfo _stLoginInfo;

		 private uint _uRoleId;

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
		/// Null when tag 5 is absent; when present, it decodes through the same GameLoginInfo
		/// contract as the login response, so one routine can read the snapshot from either
		/// response.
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
				/// If the input holds a tag 7 or any other unknown field, it is kept in
				/// extensionObject and written back on re-serialization instead of being dropped.
				/// </summary>
				IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}
}
