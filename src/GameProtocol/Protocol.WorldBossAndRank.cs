/*
 * Defines protobuf-net message contracts for a world-boss encounter, rank queries and a mail
 * request. Each class is a plain data holder with no logic beyond property access. Every property
 * is bound to a numbered protobuf field, so the tag numbers decide the wire layout, not the
 * property names or their order in the class, and those numbers must match on both ends. HurtRank
 * is the shared row type: it is used once as a single nested entry and inside repeated lists in
 * both the enter response and the rank notify. Every class stores unknown fields in an extension
 * object, so fields from a newer schema survive a read-modify-write round trip.
 */
namespace GameProtocol
{
	using global::System;
	using global::System.Text;
	using global::System.Collections.Generic;
	
	/// <summary>
	/// Carries no fields: the message type itself is the whole request. An instance with no stored
	/// unknown fields encodes to zero bytes, exactly like the other empty requests below, so the
	/// bytes alone cannot tell them apart.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Zone_EnterWorldBoss_Request")]
	public class Zone_EnterWorldBoss_Request : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Store for fields this contract does not declare. It stays null until the library
		/// requests it with createIfMissing set to true.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		public Zone_EnterWorldBoss_Request() {}

		/// <summary>
		/// Passes the field by ref to the library helper. The helper allocates the store on first
		/// demand only when createIfMissing is true, so a message that never meets an unknown field
		/// never allocates one.
		/// </summary>
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
				{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// One ranked row of nine optional fields under tags 1 to 9. It is written both as a standalone
	/// nested message and as an element of repeated lists, so changing a tag here changes every
	/// message that embeds it.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"HurtRank")]
	public class HurtRank : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Tag 1. Like every TwosComplement int in this file, it is encoded as a plain varint.
		/// Small non-negative values take one or two bytes; any negative value always costs ten
		/// bytes because it is sign-extended to 64 bits first.
		/// </summary>
		private int _iIdx;
		/// <summary>
		/// Starts as string.Empty to match the DefaultValue of "" on the property. A name that was
		/// never sent therefore reads back as empty rather than null, and an empty name is not
		/// written at all.
		/// </summary>
		private string _strName = string.Empty;
		private int _iFightValue;
		private int _iRoleLv;
		private int _iRoleID;
		private int _iPicid;
		private int _iVipLv;
		private int _iTalian;
		/// <summary>
		/// The name iHurt recurs below under different tags: 9 here, 11 in the enter response, 2 in
		/// the finish response and 1 in the upload. Code that maps between these messages must
		/// match fields by message and number, not by name.
		/// </summary>
		private int _iHurt;
		private global::ProtoBuf.IExtension extensionObject;

		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iIdx", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(0)]
		public int iIdx
		{
			get { return _iIdx; }
			set { _iIdx = value; }
		}

		/// <summary>
		/// Strings use the Default format, which is length-prefixed UTF-8. If null is assigned,
		/// nothing is written for tag 2 and a receiver sees the empty default.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"strName", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValueAttribute("")]
		public string strName
		{
			get { return _strName; }
			set { _strName = value; }
		}

		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"iFightValue", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(0)]
		public int iFightValue
		{
			get { return _iFightValue; }
			set { _iFightValue = value; }
		}

		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"iRoleLv", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(0)]
		public int iRoleLv
		{
			get { return _iRoleLv; }
			set { _iRoleLv = value; }
		}

		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"iRoleID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(0)]
		public int iRoleID
		{
			get { return _iRoleID; }
			set { _iRoleID = value; }
		}

		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"iPicid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(0)]
		public int iPicid
		{
			get { return _iPicid; }
			set { _iPicid = value; }
		}

		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"iVipLv", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(0)]
		public int iVipLv
		{
			get { return _iVipLv; }
			set { _iVipLv = value; }
		}

		[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"iTalian", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(0)]
		public int iTalian
		{
			get { return _iTalian; }
			set { _iTalian = value; }
		}

		[global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"iHurt", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(0)]
		public int iHurt
		{
			get { return _iHurt; }
			set { _iHurt = value; }
		}
		/// <summary>
		/// Same lazy extension store as in every contract here. Unknown fields inside a nested or
		/// listed row are kept per row, not on the enclosing message.
		/// </summary>
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
				{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// Richest reply in the set: a result code, one nested HurtRank, a repeated HurtRank list and
	/// twelve integers on tags 4 to 15. Tags run without gaps from 1 to 15.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"Zone_EnterWorldBoss_Response")]
	public class Zone_EnterWorldBoss_Response : global::ProtoBuf.IExtensible
	{
		private int _iResult;
		/// <summary>
		/// Stays null unless tag 2 is present on the wire, because DefaultValue(null) leaves a
		/// missing entry untouched. Readers must test for null before reading its members.
		/// </summary>
		private HurtRank _stLastKiller;
		/// <summary>
		/// Readonly and created eagerly, so the list is never null. The serializer fills it through
		/// the getter by adding items, not by replacing the list.
		/// </summary>
		private readonly List<HurtRank> _stHurtRank = new List<HurtRank>();

		private int _iBossLv;
		private int _iBossMaxBlood;
		private int _iBossCurBlood;
		private int _iBossPhyAtt;
		private int _iBossMagAtt;
		private int _iBossPhyDef;
		private int _iBossMagDef;
		private int _iHurt;
		private int _iHurtIdx;
		private int _iNextTime;
		private int _iBossState;
		private int _iClearCount;
		private global::ProtoBuf.IExtension extensionObject;

		/// <summary>
		/// Result code at tag 1. A value of 0 equals the default, so it is never transmitted, and
		/// an absent tag reads back as 0.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"iResult", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(0)]
		public int iResult
		{
			get { return _iResult; }
			set { _iResult = value; }
		}

		/// <summary>
		/// Nested message in the Default format, meaning a length-prefixed HurtRank carrying its
		/// own tags 1 to 9.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"stLastKiller", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValueAttribute(null)]
		public HurtRank stLastKiller
		{
			get { return _stLastKiller; }
			set { _stLastKiller = value; }
		}

		/// <summary>
		/// Repeated field with no setter. Deserializing into an instance that already holds rows
		/// appends the new rows after the old ones, so a reused instance holds both sets unless it
		/// is cleared first. An empty list writes nothing.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, Name = @"stHurtRank", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<HurtRank> stHurtRank
		{
			get { return _stHurtRank; }
		}

		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"iBossLv", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(0)]
		public int iBossLv
		{
			get { return _iBossLv; }
			set { _iBossLv = value; }
		}

		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"iBossMaxBlood", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(0)]
		public int iBossMaxBlood
		{
			get { return _iBossMaxBlood; }
			set { _iBossMaxBlood = value; }
		}

		/// <summary>
		/// Zero and absence cannot be told apart for any defaulted int here. For example, an
		/// iBossCurBlood of 0 and a missing tag 6 both read back as 0.
		/// </summary>
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"iBossCurBlood", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(0)]
		public int iBossCurBlood
		{
			get { return _iBossCurBlood; }
			set { _iBossCurBlood = value; }
		}

		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"iBossPhyAtt", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(0)]
		public int iBossPhyAtt
		{
			get { return _iBossPhyAtt; }
			set { _iBossPhyAtt = value; }
		}

		[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"iBossMagAtt", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(0)]
		public int iBossMagAtt
		{
			get { return _iBossMagAtt; }
			set { _iBossMagAtt = value; }
		}

		[global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"iBossPhyDef", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(0)]
		public int iBossPhyDef
		{
			get { return _iBossPhyDef; }
			set { _iBossPhyDef = value; }
		}

		[global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"iBossMagDef", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(0)]
		public int iBossMagDef
		{
			get { return _iBossMagDef; }
			set { _iBossMagDef = value; }
		}

		[global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"iHurt", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(0)]
		public int iHurt
		{
			get { return _iHurt; }
			set { _iHurt = value; }
		}

		/// <summary>
		/// Tag 12 here but tag 2 in the rank notify. The two messages share only the field name.
		/// </summary>
		[global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"iHurtIdx", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(0)]
		public int iHurtIdx
		{
			get { return _iHurtIdx; }
			set { _iHurtIdx = value; }
		}

		[global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"iNextTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(0)]
		public int iNextTime
		{
			get { return _iNextTime; }
			set { _iNextTime = value; }
		}

		[global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"iBossState", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(0)]
		public int iBossState
		{
			get { return _iBossState; }
			set { _iBossState = value; }
		}

		/// <summary>
		/// Tag 15, the highest in this message. The clear-CD response carries a field of the same
		/// name at tag 2.
		/// </summary>
		[global::ProtoBuf.ProtoMember(15, IsRequired = false, Name=@"iClearCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(0)]
		public int iClearCount
		{
			get { return _iClearCount; }
			set { _iClearCount = value; }
		}
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
				{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// Single optional integer at tag 1. A request built without setting iActiveID sends no bytes
	/// for it, and the receiver reads 0.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Zone_FightWorldBoss_Request")]
	public class Zone_FightWorldBoss_Request : global::ProtoBuf.IExtensible
	{
		private int _iActiveID;
		private global::ProtoBuf.IExtension extensionObject;
		public Zone_FightWorldBoss_Request() {}

		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iActiveID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(0)]
		public int iActiveID
		{
			get { return _iActiveID; }
			set { _iActiveID = value; }
		}
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
				{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// Result code plus one integer, on tags 1 and 2. Its iBossCurBlood is at tag 2, while the
	/// enter response uses tag 6 and the finish response uses tag 3 for the same name.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Zone_FightWorldBoss_Response")]
	public class Zone_FightWorldBoss_Response : global::ProtoBuf.IExtensible
	{
		private int _iResult;
		private int _iBossCurBlood;
		private global::ProtoBuf.IExtension extensionObject;
		public Zone_FightWorldBoss_Response() {}

		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iResult", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(0)]
		public int iResult
		{
			get { return _iResult; }
			set { _iResult = value; }
		}

		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"iBossCurBlood", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(0)]
		public int iBossCurBlood
		{
			get { return _iBossCurBlood; }
			set { _iBossCurBlood = value; }
		}
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
				{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// One integer at tag 1 with no result field. As with every int32 varint here, a negative value
	/// is legal and costs ten bytes.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Zone_WorldBossHurt_Upload")]
	public class Zone_WorldBossHurt_Upload : global::ProtoBuf.IExtensible
	{
		private int _iHurt;
		private global::ProtoBuf.IExtension extensionObject;
		public Zone_WorldBossHurt_Upload() {}

		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iHurt", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(0)]
		public int iHurt
		{
			get { return _iHurt; }
			set { _iHurt = value; }
		}
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
				{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// Empty request with the same zero-byte encoding as the enter request. Only the surrounding
	/// framing can say which of the two was sent.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Zone_FinWorldBoss_Request")]
	public class Zone_FinWorldBoss_Request : global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension extensionObject;
		public Zone_FinWorldBoss_Request() {}
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
				{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// Four integers on tags 1 to 4 plus an optional nested DropInfoList at tag 5.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Zone_FinWorldBoss_Response")]
	public class Zone_FinWorldBoss_Response : global::ProtoBuf.IExtensible
	{
		private int _iResult;
		private int _iHurt;
		private int _iBossCurBlood;
		private int _iCD;
		/// <summary>
		/// Explicitly null, matching DefaultValue(null). When tag 5 is absent the property stays
		/// null, so callers must check it before use.
		/// </summary>
		private DropInfoList _stDropList = null;
		private global::ProtoBuf.IExtension extensionObject;
		public Zone_FinWorldBoss_Response() {}

		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iResult", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(0)]
		public int iResult
		{
			get { return _iResult; }
			set { _iResult = value; }
		}

		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"iHurt", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(0)]
		public int iHurt
		{
			get { return _iHurt; }
			set { _iHurt = value; }
		}

		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"iBossCurBlood", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(0)]
		public int iBossCurBlood
		{
			get { return _iBossCurBlood; }
			set { _iBossCurBlood = value; }
		}

		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"iCD", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(0)]
		public int iCD
		{
			get { return _iCD; }
			set { _iCD = value; }
		}

		/// <summary>
		/// Nested message in the Default format, written as a length-prefixed block. It is skipped
		/// entirely while null.
		/// </summary>
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"stDropList", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValueAttribute(null)]
		public DropInfoList stDropList
		{
			get { return _stDropList; }
			set { _stDropList = value; }
		}
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
				{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// One string at tag 1. With the empty-string default, an empty name is never sent and an
	/// absent one reads back as empty.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Zone_KillWorldBoss_Notify")]
	public class Zone_KillWorldBoss_Notify : global::ProtoBuf.IExtensible
	{
		private string _strName = string.Empty;
		private global::ProtoBuf.IExtension extensionObject;

		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"strName", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValueAttribute("")]
		public string strName
		{
			get { return _strName; }
			set { _strName = value; }
		}
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
				{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// The class declares the integer first, but the list is tag 1 and the integer is tag 2. The
	/// serializer writes them in tag order.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Zone_WorldBossRank_Notify")]
	public class Zone_WorldBossRank_Notify : global::ProtoBuf.IExtensible
	{
		private int _iHurtIdx;
		/// <summary>
		/// Readonly, non-null list that is filled by appending. A reused instance keeps its earlier
		/// rows as well.
		/// </summary>
		private readonly List<HurtRank> _stHurtRank = new List<HurtRank>();
		private global::ProtoBuf.IExtension extensionObject;

		[global::ProtoBuf.ProtoMember(1, Name=@"stHurtRank", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<HurtRank> stHurtRank
		{
			get { return _stHurtRank; }
		}

		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"iHurtIdx", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(0)]
		public int iHurtIdx
		{
			get { return _iHurtIdx; }
			set { _iHurtIdx = value; }
		}
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
				{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// Empty request. Its bytes are identical to those of the other empty requests in this file.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Zone_WorldBossBlood_Request")]
	public class Zone_WorldBossBlood_Request : global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension extensionObject;
		public Zone_WorldBossBlood_Request() {}
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
				{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// Result code and one integer on tags 1 and 2. The integer is named iCurBlood here, unlike the
	/// iBossCurBlood fields elsewhere.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Zone_WorldBossBlood_Response")]
	public class Zone_WorldBossBlood_Response : global::ProtoBuf.IExtensible
	{
		private int _iResult;
		private int _iCurBlood;
		private global::ProtoBuf.IExtension extensionObject;
		public Zone_WorldBossBlood_Response() {}

		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iResult", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(0)]
		public int iResult
		{
			get { return _iResult; }
			set { _iResult = value; }
		}

		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"iCurBlood", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(0)]
		public int iCurBlood
		{
			get { return _iCurBlood; }
			set { _iCurBlood = value; }
		}
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
				{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// Empty request. Like the other empty messages, it relies on outside framing to carry its
	/// type.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Zone_WorldBossClearCD_Request")]
	public class Zone_WorldBossClearCD_Request : global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension extensionObject;
		public Zone_WorldBossClearCD_Request() {}
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
				{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// Result code plus iClearCount at tag 2. The enter response carries a field of the same name
	/// at tag 15.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Zone_WorldBossClearCD_Response")]
	public class Zone_WorldBossClearCD_Response : global::ProtoBuf.IExtensible
	{
		private int _iResult;
		private int _iClearCount;
		private global::ProtoBuf.IExtension extensionObject;
		public Zone_WorldBossClearCD_Response() {}

		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iResult", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(0)]
		public int iResult
		{
			get { return _iResult; }
			set { _iResult = value; }
		}

		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"iClearCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(0)]
		public int iClearCount
		{
			get { return _iClearCount; }
			set { _iClearCount = value; }
		}
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
				{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// One integer at tag 1. Leaving iRankType at 0 sends no bytes, and the receiver reads 0.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Zone_SelfRank_Request")]
	public class Zone_SelfRank_Request : global::ProtoBuf.IExtensible
	{
		private int _iRankType;
		private global::ProtoBuf.IExtension extensionObject;
		public Zone_SelfRank_Request() {}

		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iRankType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(0)]
		public int iRankType
		{
			get { return _iRankType; }
			set { _iRankType = value; }
		}
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
				{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// Repeats iRankType at the same tag 1 as the request, followed by one integer at tag 2.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Zone_SelfRank_Response")]
	public class Zone_SelfRank_Response : global::ProtoBuf.IExtensible
	{
		private int _iRankType;
		private int _iSelfRank;
		private global::ProtoBuf.IExtension extensionObject;
		public Zone_SelfRank_Response() {}

		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iRankType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(0)]
		public int iRankType
		{
			get { return _iRankType; }
			set { _iRankType = value; }
		}

		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"iSelfRank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(0)]
		public int iSelfRank
		{
			get { return _iSelfRank; }
			set { _iSelfRank = value; }
		}
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
				{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// Three integers on tags 1 to 3. Nothing here ties iRankFrom to iRankTo, so any pair
	/// serializes exactly as given, including one where from is greater than to or either value is
	/// negative.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Zone_RankList_Request")]
	public class Zone_RankList_Request : global::ProtoBuf.IExtensible
	{
		private int _iRankType;
		private int _iRankFrom;
		private int _iRankTo;
		private global::ProtoBuf.IExtension extensionObject;
		public Zone_RankList_Request() {}

		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iRankType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(0)]
		public int iRankType
		{
			get { return _iRankType; }
			set { _iRankType = value; }
		}

		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"iRankFrom", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(0)]
		public int iRankFrom
		{
			get { return _iRankFrom; }
			set { _iRankFrom = value; }
		}

		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"iRankTo", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(0)]
		public int iRankTo
		{
			get { return _iRankTo; }
			set { _iRankTo = value; }
		}
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
				{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// Carries the same three fields under the same tags as the request, then a repeated
	/// BasicPlayerSummary list at tag 4.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Zone_RankList_Response")]
	public class Zone_RankList_Response : global::ProtoBuf.IExtensible
	{
		private int _iRankType;
		private int _iRankFrom;
		private int _iRankTo;
		/// <summary>
		/// Readonly, so the list is never null. Rows arriving on the wire are appended through the
		/// getter, and an empty list writes nothing.
		/// </summary>
		private readonly List<BasicPlayerSummary> _stPlyInfoList = new List<BasicPlayerSummary>();
		private global::ProtoBuf.IExtension extensionObject;
		public Zone_RankList_Response() {}

		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iRankType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(0)]
		public int iRankType
		{
			get { return _iRankType; }
			set { _iRankType = value; }
		}

		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"iRankFrom", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(0)]
		public int iRankFrom
		{
			get { return _iRankFrom; }
			set { _iRankFrom = value; }
		}

		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"iRankTo", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(0)]
		public int iRankTo
		{
			get { return _iRankTo; }
			set { _iRankTo = value; }
		}

		[global::ProtoBuf.ProtoMember(4, Name=@"stPlyInfoList", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<BasicPlayerSummary> stPlyInfoList
		{
			get { return _stPlyInfoList; }
		}
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
				{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// Element type for the repeated list in the mail request: two integers and a string under tags
	/// 1 to 3.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MailRecvInfo")]
	public class MailRecvInfo : global::ProtoBuf.IExtensible
	{
		private int _iUin;
		private int _iRoleId;
		/// <summary>
		/// Starts as string.Empty to match the property's "" default, so a row sent without a name
		/// reads back as empty, not null.
		/// </summary>
		private string _strName = string.Empty;
		private global::ProtoBuf.IExtension extensionObject;

		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iUin", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(0)]
		public int iUin
		{
			get { return _iUin; }
			set { _iUin = value; }
		}

		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"iRoleId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(0)]
		public int iRoleId
		{
			get { return _iRoleId; }
			set { _iRoleId = value; }
		}

		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"strName", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValueAttribute("")]
		public string strName
		{
			get { return _strName; }
			set { _strName = value; }
		}

		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
				{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// Two integers on tags 1 and 2, then a repeated MailRecvInfo list at tag 3. Each element is
	/// encoded as its own length-prefixed block.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Zone_TestMail_Request")]
	public class Zone_TestMail_Request : global::ProtoBuf.IExtensible
	{
		private int _iMailId;
		private int _iSendType;
		/// <summary>
		/// Readonly and non-null. Elements are added to it rather than assigned, and deserializing
		/// into a reused instance appends to any rows already present.
		/// </summary>
		private readonly List<MailRecvInfo> _stRoleList = new List<MailRecvInfo>();
		private global::ProtoBuf.IExtension extensionObject;
		public Zone_TestMail_Request() {}

		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iMailId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(0)]
		public int iMailId
		{
			get { return _iMailId; }
			set { _iMailId = value; }
		}

		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"iSendType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(0)]
		public int iSendType
		{
			get { return _iSendType; }
			set { _iSendType = value; }
		}

		[global::ProtoBuf.ProtoMember(3, Name=@"stRoleList", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<MailRecvInfo> stRoleList
		{
			get { return _stRoleList; }
		}
		/// <summary>
		/// Unknown fields are kept per message: the request's own store holds those at its level,
		/// and each MailRecvInfo row holds its own.
		/// </summary>
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
				{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
