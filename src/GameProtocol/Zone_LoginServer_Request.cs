/*
 * Login request with eight optional members: five numeric values under tags 1 to 4 and 8, and
 * three strings under tags 5 to 7. The numeric members are varints that are left out when zero.
 * The string members start as string.Empty and are left out when empty, so an absent string
 * decodes as string.Empty, not null.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace GameProtocol
{
	[Serializable, ProtoContract(Name="Zone_LoginServer_Request")]
	public class Zone_LoginServer_Request : IExtensible
	{
		 private uint _uin;

		 private int _iWorldID;

		 private uint _uLoginReason;

		 private uint _uClientVersion;

		 /// <summary>
		 /// The string.Empty initializer matches the DefaultValue("") below; protobuf-net runs the
		 /// parameterless constructor before decoding, so a missing tag 5 leaves this empty rather
		 /// than null.
		 /// </summary>
		 private string _strSessionKey = string.Empty;

		 private string _namekey = string.Empty;

		 private string _strSession = string.Empty;

		 private uint _uRoleId;

		private IExtension extensionObject;

		[ProtoMember(1, IsRequired = false, Name="uin", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(0L)]
		public uint uin
		{
			get { return this._uin; }
			set { this._uin = value; }
		}

		/// <summary>
		/// Unlike uin, iWorldID is signed, so a negative world id is accepted and encodes as ten
		/// bytes.
		/// </summary>
		[ProtoMember(2, IsRequired = false, Name="iWorldID", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(0)]
		public int iWorldID
		{
			get { return this._iWorldID; }
			set { this._iWorldID = value; }
		}

		[ProtoMember(3, IsRequired = false, Name="uLoginReason", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(0L)]
		public uint uLoginReason
		{
			get { return this._uLoginReason; }
			set { this._uLoginReason = value; }
		}

		[ProtoMember(4, IsRequired = false, Name="uClientVersion", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(0L)]
		public uint uClientVersion
		{
			get { return this._uClientVersion; }
			set { this._uClientVersion = value; }
		}

		/// <summary>
		/// The strings under tags 5 to 7 are carried as UTF-8; nothing in this class checks their
		/// length or content.
		/// </summary>
		[ProtoMember(5, IsRequired = false, Name="strSessionKey", DataFormat = DataFormat.Default)]
		[DefaultValue("")]
		public string strSessionKey
		{
			get { return this._strSessionKey; }
			set { this._strSessionKey = value; }
		}

		[ProtoMember(6, IsRequired = false, Name="namekey", DataFormat = DataFormat.Default)]
		[DefaultValue("")]
		public string namekey
		{
			get { return this._namekey; }
			set { this._namekey = value; }
		}

		[ProtoMember(7, IsRequired = false, Name="strSession", DataFormat = DataFormat.Default)]
		[DefaultValue("")]
		public string strSession
		{
			get { return this._strSession; }
			set { this._strSession = value; }
		}
        /// <summary>
        /// Tag 8 comes after the three string tags; a message without it decodes with uRoleId left
        /// at 0.
        /// </summary>
        [ProtoMember(8, IsRequired = false, Name = "uRoleId", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(0L)]
        public uint uRoleId
        {
            get { return this._uRoleId; }
            set { this._uRoleId = value; }
        }

				IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}
}
