/*
 * Declares protobuf-net message contracts for drops and for operations on trinket, grave and posy
 * items: an exchange, a grave request, composing posies from slot and count pairs, changing a
 * posy, and wearing one. Requests and responses come in pairs, while DropInfo and PosyCompose
 * serve as element types inside the list fields of Zone_ExchangeTrinket_Respone and
 * Zone_PosyCompose_Request. Each class only holds values that protobuf-net reads and writes by tag
 * number, plus an extension object that carries unrecognised fields through a round trip. Every
 * list field is read-only and created at construction, so it is never null and decoded items are
 * added to it.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;

namespace GameProtocol
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"DropInfo")]
    public partial class DropInfo : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// The parameterless constructor lets protobuf-net create each DropInfo as a list element
        /// before reading its fields into it.
        /// </summary>
        public DropInfo() {}
        

        /// <summary>
        /// All three ints default to 0, which protobuf-net leaves off the wire, so an entry whose
        /// fields are all 0 encodes as an empty message yet still takes one slot in an enclosing
        /// list.
        /// </summary>
        private int _iDropType;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iDropType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iDropType
        {
            get { return _iDropType; }
            set { _iDropType = value; }
        }

        private int _iDropID;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"iDropID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iDropID
        {
            get { return _iDropID; }
            set { _iDropID = value; }
        }

        private int _iDropAmt;
        /// <summary>
        /// An amount of 5 under tag 3 encodes as key 0x18 then 0x05; under TwosComplement a
        /// negative amount would take ten bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"iDropAmt", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iDropAmt
        {
            get { return _iDropAmt;}
            set { _iDropAmt = value;}
        }

        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// The buffer returned here persists in extensionObject, so unknown tags read into a
        /// DropInfo are written out again when the same instance is serialized.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Zone_ExchangeTrinket_Request")]
    public partial class Zone_ExchangeTrinket_Request : global::ProtoBuf.IExtensible
    {
        public Zone_ExchangeTrinket_Request() {}
        
        /// <summary>
        /// Single int at tag 1; an exchange id of 0 is omitted, so such a request serializes to an
        /// empty body.
        /// </summary>
        private int _iExchangeId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iExchangeId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iExchangeId
        {
            get { return _iExchangeId; }
            set { _iExchangeId = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Zone_ExchangeTrinket_Respone")]
    public partial class Zone_ExchangeTrinket_Respone : global::ProtoBuf.IExtensible
    {
        public Zone_ExchangeTrinket_Respone() {}
        
        /// <summary>
        /// The result is at tag 1, ahead of the drop list at tag 2; a reader leaves it at 0 when
        /// the tag is absent.
        /// </summary>
        private int _iResult;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iResult", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iResult
        {
            get { return _iResult; }
            set { _iResult = value; }
        }

        /// <summary>
        /// The readonly field keeps one list for the object's lifetime: callers fill it with Add
        /// rather than assignment, and protobuf-net appends decoded DropInfo entries, so reusing an
        /// instance for a second decode keeps the first decode's entries.
        /// </summary>
        private readonly global::System.Collections.Generic.List<GameProtocol.DropInfo> _stDropList = new global::System.Collections.Generic.List<GameProtocol.DropInfo>();
        /// <summary>
        /// Each DropInfo goes out as its own length-delimited record under key 0x12, in list order;
        /// an empty list adds no bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, Name=@"stDropList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<GameProtocol.DropInfo> stDropList
        {
            get { return _stDropList; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// The extension buffer is created lazily, so a response that never met unknown fields
        /// keeps extensionObject null.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Zone_Grave_Request")]
    public partial class Zone_Grave_Request : global::ProtoBuf.IExtensible
    {
        public Zone_Grave_Request() {}

        /// <summary>
        /// iGraveCount and iGraveType take tags 1 and 2; in the response iGraveType is also at tag
        /// 2, because iResult holds tag 1 there.
        /// </summary>
        private int _iGraveCount;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iGraveCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iGraveCount
        {
            get { return _iGraveCount; }
            set { _iGraveCount = value; }
        }
        
        private int _iGraveType;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"iGraveType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iGraveType
        {
            get { return _iGraveType; }
            set { _iGraveType = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Zone_Grave_Response")]
    public partial class Zone_Grave_Response : global::ProtoBuf.IExtensible
    {
        public Zone_Grave_Response() {}
        
        private int _iResult;
        /// <summary>
        /// A 0 result is not sent, so the receiver reads 0 both when the sender wrote 0 and when it
        /// left the field unset.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iResult", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iResult
        {
            get { return _iResult; }
            set { _iResult = value; }
        }

        private int _iGraveType;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"iGraveType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iGraveType
        {
            get { return _iGraveType; }
            set { _iGraveType = value; }
        }

        /// <summary>
        /// Readonly and created with the object, so the list is never null and decoded ints are
        /// appended to whatever it already holds.
        /// </summary>
        private readonly global::System.Collections.Generic.List<int> _PosyList = new global::System.Collections.Generic.List<int>();
        /// <summary>
        /// Not marked IsPacked, so each int is written with its own key: [5, 7] under tag 3 becomes
        /// 0x18 0x05 0x18 0x07, four bytes in all, and an empty list writes nothing.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, Name=@"PosyList", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<int> PosyList
        {
            get { return _PosyList; }
        }

        private int _iGraverLv;
        /// <summary>
        /// Tag 4 follows the list both in declaration and in number; a level of 0 is skipped like
        /// the other defaulted ints.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"iGraverLv", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iGraverLv
        {
            get { return _iGraverLv; }
            set { _iGraverLv = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PosyCompose")]
    public partial class PosyCompose : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Element type for Zone_PosyCompose_Request.stSourceList rather than a message sent by
        /// itself; each instance pairs a slot number with a count.
        /// </summary>
        public PosyCompose() {}
        
        private int _iSlot;
        /// <summary>
        /// Slot 2 with count 3 encodes as 0x08 0x02 0x10 0x03, four bytes, which the enclosing
        /// request then wraps as one length-delimited list entry.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iSlot", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iSlot
        {
            get { return _iSlot; }
            set { _iSlot = value; }
        }

        private int _iCount;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"iCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iCount
        {
            get { return _iCount; }
            set { _iCount = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Unknown fields inside one list element are kept on that element's own extension object,
        /// separate from the enclosing request's.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Zone_PosyCompose_Request")]
    public partial class Zone_PosyCompose_Request : global::ProtoBuf.IExtensible
    {
        public Zone_PosyCompose_Request() {}
        

        /// <summary>
        /// Source entries go out under tag 1 before iComposeType at tag 2; each entry is key 0x0A,
        /// a length byte and the PosyCompose body, e.g. 0x0A 0x04 0x08 0x02 0x10 0x03 for slot 2
        /// with count 3.
        /// </summary>
        private readonly global::System.Collections.Generic.List<GameProtocol.PosyCompose> _stSourceList = new global::System.Collections.Generic.List<GameProtocol.PosyCompose>();
        [global::ProtoBuf.ProtoMember(1, Name=@"stSourceList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<GameProtocol.PosyCompose> stSourceList
        {
            get { return _stSourceList; }
        }
        private int _iComposeType;
        /// <summary>
        /// Declared after the list and given tag 2; a compose type of 0 is omitted, leaving only
        /// the list entries on the wire.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"iComposeType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iComposeType
        {
            get { return _iComposeType; }
            set { _iComposeType = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Zone_PosyCompose_Response")]
    public partial class Zone_PosyCompose_Response : global::ProtoBuf.IExtensible
    {
        public Zone_PosyCompose_Response() {}
        
        private int _iResult;
        /// <summary>
        /// The result leads at tag 1, and the list of posy ints follows at tag 2.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iResult", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iResult
        {
            get { return _iResult; }
            set { _iResult = value; }
        }

        /// <summary>
        /// Same unpacked encoding as the PosyList in Zone_Grave_Response but under tag 2: [5, 7]
        /// becomes 0x10 0x05 0x10 0x07, and decoding appends to the existing list.
        /// </summary>
        private readonly global::System.Collections.Generic.List<int> _PosyList = new global::System.Collections.Generic.List<int>();
        [global::ProtoBuf.ProtoMember(2, Name=@"PosyList", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<int> PosyList
        {
            get { return _PosyList; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Zone_PosyChange_Request")]
    public partial class Zone_PosyChange_Request : global::ProtoBuf.IExtensible
    {
        public Zone_PosyChange_Request() {}

        private int _iSourceSlot;
        /// <summary>
        /// Three int inputs at tags 1 to 3; any of them left at 0 is not sent, and the receiver
        /// reads it back as 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iSourceSlot", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iSourceSlot
        {
            get { return _iSourceSlot; }
            set { _iSourceSlot = value; }
        }
        
        private int _iDestPosyType;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"iDestPosyType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iDestPosyType
        {
            get { return _iDestPosyType; }
            set { _iDestPosyType = value; }
        }
        
        private int _iSourceNum;
        /// <summary>
        /// A source count of 1 under tag 3 encodes as 0x18 0x01; negative counts take ten bytes
        /// because of the TwosComplement varint form.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"iSourceNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iSourceNum
        {
            get { return _iSourceNum; }
            set { _iSourceNum = value; }
        }
        
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Zone_PosyChange_Response")]
    public partial class Zone_PosyChange_Response : global::ProtoBuf.IExtensible
    {
        public Zone_PosyChange_Response() {}
        
        private int _iResult;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iResult", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iResult
        {
            get { return _iResult; }
            set { _iResult = value; }
        }
        
        private int _iPosyid;
        /// <summary>
        /// iPosyid and iPosyNum sit at tags 2 and 3 after iResult; a reader that meets neither tag
        /// leaves both properties at 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"iPosyid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iPosyid
        {
            get { return _iPosyid; }
            set { _iPosyid = value; }
        }
        
        private int _iPosyNum;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"iPosyNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iPosyNum
        {
            get { return _iPosyNum; }
            set { _iPosyNum = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Only reachable through IExtensible, so ordinary callers of this response never see the
        /// extension buffer directly.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Zone_WearPosy_Request")]
    public partial class Zone_WearPosy_Request : global::ProtoBuf.IExtensible
    {
        public Zone_WearPosy_Request() {}
        
        private int _iFormIdx;
        /// <summary>
        /// Four int fields at tags 1 to 4; the response repeats the same four names one tag higher,
        /// because iResult occupies tag 1 there.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iFormIdx", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iFormIdx
        {
            get { return _iFormIdx; }
            set { _iFormIdx = value; }
        }
        
        private int _iSourceSlot;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"iSourceSlot", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iSourceSlot
        {
            get { return _iSourceSlot; }
            set { _iSourceSlot = value; }
        }
        
        private int _iDestSlot;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"iDestSlot", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iDestSlot
        {
            get { return _iDestSlot; }
            set { _iDestSlot = value; }
        }
        
        private int _iWearType;
        /// <summary>
        /// A wear type of 0 is the declared default and is therefore omitted, so a request with
        /// every field at 0 has an empty body.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"iWearType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iWearType
        {
            get { return _iWearType; }
            set { _iWearType = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Zone_WearPosy_Response")]
    public partial class Zone_WearPosy_Response : global::ProtoBuf.IExtensible
    {
        public Zone_WearPosy_Response() {}
        
        private int _iResult;
        /// <summary>
        /// With iResult at tag 1, iFormIdx through iWearType move to tags 2 to 5; decoding a
        /// Zone_WearPosy_Request body as this type would put its iFormIdx into iResult and shift
        /// every later value by one property.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iResult", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iResult
        {
            get { return _iResult; }
            set { _iResult = value; }
        }
        
        private int _iFormIdx;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"iFormIdx", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iFormIdx
        {
            get { return _iFormIdx; }
            set { _iFormIdx = value; }
        }
        
        private int _iSourceSlot;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"iSourceSlot", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iSourceSlot
        {
            get { return _iSourceSlot; }
            set { _iSourceSlot = value; }
        }
        
        private int _iDestSlot;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"iDestSlot", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iDestSlot
        {
            get { return _iDestSlot; }
            set { _iDestSlot = value; }
        }
        
        private int _iWearType;
        /// <summary>
        /// Tag 5 is the highest here; a wear type of 3 encodes as key 0x28 followed by 0x03.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"iWearType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iWearType
        {
            get { return _iWearType; }
            set { _iWearType = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// The extension buffer lets fields with tags beyond 5 pass through this response unchanged
        /// when the same instance is reserialized.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
