/*
 * Declares protobuf-net message contracts: plain data classes whose ProtoMember tag numbers fix a
 * binary wire layout. Each class pairs private backing fields with public properties and
 * explicitly implements IExtensible, so fields the contract does not declare are kept rather than
 * dropped. Messages nest by reference. Z2C_ChangeFightValue_Notify carries Z2C_EnterRoom_Notify
 * entries, the two rob notifies carry SingleRob entries, CenterTreasure carries
 * CenterSingleTreasureCross entries, and the room fetch and update messages carry CenterSingleRoom
 * entries. No class holds logic or validation, so every range or consistency rule must be kept by
 * the code that fills or reads these objects.
 */
namespace GameProtocol {
    using System;
    using System.Collections.Generic;
    using ProtoBuf;


    /// <summary>
    /// The binary layout depends only on the numbers in ProtoMember, not on property names or
    /// declaration order. Renaming a property keeps compatibility with peers. Renumbering or
    /// reusing a tag breaks it, because old payloads would then land in the wrong field.
    /// </summary>
    [System.Serializable, ProtoBuf.ProtoContract(Name = @"Z2C_CreateRoom_Request")]
    public class Z2C_CreateRoom_Request : ProtoBuf.IExtensible
    {
        /// <summary>
        /// These three ints are written as varints (TwosComplement). A value of 300 takes two bytes
        /// after its one-byte key. A negative value always takes ten bytes, because protobuf
        /// sign-extends it to 64 bits.
        /// </summary>
        private int _iType;
        private int _iRoleid;
        private int _iServiceArea;
        /// <summary>
        /// This nested message sits at tag 4. It is left out of the output while null. When tag 4
        /// is absent on reading, it stays null, so readers must check it before use.
        /// </summary>
        private MineTreasureInfo _stMineTreasure;
        /// <summary>
        /// Holds any fields read from a payload that this contract does not declare, so they are
        /// written back out on the next serialize. It starts null and is created on demand by
        /// GetExtensionObject.
        /// </summary>
        private ProtoBuf.IExtension extensionObject;

        public Z2C_CreateRoom_Request() {}

        /// <summary>
        /// DefaultValue(0) means a value of 0 is not emitted. An explicit 0 and a missing field
        /// therefore read back identically.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iType", DataFormat = ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int iType
        {
            get {return _iType;}
            set {_iType = value;}
        }
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"iRoleid", DataFormat = ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int iRoleid
        {
            get {return _iRoleid;}
            set {_iRoleid = value;}
        }
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"iServiceArea", DataFormat = ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int iServiceArea
        {
            get {return _iServiceArea;}
            set {_iServiceArea = value;}
        }
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"stMineTreasure", DataFormat = ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValueAttribute(default(MineTreasureInfo))]
        public MineTreasureInfo stMineTreasure
        {
            get {return _stMineTreasure;}
            set {_stMineTreasure = value;}
        }
        /// <summary>
        /// Extensible.GetExtensionObject returns the stored extension. When none exists and
        /// createIfMissing is true, it creates one and stores it back through the ref parameter.
        /// With false it can return null, which the serializer uses to skip writing extension data.
        /// </summary>
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// It has five int fields at tags 1 to 5, all varint-encoded and all defaulting to 0.
    /// </summary>
    [System.Serializable, ProtoBuf.ProtoContract(Name = @"C2Z_CreateRoom_Response")]
    public class C2Z_CreateRoom_Response : ProtoBuf.IExtensible
    {
        /// <summary>
        /// Every field defaults to 0 and zeros are not emitted. A response with all five fields at
        /// 0 therefore serializes to zero bytes, apart from any kept extension data.
        /// </summary>
        private int _iResult;
        private int _iRoomid;
        private int _iRoleid;
        /// <summary>
        /// iCreateTime and iEndTime are plain 32-bit ints. Nothing here relates them or checks that
        /// one is not earlier than the other.
        /// </summary>
        private int _iCreateTime;
        private int _iEndTime;
        private ProtoBuf.IExtension extensionObject;

        public C2Z_CreateRoom_Response() {}

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iResult", DataFormat = ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int iResult
        {
            get {return _iResult;}
            set {_iResult = value;}
        }
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"iRoomid", DataFormat = ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int iRoomid
        {
            get {return _iRoomid;}
            set {_iRoomid = value;}
        }
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"iRoleid", DataFormat = ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int iRoleid
        {
            get {return _iRoleid;}
            set {_iRoleid = value;}
        }
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"iCreateTime", DataFormat = ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int iCreateTime
        {
            get {return _iCreateTime;}
            set {_iCreateTime = value;}
        }
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"iEndTime", DataFormat = ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int iEndTime
        {
            get {return _iEndTime;}
            set {_iEndTime = value;}
        }
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// This class is also the element type of Z2C_ChangeFightValue_Notify.stInfo. Changing its tags
    /// changes the layout of both messages.
    /// </summary>
    [System.Serializable, ProtoBuf.ProtoContract(Name = @"Z2C_EnterRoom_Notify")]
    public class Z2C_EnterRoom_Notify : ProtoBuf.IExtensible
    {
        private int _iRoleid;
        private int _iRoomid;
        /// <summary>
        /// The nested SearchCross message sits at tag 3. Under protobuf rules, if tag 3 appears
        /// twice in one payload, the second copy is merged into the first rather than replacing it.
        /// </summary>
        private SearchCross _stFightInfo;
        private ProtoBuf.IExtension extensionObject;

        public Z2C_EnterRoom_Notify() {}

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iRoleid", DataFormat = ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int iRoleid
        {
            get {return _iRoleid;}
            set {_iRoleid = value;}
        }
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"iRoomid", DataFormat = ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int iRoomid
        {
            get {return _iRoomid;}
            set {_iRoomid = value;}
        }
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"stFightInfo", DataFormat = ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValueAttribute(default(SearchCross))]
        public SearchCross stFightInfo
        {
            get {return _stFightInfo;}
            set {_stFightInfo = value;}
        }
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [System.Serializable, ProtoBuf.ProtoContract(Name = @"Z2C_ChangeFightValue_Notify")]
    public class Z2C_ChangeFightValue_Notify : ProtoBuf.IExtensible
    {
        /// <summary>
        /// The list is created once per instance and the property has no setter. The serializer
        /// adds to this same list while reading, and callers fill it with Add instead of assigning
        /// a new list. Deserializing into an instance that already holds 3 entries, from a payload
        /// with 2, leaves 5 entries.
        /// </summary>
        private readonly System.Collections.Generic.List<Z2C_EnterRoom_Notify> _stInfo = new System.Collections.Generic.List<Z2C_EnterRoom_Notify>();
        private ProtoBuf.IExtension extensionObject;

        public Z2C_ChangeFightValue_Notify() {}

        /// <summary>
        /// Each entry is written as its own tag-1 length-delimited record, since IsPacked is not
        /// set. An empty list writes nothing and reads back as an empty list rather than null.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name=@"stInfo", DataFormat = ProtoBuf.DataFormat.Default)]
        public System.Collections.Generic.List<Z2C_EnterRoom_Notify> stInfo
        {
            get { return _stInfo; }
        }
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [System.Serializable, ProtoBuf.ProtoContract(Name = @"Z2C_SearchTreasure_Request")]
    public class Z2C_SearchTreasure_Request : ProtoBuf.IExtensible
    {
        private int _iRoleid;
        /// <summary>
        /// iFightValue is varint-encoded at tag 2. For example, 1500 needs 11 bits, so it takes two
        /// bytes, plus a one-byte key (2 &lt;&lt; 3 = 16), for three bytes in total.
        /// </summary>
        private int _iFightValue;
        private ProtoBuf.IExtension extensionObject;

        public Z2C_SearchTreasure_Request() {}

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iRoleid", DataFormat = ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int iRoleid
        {
            get {return _iRoleid;}
            set {_iRoleid = value;}
        }
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"iFightValue", DataFormat = ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int iFightValue
        {
            get {return _iFightValue;}
            set {_iFightValue = value;}
        }
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [System.Serializable, ProtoBuf.ProtoContract(Name = @"C2Z_SearchTreasure_Response")]
    public class C2Z_SearchTreasure_Response : ProtoBuf.IExtensible
    {
        /// <summary>
        /// CrossList is declared first but carries tag 2. Its place in the layout comes from that
        /// tag, not from its field position. Like the other lists here, it is never null and is
        /// appended to on reading.
        /// </summary>
        private readonly System.Collections.Generic.List<SearchCross> _CrossList = new System.Collections.Generic.List<SearchCross>();
        private int _iRoomid;
        private int _iRoleid;
        private int _iTreasureType;
        private int _iEndTime;
        /// <summary>
        /// This is a varint at tag 6. SingleRob has a field with the same name at tag 12, but
        /// nothing in this code links the two values.
        /// </summary>
        private int _iWorldid;
        private ProtoBuf.IExtension extensionObject;

        public C2Z_SearchTreasure_Response() {}

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iRoomid", DataFormat = ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int iRoomid
        {
            get {return _iRoomid;}
            set {_iRoomid = value;}
        }
        [global::ProtoBuf.ProtoMember(2, Name=@"CrossList", DataFormat = ProtoBuf.DataFormat.Default)]
        public System.Collections.Generic.List<SearchCross> CrossList
        {
            get { return _CrossList; }
        }
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"iRoleid", DataFormat = ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int iRoleid
        {
            get {return _iRoleid;}
            set {_iRoleid = value;}
        }
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"iTreasureType", DataFormat = ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int iTreasureType
        {
            get {return _iTreasureType;}
            set {_iTreasureType = value;}
        }
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"iEndTime", DataFormat = ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int iEndTime
        {
            get {return _iEndTime;}
            set {_iEndTime = value;}
        }
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"iWorldid", DataFormat = ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int iWorldid
        {
            get {return _iWorldid;}
            set {_iWorldid = value;}
        }
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// The twelve fields use tags 1 to 12, all at or below 15. Each field's key is therefore one
    /// byte: tag 12 as a varint gives 12 &lt;&lt; 3 = 96, which is below 128.
    /// </summary>
    [System.Serializable, ProtoBuf.ProtoContract(Name = @"SingleRob")]
    public class SingleRob : ProtoBuf.IExtensible
    {
        /// <summary>
        /// This starts as string.Empty and its DefaultValue is "". An empty name is not emitted,
        /// and an absent tag 1 reads back as an empty string rather than null.
        /// </summary>
        private string _strAttackName = string.Empty;
        private int _iResult;
        private int _iAttackTime;
        private int _iAttackLv;
        private int _iPicid;
        private int _iRoleid;
        private int _iVipLv;
        private int _iTalent;
        /// <summary>
        /// This nested DropInfoList sits at tag 9. It stays null when the tag is absent and is
        /// omitted when null, so readers must check it before iterating.
        /// </summary>
        private DropInfoList _stLostList;
        /// <summary>
        /// This is a plain int at tag 10 with a default of 0. No range is enforced by this class.
        /// </summary>
        private int _iSucCount;
        private int _iTreasureType;
        private int _iWorldid;
        private ProtoBuf.IExtension extensionObject;

        public SingleRob() {}

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"strAttackName", DataFormat = ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValueAttribute("")]
        public string strAttackName
        {
            get {return _strAttackName;}
            set {_strAttackName = value;}
        }
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"iResult", DataFormat = ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int iResult
        {
            get {return _iResult;}
            set {_iResult = value;}
        }
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"iAttackTime", DataFormat = ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int iAttackTime
        {
            get {return _iAttackTime;}
            set {_iAttackTime = value;}
        }
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"iAttackLv", DataFormat = ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int iAttackLv
        {
            get {return _iAttackLv;}
            set {_iAttackLv = value;}
        }
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"iPicid", DataFormat = ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int iPicid
        {
            get {return _iPicid;}
            set {_iPicid = value;}
        }
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"iRoleid", DataFormat = ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int iRoleid
        {
            get {return _iRoleid;}
            set {_iRoleid = value;}
        }
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"iVipLv", DataFormat = ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int iVipLv
        {
            get {return _iVipLv;}
            set {_iVipLv = value;}
        }
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"iTalent", DataFormat = ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int iTalent
        {
            get {return _iTalent;}
            set {_iTalent = value;}
        }
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"stLostList", DataFormat = ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValueAttribute(default(DropInfoList))]
        public DropInfoList stLostList
        {
            get {return _stLostList;}
            set {_stLostList = value;}
        }
        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"iSucCount", DataFormat = ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int iSucCount
        {
            get {return _iSucCount;}
            set {_iSucCount = value;}
        }
        [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"iTreasureType", DataFormat = ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int iTreasureType
        {
            get {return _iTreasureType;}
            set {_iTreasureType = value;}
        }
        [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"iWorldid", DataFormat = ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int iWorldid
        {
            get {return _iWorldid;}
            set {_iWorldid = value;}
        }
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// The wire layout matches C2Z_TreasureBeRob_Notify exactly: tag 1 is an int varint and tag 2
    /// is repeated SingleRob. Bytes written from either class parse as the other; only the contract
    /// names differ.
    /// </summary>
    [System.Serializable, ProtoBuf.ProtoContract(Name = @"Z2C_BeRobTreasure_Notify")]
    public class Z2C_BeRobTreasure_Notify : ProtoBuf.IExtensible
    {
        /// <summary>
        /// This is a repeated field at tag 2. Each SingleRob is a separate length-delimited record,
        /// and reading appends to whatever the list already holds.
        /// </summary>
        private readonly System.Collections.Generic.List<SingleRob> _RobList = new System.Collections.Generic.List<SingleRob>();
        private int _iRoomid;
        private ProtoBuf.IExtension extensionObject;

        public Z2C_BeRobTreasure_Notify() {}

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iRoomid", DataFormat = ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int iRoomid
        {
            get {return _iRoomid;}
            set {_iRoomid = value;}
        }
        [global::ProtoBuf.ProtoMember(2, Name=@"RobList", DataFormat = ProtoBuf.DataFormat.Default)]
        public System.Collections.Generic.List<SingleRob> RobList
        {
            get { return _RobList; }
        }
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Its layout is identical to Z2C_BeRobTreasure_Notify. Changing tags in one class without the
    /// other breaks that interchangeability.
    /// </summary>
    [System.Serializable, ProtoBuf.ProtoContract(Name = @"C2Z_TreasureBeRob_Notify")]
    public class C2Z_TreasureBeRob_Notify : ProtoBuf.IExtensible
    {
        /// <summary>
        /// This works the same way as the RobList of the other notify: it is readonly, non-null and
        /// appended to on deserialize.
        /// </summary>
        private readonly System.Collections.Generic.List<SingleRob> _RobList = new System.Collections.Generic.List<SingleRob>();
        private int _iRoomid;
        private ProtoBuf.IExtension extensionObject;

        public C2Z_TreasureBeRob_Notify() {}

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iRoomid", DataFormat = ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int iRoomid
        {
            get {return _iRoomid;}
            set {_iRoomid = value;}
        }
        [global::ProtoBuf.ProtoMember(2, Name=@"RobList", DataFormat = ProtoBuf.DataFormat.Default)]
        public System.Collections.Generic.List<SingleRob> RobList
        {
            get { return _RobList; }
        }
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// The contract declares no fields, so an instance serializes to zero bytes unless extension
    /// data was kept from an earlier read. Any fields a peer sends are all stored in the extension
    /// object.
    /// </summary>
    [System.Serializable, ProtoBuf.ProtoContract(Name = @"Center_FetchRoom_Request")]
    public class Center_FetchRoom_Request : ProtoBuf.IExtensible
    {
        private ProtoBuf.IExtension extensionObject;

        public Center_FetchRoom_Request() {}
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// It pairs an int role id with a nested SearchCross message and serves as the element type of
    /// CenterTreasure.stCrossList.
    /// </summary>
    [System.Serializable, ProtoBuf.ProtoContract(Name = @"CenterSingleTreasureCross")]
    public class CenterSingleTreasureCross : ProtoBuf.IExtensible
    {
        private int _iRoleid;
        /// <summary>
        /// This field is null until set and is omitted while null. After reading, it is null
        /// whenever tag 2 was absent.
        /// </summary>
        private SearchCross _stCross;
        private ProtoBuf.IExtension extensionObject;

        public CenterSingleTreasureCross() {}

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iRoleid", DataFormat = ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int iRoleid
        {
            get {return _iRoleid;}
            set {_iRoleid = value;}
        }
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"stCross", DataFormat = ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValueAttribute(default(SearchCross))]
        public SearchCross stCross
        {
            get {return _stCross;}
            set {_stCross = value;}
        }
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [System.Serializable, ProtoBuf.ProtoContract(Name = @"CenterTreasure")]
    public class CenterTreasure : ProtoBuf.IExtensible
    {
        /// <summary>
        /// The list is declared first but uses tag 6, after the five int fields at tags 1 to 5. It
        /// is never null, and deserializing into an existing instance appends to it.
        /// </summary>
        private readonly System.Collections.Generic.List<CenterSingleTreasureCross> _stCrossList = new System.Collections.Generic.List<CenterSingleTreasureCross>();
        private int _iTreasureType;
        private int _iEndTime;
        private int _iFightValue;
        /// <summary>
        /// iLastBeSearchTime and iProtectTime are independent ints defaulting to 0. This class
        /// keeps no rule between them or with iEndTime.
        /// </summary>
        private int _iLastBeSearchTime;
        private int _iProtectTime;
        private ProtoBuf.IExtension extensionObject;

        public CenterTreasure() {}

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iTreasureType", DataFormat = ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int iTreasureType
        {
            get {return _iTreasureType;}
            set {_iTreasureType = value;}
        }
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"iEndTime", DataFormat = ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int iEndTime
        {
            get {return _iEndTime;}
            set {_iEndTime = value;}
        }
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"iFightValue", DataFormat = ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int iFightValue
        {
            get {return _iFightValue;}
            set {_iFightValue = value;}
        }
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"iLastBeSearchTime", DataFormat = ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int iLastBeSearchTime
        {
            get {return _iLastBeSearchTime;}
            set {_iLastBeSearchTime = value;}
        }
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"iProtectTime", DataFormat = ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int iProtectTime
        {
            get {return _iProtectTime;}
            set {_iProtectTime = value;}
        }
        [global::ProtoBuf.ProtoMember(6, Name=@"stCrossList", DataFormat = ProtoBuf.DataFormat.Default)]
        public System.Collections.Generic.List<CenterSingleTreasureCross> stCrossList
        {
            get { return _stCrossList; }
        }
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// A room entry carries four varint ints at tags 1 to 4 and a raw byte array at tag 5. It is
    /// the element type of both Center_FetchRoom_Response and Center_UpdateRoom_Request.
    /// </summary>
    [System.Serializable, ProtoBuf.ProtoContract(Name = @"CenterSingleRoom")]
    public class CenterSingleRoom : ProtoBuf.IExtensible
    {
        private int _iRoomid;
        private int _iRoomType;
        private int _iRoleid;
        private int _iServerArea;
        /// <summary>
        /// This is written as a length-delimited bytes field, and the serializer never looks inside
        /// it. It starts null and is not emitted while null. A reader that finds no tag 5 gets
        /// null, not an empty array.
        /// </summary>
        private byte[] _strTreasure = null;
        private ProtoBuf.IExtension extensionObject;

        public CenterSingleRoom() {}

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iRoomid", DataFormat = ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int iRoomid
        {
            get {return _iRoomid;}
            set {_iRoomid = value;}
        }
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"iRoomType", DataFormat = ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int iRoomType
        {
            get {return _iRoomType;}
            set {_iRoomType = value;}
        }
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"iRoleid", DataFormat = ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int iRoleid
        {
            get {return _iRoleid;}
            set {_iRoleid = value;}
        }
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"iServerArea", DataFormat = ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int iServerArea
        {
            get {return _iServerArea;}
            set {_iServerArea = value;}
        }
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"strTreasure", DataFormat = ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValueAttribute(default(byte[]))]
        public byte[] strTreasure
        {
            get {return _strTreasure;}
            set {_strTreasure = value;}
        }
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// The list at tag 1 holds CenterSingleRoom entries. The layout is the same as
    /// Center_UpdateRoom_Request, so their bytes are interchangeable.
    /// </summary>
    [System.Serializable, ProtoBuf.ProtoContract(Name = @"Center_FetchRoom_Response")]
    public class Center_FetchRoom_Response : ProtoBuf.IExtensible
    {
        /// <summary>
        /// This list is readonly and has no setter. Callers add rooms to it, and reading appends
        /// every tag-1 record in payload order.
        /// </summary>
        private readonly System.Collections.Generic.List<CenterSingleRoom> _stList = new System.Collections.Generic.List<CenterSingleRoom>();
        private ProtoBuf.IExtension extensionObject;

        public Center_FetchRoom_Response() {}

        [global::ProtoBuf.ProtoMember(1, Name=@"stList", DataFormat = ProtoBuf.DataFormat.Default)]
        public System.Collections.Generic.List<CenterSingleRoom> stList
        {
            get { return _stList; }
        }
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Its wire layout matches Center_FetchRoom_Response: repeated CenterSingleRoom at tag 1.
    /// </summary>
    [System.Serializable, ProtoBuf.ProtoContract(Name = @"Center_UpdateRoom_Request")]
    public class Center_UpdateRoom_Request : ProtoBuf.IExtensible
    {
        /// <summary>
        /// This is filled with Add before serializing. An empty list writes nothing, and the
        /// message then encodes to zero bytes.
        /// </summary>
        private readonly System.Collections.Generic.List<CenterSingleRoom> _stList = new System.Collections.Generic.List<CenterSingleRoom>();
        private ProtoBuf.IExtension extensionObject;

        public Center_UpdateRoom_Request() {}

        [global::ProtoBuf.ProtoMember(1, Name=@"stList", DataFormat = ProtoBuf.DataFormat.Default)]
        public System.Collections.Generic.List<CenterSingleRoom> stList
        {
            get { return _stList; }
        }
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Three unsigned fields and two strings make up this message. With TwosComplement, a uint is
    /// written as an unsigned varint, so the largest value, 4294967295, takes five bytes.
    /// </summary>
    [System.Serializable, ProtoBuf.ProtoContract(Name = @"ZoneInfo")]
    public class ZoneInfo : ProtoBuf.IExtensible
    {
        private uint _uZoneID;
        /// <summary>
        /// strZoneName and strZoneIP both start as string.Empty and default to "", so empty strings
        /// are not emitted. Neither string's content is checked here.
        /// </summary>
        private string _strZoneName = string.Empty;
        private uint _uZoneState;
        private string _strZoneIP = string.Empty;
        /// <summary>
        /// Because uZonePort is a uint, the type itself accepts values above 65535. Any port range
        /// must be checked by the code that uses it.
        /// </summary>
        private uint _uZonePort;
        private ProtoBuf.IExtension extensionObject;

        public ZoneInfo() {}

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"uZoneID", DataFormat = ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValueAttribute(default(uint))]
        public uint uZoneID
        {
            get {return _uZoneID;}
            set {_uZoneID = value;}
        }
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"strZoneName", DataFormat = ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValueAttribute("")]
        public string strZoneName
        {
            get {return _strZoneName;}
            set {_strZoneName = value;}
        }
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"uZoneState", DataFormat = ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValueAttribute(default(uint))]
        public uint uZoneState
        {
            get {return _uZoneState;}
            set {_uZoneState = value;}
        }
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"strZoneIP", DataFormat = ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValueAttribute("")]
        public string strZoneIP
        {
            get {return _strZoneIP;}
            set {_strZoneIP = value;}
        }
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"uZonePort", DataFormat = ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValueAttribute(default(uint))]
        public uint uZonePort
        {
            get {return _uZonePort;}
            set {_uZonePort = value;}
        }
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [System.Serializable, ProtoBuf.ProtoContract(Name = @"ZoneList")]
    public class ZoneList : ProtoBuf.IExtensible
    {
        /// <summary>
        /// Each ZoneInfo is a separate tag-1 record. The list is never null, and deserializing into
        /// an existing ZoneList adds the new zones after the ones already present.
        /// </summary>
        private readonly System.Collections.Generic.List<ZoneInfo> _stZoneInfos = new System.Collections.Generic.List<ZoneInfo>();
        private ProtoBuf.IExtension extensionObject;

        public ZoneList() {}

        [global::ProtoBuf.ProtoMember(1, Name=@"stZoneInfos", DataFormat = ProtoBuf.DataFormat.Default)]
        public System.Collections.Generic.List<ZoneInfo> stZoneInfos
        {
            get { return _stZoneInfos; }
        }
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

}
