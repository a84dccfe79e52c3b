/*
 * Declares the protobuf-net message contracts for a zone connection: requests, responses and
 * notifications named for GM lookup and logout, fight values, kicks, head images, nicknames, task
 * progress and the wrest arena. Each class is a plain bag of properties. protobuf-net maps each
 * property to the wire by its ProtoMember tag number, not by its name or declaration order. It
 * skips optional scalars and strings that equal their DefaultValue. The classes call nothing on
 * each other and link only by nesting: WrestHistoryInfo entries sit inside RoleWrestHistory, which
 * in turn sits inside Zone_WrestHistory_Response. Every class keeps its own extension store so
 * that unknown fields survive a decode and re-encode.
 */
namespace GameProtocol
{


    #region ProtoContract Zone_FetchGM_Response

    /// <summary>
    /// Carries a result code in tag 1 and a zone id in tag 2, both as signed varints. A zero in
    /// either is left off the wire and reads back as zero, so a receiver cannot tell an explicit
    /// zero from an absent field.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"Zone_FetchGM_Response")]
    public class Zone_FetchGM_Response : global::ProtoBuf.IExtensible
    {
        private int _iResult;

        /// <summary>
        /// TwosComplement writes the int as a plain varint. An iResult of 1 becomes the key byte 8
        /// ((1&lt;&lt;3)|0) and then the byte 1. A negative value such as -1 is sign-extended to 64
        /// bits and takes ten bytes, so negative codes cost far more than small positive ones.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"iResult", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iResult
        {
            get { return _iResult; }
            set { _iResult = value; }
        }

        private int _iZoneID;

        /// <summary>
        /// Fields are identified on the wire by tag number, not by property name or position.
        /// Changing this 2 to any other number makes messages encoded with the old numbering land
        /// in the wrong property or in none.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"iZoneID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iZoneID
        {
            get { return _iZoneID; }
            set { _iZoneID = value; }
        }

        #region IExtensible interface

        /// <summary>
        /// Holds any fields whose tags this class does not declare, so a message from a sender with
        /// more fields can be read and written again without losing them. It stays null until
        /// protobuf-net asks for it with createIfMissing set.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;

        /// <summary>
        /// Explicit interface member that protobuf-net calls. With createIfMissing false it returns
        /// the current store, which may be null. With true, the helper allocates the store and
        /// writes it back through the ref parameter into extensionObject.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); } 
        
        #endregion
    }

    #endregion
    
    #region ProtoContract Zone_LogoutGameRoleByGM_Request

    /// <summary>
    /// Single-field request carrying iUin in tag 1. An iUin of 0 is omitted, giving an empty
    /// payload that decodes the same as a default-constructed request.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"Zone_LogoutGameRoleByGM_Request")]
    public class Zone_LogoutGameRoleByGM_Request : global::ProtoBuf.IExtensible
    {
        private int _iUin;

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"iUin", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iUin
        {
            get { return _iUin; }
            set { _iUin = value; }
        }
        
        #region IExtensible interface

        /// <summary>
        /// Each instance owns its own unknown-field store, in the same way as every other contract
        /// here. The store is never shared between messages.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

        #endregion
    }

    #endregion
    
    #region ProtoContract Zone_LogoutGameRoleByGM_Response

    /// <summary>
    /// Reports only a result code. As with the other iResult fields, a zero code produces an empty
    /// message body.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"Zone_LogoutGameRoleByGM_Response")]
    public class Zone_LogoutGameRoleByGM_Response : global::ProtoBuf.IExtensible
    {
        private int _iResult;

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"iResult", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iResult
        {
            get { return _iResult; }
            set { _iResult = value; }
        }

        #region IExtensible interface

        private global::ProtoBuf.IExtension extensionObject;

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

        #endregion
    }

    #endregion

    #region ProtoContract Zone_FightValue_Notify

    /// <summary>
    /// Pushes three ints in tags 1 to 3. Nothing here checks one against another, so an iFightValue
    /// above iMaxFightValue is encoded and decoded as given.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"Zone_FightValue_Notify")]
    public class Zone_FightValue_Notify : global::ProtoBuf.IExtensible
    {
        private int _iFightValue;

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"iFightValue", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iFightValue
        {
            get { return _iFightValue; }
            set { _iFightValue = value; }
        }

        private int _iMaxFightValue;

        /// <summary>
        /// A property added to this class must take a new, unused tag such as 4. Shifting the
        /// existing tags to make room would misread every message already encoded with them.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"iMaxFightValue", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iMaxFightValue
        {
            get { return _iMaxFightValue; }
            set { _iMaxFightValue = value; }
        }

        private int _iDefFightValue;

        /// <summary>
        /// With all three values at zero the encoded notify is zero bytes long, which protobuf-net
        /// still decodes into an instance whose values are all 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"iDefFightValue", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iDefFightValue
        {
            get { return _iDefFightValue; }
            set { _iDefFightValue = value; }
        }

        #region IExtensible interface

        private global::ProtoBuf.IExtension extensionObject;

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

        #endregion
    }

    #endregion

    #region ProtoContract Zone_RoleKicked_Notify

    /// <summary>
    /// Carries a single result code in tag 1. A code of 0 makes the notify an empty payload, so the
    /// message type alone has to signal the event.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"Zone_RoleKicked_Notify")]
    public class Zone_RoleKicked_Notify : global::ProtoBuf.IExtensible
    {
        private int _iResult;

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"iResult", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iResult
        {
            get { return _iResult; }
            set { _iResult = value; }
        }

        #region IExtensible interface

        private global::ProtoBuf.IExtension extensionObject;

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

        #endregion
    }

    #endregion
    
    #region 处理头像消息

    #region ProtoContract Zone_HeadImgList_Request

    /// <summary>
    /// Declares no members, so it always encodes to an empty payload and the message type is the
    /// whole request. Any fields a sender adds end up only in extensionObject.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"Zone_HeadImgList_Request")]
    public class Zone_HeadImgList_Request : global::ProtoBuf.IExtensible
    {
        #region IExtensible interface

        private global::ProtoBuf.IExtension extensionObject;
        
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

        #endregion
    }

    #endregion

    #region ProtoContract Zone_HeadImgList_Response

    /// <summary>
    /// Wraps one UNLOCKHEADIMG value under tag 1 with the default data format.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"Zone_HeadImgList_Response")]
    public class Zone_HeadImgList_Response : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Nothing initializes this field, so it starts at default(UNLOCKHEADIMG), the same value
        /// the DefaultValue attribute names. While it holds that value, protobuf-net leaves tag 1
        /// out.
        /// </summary>
        private UNLOCKHEADIMG _stHeadImg;

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"stHeadImg", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(UNLOCKHEADIMG))]
        public UNLOCKHEADIMG stHeadImg
        {
            get { return _stHeadImg; }
            set { _stHeadImg = value; }
        }

        #region IExtensible interface

        private global::ProtoBuf.IExtension extensionObject;
        
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

        #endregion
    }

    #endregion

    #region ProtoContract Zone_AddHeadImg_Notify

    /// <summary>
    /// Lists head image ids in tag 1 as a repeated, unpacked field. Each id is written with its own
    /// key byte, so ids 3, 7 and 9 take three key bytes plus three value bytes. Order and
    /// duplicates are kept exactly as added.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"Zone_AddHeadImg_Notify")]
    public class Zone_AddHeadImg_Notify : global::ProtoBuf.IExtensible
    {

        /// <summary>
        /// The list is created once and never replaced. Callers fill it with Add, and protobuf-net
        /// appends decoded ids to it, so merging into an instance that already holds ids adds to
        /// them rather than replacing them.
        /// </summary>
        private readonly global::System.Collections.Generic.List<uint> _iHeadImgs = new global::System.Collections.Generic.List<uint>();
        [global::ProtoBuf.ProtoMember(1, Name = @"iHeadImgs", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<uint> iHeadImgs
        {
            get { return _iHeadImgs; }
        }
    
        #region IExtensible interface

        private global::ProtoBuf.IExtension extensionObject;
        
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); } 
        
        #endregion
    }

    #endregion

    #region ProtoContract Zone_ChangeHeadImg_Request

    /// <summary>
    /// Asks for a head image by uint id in tag 1. Id 0 is the DefaultValue and is not sent, so a
    /// request for id 0 arrives as an empty message.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"Zone_ChangeHeadImg_Request")]
    public class Zone_ChangeHeadImg_Request : global::ProtoBuf.IExtensible
    {
        private uint _iHeadImgId;

        /// <summary>
        /// TwosComplement on a uint writes the unsigned value directly as a varint. 300 takes two
        /// bytes, and values from 2^28 upward need five, but a uint never needs the ten bytes a
        /// negative int costs.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"iHeadImgId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint iHeadImgId
        {
            get { return _iHeadImgId; }
            set { _iHeadImgId = value; }
        }
        
        #region IExtensible interface

        private global::ProtoBuf.IExtension extensionObject;

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

        #endregion
    }

    #endregion

    #region ProtoContract Zone_ChangeHeadImg_Response

    /// <summary>
    /// Returns a result code in tag 1 and a head image id in tag 2. Its numbering is independent of
    /// the request, where the id sits in tag 1.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"Zone_ChangeHeadImg_Response")]
    public class Zone_ChangeHeadImg_Response : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Both backing fields are declared ahead of the properties. protobuf-net serializes by the
        /// property tags, so this grouping has no effect on the encoded bytes.
        /// </summary>
        private int _iResult;
        private uint _iHeadImgId;

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"iResult", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iResult
        {
            get { return _iResult; }
            set { _iResult = value; }
        }

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"iHeadImgId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint iHeadImgId
        {
            get { return _iHeadImgId; }
            set { _iHeadImgId = value; }
        }

        #region IExtensible interface

        private global::ProtoBuf.IExtension extensionObject;

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

        #endregion
    }

    #endregion

    #region ProtoContract Zone_ChangeNickName_Request

    /// <summary>
    /// Sends a name string under tag 1, encoded as length-prefixed UTF-8 as protobuf requires for
    /// strings.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"Zone_ChangeNickName_Request")]
    public class Zone_ChangeNickName_Request : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// The field starts as string.Empty to match DefaultValue(""), so an untouched request
        /// writes no bytes for the name. A null assignment is skipped too, and the receiver then
        /// reads back the initializer's string.Empty rather than null.
        /// </summary>
        private string _strName = string.Empty;

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"strName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string strName
        {
            get { return _strName; }
            set { _strName = value; }
        }
        
        #region IExtensible interface

        private global::ProtoBuf.IExtension extensionObject;

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

        #endregion
    }

    #endregion
    
    #region ProtoContract Zone_ChangeNickName_Response

    /// <summary>
    /// Returns a result code in tag 1 and a name string in tag 2. Each is dropped from the wire
    /// when it equals its default.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"Zone_ChangeNickName_Response")]
    public class Zone_ChangeNickName_Response : global::ProtoBuf.IExtensible
    {
        private int _iResult;
        private string _strName = string.Empty;

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"iResult", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iResult
        {
            get { return _iResult; }
            set { _iResult = value; }
        }

        /// <summary>
        /// A string field is length-delimited, so tag 2 produces the key byte 18 ((2&lt;&lt;3)|2),
        /// then the byte length, then the UTF-8 bytes. A four-letter ASCII name costs six bytes in
        /// total.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"strName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string strName
        {
            get { return _strName; }
            set { _strName = value; }
        }

        #region IExtensible interface

        private global::ProtoBuf.IExtension extensionObject;

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

        #endregion
    }

    #endregion

    #endregion
    
    #region 任务进度消息

    #region ProtoContract Zone_TaskSchedule_Request

    /// <summary>
    /// Declares no members and always encodes to an empty payload. The message type alone carries
    /// the request.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"Zone_TaskSchedule_Request")]
    public class Zone_TaskSchedule_Request : global::ProtoBuf.IExtensible
    {
        #region IExtensible interface

        private global::ProtoBuf.IExtension extensionObject;
        
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
        

        #endregion
    }

    #endregion
    
    #region ProtoContract Zone_TaskSchedule_Response

    /// <summary>
    /// Declares no properties, so any payload a sender includes is kept only in extensionObject. It
    /// is reachable through protobuf-net's extension API rather than through members of this class.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"Zone_TaskSchedule_Response")]
    public class Zone_TaskSchedule_Response : global::ProtoBuf.IExtensible
    {
        #region IExtensible interface

        private global::ProtoBuf.IExtension extensionObject;

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

        #endregion
    }

    #endregion

    #region ProtoContract Zone_UpdateTaskSchedule_Notify

    /// <summary>
    /// Pairs iTaskId in tag 1 with iSchedule in tag 2. No range is enforced here, so negative
    /// values pass through unchanged and 0 is simply omitted on the wire.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"Zone_UpdateTaskSchedule_Notify")]
    public class Zone_UpdateTaskSchedule_Notify : global::ProtoBuf.IExtensible
    {
        private int _iTaskId;

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"iTaskId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iTaskId
        {
            get { return _iTaskId; }
            set { _iTaskId = value; }
        }

        private int _iSchedule;

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"iSchedule", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iSchedule
        {
            get { return _iSchedule; }
            set { _iSchedule = value; }
        }

        #region IExtensible interface

        private global::ProtoBuf.IExtension extensionObject;

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }


        #endregion
    }

    #endregion

    #region ProtoContract Zone_ResetDailyTask_Notify

    /// <summary>
    /// Declares no members and always encodes to an empty payload. The message type is the whole
    /// notification.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"Zone_ResetDailyTask_Notify")]
    public class Zone_ResetDailyTask_Notify : global::ProtoBuf.IExtensible
    {
        #region IExtensible interface

        private global::ProtoBuf.IExtension extensionObject;

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

        #endregion
    }

    #endregion
        
    #endregion
    
    #region 斗技场消息包

    #region ProtoContract Zone_FreshWrestList_Request

    /// <summary>
    /// Sends ChipID in tag 1. Related values travel as ChipID in Zone_WrestTreasure_Request, as
    /// iChipID in WrestHistoryInfo and as iChipid in Zone_WrestResult_Response, each under its own
    /// tag.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"Zone_FreshWrestList_Request")]
    public class Zone_FreshWrestList_Request : global::ProtoBuf.IExtensible
    {
        private int _ChipID;

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"ChipID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int ChipID
        {
            get { return _ChipID; }
            set { _ChipID = value; }
        }

        #region IExtensible interface

        private global::ProtoBuf.IExtension extensionObject;
        
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

        #endregion
    }

    #endregion

    #region ProtoContract Zone_FreshWrestList_Response

    /// <summary>
    /// Returns a result code in tag 1 and a repeated FightInfo list in tag 2. Each element is
    /// written as its own tag-2 entry, and an empty list writes nothing for tag 2.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"Zone_FreshWrestList_Response")]
    public class Zone_FreshWrestList_Response : global::ProtoBuf.IExtensible
    {
        private int _iResult;

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"iResult", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iResult
        {
            get { return _iResult; }
            set { _iResult = value; }
        }

        /// <summary>
        /// The list is readonly and has no setter, so it is never null. Receivers can iterate it
        /// without a null check even when no entries arrived, and decoding appends into this same
        /// list.
        /// </summary>
        private readonly global::System.Collections.Generic.List<FightInfo> _stList = new global::System.Collections.Generic.List<FightInfo>();
        [global::ProtoBuf.ProtoMember(2, Name = @"stList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<FightInfo> stList
        {
            get { return _stList; }
        }

        #region IExtensible interface

        private global::ProtoBuf.IExtension extensionObject;

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

        #endregion
    }

    #endregion

    #region ProtoContract Zone_WrestHistory_Request

    /// <summary>
    /// Declares no members and always encodes to an empty payload, so the message type alone asks
    /// for the history.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"Zone_WrestHistory_Request")]
    public class Zone_WrestHistory_Request : global::ProtoBuf.IExtensible
    {
        #region IExtensible interface

        private global::ProtoBuf.IExtension extensionObject;
        
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); } 
        
        #endregion
    }

    #endregion

    #region ProtoContract WrestHistoryInfo

    /// <summary>
    /// One history entry with eight independent fields in tags 1 to 8. It serves as the element
    /// type of RoleWrestHistory.stHistory and has no behaviour of its own.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"WrestHistoryInfo")]
    public class WrestHistoryInfo : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// The field starts as string.Empty to match DefaultValue(""). An empty or null name is not
        /// written, and a decoded entry without tag 1 reads it back as string.Empty.
        /// </summary>
        private string _strAttackName = string.Empty;

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"strAttackName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string strAttackName
        {
            get { return _strAttackName; }
            set { _strAttackName = value; }
        }

        private int _iPicID;

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"iPicID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iPicID
        {
            get { return _iPicID; }
            set { _iPicID = value; }
        }

        private int _iAttackLv;

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"iAttackLv", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iAttackLv
        {
            get { return _iAttackLv; }
            set { _iAttackLv = value; }
        }

        private int _iFightType;

        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"iFightType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iFightType
        {
            get { return _iFightType; }
            set { _iFightType = value; }
        }

        private int _iChipID;

        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"iChipID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iChipID
        {
            get { return _iChipID; }
            set { _iChipID = value; }
        }

        private int _iAttackTime;

        /// <summary>
        /// Kept as a 32-bit signed int. The contract itself records no unit or epoch for this
        /// value.
        /// </summary>
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"iAttackTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iAttackTime
        {
            get { return _iAttackTime; }
            set { _iAttackTime = value; }
        }

        private int _iVipLv;

        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"iVipLv", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iVipLv
        {
            get { return _iVipLv; }
            set { _iVipLv = value; }
        }

        private int _iTalentid;

        /// <summary>
        /// Tag 8 is the highest used in this entry, so new fields need tags above 8. A reader built
        /// without them keeps such fields in extensionObject instead of rejecting the entry.
        /// </summary>
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"iTalentid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iTalentid
        {
            get { return _iTalentid; }
            set { _iTalentid = value; }
        }
        
        #region IExtensible interface

        private global::ProtoBuf.IExtension extensionObject;
        
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

        #endregion
    }

    #endregion

    #region ProtoContract RoleWrestHistory

    /// <summary>
    /// Wraps the history list in its own message so that Zone_WrestHistory_Response can hold the
    /// whole list as a single nested field in tag 2.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"RoleWrestHistory")]
    public class RoleWrestHistory : global::ProtoBuf.IExtensible
    {

        /// <summary>
        /// Like the other repeated fields, this list starts empty, is never null and receives
        /// decoded entries by appending. The RoleWrestHistory reference that holds it, by contrast,
        /// can be null.
        /// </summary>
        private readonly global::System.Collections.Generic.List<WrestHistoryInfo> _stHistory = new global::System.Collections.Generic.List<WrestHistoryInfo>();
        [global::ProtoBuf.ProtoMember(1, Name = @"stHistory", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<WrestHistoryInfo> stHistory
        {
            get { return _stHistory; }
        }
    
        #region IExtensible interface

        private global::ProtoBuf.IExtension extensionObject;

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); } 
        
        #endregion
    }

    #endregion

    #region ProtoContract Zone_WrestHistory_Response

    /// <summary>
    /// Returns a result code in tag 1 and a nested RoleWrestHistory in tag 2.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"Zone_WrestHistory_Response")]
    public class Zone_WrestHistory_Response : global::ProtoBuf.IExtensible
    {
        private int _iResult;

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"iResult", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iResult
        {
            get { return _iResult; }
            set { _iResult = value; }
        }

        /// <summary>
        /// Starts null and stays null unless a tag 2 submessage arrives. Readers must check
        /// stHistory before reaching its list, and a null value is skipped when serializing.
        /// </summary>
        private RoleWrestHistory _stHistory = null;

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"stHistory", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(RoleWrestHistory))]
        public RoleWrestHistory stHistory
        {
            get { return _stHistory; }
            set { _stHistory = value; }
        }

        #region IExtensible interface

        private global::ProtoBuf.IExtension extensionObject;

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

        #endregion
    }

    #endregion

    #region ProtoContract Zone_WrestTreasure_Request

    /// <summary>
    /// Names a ChipID in tag 1 and an iRoleID in tag 2. A value of 0 in either is left off the
    /// wire, so the receiver sees the same 0 whether it was set or not.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"Zone_WrestTreasure_Request")]
    public class Zone_WrestTreasure_Request : global::ProtoBuf.IExtensible
    {
        private int _ChipID;

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"ChipID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int ChipID
        {
            get { return _ChipID; }
            set { _ChipID = value; }
        }

        private int _iRoleID;

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"iRoleID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iRoleID
        {
            get { return _iRoleID; }
            set { _iRoleID = value; }
        }
        
        #region IExtensible interface

        private global::ProtoBuf.IExtension extensionObject;
        
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

        #endregion
    }

    #endregion

    #region ProtoContract Zone_WrestTreasure_Response

    /// <summary>
    /// Returns a result code in tag 1, a nested RoleFightInfo in tag 2 and a name string in tag 3.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"Zone_WrestTreasure_Response")]
    public class Zone_WrestTreasure_Response : global::ProtoBuf.IExtensible
    {
        private int _iResult;
        /// <summary>
        /// The nested RoleFightInfo starts null. A response decoded without tag 2 leaves stInfo
        /// null whatever iResult holds, so readers must check it separately.
        /// </summary>
        private RoleFightInfo _stInfo = null;
        private string _strName = string.Empty;

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"iResult", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iResult
        {
            get { return _iResult; }
            set { _iResult = value; }
        }

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"stInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(RoleFightInfo))]
        public RoleFightInfo stInfo
        {
            get { return _stInfo; }
            set { _stInfo = value; }
        }
        
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"strName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string strName
        {
            get { return _strName; }
            set { _strName = value; }
        }
    
        #region IExtensible interface

        private global::ProtoBuf.IExtension extensionObject;
        
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

        #endregion
    }

    #endregion

    #region ProtoContract Zone_WrestResult_Request

    /// <summary>
    /// Sends iWrestResult in tag 1. A value of 0 is omitted, so the receiver cannot tell 0 from an
    /// unset field.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"Zone_WrestResult_Request")]
    public class Zone_WrestResult_Request : global::ProtoBuf.IExtensible
    {
        private int _iWrestResult;

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"iWrestResult", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iWrestResult
        {
            get { return _iWrestResult; }
            set { _iWrestResult = value; }
        }

        #region IExtensible interface

        private global::ProtoBuf.IExtension extensionObject;

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

        #endregion
    }

    #endregion

    #region ProtoContract Zone_WrestResult_Response

    /// <summary>
    /// Six fields: iResult, iFightCount, iWrestResult and iChipid as signed varints, and two
    /// DropInfoList values in the separate tags 2 and 6, each nullable on its own.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"Zone_WrestResult_Response")]
    public class Zone_WrestResult_Response : global::ProtoBuf.IExtensible
    {
        private int _iResult;
        /// <summary>
        /// Both DropInfoList references start null, and a null list is not written. A reader must
        /// null-check stDropList and stDropList2 separately before use.
        /// </summary>
        private DropInfoList _stDropList = null;
        private int _iFightCount;
        /// <summary>
        /// Here iWrestResult uses tag 4, while Zone_WrestResult_Request carries a field of the same
        /// name in tag 1. Tags are numbered per message, so copying the value between the two needs
        /// no renumbering.
        /// </summary>
        private int _iWrestResult;
        /// <summary>
        /// The spelling iChipid differs in case from ChipID and iChipID in the other messages. Each
        /// Name string follows its own spelling, so any schema generated from these classes keeps
        /// the differing names.
        /// </summary>
        private int _iChipid;
        private DropInfoList _stDropList2 = null;

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"iResult", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iResult
        {
            get { return _iResult; }
            set { _iResult = value; }
        }

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"stDropList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(DropInfoList))]
        public DropInfoList stDropList
        {
            get { return _stDropList; }
            set { _stDropList = value; }
        }

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"iFightCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iFightCount
        {
            get { return _iFightCount; }
            set { _iFightCount = value; }
        }

        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"iWrestResult", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iWrestResult
        {
            get { return _iWrestResult; }
            set { _iWrestResult = value; }
        }

        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"iChipid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iChipid
        {
            get { return _iChipid; }
            set { _iChipid = value; }
        }
        
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"stDropList2", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(DropInfoList))]
        public DropInfoList stDropList2
        {
            get { return _stDropList2; }
            set { _stDropList2 = value; }
        }
        
        #region IExtensible interface

        private global::ProtoBuf.IExtension extensionObject;

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

        #endregion
    }

    #endregion

    #region ProtoContract Zone_WrestBuyCount_Request

    /// <summary>
    /// Sends iBuyCount in tag 1. No bounds are checked here: 0 is omitted, and negative values are
    /// encoded as given at ten bytes each.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"Zone_WrestBuyCount_Request")]
    public class Zone_WrestBuyCount_Request : global::ProtoBuf.IExtensible
    {
        private int _iBuyCount;

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"iBuyCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iBuyCount
        {
            get { return _iBuyCount; }
            set { _iBuyCount = value; }
        }

        #region IExtensible interface

        private global::ProtoBuf.IExtension extensionObject;

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

        #endregion
    }

    #endregion

    #endregion
}
