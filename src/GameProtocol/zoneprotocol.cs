/*
 * Declares the protobuf-net message contracts for fight history, GM bulletins, login boards, and
 * guild list, lookup, search, creation, editing, application and cancellation. Each class is a
 * plain data holder. protobuf-net maps its properties to wire fields through the ProtoMember tag
 * numbers, so those numbers define compatibility with the peer; property names and declaration
 * order do not. Scalar and string members marked IsRequired = false with a DefaultValue are left
 * off the wire when they equal that default, and read back as the default when absent. Every class
 * implements IExtensible through a lazily created extension object, so fields it does not declare
 * survive a decode and re-encode.
 */
namespace GameProtocol
{
	
    /// <summary>
    /// Pairs a type selector with two history lists of different element types. The wire carries
    /// only tag numbers 1 to 3, never names. Renaming the class or its properties is wire-safe;
    /// renumbering a tag is not.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"Zone_FightHistory_Notify")]
    [global::System.Serializable]
	public class Zone_FightHistory_Notify : global::ProtoBuf.IExtensible
	{
		
		/// <summary>
		/// Backs tag 1. A value of 0 is never written, so a receiver cannot tell an explicit 0 from
		/// an unset field; both decode as 0.
		/// </summary>
		private int _iType;
		/// <summary>
		/// The lists are readonly and created with the object, so they are never null. protobuf-net
		/// appends decoded elements to the existing list rather than replacing it, so decoding into
		/// a reused instance adds to what it already held. An empty list writes no bytes for its
		/// tag.
		/// </summary>
		private readonly global::System.Collections.Generic.List<PvpHistoryInfo> _stList1 = new global::System.Collections.Generic.List<PvpHistoryInfo>();
		private readonly global::System.Collections.Generic.List<WrestHistoryInfo> _stList2 = new global::System.Collections.Generic.List<WrestHistoryInfo>();
		/// <summary>
		/// TwosComplement selects plain varint encoding. A small non-negative value such as 5 takes
		/// one byte, while any negative int is sign-extended to 64 bits and takes ten bytes.
		/// Changing the format changes the bytes, so existing peers would misread the field.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int iType
		{
			get { return _iType; }
			set { _iType = value; }
		}
		/// <summary>
		/// Repeated members carry no IsRequired flag or DefaultValue. Each PvpHistoryInfo is
		/// written as its own length-delimited entry under tag 2, and each WrestHistoryInfo under
		/// tag 3.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, Name=@"stList1", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<PvpHistoryInfo> stList1
		{
			get { return _stList1;}
		}
		[global::ProtoBuf.ProtoMember(3, Name=@"stList2", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<WrestHistoryInfo> stList2
		{
			get { return _stList2;}
		}
		/// <summary>
		/// Holds data for fields this contract does not declare. It stays null until the serializer
		/// or a caller asks for it with createIfMissing set to true.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		/// <summary>
		/// The interface is implemented explicitly, so this method is reachable only through an
		/// IExtensible reference. Extensible.GetExtensionObject takes the field by ref so it can
		/// create and store the instance on first demand and return that same instance afterwards.
		/// </summary>
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
    /// <summary>
    /// Eight fields describe one GM broadcast. The tags run 1 to 8 but not in declaration order,
    /// and nothing in this class validates the time fields against each other.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"Zone_GMSendBulletinBoard_Notify")]
    [global::System.Serializable]
	public class Zone_GMSendBulletinBoard_Notify : global::ProtoBuf.IExtensible
	{
		
		private int _iType;
		private int _iPriorityLevel;
		/// <summary>
		/// Both strings start as string.Empty, so a fresh object never returns null. With
		/// DefaultValue(""), empty text is not written, and an absent field decodes to that same
		/// empty string.
		/// </summary>
		private string _strContext = string.Empty;
		private int _iTrigTimes;
		private int _iStartTime;
		private int _iEndTime;
		private int _iLoopTime;
		private string _strAccount = string.Empty;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int iType
		{
			get { return _iType; }
			set { _iType = value; }
		}
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"iPriorityLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int iPriorityLevel
		{
			get { return _iPriorityLevel; }
			set { _iPriorityLevel = value; }
		}
		/// <summary>
		/// Tag 7 belongs to this property even though it is declared between tags 2 and 3. Keep the
		/// number if the code is rearranged; reassigning it would send old senders' text into a
		/// different field.
		/// </summary>
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"strContext", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string strContext
		{
			get { return _strContext; }
			set { _strContext = value; }
		}
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"iTrigTimes", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int iTrigTimes
		{
			get { return _iTrigTimes; }
			set { _iTrigTimes = value; }
		}
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"iStartTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int iStartTime
		{
			get { return _iStartTime; }
			set { _iStartTime = value; }
		}
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"iEndTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int iEndTime
		{
			get { return _iEndTime; }
			set { _iEndTime = value; }
		}
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"iLoopTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int iLoopTime
		{
			get { return _iLoopTime; }
			set { _iLoopTime = value; }
		}
		/// <summary>
		/// Tag 8 is the highest number in this message. A new member needs a number not used here,
		/// or its bytes would be read as an existing field.
		/// </summary>
		[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"strAccount", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string strAccount
		{
			get { return _strAccount; }
			set { _strAccount = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
    /// <summary>
    /// Carries a single nested ONEBOARD plus an account string. The board and response messages
    /// that follow carry boards in lists instead.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"Zone_GMLoginBoard_Notify")]
    [global::System.Serializable]
	public class Zone_GMLoginBoard_Notify : global::ProtoBuf.IExtensible
	{
		
		/// <summary>
		/// Has no initializer, so it is null on a new object and after decoding a message that
		/// omits tag 1; readers must check for null before use. DefaultValue(null) makes the
		/// serializer skip the field while it is null.
		/// </summary>
		private ONEBOARD _stBoard;
		private string _strAccount = string.Empty;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"stBoard", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ONEBOARD stBoard
		{
			get { return _stBoard; }
			set { _stBoard = value; }
		}
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"strAccount", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string strAccount
		{
			get { return _strAccount; }
			set { _strAccount = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
    /// <summary>
    /// Uses the same tag 1 board layout as Zone_GMLoginBoard_Notify but has no account field. Bytes
    /// from that message decode into this one, with its tag 2 kept as extension data.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"Zone_LoginBoard_Notify")]
    [global::System.Serializable]
	public class Zone_LoginBoard_Notify : global::ProtoBuf.IExtensible
	{
		
		private ONEBOARD _stBoard;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"stBoard", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ONEBOARD stBoard
		{
			get { return _stBoard; }
			set { _stBoard = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
    /// <summary>
    /// Returns a result code with any number of boards. Nothing in this class checks or limits the
    /// values of iResult.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"Zone_LoginBoard_Response")]
    [global::System.Serializable]
	public class Zone_LoginBoard_Response : global::ProtoBuf.IExtensible
	{
		
		private int _iResult;
		/// <summary>
		/// An empty list and an absent tag 2 produce identical bytes, so a receiver cannot tell "no
		/// boards" from an omitted list.
		/// </summary>
		private readonly global::System.Collections.Generic.List<ONEBOARD> _stBoard = new global::System.Collections.Generic.List<ONEBOARD>();
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iResult", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int iResult
		{
			get { return _iResult; }
			set { _iResult = value; }
		}
		/// <summary>
		/// Getter only: callers fill the message by adding to this list, because there is no setter
		/// to replace it.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, Name=@"stBoard", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<ONEBOARD> stBoard
		{
			get { return _stBoard;}
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
    /// <summary>
    /// Holds only a repeated board list at tag 1, the same shape as
    /// Zone_UpdateLoginBoardfromDB_Notify. Nothing in the bytes distinguishes the two messages.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"Zone_UpdateLoginBoardToDB_Notify")]
    [global::System.Serializable]
	public class Zone_UpdateLoginBoardToDB_Notify : global::ProtoBuf.IExtensible
	{
		
		private readonly global::System.Collections.Generic.List<ONEBOARD> _stBoard = new global::System.Collections.Generic.List<ONEBOARD>();
		[global::ProtoBuf.ProtoMember(1, Name=@"stBoard", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<ONEBOARD> stBoard
		{
			get { return _stBoard;}
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
    /// <summary>
    /// Structurally identical to Zone_UpdateLoginBoardToDB_Notify, so the same never-null,
    /// append-on-decode list behaviour applies.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"Zone_UpdateLoginBoardfromDB_Notify")]
    [global::System.Serializable]
	public class Zone_UpdateLoginBoardfromDB_Notify : global::ProtoBuf.IExtensible
	{
		
		private readonly global::System.Collections.Generic.List<ONEBOARD> _stBoard = new global::System.Collections.Generic.List<ONEBOARD>();
		[global::ProtoBuf.ProtoMember(1, Name=@"stBoard", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<ONEBOARD> stBoard
		{
			get { return _stBoard;}
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}


    // --------------------------- [ 新公会协议 ] --------------------------

    
    [global::ProtoBuf.ProtoContract(Name = @"Zone_GuildList_Request")]
    [global::System.Serializable]
    public class Zone_GuildList_Request : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Declares no fields, so a fresh instance encodes to zero bytes and the request carries
        /// meaning only through its type. Fields a peer sends anyway are kept in the extension
        /// object.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// A result code at tag 1 and a list of ApplyGuildInfo at tag 2. This is the same tag layout as
    /// Zone_SearchGuild_Response, whose list property is named stGuildInfo.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"Zone_GuildList_Response")]
    [global::System.Serializable]
    public class Zone_GuildList_Response : global::ProtoBuf.IExtensible
    {
        
        private int _iResult;

        private readonly global::System.Collections.Generic.List<ApplyGuildInfo> _stGuildList = new global::System.Collections.Generic.List<ApplyGuildInfo>();
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iResult", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iResult
        {
            get { return _iResult; }
            set { _iResult = value; }
        }

        [global::ProtoBuf.ProtoMember(2, Name=@"stGuildList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<ApplyGuildInfo> stGuildList
        {
            get { return _stGuildList;}
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }


    }
    
    /// <summary>
    /// Requests one guild by iGuildId. An id of 0 is never written, so the peer sees the field as
    /// absent and decodes 0.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"Zone_FetchGuildInfo_Request")]
    [global::System.Serializable]
    public class Zone_FetchGuildInfo_Request : global::ProtoBuf.IExtensible
    {
        private int _iGuildId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iGuildId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iGuildId
        {
            get { return _iGuildId; }
            set { _iGuildId = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// The largest message here, with 16 tags. It mixes guild-wide values (name, leader name,
    /// declaration, notice, member count, event list) with per-caller values whose names begin with
    /// iSelf. The private fields are declared in a different order from the tag numbers.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"Zone_FetchGuildInfo_Response")]
    [global::System.Serializable]
    public class Zone_FetchGuildInfo_Response : global::ProtoBuf.IExtensible
    {
        
        private int _iResult;

        private int _iGuildId;
        private string _strGuildName = string.Empty;

        private string _strPresidentName = string.Empty;

        private string _strDeclaration = string.Empty;

        private string _strNotice = string.Empty;

        private int _iMemberNum;
        /// <summary>
        /// Despite the str prefix, this list holds GUILD_EVENT messages, not strings. Each element
        /// is written as a nested message under tag 8.
        /// </summary>
        private readonly global::System.Collections.Generic.List<GUILD_EVENT> _strEvtList = new global::System.Collections.Generic.List<GUILD_EVENT>();
        
        private int _iActiveVal;
        
        private int _iSelfPosition;
        
        private int _iSelfMedalNum;
        
        private int _iSelfActiveVal;
        
        private int _iFlag;

        /// <summary>
        /// Repeated int at tag 13 with no IsPacked setting, so each id is written as its own key
        /// and varint. For example, three ids cost three one-byte keys plus three varints.
        /// </summary>
        private readonly global::System.Collections.Generic.List<int> _iWorshipRoldIds = new global::System.Collections.Generic.List<int>();
        
        private int _iPresidentTalentId;
        
        private int _iFightValue;

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iResult", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iResult
        {
            get { return _iResult; }
            set { _iResult = value; }
        }
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"iGuildId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iGuildId
        {
            get { return _iGuildId; }
            set { _iGuildId = value; }
        }
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"strGuildName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string strGuildName
        {
            get { return _strGuildName; }
            set { _strGuildName = value; }
        }
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"strPresidentName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string strPresidentName
        {
            get { return _strPresidentName; }
            set { _strPresidentName = value; }
        }
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"strDeclaration", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string strDeclaration
        {
            get { return _strDeclaration; }
            set { _strDeclaration = value; }
        }
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"strNotice", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string strNotice
        {
            get { return _strNotice; }
            set { _strNotice = value; }
        }
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"iMemberNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iMemberNum
        {
            get { return _iMemberNum; }
            set { _iMemberNum = value; }
        }
        [global::ProtoBuf.ProtoMember(8, Name=@"strEvtList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<GUILD_EVENT> strEvtList
        {
            get { return _strEvtList;}
        }
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"iActiveVal", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iActiveVal
        {
            get { return _iActiveVal; }
            set { _iActiveVal = value; }
        }
        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"iSelfPosition", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iSelfPosition
        {
            get { return _iSelfPosition; }
            set { _iSelfPosition = value; }
        }
        [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"iSelfMedalNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iSelfMedalNum
        {
            get { return _iSelfMedalNum; }
            set { _iSelfMedalNum = value; }
        }
        [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"iSelfActiveVal", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iSelfActiveVal
        {
            get { return _iSelfActiveVal; }
            set { _iSelfActiveVal = value; }
        }
        [global::ProtoBuf.ProtoMember(13, Name=@"iWorshipRoldIds", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<int> iWorshipRoldIds
        {
            get { return _iWorshipRoldIds;}
        }
        /// <summary>
        /// Tag 14 although the property is declared after the list at tag 13. Declaration order has
        /// no effect on the bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"iFlag", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iFlag
        {
            get { return _iFlag; }
            set { _iFlag = value; }
        }
        [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name=@"iPresidentTalentId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iPresidentTalentId
        {
            get { return _iPresidentTalentId; }
            set { _iPresidentTalentId = value; }
        }
        /// <summary>
        /// Tag 16 is the first number that needs a two-byte field key: (16 &lt;&lt; 3) | 0 = 128,
        /// which exceeds the 127 a single varint byte can hold.
        /// </summary>
        [global::ProtoBuf.ProtoMember(16, IsRequired = false, Name=@"iFightValue", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iFightValue
        {
            get { return _iFightValue; }
            set { _iFightValue = value; }
        }


        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// Sends a guild name to search by. An empty name is not written, so the peer receives no field
    /// and reads string.Empty.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"Zone_SearchGuild_Request")]
    [global::System.Serializable]
    public class Zone_SearchGuild_Request : global::ProtoBuf.IExtensible
    {
        
        private string _strGuildName = string.Empty;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"strGuildName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string strGuildName
        {
            get { return _strGuildName; }
            set { _strGuildName = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    [global::ProtoBuf.ProtoContract(Name=@"Zone_SearchGuild_Response")]
    [global::System.Serializable]
    public class Zone_SearchGuild_Response : global::ProtoBuf.IExtensible
    {
        
        private int _iResult;

        /// <summary>
        /// Never null and starts empty. Decoding several responses into one reused instance
        /// concatenates their results, so clear the list or use a new object per response.
        /// </summary>
        private readonly global::System.Collections.Generic.List<ApplyGuildInfo> _stGuildInfo = new global::System.Collections.Generic.List<ApplyGuildInfo>();
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iResult", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iResult
        {
            get { return _iResult; }
            set { _iResult = value; }
        }

        [global::ProtoBuf.ProtoMember(2, Name=@"stGuildInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<ApplyGuildInfo> stGuildInfo
        {
            get { return _stGuildInfo;}
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

    }
    
    /// <summary>
    /// A name at tag 1 and an integer flag at tag 2. Either one equal to its default ("" or 0) is
    /// omitted from the encoded request.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"Zone_CreateGuild_Request")]
    [global::System.Serializable]
    public class Zone_CreateGuild_Request : global::ProtoBuf.IExtensible
    {
        private string _strGuildName = string.Empty;

        /// <summary>
        /// An int sent as a plain varint. This class does not restrict which values are valid.
        /// </summary>
        private int _iGuildFlag;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"strGuildName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string strGuildName
        {
            get { return _strGuildName; }
            set { _strGuildName = value; }
        }

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"iGuildFlag", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iGuildFlag
        {
            get { return _iGuildFlag; }
            set { _iGuildFlag = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// Returns a result code and a guild id under tags 1 and 2, the same layout as the first two
    /// fields of Zone_ApplyGuild_Response.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"Zone_CreateGuild_Response")]
    [global::System.Serializable]
    public class Zone_CreateGuild_Response : global::ProtoBuf.IExtensible
    {
        
        private int _iResult;
        
        private int _iGuildId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iResult", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iResult
        {
            get { return _iResult; }
            set { _iResult = value; }
        }
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"iGuildId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iGuildId
        {
            get { return _iGuildId; }
            set { _iGuildId = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// Carries replacement declaration text at tag 1. Because an empty string is not written, a
    /// request to set an empty declaration encodes to zero bytes and decodes the same as one whose
    /// text was never set.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"Zone_EditDeclaration_Request")]
    [global::System.Serializable]
    public class Zone_EditDeclaration_Request : global::ProtoBuf.IExtensible
    {
        private string _strNewDeclaration = string.Empty;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"strNewDeclaration", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string strNewDeclaration
        {
            get { return _strNewDeclaration; }
            set { _strNewDeclaration = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// Holds only a result code at tag 1. When it is 0, the whole message encodes to zero bytes.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"Zone_EditDeclaration_Response")]
    [global::System.Serializable]
    public class Zone_EditDeclaration_Response : global::ProtoBuf.IExtensible
    {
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
    
    /// <summary>
    /// Same single-string layout as Zone_EditDeclaration_Request, with the same rule that empty
    /// text leaves the message with no fields at all.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"Zone_EditNotice_Request")]
    [global::System.Serializable]
    public class Zone_EditNotice_Request : global::ProtoBuf.IExtensible
    {
        private string _strNewNotice = string.Empty;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"strNewNotice", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string strNewNotice
        {
            get { return _strNewNotice; }
            set { _strNewNotice = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// Identical in shape to Zone_EditDeclaration_Response: a lone result code that vanishes from
    /// the wire when it is 0.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"Zone_EditNotice_Response")]
    [global::System.Serializable]
    public class Zone_EditNotice_Response : global::ProtoBuf.IExtensible
    {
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
    
    /// <summary>
    /// A single iGuildId at tag 1, the same layout as Zone_FetchGuildInfo_Request and
    /// Zone_CancelGuildApply_Request. The message type must be known before decoding, since the
    /// bytes alone do not identify it.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"Zone_ApplyGuild_Request")]
    [global::System.Serializable]
    public class Zone_ApplyGuild_Request : global::ProtoBuf.IExtensible
    {
        
        private int _iGuildId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iGuildId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iGuildId
        {
            get { return _iGuildId; }
            set { _iGuildId = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// Three ints under tags 1 to 3. Any of them equal to 0 is left out, so a response with every
    /// value at 0 encodes to zero bytes.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"Zone_ApplyGuild_Response")]
    [global::System.Serializable]
    public class Zone_ApplyGuild_Response : global::ProtoBuf.IExtensible
    {
        
        private int _iResult;
        
        private int _iGuildId;

        /// <summary>
        /// Backs tag 3. This class does not define its unit, and a value of 0 is omitted on the
        /// wire like the other defaults.
        /// </summary>
        private int _iForbidTime;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iResult", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iResult
        {
            get { return _iResult; }
            set { _iResult = value; }
        }
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"iGuildId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iGuildId
        {
            get { return _iGuildId; }
            set { _iGuildId = value; }
        }
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"iForbidTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iForbidTime
        {
            get { return _iForbidTime; }
            set { _iForbidTime = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

    }
    
    /// <summary>
    /// Same single-field layout as Zone_ApplyGuild_Request, so the encoded bytes of the two
    /// requests for the same guild id are identical.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"Zone_CancelGuildApply_Request")]
    [global::System.Serializable]
    public class Zone_CancelGuildApply_Request : global::ProtoBuf.IExtensible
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
        /// As in every contract here, extension data is held per instance and created only on
        /// demand.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
