/*
 * Declares protobuf-net message classes: each is a property bag whose ProtoMember attributes tell
 * the serializer how to read and write it, and the numeric tag, not the property name, identifies
 * a field on the wire. The classes form request and response pairs for online status, gift code
 * fetch and update, PVP list, offline role fetch, friend recommendation and offline data update.
 * GiftCdkInfo and SinglePVP hold no request or response role of their own and travel inside other
 * messages as length-prefixed submessages. Every class implements IExtensible, so incoming fields
 * with tags it does not declare are stored in a per-instance extension object and can be written
 * back out.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using ProtoBuf;

namespace GameProtocol
{
	[Serializable, ProtoContract(Name=@"World_OnlineStat_Response")]
  public partial class World_OnlineStat_Response : IExtensible
  {
		
		/// <summary>
		/// Tag 1, written as a plain varint because of TwosComplement; with a declared default of 0
		/// and IsRequired false, protobuf-net skips the field when it is 0, so a reader cannot tell
		/// an explicit 0 from an absent field.
		/// </summary>
		private int _iWorldID = default(int);
		[DefaultValue(default(int))]
		[ProtoMember(1, IsRequired = false, Name=@"iWorldID", DataFormat = DataFormat.TwosComplement)]
		public int iWorldID
		{
			get { return _iWorldID; }
			set { _iWorldID = value; }
		}
		
		/// <summary>
		/// In the varint form small positive values are cheap, e.g. 300 takes two bytes, but a
		/// negative int is sign-extended to 64 bits and always takes ten bytes.
		/// </summary>
		private int _iInstanceID = default(int);
		[DefaultValue(default(int))]
		[ProtoMember(2, IsRequired = false, Name=@"iInstanceID", DataFormat = DataFormat.TwosComplement)]
		public int iInstanceID
		{
			get { return _iInstanceID; }
			set { _iInstanceID = value; }
		}
		/// <summary>
		/// Holds fields whose tags this class does not declare; it stays null until protobuf-net or
		/// a caller asks for it with createIfMissing true, so a message with no unknown fields
		/// carries no extra object.
		/// </summary>
		private IExtension extensionObject;
		/// <summary>
		/// Explicit interface implementation, so the method is reachable only through an
		/// IExtensible reference and does not show up as a public member of the message.
		/// </summary>
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

	[Serializable, ProtoContract(Name=@"GiftCdkInfo")]
  public partial class GiftCdkInfo : IExtensible
  {
		
		/// <summary>
		/// Empty string is both the initial value and the declared default, so an empty code is not
		/// written; a non-empty one is sent as UTF-8 with a length prefix under tag 1.
		/// </summary>
		private string _strCdk = string.Empty;
		[DefaultValue("")]
		[ProtoMember(1, IsRequired = false, Name=@"strCdk", DataFormat = DataFormat.Default)]
		public string strCdk
		{
			get { return _strCdk; }
			set { _strCdk = value; }
		}
		
		private int _iDropId = default(int);
		[DefaultValue(default(int))]
		[ProtoMember(2, IsRequired = false, Name=@"iDropId", DataFormat = DataFormat.TwosComplement)]
		public int iDropId
		{
			get { return _iDropId; }
			set { _iDropId = value; }
		}
		
		private string _strBatch = string.Empty;
		[DefaultValue("")]
		[ProtoMember(3, IsRequired = false, Name=@"strBatch", DataFormat = DataFormat.Default)]
		public string strBatch
		{
			get { return _strBatch; }
			set { _strBatch = value; }
		}
		
		/// <summary>
		/// Plain int with no range check in this class; any value, negative included, round-trips
		/// unchanged, and 0 is omitted.
		/// </summary>
		private int _iKeyStat = default(int);
		[DefaultValue(default(int))]
		[ProtoMember(4, IsRequired = false, Name=@"iKeyStat", DataFormat = DataFormat.TwosComplement)]
		public int iKeyStat
		{
			get { return _iKeyStat; }
			set { _iKeyStat = value; }
		}
		
		/// <summary>
		/// iStartTime and iEndTime are independent 32-bit ints: no unit or ordering between them is
		/// enforced here, and a 0 in either is not written.
		/// </summary>
		private int _iStartTime = default(int);
		[DefaultValue(default(int))]
		[ProtoMember(5, IsRequired = false, Name=@"iStartTime", DataFormat = DataFormat.TwosComplement)]
		public int iStartTime
		{
			get { return _iStartTime; }
			set { _iStartTime = value; }
		}
		
		private int _iEndTime = default(int);
		[DefaultValue(default(int))]
		[ProtoMember(6, IsRequired = false, Name=@"iEndTime", DataFormat = DataFormat.TwosComplement)]
		public int iEndTime
		{
			get { return _iEndTime; }
			set { _iEndTime = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

	[Serializable, ProtoContract(Name=@"World_FetchGiftCdk_Request")]
  public partial class World_FetchGiftCdk_Request : IExtensible
  {
		
		/// <summary>
		/// Tags here run 1 to 5; the response numbers its shared fields differently, e.g.
		/// iFetchType is 4 here and 5 there, so values must be matched by property, not by tag.
		/// </summary>
		private int _iWorldID = default(int);
		[DefaultValue(default(int))]
		[ProtoMember(1, IsRequired = false, Name=@"iWorldID", DataFormat = DataFormat.TwosComplement)]
		public int iWorldID
		{
			get { return _iWorldID; }
			set { _iWorldID = value; }
		}
		
		private int _iZoneID = default(int);
		[DefaultValue(default(int))]
		[ProtoMember(2, IsRequired = false, Name=@"iZoneID", DataFormat = DataFormat.TwosComplement)]
		public int iZoneID
		{
			get { return _iZoneID; }
			set { _iZoneID = value; }
		}
		
		private string _strCdk = string.Empty;
		[DefaultValue("")]
		[ProtoMember(3, IsRequired = false, Name=@"strCdk", DataFormat = DataFormat.Default)]
		public string strCdk
		{
			get { return _strCdk; }
			set { _strCdk = value; }
		}
		
		private int _iFetchType = default(int);
		[DefaultValue(default(int))]
		[ProtoMember(4, IsRequired = false, Name=@"iFetchType", DataFormat = DataFormat.TwosComplement)]
		public int iFetchType
		{
			get { return _iFetchType; }
			set { _iFetchType = value; }
		}
		
		/// <summary>
		/// Signed int like the other uin fields in this file; a value above int.MaxValue cannot be
		/// held here.
		/// </summary>
		private int _iUin = default(int);
		[DefaultValue(default(int))]
		[ProtoMember(5, IsRequired = false, Name=@"iUin", DataFormat = DataFormat.TwosComplement)]
		public int iUin
		{
			get { return _iUin; }
			set { _iUin = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

	[Serializable, ProtoContract(Name=@"World_FetchGiftCdk_Response")]
  public partial class World_FetchGiftCdk_Response : IExtensible
  {
		
		/// <summary>
		/// Result code at tag 1; because its default is 0, a response whose iResult is 0 serializes
		/// without this field.
		/// </summary>
		private int _iResult = default(int);
		[DefaultValue(default(int))]
		[ProtoMember(1, IsRequired = false, Name=@"iResult", DataFormat = DataFormat.TwosComplement)]
		public int iResult
		{
			get { return _iResult; }
			set { _iResult = value; }
		}
		
		private int _iWorldID = default(int);
		[DefaultValue(default(int))]
		[ProtoMember(2, IsRequired = false, Name=@"iWorldID", DataFormat = DataFormat.TwosComplement)]
		public int iWorldID
		{
			get { return _iWorldID; }
			set { _iWorldID = value; }
		}
		
		private int _iZoneID = default(int);
		[DefaultValue(default(int))]
		[ProtoMember(3, IsRequired = false, Name=@"iZoneID", DataFormat = DataFormat.TwosComplement)]
		public int iZoneID
		{
			get { return _iZoneID; }
			set { _iZoneID = value; }
		}
		
		/// <summary>
		/// Tags jump from 3 to 5: no member uses tag 4 in this message, so a tag 4 sent by a peer
		/// is not mapped to any property and lands in the extension object.
		/// </summary>
		private int _iFetchType = default(int);
		[DefaultValue(default(int))]
		[ProtoMember(5, IsRequired = false, Name=@"iFetchType", DataFormat = DataFormat.TwosComplement)]
		public int iFetchType
		{
			get { return _iFetchType; }
			set { _iFetchType = value; }
		}
		
		private int _iUin = default(int);
		[DefaultValue(default(int))]
		[ProtoMember(6, IsRequired = false, Name=@"iUin", DataFormat = DataFormat.TwosComplement)]
		public int iUin
		{
			get { return _iUin; }
			set { _iUin = value; }
		}
		
		/// <summary>
		/// Nested GiftCdkInfo written as a length-prefixed submessage under tag 7; it starts null
		/// and a null value writes nothing, so code reading a deserialized response must check for
		/// null before using it.
		/// </summary>
		private GiftCdkInfo _stGiftCdkInfo = null;
		[DefaultValue(null)]
		[ProtoMember(7, IsRequired = false, Name=@"stGiftCdkInfo", DataFormat = DataFormat.Default)]
		public GiftCdkInfo stGiftCdkInfo
		{
			get { return _stGiftCdkInfo; }
			set { _stGiftCdkInfo = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

	[Serializable, ProtoContract(Name=@"World_UpdateGiftCdk_Request")]
  public partial class World_UpdateGiftCdk_Request : IExtensible
  {
		
		/// <summary>
		/// Tags here are local to this message: the same GiftCdkInfo shape sits at tag 4 in this
		/// request, 7 in the fetch response and 5 in the update response.
		/// </summary>
		private int _iWorldID = default(int);
		[DefaultValue(default(int))]
		[ProtoMember(1, IsRequired = false, Name=@"iWorldID", DataFormat = DataFormat.TwosComplement)]
		public int iWorldID
		{
			get { return _iWorldID; }
			set { _iWorldID = value; }
		}
		
		private int _iZoneID = default(int);
		[DefaultValue(default(int))]
		[ProtoMember(2, IsRequired = false, Name=@"iZoneID", DataFormat = DataFormat.TwosComplement)]
		public int iZoneID
		{
			get { return _iZoneID; }
			set { _iZoneID = value; }
		}
		
		private int _iUin = default(int);
		[DefaultValue(default(int))]
		[ProtoMember(3, IsRequired = false, Name=@"iUin", DataFormat = DataFormat.TwosComplement)]
		public int iUin
		{
			get { return _iUin; }
			set { _iUin = value; }
		}
		
		/// <summary>
		/// Null by default and then omitted; when set, the whole GiftCdkInfo, including its
		/// empty-string and zero fields left out, is nested as one submessage.
		/// </summary>
		private GiftCdkInfo _stGiftCdkInfo = null;
		[DefaultValue(null)]
		[ProtoMember(4, IsRequired = false, Name=@"stGiftCdkInfo", DataFormat = DataFormat.Default)]
		public GiftCdkInfo stGiftCdkInfo
		{
			get { return _stGiftCdkInfo; }
			set { _stGiftCdkInfo = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

	[Serializable, ProtoContract(Name=@"World_UpdateGiftCdk_Response")]
  public partial class World_UpdateGiftCdk_Response : IExtensible
  {
		
		/// <summary>
		/// iResult takes tag 1, which shifts the echoed request fields up by one: iWorldID 2,
		/// iZoneID 3, iUin 4, stGiftCdkInfo 5.
		/// </summary>
		private int _iResult = default(int);
		[DefaultValue(default(int))]
		[ProtoMember(1, IsRequired = false, Name=@"iResult", DataFormat = DataFormat.TwosComplement)]
		public int iResult
		{
			get { return _iResult; }
			set { _iResult = value; }
		}
		
		private int _iWorldID = default(int);
		[DefaultValue(default(int))]
		[ProtoMember(2, IsRequired = false, Name=@"iWorldID", DataFormat = DataFormat.TwosComplement)]
		public int iWorldID
		{
			get { return _iWorldID; }
			set { _iWorldID = value; }
		}
		
		private int _iZoneID = default(int);
		[DefaultValue(default(int))]
		[ProtoMember(3, IsRequired = false, Name=@"iZoneID", DataFormat = DataFormat.TwosComplement)]
		public int iZoneID
		{
			get { return _iZoneID; }
			set { _iZoneID = value; }
		}
		
		private int _iUin = default(int);
		[DefaultValue(default(int))]
		[ProtoMember(4, IsRequired = false, Name=@"iUin", DataFormat = DataFormat.TwosComplement)]
		public int iUin
		{
			get { return _iUin; }
			set { _iUin = value; }
		}
		
		/// <summary>
		/// Separate field from the request's stGiftCdkInfo; nothing in this class copies or
		/// compares the two.
		/// </summary>
		private GiftCdkInfo _stGiftCdkInfo = null;
		[DefaultValue(null)]
		[ProtoMember(5, IsRequired = false, Name=@"stGiftCdkInfo", DataFormat = DataFormat.Default)]
		public GiftCdkInfo stGiftCdkInfo
		{
			get { return _stGiftCdkInfo; }
			set { _stGiftCdkInfo = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

	[Serializable, ProtoContract(Name=@"World_PVPList_Request")]
  public partial class World_PVPList_Request : IExtensible
  {
		
		/// <summary>
		/// Only field of the request; with zone 0 the message serializes to zero bytes, which still
		/// decodes back to a request with iZoneid 0.
		/// </summary>
		private int _iZoneid = default(int);
		[DefaultValue(default(int))]
		[ProtoMember(1, IsRequired = false, Name=@"iZoneid", DataFormat = DataFormat.TwosComplement)]
		public int iZoneid
		{
			get { return _iZoneid; }
			set { _iZoneid = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

	[Serializable, ProtoContract(Name=@"SinglePVP")]
  public partial class SinglePVP : IExtensible
  {
		
		/// <summary>
		/// Index value carried per entry; nothing here ties it to the entry's position in pvplist
		/// or checks it for duplicates.
		/// </summary>
		private int _iIndex = default(int);
		[DefaultValue(default(int))]
		[ProtoMember(1, IsRequired = false, Name=@"iIndex", DataFormat = DataFormat.TwosComplement)]
		public int iIndex
		{
			get { return _iIndex; }
			set { _iIndex = value; }
		}
		
		/// <summary>
		/// Named uin without the i prefix used elsewhere; only tag 2 matters on the wire, so the
		/// spelling affects code and schema names alone.
		/// </summary>
		private int _uin = default(int);
		[DefaultValue(default(int))]
		[ProtoMember(2, IsRequired = false, Name=@"uin", DataFormat = DataFormat.TwosComplement)]
		public int uin
		{
			get { return _uin; }
			set { _uin = value; }
		}
		
		private string _strname = string.Empty;
		[DefaultValue("")]
		[ProtoMember(3, IsRequired = false, Name=@"strname", DataFormat = DataFormat.Default)]
		public string strname
		{
			get { return _strname; }
			set { _strname = value; }
		}
		
		private int _iRoleLv = default(int);
		[DefaultValue(default(int))]
		[ProtoMember(4, IsRequired = false, Name=@"iRoleLv", DataFormat = DataFormat.TwosComplement)]
		public int iRoleLv
		{
			get { return _iRoleLv; }
			set { _iRoleLv = value; }
		}
		
		private int _iFightValue = default(int);
		[DefaultValue(default(int))]
		[ProtoMember(5, IsRequired = false, Name=@"iFightValue", DataFormat = DataFormat.TwosComplement)]
		public int iFightValue
		{
			get { return _iFightValue; }
			set { _iFightValue = value; }
		}
		
		/// <summary>
		/// Opaque bytes sent length-prefixed under tag 6; this class does not interpret them, and a
		/// null array is treated as absent and not written.
		/// </summary>
		private byte[] _history = null;
		[DefaultValue(null)]
		[ProtoMember(6, IsRequired = false, Name=@"history", DataFormat = DataFormat.Default)]
		public byte[] history
		{
			get { return _history; }
			set { _history = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

	[Serializable, ProtoContract(Name=@"World_PVPList_Response")]
  public partial class World_PVPList_Response : IExtensible
  {
		
		/// <summary>
		/// Created with the message and exposed without a setter, so pvplist is never null and
		/// callers add to it; on deserialization protobuf-net appends each incoming SinglePVP, so
		/// merging into an already-filled instance accumulates entries.
		/// </summary>
		private readonly List<SinglePVP> _pvplist = new List<SinglePVP>();
		/// <summary>
		/// Each SinglePVP is written as its own tag-1 length-prefixed record, one per list item in
		/// list order, so an empty list writes nothing at all.
		/// </summary>
		[ProtoMember(1, Name=@"pvplist", DataFormat = DataFormat.Default)]
		public List<SinglePVP> pvplist
		{
			get { return _pvplist; }
		}
  private IExtension extensionObject;
	IExtension IExtensible.GetExtensionObject(bool createIfMissing)
	{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

	
	#region World_FetchOffLineRole
	[Serializable, ProtoContract(Name=@"World_FetchOffLineRole_Request")]
  public partial class World_FetchOffLineRole_Request : IExtensible
  {
		
		/// <summary>
		/// The request carries two role ids, iReqRoleId at tag 1 and iRoleId at tag 2; the response
		/// repeats both, at tags 2 and 3.
		/// </summary>
		private int _iReqRoleId = default(int);
		[DefaultValue(default(int))]
		[ProtoMember(1, IsRequired = false, Name=@"iReqRoleId", DataFormat = DataFormat.TwosComplement)]
		public int iReqRoleId
		{
			get { return _iReqRoleId; }
			set { _iReqRoleId = value; }
		}
		
		private int _iRoleId = default(int);
		[DefaultValue(default(int))]
		[ProtoMember(2, IsRequired = false, Name=@"iRoleId", DataFormat = DataFormat.TwosComplement)]
		public int iRoleId
		{
			get { return _iRoleId; }
			set { _iRoleId = value; }
		}
		
		/// <summary>
		/// Bools go on the wire as a varint 0 or 1; false is the default and is omitted, so only
		/// true flags add bytes.
		/// </summary>
		private bool _bFetchBasicSummary = default(bool);
		[DefaultValue(false)]
		[ProtoMember(3, IsRequired = false, Name=@"bFetchBasicSummary", DataFormat = DataFormat.Default)]
		public bool bFetchBasicSummary
		{
			get { return _bFetchBasicSummary; }
			set { _bFetchBasicSummary = value; }
		}
		
		private bool _bHeroFormSummary = default(bool);
		[DefaultValue(false)]
		[ProtoMember(4, IsRequired = false, Name=@"bHeroFormSummary", DataFormat = DataFormat.Default)]
		public bool bHeroFormSummary
		{
			get { return _bHeroFormSummary; }
			set { _bHeroFormSummary = value; }
		}
		
		/// <summary>
		/// Plain int at tag 5 here and tag 6 in the response; no values for it are defined in this
		/// class.
		/// </summary>
		private int _iFetchReason = default(int);
		[DefaultValue(default(int))]
		[ProtoMember(5, IsRequired = false, Name=@"iFetchReason", DataFormat = DataFormat.TwosComplement)]
		public int iFetchReason
		{
			get { return _iFetchReason; }
			set { _iFetchReason = value; }
		}
		
		/// <summary>
		/// Spelled iWorldId, unlike iWorldID in other messages; the wire uses only tag 6, so the
		/// spelling matters to code and schema names, not to encoding.
		/// </summary>
		private int _iWorldId = default(int);
		[DefaultValue(default(int))]
		[ProtoMember(6, IsRequired = false, Name=@"iWorldId", DataFormat = DataFormat.TwosComplement)]
		public int iWorldId
		{
			get { return _iWorldId; }
			set { _iWorldId = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

	[Serializable, ProtoContract(Name=@"World_FetchOffLineRole_Response")]
  public partial class World_FetchOffLineRole_Response : IExtensible
  {
		
		private int _iResult = default(int);
		[DefaultValue(default(int))]
		[ProtoMember(1, IsRequired = false, Name=@"iResult", DataFormat = DataFormat.TwosComplement)]
		public int iResult
		{
			get { return _iResult; }
			set { _iResult = value; }
		}
		
		private int _iReqRoleId = default(int);
		[DefaultValue(default(int))]
		[ProtoMember(2, IsRequired = false, Name=@"iReqRoleId", DataFormat = DataFormat.TwosComplement)]
		public int iReqRoleId
		{
			get { return _iReqRoleId; }
			set { _iReqRoleId = value; }
		}
		
		private int _iRoleId = default(int);
		[DefaultValue(default(int))]
		[ProtoMember(3, IsRequired = false, Name=@"iRoleId", DataFormat = DataFormat.TwosComplement)]
		public int iRoleId
		{
			get { return _iRoleId; }
			set { _iRoleId = value; }
		}
		
		/// <summary>
		/// Raw bytes despite the str prefix; the payload is opaque here, sent length-prefixed, and
		/// null means absent.
		/// </summary>
		private byte[] _strFetchBasicSummary = null;
		[DefaultValue(null)]
		[ProtoMember(4, IsRequired = false, Name=@"strFetchBasicSummary", DataFormat = DataFormat.Default)]
		public byte[] strFetchBasicSummary
		{
			get { return _strFetchBasicSummary; }
			set { _strFetchBasicSummary = value; }
		}
		
		/// <summary>
		/// Independent of strFetchBasicSummary; either, both or neither may be set, since nothing
		/// in this class links them to the request's bool fields.
		/// </summary>
		private byte[] _strHeroFormSummary = null;
		[DefaultValue(null)]
		[ProtoMember(5, IsRequired = false, Name=@"strHeroFormSummary", DataFormat = DataFormat.Default)]
		public byte[] strHeroFormSummary
		{
			get { return _strHeroFormSummary; }
			set { _strHeroFormSummary = value; }
		}
		
		private int _iFetchReason = default(int);
		[DefaultValue(default(int))]
		[ProtoMember(6, IsRequired = false, Name=@"iFetchReason", DataFormat = DataFormat.TwosComplement)]
		public int iFetchReason
		{
			get { return _iFetchReason; }
			set { _iFetchReason = value; }
		}
		
		/// <summary>
		/// Only string in the response; empty is the default and is not written.
		/// </summary>
		private string _strName = string.Empty;
		[DefaultValue("")]
		[ProtoMember(7, IsRequired = false, Name=@"strName", DataFormat = DataFormat.Default)]
		public string strName
		{
			get { return _strName; }
			set { _strName = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
	#endregion

	#region World_FetchRecommendFriends
	[Serializable, ProtoContract(Name=@"World_FetchRecommendFriends_Request")]
  public partial class World_FetchRecommendFriends_Request : IExtensible
  {
		
		private int _iRoleId = default(int);
		[DefaultValue(default(int))]
		[ProtoMember(1, IsRequired = false, Name=@"iRoleId", DataFormat = DataFormat.TwosComplement)]
		public int iRoleId
		{
			get { return _iRoleId; }
			set { _iRoleId = value; }
		}
		
		private int _iUin = default(int);
		[DefaultValue(default(int))]
		[ProtoMember(2, IsRequired = false, Name=@"iUin", DataFormat = DataFormat.TwosComplement)]
		public int iUin
		{
			get { return _iUin; }
			set { _iUin = value; }
		}
		
		private int _iLevel = default(int);
		[DefaultValue(default(int))]
		[ProtoMember(3, IsRequired = false, Name=@"iLevel", DataFormat = DataFormat.TwosComplement)]
		public int iLevel
		{
			get { return _iLevel; }
			set { _iLevel = value; }
		}
		
		private int _iWorldID = default(int);
		[DefaultValue(default(int))]
		[ProtoMember(4, IsRequired = false, Name=@"iWorldID", DataFormat = DataFormat.TwosComplement)]
		public int iWorldID
		{
			get { return _iWorldID; }
			set { _iWorldID = value; }
		}
		
		/// <summary>
		/// Integer count with no bounds in this class; 0 is the default and is omitted, and
		/// negative values are accepted and sent as ten-byte varints.
		/// </summary>
		private int _iRecommendNum = default(int);
		[DefaultValue(default(int))]
		[ProtoMember(5, IsRequired = false, Name=@"iRecommendNum", DataFormat = DataFormat.TwosComplement)]
		public int iRecommendNum
		{
			get { return _iRecommendNum; }
			set { _iRecommendNum = value; }
		}
		
		/// <summary>
		/// Repeated int without IsPacked, so each id is written as its own tag-6 key plus varint;
		/// for ids 5 and 300 that is 1+1 and 1+2 bytes, five in total.
		/// </summary>
		private readonly List<int> _iFilterRoleIds = new List<int>();
		[ProtoMember(6, Name=@"iFilterRoleIds", DataFormat = DataFormat.TwosComplement)]
		public List<int> iFilterRoleIds
		{
			// Getter-only like the other lists here; callers fill the existing list, and
			// deserializing appends to whatever it already holds.
			get { return _iFilterRoleIds; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

	[Serializable, ProtoContract(Name=@"World_FetchRecommendFriends_Response")]
  public partial class World_FetchRecommendFriends_Response : IExtensible
  {
		
		private int _iResult = default(int);
		[DefaultValue(default(int))]
		[ProtoMember(1, IsRequired = false, Name=@"iResult", DataFormat = DataFormat.TwosComplement)]
		public int iResult
		{
			get { return _iResult; }
			set { _iResult = value; }
		}
		
		private int _iUin = default(int);
		[DefaultValue(default(int))]
		[ProtoMember(2, IsRequired = false, Name=@"iUin", DataFormat = DataFormat.TwosComplement)]
		public int iUin
		{
			get { return _iUin; }
			set { _iUin = value; }
		}
		
		private int _iRoleId = default(int);
		[DefaultValue(default(int))]
		[ProtoMember(3, IsRequired = false, Name=@"iRoleId", DataFormat = DataFormat.TwosComplement)]
		public int iRoleId
		{
			get { return _iRoleId; }
			set { _iRoleId = value; }
		}
		
		/// <summary>
		/// Repeated int under tag 4, one key and varint per id; duplicates are kept as sent, since
		/// a List does no filtering.
		/// </summary>
		private readonly List<int> _iFriendsIdLists = new List<int>();
		[ProtoMember(4, Name=@"iFriendsIdLists", DataFormat = DataFormat.TwosComplement)]
		public List<int> iFriendsIdLists
		{
			get { return _iFriendsIdLists; }
		}
		
		/// <summary>
		/// Each byte array becomes a separate length-prefixed tag-5 record; nothing in this class
		/// ties its entries to iFriendsIdLists, so the two lists may differ in length.
		/// </summary>
		private readonly List<byte[]> _strBasicSummary = new List<byte[]>();
		[ProtoMember(5, Name=@"strBasicSummary", DataFormat = DataFormat.Default)]
		public List<byte[]> strBasicSummary
		{
			get { return _strBasicSummary; }
		}
  private IExtension extensionObject;
	IExtension IExtensible.GetExtensionObject(bool createIfMissing)
	{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
	#endregion

	
	#region World_UpdateOffLineDat
	[Serializable, ProtoContract(Name=@"World_UpdateOffLineData_Request")]
  public partial class World_UpdateOffLineData_Request : IExtensible
  {
		
		/// <summary>
		/// uint, while iRoleId in the other messages is int; copying between them needs a cast, and
		/// in an unchecked context a value above int.MaxValue turns negative, e.g. 3000000000
		/// becomes -1294967296.
		/// </summary>
		private uint _iRoleId = default(uint);
		[DefaultValue(default(uint))]
		[ProtoMember(1, IsRequired = false, Name=@"iRoleId", DataFormat = DataFormat.TwosComplement)]
		public uint iRoleId
		{
			get { return _iRoleId; }
			set { _iRoleId = value; }
		}
		
		/// <summary>
		/// Opaque payload sent length-prefixed under tag 2; a null array is not written, so a
		/// request with only iRoleId set carries no data field.
		/// </summary>
		private byte[] _strOffLineDatas = null;
		[DefaultValue(null)]
		[ProtoMember(2, IsRequired = false, Name=@"strOffLineDatas", DataFormat = DataFormat.Default)]
		public byte[] strOffLineDatas
		{
			get { return _strOffLineDatas; }
			set { _strOffLineDatas = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

	[Serializable, ProtoContract(Name=@"World_UpdateOffLineData_Response")]
  public partial class World_UpdateOffLineData_Response : IExtensible
  {
		
		/// <summary>
		/// The response carries only a result and iWorldId, with no role id, so matching it to its
		/// request depends on code outside this class.
		/// </summary>
		private int _iResult = default(int);
		[DefaultValue(default(int))]
		[ProtoMember(1, IsRequired = false, Name=@"iResult", DataFormat = DataFormat.TwosComplement)]
		public int iResult
		{
			get { return _iResult; }
			set { _iResult = value; }
		}
		
		/// <summary>
		/// Tag 2 here; like the other int fields it is omitted when 0 and read back as 0 when
		/// absent.
		/// </summary>
		private int _iWorldId = default(int);
		[DefaultValue(default(int))]
		[ProtoMember(2, IsRequired = false, Name=@"iWorldId", DataFormat = DataFormat.TwosComplement)]
		public int iWorldId
		{
			get { return _iWorldId; }
			set { _iWorldId = value; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
			{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
	#endregion
}
