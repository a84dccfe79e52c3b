/*
 * Declares protobuf-net message contracts for a qualifying feature, mostly one request type and
 * one response type per operation: reading qualifying info, fetching one player, starting and
 * finishing a fight, and clearing a fight cooldown, plus a lone refresh request. Each class only
 * holds data; protobuf-net reads and writes its properties by the tag numbers in the ProtoMember
 * attributes, so tags, not property names or declaration order, fix the wire format. Responses
 * nest PlayerSummaryInfo and DropInfoList messages. Beyond its fields, each instance keeps only an
 * extension object that holds fields the reader does not recognise.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;

namespace GameProtocol {
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Zone_QualifyingInfo_Request")]
	public partial class Zone_QualifyingInfo_Request : global::ProtoBuf.IExtensible {

		/// <summary>
		/// The public parameterless constructor lets protobuf-net create the instance before
		/// filling it; this type declares no ProtoMember fields, so it serializes to an empty body
		/// unless extension data was kept.
		/// </summary>
		public Zone_QualifyingInfo_Request() {}

		/// <summary>
		/// Holds unknown fields met while deserializing so they are written back out when this same
		/// instance is serialized again; stays null until protobuf-net asks for it with
		/// createIfMissing set.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		/// <summary>
		/// Explicit interface implementation, reachable only through IExtensible;
		/// Extensible.GetExtensionObject creates the buffer on first demand and stores it through
		/// the ref into extensionObject, so later calls get the same buffer.
		/// </summary>
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { 
			return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Zone_QualifyingInfo_Response")]
	public partial class Zone_QualifyingInfo_Response : global::ProtoBuf.IExtensible {

		public Zone_QualifyingInfo_Response() {}

		/// <summary>
		/// Zero is the declared default, so protobuf-net leaves iScore off the wire when it is 0,
		/// and a reader that finds no tag 1 keeps 0; an explicit 0 and an unset value arrive the
		/// same way.
		/// </summary>
		private int _iScore;
		/// <summary>
		/// TwosComplement selects plain varint encoding: a score of 300 under tag 1 goes out as key
		/// 0x08 followed by 0xAC 0x02, and any negative value takes ten bytes.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired=false, Name=@"iScore", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int iScore {
			get { return _iScore; }
			set { _iScore = value; }
		}

		private int _iRank;
		/// <summary>
		/// Tag 2; like every int field in this file, only the tag number reaches the binary wire,
		/// while the Name text matters only for schema output.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired=false, Name=@"iRank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int iRank {
			get { return _iRank; }
			set { _iRank = value; }
		}

		private int _iFightTimes;
		[global::ProtoBuf.ProtoMember(3, IsRequired=false, Name=@"iFightTimes", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int iFightTimes {
			get { return _iFightTimes; }
			set { _iFightTimes = value; }
		}

		private int _iFightCD;
		/// <summary>
		/// Tag 4 is the last of the leading int block; the list below takes tag 7 even though it is
		/// declared next.
		/// </summary>
		[global::ProtoBuf.ProtoMember(4, IsRequired=false, Name=@"iFightCD", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int iFightCD {
			get { return _iFightCD; }
			set { _iFightCD = value; }
		}

		/// <summary>
		/// A get-only list created with the object, so it is never null; protobuf-net adds decoded
		/// elements to this existing list, so deserializing into an object that already holds
		/// players appends to them.
		/// </summary>
		private global::System.Collections.Generic.List<GameProtocol.PlayerSummaryInfo> _stPlyInfoList = new global::System.Collections.Generic.List<GameProtocol.PlayerSummaryInfo>();
		/// <summary>
		/// Each PlayerSummaryInfo is written as its own length-delimited record with key 0x3A, that
		/// is (7 &lt;&lt; 3) | 2, in list order; an empty list writes no bytes at all.
		/// </summary>
		[global::ProtoBuf.ProtoMember(7, Name=@"stPlyInfoList", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<GameProtocol.PlayerSummaryInfo> stPlyInfoList {
			get { return _stPlyInfoList; }
		}

		private int _iRefreshCD;
		/// <summary>
		/// Tags 5 and 6 follow the list in source order but precede it by number; renumbering any
		/// tag here breaks decoding for peers built against the current numbers.
		/// </summary>
		[global::ProtoBuf.ProtoMember(5, IsRequired=false, Name=@"iRefreshCD", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int iRefreshCD {
			get { return _iRefreshCD; }
			set { _iRefreshCD = value; }
		}
    
		private int _iBuyFightTimes;
		[global::ProtoBuf.ProtoMember(6, IsRequired=false, Name=@"iBuyFightTimes", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int iBuyFightTimes {
			get { return _iBuyFightTimes; }
			set { _iBuyFightTimes = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { 
			return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Zone_FetchQualifyingPly_Request")]
	public partial class Zone_FetchQualifyingPly_Request : global::ProtoBuf.IExtensible {

		public Zone_FetchQualifyingPly_Request() {}

		private int _iRoleId;
		/// <summary>
		/// iRoleId and iWorldId sit at tags 1 and 2, the same numbers the matching response uses,
		/// so both messages carry this pair in the same wire positions.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired=false, Name=@"iRoleId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int iRoleId {
			get { return _iRoleId; }
			set { _iRoleId = value; }
		}

		private int _iWorldId;
		[global::ProtoBuf.ProtoMember(2, IsRequired=false, Name=@"iWorldId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int iWorldId {
			get { return _iWorldId; }
			set { _iWorldId = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { 
			return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Zone_FetchQualifyingPly_Response")]
	public partial class Zone_FetchQualifyingPly_Response : global::ProtoBuf.IExtensible {

		public Zone_FetchQualifyingPly_Response() {}

		private int _iRoleId;
		[global::ProtoBuf.ProtoMember(1, IsRequired=false, Name=@"iRoleId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int iRoleId {
			get { return _iRoleId; }
			set { _iRoleId = value; }
		}

		private int _iWorldId;
		[global::ProtoBuf.ProtoMember(2, IsRequired=false, Name=@"iWorldId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int iWorldId {
			get { return _iWorldId; }
			set { _iWorldId = value; }
		}

		/// <summary>
		/// Null is the declared default, so a null stPlyInfo is not written; a reader that finds no
		/// tag 3 leaves the property null, and code reading the response must check it before use.
		/// </summary>
		private GameProtocol.PlayerSummaryInfo _stPlyInfo = null;
		/// <summary>
		/// When present, the player record is written length-delimited as key 0x1A, then its byte
		/// length, then its body.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired=false, Name=@"stPlyInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public GameProtocol.PlayerSummaryInfo stPlyInfo {
			get { return _stPlyInfo; }
			set { _stPlyInfo = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { 
			return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Zone_StartQualifyingFight_Request")]
	public partial class Zone_StartQualifyingFight_Request : global::ProtoBuf.IExtensible {

		public Zone_StartQualifyingFight_Request() {}

		private int _iRoleID;
		/// <summary>
		/// The property is spelled iRoleID here, but encoding depends on tag 1 alone, so it lines
		/// up with the role id in the fetch messages at the byte level.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired=false, Name=@"iRoleID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int iRoleID {
			get { return _iRoleID; }
			set { _iRoleID = value; }
		}

		private int _iWorldId;
		[global::ProtoBuf.ProtoMember(2, IsRequired=false, Name=@"iWorldId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int iWorldId {
			get { return _iWorldId; }
			set { _iWorldId = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { 
			return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Zone_StartQualifyingFight_Response")]
	public partial class Zone_StartQualifyingFight_Response : global::ProtoBuf.IExtensible {

		public Zone_StartQualifyingFight_Response() {}

		private int _iResult;
		/// <summary>
		/// iResult takes tag 1 in this response and pushes iRoleID and iWorldId to tags 2 and 3, so
		/// the response does not share the request's tag numbering.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired=false, Name=@"iResult", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int iResult {
			get { return _iResult; }
			set { _iResult = value; }
		}

		private int _iRoleID;
		[global::ProtoBuf.ProtoMember(2, IsRequired=false, Name=@"iRoleID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int iRoleID {
			get { return _iRoleID; }
			set { _iRoleID = value; }
		}

		private int _iWorldId;
		[global::ProtoBuf.ProtoMember(3, IsRequired=false, Name=@"iWorldId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int iWorldId {
			get { return _iWorldId; }
			set { _iWorldId = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { 
			return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Zone_FinQualifyingFight_Request")]
	public partial class Zone_FinQualifyingFight_Request : global::ProtoBuf.IExtensible {

		public Zone_FinQualifyingFight_Request() {}

		private int _iResult;
		/// <summary>
		/// A result of 0 is omitted like any defaulted int, so a receiver cannot tell a sent 0 from
		/// a missing field.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired=false, Name=@"iResult", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int iResult {
			get { return _iResult; }
			set { _iResult = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { 
			return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Zone_FinQualifyingFight_Response")]
	public partial class Zone_FinQualifyingFight_Response : global::ProtoBuf.IExtensible {

		public Zone_FinQualifyingFight_Response() {}

		private int _iResult;
		[global::ProtoBuf.ProtoMember(1, IsRequired=false, Name=@"iResult", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int iResult {
			get { return _iResult; }
			set { _iResult = value; }
		}

		/// <summary>
		/// Nested message at tag 2, null by default and then left out of the output; when set it is
		/// written as key 0x12, its length, and its body.
		/// </summary>
		private GameProtocol.DropInfoList _stDropList = null;
		[global::ProtoBuf.ProtoMember(2, IsRequired=false, Name=@"stDropList", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public GameProtocol.DropInfoList stDropList {
			get { return _stDropList; }
			set { _stDropList = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { 
			return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Zone_ClearQualifyingFightCD_Request")]
	public partial class Zone_ClearQualifyingFightCD_Request : global::ProtoBuf.IExtensible {

		/// <summary>
		/// Carries no fields of its own; only the message type is conveyed, and its serialized body
		/// is empty unless extension data was kept.
		/// </summary>
		public Zone_ClearQualifyingFightCD_Request() {}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { 
			return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Zone_ClearQualifyingFightCD_Response")]
	public partial class Zone_ClearQualifyingFightCD_Response : global::ProtoBuf.IExtensible {

		public Zone_ClearQualifyingFightCD_Response() {}

		private int _iResult;
		/// <summary>
		/// The single field of this response; an instance with iResult 0 and no extension data
		/// serializes to zero bytes.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired=false, Name=@"iResult", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int iResult {
			get { return _iResult; }
			set { _iResult = value; }
		}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { 
			return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}

	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Zone_RefreshQualifyingInfo_Request")]
	public partial class Zone_RefreshQualifyingInfo_Request : global::ProtoBuf.IExtensible
	{

		/// <summary>
		/// Declares no ProtoMember fields, so only its type carries meaning, as with the other
		/// empty requests in this file.
		/// </summary>
		public Zone_RefreshQualifyingInfo_Request() {}

		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { 
			return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
}
