/*
 * Defines the protobuf-net message contracts for guild membership and worship traffic: paired
 * request and response classes for joining, leaving, kicking, ranks, leadership transfer, worship
 * and listing, plus notify messages that carry one event, applicant, cancellation or approval.
 * Each class is a plain property bag with numbered ProtoMember fields and holds no logic, so a
 * sender fills properties and the serializer turns them into bytes. Field numbers, not property
 * names or declaration order, decide the wire layout. Each class implements IExtensible, so fields
 * this build does not know are kept and sent on again.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;

namespace GameProtocol
{
	// Zone_CancelGuildApply_Response
	
	[Serializable, ProtoContract(Name=@"Zone_CancelGuildApply_Response")]
	public class Zone_CancelGuildApply_Response : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Holds the result code; with IsRequired false and a zero DefaultValue, protobuf-net
		/// leaves a zero out of the output, so a receiver that finds no field 1 reads 0, the same
		/// as if it had been sent.
		/// </summary>
		private int _iResult;
		/// <summary>
		/// Field number 1 is the wire identity of this member; the Name only shows up in generated
		/// schema text, so renaming the property is harmless while renumbering breaks older peers.
		/// TwosComplement writes a plain varint: a value of 5 becomes tag byte 0x08 then 0x05, and
		/// a value of -1 is sign-extended to ten bytes after the tag.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iResult", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int iResult
		{
			get { return _iResult; }
			set { _iResult = value; }
		}
		/// <summary>
		/// Sent as field 2, so its tag byte is (2 &lt;&lt; 3) | 0 = 0x10; a guild id of 0 is left
		/// out and decodes back as 0.
		/// </summary>
		private int _iGuildId;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"iGuildId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int iGuildId
		{
			get { return _iGuildId; }
			set { _iGuildId = value; }
		}
		/// <summary>
		/// Created lazily by GetExtensionObject and left null while no unknown fields arrive; it
		/// holds fields whose numbers this class lacks, so they survive a decode and re-encode.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		/// <summary>
		/// Explicit IExtensible member used by protobuf-net; passing createIfMissing false returns
		/// the current store without allocating one, which is how reads avoid a store for messages
		/// with no unknown fields.
		/// </summary>
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	// Zone_DealGuildApply_Request
	
	[Serializable, ProtoContract(Name=@"Zone_DealGuildApply_Request")]
	public class Zone_DealGuildApply_Request : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// The applicant is named by two separate ints, a role id in field 1 and a Uin in field 2,
		/// so both must be set for a receiver that looks up by either one.
		/// </summary>
		private int _iApplyRoleId;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iApplyRoleId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int iApplyRoleId
		{
			get { return _iApplyRoleId; }
			set { _iApplyRoleId = value; }
		}
		private int _iApplyUin;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"iApplyUin", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int iApplyUin
		{
			get { return _iApplyUin; }
			set { _iApplyUin = value; }
		}
		/// <summary>
		/// iResult is part of this request's layout as field 3, after the two applicant ids; what
		/// values it takes is not set anywhere in this class.
		/// </summary>
		private int _iResult;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"iResult", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int iResult
		{
			get { return _iResult; }
			set { _iResult = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	// Zone_DealGuildApply_Response
	
	[Serializable, ProtoContract(Name=@"Zone_DealGuildApply_Response")]
	public class Zone_DealGuildApply_Response : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// The response carries only a result code in field 1, so a zero result produces an empty
		/// message body.
		/// </summary>
		private int _iResult;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iResult", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int iResult
		{
			get { return _iResult; }
			set { _iResult = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	// Zone_EditPosition_Request
	
	[Serializable, ProtoContract(Name=@"Zone_EditPosition_Request")]
	public class Zone_EditPosition_Request : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Target member for the rank change, given as a role id in field 1 and a Uin in field 2,
		/// with the position values following in fields 3 and 4.
		/// </summary>
		private int _iRoleId;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iRoleId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int iRoleId
		{
			get { return _iRoleId; }
			set { _iRoleId = value; }
		}
		private int _iUin;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"iUin", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int iUin
		{
			get { return _iUin; }
			set { _iUin = value; }
		}
		private int _iPosition;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"iPosition", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int iPosition
		{
			get { return _iPosition; }
			set { _iPosition = value; }
		}
		/// <summary>
		/// iCurPosition is field 4 here but field 5 in Zone_EditPosition_Response, so the two
		/// classes cannot decode each other's bytes even though they share property names.
		/// </summary>
		private int _iCurPosition;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"iCurPosition", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int iCurPosition
		{
			get { return _iCurPosition; }
			set { _iCurPosition = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	// Zone_EditPosition_Response
	
	[Serializable, ProtoContract(Name=@"Zone_EditPosition_Response")]
	public class Zone_EditPosition_Response : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// In the response, iResult takes field 1, which pushes the role id, Uin and both positions
		/// down by one number compared with the request.
		/// </summary>
		private int _iResult;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iResult", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int iResult
		{
			get { return _iResult; }
			set { _iResult = value; }
		}
		private int _iRoleId;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"iRoleId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int iRoleId
		{
			get { return _iRoleId; }
			set { _iRoleId = value; }
		}
		private int _iUin;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"iUin", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int iUin
		{
			get { return _iUin; }
			set { _iUin = value; }
		}
		/// <summary>
		/// Old and current positions travel as separate fields 4 and 5; a position of 0 in either
		/// is left out of the output and still reads back as 0.
		/// </summary>
		private int _iOldPosition;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"iOldPosition", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int iOldPosition
		{
			get { return _iOldPosition; }
			set { _iOldPosition = value; }
		}
		private int _iCurPosition;
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"iCurPosition", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int iCurPosition
		{
			get { return _iCurPosition; }
			set { _iCurPosition = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	// Zone_KickoutGuild_Request
	
	[Serializable, ProtoContract(Name=@"Zone_KickoutGuild_Request")]
	public class Zone_KickoutGuild_Request : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Member to remove, given as a role id in field 1 and a Uin in field 2.
		/// </summary>
		private int _iKickoutRoleId;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iKickoutRoleId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int iKickoutRoleId
		{
			get { return _iKickoutRoleId; }
			set { _iKickoutRoleId = value; }
		}
		private int _iKickoutUin;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"iKickoutUin", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int iKickoutUin
		{
			get { return _iKickoutUin; }
			set { _iKickoutUin = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	// Zone_KickoutGuild_Response
	
	[Serializable, ProtoContract(Name=@"Zone_KickoutGuild_Response")]
	public class Zone_KickoutGuild_Response : global::ProtoBuf.IExtensible
	{
		private int _iResult;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iResult", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int iResult
		{
			get { return _iResult; }
			set { _iResult = value; }
		}
		/// <summary>
		/// The response repeats the kicked member's ids as fields 2 and 3 behind the result in
		/// field 1, one number higher than in the request.
		/// </summary>
		private int _iKickoutRoleId;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"iKickoutRoleId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int iKickoutRoleId
		{
			get { return _iKickoutRoleId; }
			set { _iKickoutRoleId = value; }
		}
		private int _iKickoutUin;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"iKickoutUin", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int iKickoutUin
		{
			get { return _iKickoutUin; }
			set { _iKickoutUin = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	// Zone_QuitGuild_Request
	
	[Serializable, ProtoContract(Name=@"Zone_QuitGuild_Request")]
	public class Zone_QuitGuild_Request : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// A request with no data fields: it encodes to zero bytes, so the message type chosen by
		/// the surrounding transport is all a receiver gets, and any fields it does receive land in
		/// the extension store.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	// Zone_QuitGuild_Response
	
	[Serializable, ProtoContract(Name=@"Zone_QuitGuild_Response")]
	public class Zone_QuitGuild_Response : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Result of leaving the guild, field 1; a zero result makes the whole message body empty.
		/// </summary>
		private int _iResult;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iResult", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int iResult
		{
			get { return _iResult; }
			set { _iResult = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	// Zone_TransferPresident_Request
	
	[Serializable, ProtoContract(Name=@"Zone_TransferPresident_Request")]
	public class Zone_TransferPresident_Request : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// New leader given as a role id in field 1 and a Uin in field 2.
		/// </summary>
		private int _iTransferToRoleId;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iTransferToRoleId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int iTransferToRoleId
		{
			get { return _iTransferToRoleId; }
			set { _iTransferToRoleId = value; }
		}
		private int _iTransferToUin;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"iTransferToUin", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int iTransferToUin
		{
			get { return _iTransferToUin; }
			set { _iTransferToUin = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	// Zone_TransferPresident_Response
	
	[Serializable, ProtoContract(Name=@"Zone_TransferPresident_Response")]
	public class Zone_TransferPresident_Response : global::ProtoBuf.IExtensible
	{
		private int _iResult;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iResult", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int iResult
		{
			get { return _iResult; }
			set { _iResult = value; }
		}
		/// <summary>
		/// The response carries the same two target ids as fields 2 and 3, after iResult in field
		/// 1.
		/// </summary>
		private int _iTransferToRoleId;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"iTransferToRoleId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int iTransferToRoleId
		{
			get { return _iTransferToRoleId; }
			set { _iTransferToRoleId = value; }
		}
		private int _iTransferToUin;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"iTransferToUin", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int iTransferToUin
		{
			get { return _iTransferToUin; }
			set { _iTransferToUin = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	// Zone_GuildWorship_Request
	
	[Serializable, ProtoContract(Name=@"Zone_GuildWorship_Request")]
	public class Zone_GuildWorship_Request : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Role id and Uin in fields 1 and 2 name the member the request is about, and field 3
		/// carries the worship type.
		/// </summary>
		private int _iRoleId;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iRoleId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int iRoleId
		{
			get { return _iRoleId; }
			set { _iRoleId = value; }
		}
		private int _iUin;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"iUin", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int iUin
		{
			get { return _iUin; }
			set { _iUin = value; }
		}
		/// <summary>
		/// iWorshipType is a bare int with no enum type behind it in this class, so any int value,
		/// including negative ones, is written and accepted without checks.
		/// </summary>
		private int _iWorshipType;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"iWorshipType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int iWorshipType
		{
			get { return _iWorshipType; }
			set { _iWorshipType = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	// Zone_GuildWorship_Response
	
	[Serializable, ProtoContract(Name=@"Zone_GuildWorship_Response")]
	public class Zone_GuildWorship_Response : global::ProtoBuf.IExtensible
	{
		private int _iResult;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iResult", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int iResult
		{
			get { return _iResult; }
			set { _iResult = value; }
		}
		/// <summary>
		/// The response returns the result in field 1 and a role id in field 2, with no Uin and no
		/// worship type.
		/// </summary>
		private int _iRoleId;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"iRoleId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int iRoleId
		{
			get { return _iRoleId; }
			set { _iRoleId = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	// Zone_GatherWorshipCoin_Request
	
	[Serializable, ProtoContract(Name=@"Zone_GatherWorshipCoin_Request")]
	public class Zone_GatherWorshipCoin_Request : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Another request with no fields, which serializes to zero bytes.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	// Zone_GatherWorshipCoin_Response
	
	[Serializable, ProtoContract(Name=@"Zone_GatherWorshipCoin_Response")]
	public class Zone_GatherWorshipCoin_Response : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Result of the gather call in field 1 and nothing else.
		/// </summary>
		private int _iResult;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iResult", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int iResult
		{
			get { return _iResult; }
			set { _iResult = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	// Zone_NewGuildEvent_Notify
	
	[Serializable, ProtoContract(Name=@"Zone_NewGuildEvent_Notify")]
	public class Zone_NewGuildEvent_Notify : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Nested message in field 1, written length-delimited with tag byte (1 &lt;&lt; 3) | 2 =
		/// 0x0A; a null value is not written, and a message without field 1 leaves the property
		/// null, so readers must check it.
		/// </summary>
		private GUILD_EVENT _stNewGuildEvent;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"stNewGuildEvent", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public GUILD_EVENT stNewGuildEvent
		{
			get { return _stNewGuildEvent; }
			set { _stNewGuildEvent = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	// Zone_NewGuildApply_Notify
	
	[Serializable, ProtoContract(Name=@"Zone_NewGuildApply_Notify")]
	public class Zone_NewGuildApply_Notify : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Applicant summary as a nested message in field 1; it is null unless set, and null is not
		/// serialized.
		/// </summary>
		private BasicPlayerSummary _stPlyInfo;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"stPlyInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public BasicPlayerSummary stPlyInfo
		{
			get { return _stPlyInfo; }
			set { _stPlyInfo = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	// Zone_CancelGuildApply_Notify
	
	[Serializable, ProtoContract(Name=@"Zone_CancelGuildApply_Notify")]
	public class Zone_CancelGuildApply_Notify : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Field order here is guild id, Uin, role id as fields 1 to 3, unlike the request classes,
		/// which put the role id before the Uin.
		/// </summary>
		private int _iGuildId;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iGuildId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int iGuildId
		{
			get { return _iGuildId; }
			set { _iGuildId = value; }
		}
		private int _iUin;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"iUin", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int iUin
		{
			get { return _iUin; }
			set { _iUin = value; }
		}
		private int _iRoleId;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"iRoleId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int iRoleId
		{
			get { return _iRoleId; }
			set { _iRoleId = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	// Zone_GuildApproval_Notify
	
	[Serializable, ProtoContract(Name=@"Zone_GuildApproval_Notify")]
	public class Zone_GuildApproval_Notify : global::ProtoBuf.IExtensible
	{
		private int _iGuildId;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iGuildId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int iGuildId
		{
			get { return _iGuildId; }
			set { _iGuildId = value; }
		}
		/// <summary>
		/// Starts as string.Empty, so a message lacking field 2 yields a non-null name; a string
		/// equal to the "" DefaultValue is not written, and the string is sent as UTF-8 with a
		/// length prefix.
		/// </summary>
		private string _strGuildName = string.Empty;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"strGuildName", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string strGuildName
		{
			get { return _strGuildName; }
			set { _strGuildName = value; }
		}
		/// <summary>
		/// iOperType is a plain int in field 3; this class attaches no meaning to its values.
		/// </summary>
		private int _iOperType;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"iOperType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int iOperType
		{
			get { return _iOperType; }
			set { _iOperType = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	// Zone_GuildApplyList_Request
	
	[Serializable, ProtoContract(Name=@"Zone_GuildApplyList_Request")]
	public class Zone_GuildApplyList_Request : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Field-less request; its encoded body is empty.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	// Zone_GuildApplyList_Response
	
	[Serializable, ProtoContract(Name=@"Zone_GuildApplyList_Response")]
	public class Zone_GuildApplyList_Response : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Readonly and without a setter, so protobuf-net adds decoded items to this existing list
		/// instead of replacing it; decoding into an instance that already holds items appends to
		/// them. Each element is written as its own field-1 record, an empty list writes nothing,
		/// and it decodes as an empty list, not null.
		/// </summary>
		private readonly List<ApplyGuildInfo> _stGuildList = new List<ApplyGuildInfo>();
		[global::ProtoBuf.ProtoMember(1, Name=@"stGuildList", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<ApplyGuildInfo> stGuildList
		{
			get { return _stGuildList; }
		}
  
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	// Zone_GuildMemberList_Request
	
	[Serializable, ProtoContract(Name=@"Zone_GuildMemberList_Request")]
	public class Zone_GuildMemberList_Request : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Field-less request; it serializes to zero bytes.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	// Zone_GuildMemberList_Response
	
	[Serializable, ProtoContract(Name=@"Zone_GuildMemberList_Response")]
	public class Zone_GuildMemberList_Response : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Whole member roster as one nested message in field 1; absent or null means the property
		/// reads null after decoding.
		/// </summary>
		private ALL_GUILD_MEMBER _stAllGuildMember;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"stAllGuildMember", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ALL_GUILD_MEMBER stAllGuildMember
		{
			get { return _stAllGuildMember; }
			set { _stAllGuildMember = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	// Zone_Guild_ApplyPlyList_Request
	
	[Serializable, ProtoContract(Name=@"Zone_Guild_ApplyPlyList_Request")]
	public class Zone_Guild_ApplyPlyList_Request : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Field-less request with an empty encoded body.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	// Zone_Guild_ApplyPlyList_Response
	
	[Serializable, ProtoContract(Name=@"Zone_Guild_ApplyPlyList_Response")]
	public class Zone_Guild_ApplyPlyList_Response : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Repeated field 1 of nested messages; as with the other readonly lists here, decoding
		/// appends into the existing instance and the list is never null.
		/// </summary>
		private readonly List<BasicPlayerSummary> _stPlyList = new List<BasicPlayerSummary>();
		[global::ProtoBuf.ProtoMember(1, Name=@"stPlyList", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<BasicPlayerSummary> stPlyList
		{
			get { return _stPlyList; }
		}
  
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	// Zone_WorshipInfo_Request
	
	[Serializable, ProtoContract(Name=@"Zone_WorshipInfo_Request")]
	public class Zone_WorshipInfo_Request : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Field-less request, encoded as zero bytes.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	// Zone_WorshipInfo_Response
	
	[Serializable, ProtoContract(Name=@"Zone_WorshipInfo_Response")]
	public class Zone_WorshipInfo_Response : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Declared first but numbered 4: protobuf-net orders members by field number when writing
		/// and readers accept any order, so this list goes after fields 1 to 3 on the wire. Each
		/// record is its own field-4 entry, and an empty list adds no bytes.
		/// </summary>
		private readonly List<WORSHIPRECORD> _stRecordList = new List<WORSHIPRECORD>();
		[global::ProtoBuf.ProtoMember(4, Name=@"stRecordList", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<WORSHIPRECORD> stRecordList
		{
			get { return _stRecordList; }
		}
  
		/// <summary>
		/// Coin and badge amounts are fields 1 and 2; a zero amount is not written and reads back
		/// as 0, so a receiver cannot tell "zero" from "not sent".
		/// </summary>
		private int _iCoinAmt;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iCoinAmt", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int iCoinAmt
		{
			get { return _iCoinAmt; }
			set { _iCoinAmt = value; }
		}
		private int _iBadgeAmt;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"iBadgeAmt", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int iBadgeAmt
		{
			get { return _iBadgeAmt; }
			set { _iBadgeAmt = value; }
		}
		/// <summary>
		/// iWorshipTime is an int in field 3 and, like the other ints, sign-extends to ten bytes
		/// when negative.
		/// </summary>
		private int _iWorshipTime;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"iWorshipTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int iWorshipTime
		{
			get { return _iWorshipTime; }
			set { _iWorshipTime = value; }
		}
		/// <summary>
		/// Unknown-field store for this response, allocated only when an unrecognised field is read
		/// or an extension is added.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
