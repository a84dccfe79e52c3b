/*
 * Response carrying a result code, the world and role ids and a list of QualifyingRecord entries;
 * here the ids sit under tags 2 and 3, not under the request's tags 1 and 2.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace GameProtocol
{
	[Serializable, ProtoContract(Name="World_FetchQualifyingRecord_Response")]
	public class World_FetchQualifyingRecord_Response : IExtensible
	{
		 private int _iResult;

		/// <summary>
		/// The list is created once and exposed without a setter, so protobuf-net adds decoded
		/// records to this same instance; it is never null, and an empty list writes nothing for
		/// tag 4.
		/// </summary>
		private readonly List<QualifyingRecord> _stRecordList = new List<QualifyingRecord>();

		 private int _iWorldID;

		 private int _iRoleId;

		private IExtension extensionObject;

		[ProtoMember(1, IsRequired = false, Name="iResult", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(0)]
		public int iResult
		{
			get { return this._iResult;}
			set { this._iResult = value;}
		}

		/// <summary>
		/// Although it is declared before tags 2 and 3, the member is identified by its number 4,
		/// so its place in the class has no effect on the wire.
		/// </summary>
		[ProtoMember(4, Name="stRecordList", DataFormat = DataFormat.Default)]
		public List<QualifyingRecord> stRecordList
		{
			get { return this._stRecordList;}
		}

		[ProtoMember(2, IsRequired = false, Name="iWorldID", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(0)]
		public int iWorldID
		{
			get { return this._iWorldID;}
			set { this._iWorldID = value;}
		}

		[ProtoMember(3, IsRequired = false, Name="iRoleId", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(0)]
		public int iRoleId
		{
			get { return this._iRoleId;}
			set { this._iRoleId = value;}
		}

				IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}
}
