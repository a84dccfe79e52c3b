/*
 * Declares the protobuf-net message contracts for hero, gold-refining, extraction, soul-exchange
 * and hero-upgrade calls. Each class only stores values: the serializer creates it, fills it from
 * bytes or reads it out by field tag, and it has no logic of its own. Callers build a request, set
 * its properties and pass it to the serializer, then read the response or notify object built from
 * received bytes; no call order or shared state ties instances together. Every response class
 * holds an int result at tag 1. MatrialInfo is nested in four upgrade requests, and stSoul is the
 * element type of Zone_ExtractSoul_Response.SoulResult.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using ProtoBuf;
using System;
using System.Collections.Generic;

namespace GameProtocol
{

    /// <summary>
    /// Four int fields at tags 1 to 4. Each has IsRequired false and DefaultValue(0), so
    /// protobuf-net skips any field that still equals 0 when it writes. A reader therefore cannot
    /// tell an absent field from an explicit 0. For example, iResult = 0 and iBuyTimes = 3
    /// serialize to just two bytes, 0x10 0x03: key for tag 2 with varint wire type, then the value
    /// 3.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"Zone_AddRepBlock_Response")]
    [global::System.Serializable]
    public class Zone_AddRepBlock_Response : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Gives protobuf-net the parameterless constructor it uses to create an instance before it
        /// assigns the fields read from the stream. The same holds for every class below.
        /// </summary>
        public Zone_AddRepBlock_Response() {}

        /// <summary>
        /// The backing field starts at 0. The ProtoMember attribute sits on the property, so the
        /// serializer reads and writes through the getter and setter rather than this field.
        /// </summary>
        private int _iResult;

        /// <summary>
        /// The number 1 is the tag that goes on the wire. Name only labels the field in schema
        /// output, so renaming the property keeps old bytes readable, while changing the tag number
        /// makes both sides disagree.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"iResult", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iResult
        {
            get { return _iResult; }
            set { _iResult = value; }
        }
        private int _iBuyTimes;

        /// <summary>
        /// TwosComplement writes the int as a plain varint. Values 0 to 127 take one byte after the
        /// key, but a negative value is sign-extended and takes ten bytes, so iBuyTimes = -1 costs
        /// eleven bytes with its key. Changing DataFormat changes the bytes on the wire, so both
        /// peers must change together.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"iBuyTimes", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iBuyTimes
        {
            get { return _iBuyTimes; }
            set { _iBuyTimes = value; }
        }
        private int _iNewBlockNum;

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"iNewBlockNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iNewBlockNum
        {
            get { return _iNewBlockNum; }
            set { _iNewBlockNum = value; }
        }
        private int _iBagType;

        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"iBagType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iBagType
        {
            get { return _iBagType; }
            set { _iBagType = value; }
        }
        /// <summary>
        /// Holds any fields read from the stream whose tags this class does not declare. It stays
        /// null until the serializer asks for it with createIfMissing true, so an instance that
        /// never met unknown data allocates nothing extra.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;

        /// <summary>
        /// Explicit IExtensible implementation, reachable only through the interface. The field is
        /// passed by ref so Extensible.GetExtensionObject can create the holder on first demand and
        /// store it back. Unknown fields kept there are written out again when the object is
        /// reserialized, so a message passed through keeps tags added by a peer.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Carries one int at tag 1. A request left at iRefineTimes = 0 serializes to zero bytes, so
    /// the receiver gets an empty message and reads 0.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"Zone_RefineGold_Request")]
    [global::System.Serializable]
    public class Zone_RefineGold_Request : global::ProtoBuf.IExtensible
    {
        public Zone_RefineGold_Request() {}

        private int _iRefineTimes;

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"iRefineTimes", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iRefineTimes
        {
            get { return _iRefineTimes; }
            set { _iRefineTimes = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Five int fields at tags 1 to 5, each omitted when 0. Their keys are 0x08, 0x10, 0x18, 0x20
    /// and 0x28, each a single byte because any tag up to 15 fits in one key byte. A response with
    /// only iAddGolds = 200 writes 0x10 0xC8 0x01.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"Zone_RefineGold_Response")]
    [global::System.Serializable]
    public class Zone_RefineGold_Response : global::ProtoBuf.IExtensible
    {
        public Zone_RefineGold_Response() {}
        
        private int _iResult;

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"iResult", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iResult
        {
            get { return _iResult; }
            set { _iResult = value; }
        }
        private int _iAddGolds;

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"iAddGolds", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iAddGolds
        {
            get { return _iAddGolds; }
            set { _iAddGolds = value; }
        }
        private int _iCritTimes;

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"iCritTimes", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iCritTimes
        {
            get { return _iCritTimes; }
            set { _iCritTimes = value; }
        }
        private int _iCostCash;

        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"iCostCash", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iCostCash
        {
            get { return _iCostCash; }
            set { _iCostCash = value; }
        }
        /// <summary>
        /// This property sits at tag 5 here, while Zone_RefineGold_Notify stores a property of the
        /// same name at tag 1. The two message types must not be decoded as each other.
        /// </summary>
        private int _iRefineGoldTimes;

        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"iRefineGoldTimes", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iRefineGoldTimes
        {
            get { return _iRefineGoldTimes; }
            set { _iRefineGoldTimes = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
      }

    /// <summary>
    /// Holds iRefineGoldTimes at tag 1. If these bytes were parsed as Zone_RefineGold_Response, the
    /// value would land in iResult rather than in that class's iRefineGoldTimes at tag 5.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"Zone_RefineGold_Notify")]
    [global::System.Serializable]
    public class Zone_RefineGold_Notify : global::ProtoBuf.IExtensible
    {
        public Zone_RefineGold_Notify() {}

        private int _iRefineGoldTimes;

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"iRefineGoldTimes", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iRefineGoldTimes
        {
            get { return _iRefineGoldTimes; }
            set { _iRefineGoldTimes = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// One int and one bool. Both are skipped when left at their defaults, so a fresh request is an
    /// empty message.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"Zone_ExtractHero_Request")]
    [global::System.Serializable]
    public class Zone_ExtractHero_Request : global::ProtoBuf.IExtensible
    {
        public Zone_ExtractHero_Request() { }

        private int _iExtractType;

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"iExtractType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iExtractType
        {
            get { return _iExtractType; }
            set { _iExtractType = value; }
        }
        private bool _bFreeExtract;

        /// <summary>
        /// A bool with DataFormat.Default is written as a varint, so true goes out as 0x10 0x01.
        /// False equals DefaultValue(false) and is not written; a reader sees false either way.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"bFreeExtract", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(bool))]
        public bool bFreeExtract
        {
            get { return _bFreeExtract; }
            set { _bFreeExtract = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Nine fields: eight ints at tags 1 to 3 and 5 to 9, plus a repeated int list at tag 4. Each
    /// int follows the skip-when-0 rule. The list is written element by element, whatever its
    /// position among the other fields.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"Zone_ExtractHero_Response")]
    [global::System.Serializable]
    public class Zone_ExtractHero_Response : global::ProtoBuf.IExtensible
    {
        public Zone_ExtractHero_Response() { }

        private int _iResult;

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"iResult", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iResult
        {
            get { return _iResult; }
            set { _iResult = value; }
        }
        private int _iXZExtractCount;

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"iXZExtractCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iXZExtractCount
        {
            get { return _iXZExtractCount; }
            set { _iXZExtractCount = value; }
        }
        private int _iZSExtractCount;

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"iZSExtractCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iZSExtractCount
        {
            get { return _iZSExtractCount; }
            set { _iZSExtractCount = value; }
        }
        /// <summary>
        /// The list is created once in the initializer and exposed with no setter, so it is never
        /// null. protobuf-net fills it by adding each element it reads. Deserializing or merging
        /// into an instance that already holds items therefore appends to them instead of replacing
        /// them.
        /// </summary>
        private readonly List<int> _iHeroList = new List<int>();

        /// <summary>
        /// No IsPacked is set, so each element is written as its own tag-4 key plus varint. The
        /// list [7, 300] becomes 0x20 0x07 0x20 0xAC 0x02, with 300 split into the low seven bits
        /// 0x2C plus the continuation bit, then 2. An empty list writes nothing and reads back as
        /// an empty list.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, Name = @"iHeroList", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public List<int> iHeroList
        {
            get { return _iHeroList; }
        }

        private int _iFreeDiamondTime;
        
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"iFreeDiamondTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iFreeDiamondTime
        {
            get { return _iFreeDiamondTime; }
            set { _iFreeDiamondTime = value; }
        }
        private int _iFreeMetalTime;

        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"iFreeMetalTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iFreeMetalTime
        {
            get { return _iFreeMetalTime; }
            set { _iFreeMetalTime = value; }
        }
        private int _iDailyFMExtTime;

        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"iDailyFMExtTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iDailyFMExtTime
        {
            get { return _iDailyFMExtTime; }
            set { _iDailyFMExtTime = value; }
        }
        private int _iScrollHeroCount;

        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"iScrollHeroCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iScrollHeroCount
        {
            get { return _iScrollHeroCount; }
            set { _iScrollHeroCount = value; }
        }
        private int _iTenScrollHeroCount;

        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name = @"iTenScrollHeroCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iTenScrollHeroCount
        {
            get { return _iTenScrollHeroCount; }
            set { _iTenScrollHeroCount = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Uses the ExtractType and ExtractCount enums instead of plain ints. Each is written as the
    /// varint of its underlying number, so renumbering either enum's members changes what the peer
    /// reads.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"Zone_ExtractSoul_Request")]
    [global::System.Serializable]
    public class Zone_ExtractSoul_Request : global::ProtoBuf.IExtensible
    {
        public Zone_ExtractSoul_Request() {}

        /// <summary>
        /// The field initializer and DefaultValue both name ExtractType.enOrdinary, so a fresh
        /// request matches its default and omits tag 1. A reader that finds no tag 1 keeps the
        /// initializer's value, which is the same enum member. If the two ever differed, a value
        /// equal to the attribute would be skipped on write and come back as the initializer's
        /// value.
        /// </summary>
        private ExtractType _enEXTRType = GameProtocol.ExtractType.enOrdinary;

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"enEXTRType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(GameProtocol.ExtractType.enOrdinary)]
        public ExtractType enEXTRType
        {
            get { return _enEXTRType; }
            set { _enEXTRType = value; }
        }
        /// <summary>
        /// Same pairing as enEXTRType: initializer and DefaultValue both name
        /// ExtractCount.enExtract_One, so that choice is never written and is restored from the
        /// initializer on read.
        /// </summary>
        private ExtractCount _enEXTRCount = GameProtocol.ExtractCount.enExtract_One;

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"enEXTRCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(GameProtocol.ExtractCount.enExtract_One)]
        public ExtractCount enEXTRCount
        {
            get { return _enEXTRCount; }
            set { _enEXTRCount = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// A two-int element, used as the item type of Zone_ExtractSoul_Response.SoulResult. enSoulType
    /// is declared as int, not as an enum, so any number is stored and sent as is. Both fields are
    /// skipped when 0.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"stSoul")]
    [global::System.Serializable]
    public class stSoul : global::ProtoBuf.IExtensible
    {
        public stSoul() {}

        private int _enSoulType;

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"enSoulType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int enSoulType
        {
            get { return _enSoulType; }
            set { _enSoulType = value; }
        }
        private int _nSoulCount;

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"nSoulCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int nSoulCount
        {
            get { return _nSoulCount; }
            set { _nSoulCount = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// A result int at tag 1, a repeated stSoul list at tag 2 and a remaining-count int at tag 3.
    /// The list is never null, for the same reason as iHeroList above.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"Zone_ExtractSoul_Response")]
    [global::System.Serializable]
    public class Zone_ExtractSoul_Response : global::ProtoBuf.IExtensible
    {
        public Zone_ExtractSoul_Response() {}

        private int _result;

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int result
        {
            get { return _result; }
            set { _result = value; }
        }
        
        private readonly List<global::GameProtocol.stSoul> _SoulResult = new List<global::GameProtocol.stSoul>();

        /// <summary>
        /// Each stSoul is written as a length-delimited sub-message under key 0x12. An element
        /// whose two ints are both 0 still appears as 0x12 0x00 and reads back as a new stSoul, so
        /// the list keeps its length across a round trip. An element with enSoulType 2 and
        /// nSoulCount 5 writes 0x12 0x04 0x08 0x02 0x10 0x05.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, Name = @"SoulResult", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<global::GameProtocol.stSoul> SoulResult
        {
            get { return _SoulResult; }
        }

        private int _iRemainCount;

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"iRemainCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iRemainCount
        {
            get { return _iRemainCount; }
            set { _iRemainCount = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Three ints at tags 1 to 3: a source soul value, a source count and a destination soul value.
    /// Like stSoul, the two soul fields are plain ints with no enum check, and each is omitted when
    /// 0.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"Zone_ExchangeSoul_Request")]
    [global::System.Serializable]
    public class Zone_ExchangeSoul_Request : global::ProtoBuf.IExtensible
    {
        public Zone_ExchangeSoul_Request() {}

        private int _enSourceSoul;

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"enSourceSoul", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int enSourceSoul
        {
            get { return _enSourceSoul; }
            set { _enSourceSoul = value; }
        }
        private int _iSourceCount;

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"iSourceCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iSourceCount
        {
            get { return _iSourceCount; }
            set { _iSourceCount = value; }
        }
        private int _enDesSoul;

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"enDesSoul", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int enDesSoul
        {
            get { return _enDesSoul; }
            set { _enDesSoul = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Holds only the int result. When result is 0 the whole message serializes to zero bytes.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"Zone_ExchangeSoul_Response")]
    [global::System.Serializable]
    public class Zone_ExchangeSoul_Response : global::ProtoBuf.IExtensible
    {
        public Zone_ExchangeSoul_Response() {}

        private int _result;

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int result
        {
            get { return _result; }
            set { _result = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Two repeated int lists at tags 1 and 2, each written unpacked with keys 0x08 and 0x12 per
    /// element and never null. An instance with both lists empty serializes to zero bytes. The four
    /// upgrade requests below each nest one of these, at tag 3 in Zone_FosterHero_Request and at
    /// tag 2 in the other three.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"MatrialInfo")]
    [global::System.Serializable]
    public class MatrialInfo : global::ProtoBuf.IExtensible
    {
        public MatrialInfo() {}

        private readonly List<int> _iNeedHeroIdx = new List<int>();

        [global::ProtoBuf.ProtoMember(1, Name = @"iNeedHeroIdx", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public List<int> iNeedHeroIdx
        {
            get { return _iNeedHeroIdx; }
        }
        
        private readonly List<int> _iNeedEquipIdx = new List<int>();

        [global::ProtoBuf.ProtoMember(2, Name = @"iNeedEquipIdx", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public List<int> iNeedEquipIdx
        {
            get { return _iNeedEquipIdx; }
        }
        private global::ProtoBuf.IExtension extensionObject;

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// A hero index and an added-level int at tags 1 and 2, plus an optional nested MatrialInfo at
    /// tag 3.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"Zone_FosterHero_Request")]
    [global::System.Serializable]
    public class Zone_FosterHero_Request : global::ProtoBuf.IExtensible
    {
        public Zone_FosterHero_Request() {}

        private int _iHeroIndex;

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"iHeroIndex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iHeroIndex
        {
            get { return _iHeroIndex; }
            set { _iHeroIndex = value; }
        }
        private int _iAddLevel;

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"iAddLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iAddLevel
        {
            get { return _iAddLevel; }
            set { _iAddLevel = value; }
        }
        /// <summary>
        /// Unlike the list fields, this reference starts as null and has a setter, so code that
        /// reads an incoming request must null-check it before touching iNeedHeroIdx or
        /// iNeedEquipIdx.
        /// </summary>
        private global::GameProtocol.MatrialInfo _stMatrialInfo;

        /// <summary>
        /// DefaultValue(null) means a null MatrialInfo is left out. A non-null one is written under
        /// key 0x1A as a length-prefixed sub-message even when both its lists are empty, giving
        /// 0x1A 0x00. The receiver then gets a non-null MatrialInfo with empty lists, distinct from
        /// the null it gets when the sender set nothing.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"stMatrialInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(global::GameProtocol.MatrialInfo))]
        public global::GameProtocol.MatrialInfo stMatrialInfo
        {
            get { return _stMatrialInfo; }
            set { _stMatrialInfo = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Three ints: result, hero index and level at tags 1 to 3. When all three are 0 the message is
    /// empty, so a reader cannot tell a sent index of 0 from none.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"Zone_FosterHero_Response")]
    [global::System.Serializable]
    public class Zone_FosterHero_Response : global::ProtoBuf.IExtensible
    {
        public Zone_FosterHero_Response() {}

        private int _result;

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int result
        {
            get { return _result; }
            set { _result = value; }
        }
        private int _iHeroIndex;

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"iHeroIndex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iHeroIndex
        {
            get { return _iHeroIndex; }
            set { _iHeroIndex = value; }
        }
        private int _FosterLv;

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"FosterLv", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int FosterLv
        {
            get { return _FosterLv; }
            set { _FosterLv = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Same contents as Zone_FosterHero_Request without the added-level field. The MatrialInfo
    /// therefore moves up to tag 2, with key 0x12 instead of 0x1A.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"Zone_StepUpHero_Request")]
    [global::System.Serializable]
    public class Zone_StepUpHero_Request : global::ProtoBuf.IExtensible
    {
        public Zone_StepUpHero_Request() {}

        private int _iHeroIdx;

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"iHeroIdx", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iHeroIdx
        {
            get { return _iHeroIdx; }
            set { _iHeroIdx = value; }
        }
        /// <summary>
        /// Starts as null; the serializer writes it only when set and leaves it null on read when
        /// tag 2 is absent, so handlers must check it before use.
        /// </summary>
        private global::GameProtocol.MatrialInfo _stMatrialInfo;

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"stMatrialInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(global::GameProtocol.MatrialInfo))]
        public global::GameProtocol.MatrialInfo stMatrialInfo
        {
            get { return _stMatrialInfo; }
            set { _stMatrialInfo = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Three ints at tags 1 to 3: result, a hero id named Heroid, and a step level. All are skipped
    /// when 0.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"Zone_StepUpHero_Response")]
    [global::System.Serializable]
    public class Zone_StepUpHero_Response : global::ProtoBuf.IExtensible
    {
        public Zone_StepUpHero_Response() {}

        private int _result;

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int result
        {
            get { return _result; }
            set { _result = value; }
        }
        private int _Heroid;

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"Heroid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int Heroid
        {
            get { return _Heroid; }
            set { _Heroid = value; }
        }
        private int _StepLv;

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"StepLv", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int StepLv
        {
            get { return _StepLv; }
            set { _StepLv = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Has the same tags, types and formats as Zone_StepUpHero_Request, only with a differently
    /// named index property. Bytes written by either class parse cleanly as the other, so the
    /// message type must be known from context, not from the bytes.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"Zone_StarUpHero_Request")]
    [global::System.Serializable]
    public class Zone_StarUpHero_Request : global::ProtoBuf.IExtensible
    {
        public Zone_StarUpHero_Request() {}

        private int _iHeroIndex;

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"iHeroIndex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iHeroIndex
        {
            get { return _iHeroIndex; }
            set { _iHeroIndex = value; }
        }
        /// <summary>
        /// Null by default and not written while null; a null check is needed on the receiving
        /// side, as for the other nested MatrialInfo fields.
        /// </summary>
        private global::GameProtocol.MatrialInfo _stMatrialInfo;

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"stMatrialInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(global::GameProtocol.MatrialInfo))]
        public global::GameProtocol.MatrialInfo stMatrialInfo
        {
            get { return _stMatrialInfo; }
            set { _stMatrialInfo = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Three ints at tags 1 to 3: result, hero index and star count. This has the same wire layout
    /// as Zone_FosterHero_Response, so the values differ only by property name.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"Zone_StarUpHero_Response")]
    [global::System.Serializable]
    public class Zone_StarUpHero_Response : global::ProtoBuf.IExtensible
    {
        public Zone_StarUpHero_Response() {}

        private int _result;

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int result
        {
            get { return _result; }
            set { _result = value; }
        }
        private int _iHeroIndex;

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"iHeroIndex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iHeroIndex
        {
            get { return _iHeroIndex; }
            set { _iHeroIndex = value; }
        }
        private int _iStar;

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"iStar", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iStar
        {
            get { return _iStar; }
            set { _iStar = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Hero index at tag 1 and an optional MatrialInfo at tag 2, the same wire shape as the step-up
    /// and star-up requests.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"Zone_HeroBreach_Request")]
    [global::System.Serializable]
    public class Zone_HeroBreach_Request : global::ProtoBuf.IExtensible
    {
        public Zone_HeroBreach_Request() {}

        private int _iHeroIdx;

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"iHeroIdx", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iHeroIdx
        {
            get { return _iHeroIdx; }
            set { _iHeroIdx = value; }
        }
        private global::GameProtocol.MatrialInfo _stMatrialInfo;

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"stMatrialInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(global::GameProtocol.MatrialInfo))]
        public global::GameProtocol.MatrialInfo stMatrialInfo
        {
            get { return _stMatrialInfo; }
            set { _stMatrialInfo = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

    /// <summary>
    /// Pairs an int result at tag 1 with a nested OneHeroInfo at tag 2. This is the only response
    /// here that carries a whole nested object rather than plain numbers.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"Zone_HeroBreach_Response")]
    [global::System.Serializable]
    public class Zone_HeroBreach_Response : global::ProtoBuf.IExtensible
    {
        public Zone_HeroBreach_Response() {}

        private int _iResult;

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"iResult", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iResult
        {
            get { return _iResult; }
            set { _iResult = value; }
        }
        /// <summary>
        /// Null by default and skipped on write while null. A response read without tag 2, such as
        /// one carrying only a result, leaves stHero null, so readers must check it before use.
        /// </summary>
        private global::GameProtocol.OneHeroInfo _stHero;

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"stHero", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(global::GameProtocol.OneHeroInfo))]
        public global::GameProtocol.OneHeroInfo stHero
        {
            get { return _stHero; }
            set { _stHero = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;

        /// <summary>
        /// Each contract class keeps its own extensionObject, so unknown fields read into one
        /// message instance never appear in another.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }

}

#pragma warning restore 1591, 0612, 3021, 8981
#endregion
