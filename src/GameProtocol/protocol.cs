/*
 * Defines protobuf-net message contracts that carry plain values between peers. Each class keeps
 * private backing fields behind properties, and the attributes on each property give the wire tag,
 * the encoding and the default that protobuf-net uses to read and write it. On decode the library
 * builds an instance through the empty public constructor, assigns each known tag to its property,
 * and keeps any unknown tags in the class's extension object so they are written again on
 * re-serialization. OrderList is used as a repeated element inside Zone_OffLineFormQuery_Response,
 * and several messages embed types such as OneMail or DropInfoList from the same namespace. The
 * tag numbers are the contract: renaming a property leaves the wire unchanged, while renumbering
 * breaks every peer.
 */
namespace GameProtocol {
    /// <summary>
    /// Carries a result code and two counts, all optional. A member whose value is zero is not
    /// written, and the reader gets zero from the field default, so a zero value and an absent
    /// field cannot be told apart.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Zone_WrestBuyCount_Response")]
    public class Zone_WrestBuyCount_Response : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// protobuf-net calls this parameterless constructor to create an instance before it fills
        /// in decoded fields, so it has to stay public and take no arguments.
        /// </summary>
        public Zone_WrestBuyCount_Response() {}
        
        /// <summary>
        /// This backing field stays 0 when tag 1 is missing, because the serializer only assigns
        /// fields it actually reads.
        /// </summary>
        private int _iResult;
        /// <summary>
        /// Tag 1 is written as a varint. A value of 1 encodes as the two bytes 0x08 0x01 (key, then
        /// value). A negative value such as -1 is sign-extended to ten value bytes, because
        /// TwosComplement does not zigzag-encode.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iResult", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iResult
        {
            get { return _iResult; }
            set { _iResult = value; }
        }
        private int _iBuyCount;
        /// <summary>
        /// Tag 2 follows the same varint rules. Because of the DefaultValue attribute, a count of 0
        /// is skipped on write, so only nonzero counts cost bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"iBuyCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iBuyCount
        {
            get { return _iBuyCount; }
            set { _iBuyCount = value; }
        }
        private int _iWrestRemainCount;
        /// <summary>
        /// Tag 3. The source order of these three properties happens to match their tags, but only
        /// the numbers in ProtoMember decide the wire layout.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"iWrestRemainCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iWrestRemainCount
        {
            get { return _iWrestRemainCount; }
            set { _iWrestRemainCount = value; }
        }
        /// <summary>
        /// Holds fields whose tags this class does not declare. It is created lazily and stays null
        /// until the library or a caller asks for it with createIfMissing set to true.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// This is an explicit interface implementation, so it can only be reached through an
        /// IExtensible reference. The helper stores a newly created extension back through the ref
        /// parameter, which is why the field cannot be readonly.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// A notify with a single int under tag 1, written only when it is nonzero.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Zone_WrestRecoverTime_Notify")]
    public class Zone_WrestRecoverTime_Notify : global::ProtoBuf.IExtensible
    {
        public Zone_WrestRecoverTime_Notify() {}
        
        private int _iRecoverTime;
        /// <summary>
        /// The int arrives exactly as the sender set it, with no unit conversion in this class. A
        /// value of 0 looks the same as the field not being sent.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iRecoverTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iRecoverTime
        {
            get { return _iRecoverTime; }
            set { _iRecoverTime = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
    /// <summary>
    /// Describes one order with seven optional fields mixing varints, strings and a float. Its tags
    /// and types match the first seven members of OrderList, so bytes written from one type read
    /// correctly as the other. When OrderList reads these bytes, its tag 8 is simply left at zero.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Zone_OrderForm_Notify")]
    public class Zone_OrderForm_Notify : global::ProtoBuf.IExtensible
    {
        public Zone_OrderForm_Notify() {}
        
        /// <summary>
        /// _iNumber is declared before the string field, but its property below serializes it under
        /// tag 2. Where a field sits in the source has no effect on the encoding.
        /// </summary>
        private int _iNumber;
        /// <summary>
        /// Initialized to the empty string, so a reader sees "" rather than null when tag 1 is
        /// missing. The matching DefaultValue("") means an empty id is not written at all.
        /// </summary>
        private string _strOrderId = "";
        /// <summary>
        /// Tag 1 is a length-delimited UTF-8 string: the key byte 0x0A, then the byte length, then
        /// the bytes. A 10-character ASCII id therefore costs 12 bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"strOrderId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string strOrderId
        {
            get { return _strOrderId; }
            // Assigning null is allowed. A null string is not written, and the receiver then sees
            // the empty-string initializer instead.
            set { _strOrderId = value; }
        }
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"iNumber", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iNumber
        {
            get { return _iNumber; }
            set { _iNumber = value; }
        }
        private string _strItemId = "";
        /// <summary>
        /// Tag 3 string with key byte 0x1A. Like strOrderId, it falls back to the empty string when
        /// not sent.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"strItemId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        
        public string strItemId
        {
            get { return _strItemId; }
            set { _strItemId = value; }
        }
        private int _iRoleId;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"iRoleId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iRoleId
        {
            get { return _iRoleId; }
            set { _iRoleId = value; }
        }
        /// <summary>
        /// A string member encoded length-delimited under tag 5 (key 0x2A). A peer writing a varint
        /// under this tag would send a different wire type from the one declared here.
        /// </summary>
        private string _iPlatform = "";
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"iPlatform", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string iPlatform
        {
            get { return _iPlatform; }
            set { _iPlatform = value; }
        }
        private int _iSid;
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"iSid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iSid
        {
            get { return _iSid; }
            set { _iSid = value; }
        }
        private float _iAmount;
        /// <summary>
        /// A 32-bit float. FixedSize writes it as four little-endian bytes after the key 0x3D ((7
        /// &lt;&lt; 3) | 5), so every nonzero amount costs exactly five bytes. Binary rounding
        /// applies: 0.1 is stored as the nearest float, not exactly 0.1.
        /// </summary>
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"iAmount", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(float))]
        public float iAmount
        {
            get { return _iAmount; }
            set { _iAmount = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// A response with only a result code under tag 1. A result of 0 produces an empty zero-byte
    /// message, which is still a valid encoding and decodes back to 0.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Zone_OrderForm_Response")]
    public class Zone_OrderForm_Response : global::ProtoBuf.IExtensible
    {
        public Zone_OrderForm_Response() {}
        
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
    /// A query carrying an unsigned id under tag 1 and a signed zone id under tag 2.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Zone_OffLineFormQuery_Request")]
    public class Zone_OffLineFormQuery_Request : global::ProtoBuf.IExtensible
    {
        public Zone_OffLineFormQuery_Request() {}
        
        private uint _roleid;
        /// <summary>
        /// A uint with TwosComplement is a plain unsigned varint. Values up to 127 take one byte,
        /// and the largest uint, 4294967295, takes five bytes rather than ten, since there is no
        /// sign to extend.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"roleid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint roleid
        {
            get { return _roleid; }
            set { _roleid = value; }
        }
        private int _iZoneID;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"iZoneID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iZoneID
        {
            get { return _iZoneID; }
            set { _iZoneID = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// One element of the list inside Zone_OffLineFormQuery_Response. It repeats the seven tagged
    /// members of Zone_OrderForm_Notify and adds an int under tag 8.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"OrderList")]
    public class OrderList : global::ProtoBuf.IExtensible
    {
        public OrderList() {}
        
        private int _iNumber;
        private string _strOrderId = "";
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"strOrderId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string strOrderId {
            get { return _strOrderId; }
            set { _strOrderId = value; }
        }


        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"iNumber", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iNumber
        {
            get { return _iNumber; }
            set { _iNumber = value; }
        }
        private string _strItemId = "";
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"strItemId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string strItemId
        {
            get { return _strItemId; }
            set { _strItemId = value; }
        }
        private int _iRoleId;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"iRoleId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iRoleId
        {
            get { return _iRoleId; }
            set { _iRoleId = value; }
        }
        private string _iPlatform = "";
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"iPlatform", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string iPlatform
        {
            get { return _iPlatform; }
            set { _iPlatform = value; }
        }
        private int _iSid;
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"iSid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iSid
        {
            get { return _iSid; }
            set { _iSid = value; }
        }
        private float _iAmount;
        /// <summary>
        /// Tag 7 is fixed32, as in Zone_OrderForm_Notify. Comparing decoded amounts with == is
        /// exact only for values a float can hold exactly, such as 6.0 or 0.5.
        /// </summary>
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"iAmount", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(float))]
        public float iAmount
        {
            get { return _iAmount; }
            set { _iAmount = value; }
        }
        private int _iState;
        /// <summary>
        /// Tag 8 is the one member not shared with Zone_OrderForm_Notify. If that type reads
        /// OrderList bytes, it keeps tag 8 in its extension object rather than failing, and a state
        /// of 0 is not written.
        /// </summary>
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"iState", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iState
        {
            get { return _iState; }
            set { _iState = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// Returns a repeated OrderList together with a result code and a zone id. Each list element is
    /// written as its own length-delimited tag-1 sub-message, in list order.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Zone_OffLineFormQuery_Response")]
    public class Zone_OffLineFormQuery_Response : global::ProtoBuf.IExtensible
    {
        public Zone_OffLineFormQuery_Response() {}
        
        /// <summary>
        /// Readonly and created up front, so the property is never null and the library fills it by
        /// calling Add. Because there is no setter, merging into an instance that already holds
        /// entries appends to them rather than replacing them.
        /// </summary>
        private readonly global::System.Collections.Generic.List<OrderList> _stListForm = new global::System.Collections.Generic.List<OrderList>();
        /// <summary>
        /// This member has no IsRequired or DefaultValue, because a repeated member has no single
        /// default. A list with zero elements simply emits no tag-1 entries.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name=@"stListForm", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<OrderList> stListForm
        {
            // The getter returns the same list instance every time, so changes made through it are
            // exactly what gets serialized.
            get { return _stListForm; }
        }

        private int _iResult;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"iResult", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iResult
        {
            get { return _iResult; }
            set { _iResult = value; }
        }
        private int _iZoneID;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"iZoneID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iZoneID
        {
            get { return _iZoneID; }
            set { _iZoneID = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }


    /// <summary>
    /// Pairs an int amount under tag 1 with one nested ONERECHARGE_INFO message under tag 2.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Zone_RechargeInfo_Notify")]
    public class Zone_RechargeInfo_Notify : global::ProtoBuf.IExtensible
    {
        public Zone_RechargeInfo_Notify() {}
        
        private int _irechargeamt;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"irechargeamt", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int irechargeamt
        {
            get { return _irechargeamt; }
            set { _irechargeamt = value; }
        }
        /// <summary>
        /// Starts null and stays null after decoding when tag 2 is absent, so readers must check
        /// before dereferencing it. A non-null value is written as a length-delimited sub-message.
        /// </summary>
        private GameProtocol.ONERECHARGE_INFO _stOneRechargeInfo = null;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"stOneRechargeInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(GameProtocol.ONERECHARGE_INFO))]
        public GameProtocol.ONERECHARGE_INFO stOneRechargeInfo
        {
            get { return _stOneRechargeInfo; }
            set { _stOneRechargeInfo = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// A request with a string, a float and an int. The three fields are independent, and this
    /// class neither relates nor validates them.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Zone_FetchOrderID_Request")]
    public class Zone_FetchOrderID_Request : global::ProtoBuf.IExtensible
    {
        public Zone_FetchOrderID_Request() {}
        
        private string _strItemId = "";
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"strItemId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string strItemId
        {
            get { return _strItemId; }
            set { _strItemId = value; }
        }
        private float _fMoney;
        /// <summary>
        /// FixedSize on a float is the standard 4-byte fixed32 form, with key 0x15 for tag 2. A
        /// negative amount such as -1.5 also takes five bytes, unlike a negative varint.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"fMoney", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(float))]
        public float fMoney
        {
            get { return _fMoney; }
            set { _fMoney = value; }
        }
        private int _iGameCoin;
        /// <summary>
        /// Tag 3 varint: a value of 100 encodes as 0x18 0x64.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"iGameCoin", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iGameCoin
        {
            get { return _iGameCoin; }
            set { _iGameCoin = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  
    /// <summary>
    /// A response with a result code, two strings and a zone id, each optional.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Zone_FetchOrderID_Response")]
    public class Zone_FetchOrderID_Response : global::ProtoBuf.IExtensible
    {
        public Zone_FetchOrderID_Response() {}
        
        private int _iResult;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iResult", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iResult
        {
            get { return _iResult; }
            set { _iResult = value; }
        }
        private string _strOrderid = "";
        /// <summary>
        /// The order id sits at tag 2 here, whereas Zone_OrderForm_Notify and OrderList put their
        /// order id at tag 1. These messages are not interchangeable even where the members look
        /// alike.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"strOrderid", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string strOrderid
        {
            get { return _strOrderid; }
            set { _strOrderid = value; }
        }
        private string _strItemId = "";
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"strItemId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string strItemId
        {
            get { return _strItemId; }
            set { _strItemId = value; }
        }
        private int _iZoneID;
        /// <summary>
        /// Tag 4 varint with key byte 0x20. A zone id of 0 is omitted.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"iZoneID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iZoneID
        {
            get { return _iZoneID; }
            set { _iZoneID = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    

    /// <summary>
    /// A notify with two int ids. Either may be zero, which on the wire looks the same as not being
    /// sent.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Zone_NewHandBook_Notify")]
    public class Zone_NewHandBook_Notify : global::ProtoBuf.IExtensible
    {
        public Zone_NewHandBook_Notify() {}
        
        private int _iEquipId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iEquipId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iEquipId
        {
            get { return _iEquipId; }
            set { _iEquipId = value; }
        }
        private int _iHeroId;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"iHeroId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iHeroId
        {
            get { return _iHeroId; }
            set { _iHeroId = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    

    /// <summary>
    /// Wraps a single ITEMDBINFO under tag 1. An empty message decodes with stItemInfo left null.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Zone_FetchItem_Response")]
    public class Zone_FetchItem_Response : global::ProtoBuf.IExtensible
    {
        public Zone_FetchItem_Response() {}
        
        private GameProtocol.ITEMDBINFO _stItemInfo = null;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"stItemInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(GameProtocol.ITEMDBINFO))]
        public GameProtocol.ITEMDBINFO stItemInfo
        {
            get { return _stItemInfo; }
            set { _stItemInfo = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    

    /// <summary>
    /// A request with two optional int varints. If neither is set, it serializes to zero bytes and
    /// decodes with both at 0.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Zone_FetchMailList_Request")]
    public class Zone_FetchMailList_Request : global::ProtoBuf.IExtensible
    {
        public Zone_FetchMailList_Request() {}
        
        private int _iUin;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iUin", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iUin
        {
            get { return _iUin; }
            set { _iUin = value; }
        }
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
    

    /// <summary>
    /// A response with a result code, two int identifiers and a repeated OneMail list under tag 4.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Zone_FetchMailList_Response")]
    public class Zone_FetchMailList_Response : global::ProtoBuf.IExtensible
    {
        public Zone_FetchMailList_Response() {}
        
        private int _iResult;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iResult", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iResult
        {
            get { return _iResult; }
            set { _iResult = value; }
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
        /// <summary>
        /// Each OneMail is written as its own length-delimited entry, with key byte 0x22 ((4
        /// &lt;&lt; 3) | 2) before every element, so n mails emit n keys.
        /// </summary>
        private readonly global::System.Collections.Generic.List<GameProtocol.OneMail> _stMailList = new global::System.Collections.Generic.List<GameProtocol.OneMail>();
        [global::ProtoBuf.ProtoMember(4, Name=@"stMailList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<GameProtocol.OneMail> stMailList
        {
            get { return _stMailList; }
        }
  
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// Carries only a repeated OneMail list. A notify whose list is empty serializes to zero bytes.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Zone_NewMail_Notify")]
    public class Zone_NewMail_Notify : global::ProtoBuf.IExtensible
    {
        public Zone_NewMail_Notify() {}
        
        /// <summary>
        /// Readonly and filled by Add during decode. Callers must populate it with Add or AddRange,
        /// since there is no setter to assign a new list.
        /// </summary>
        private readonly global::System.Collections.Generic.List<GameProtocol.OneMail> _stNewMailList = new global::System.Collections.Generic.List<GameProtocol.OneMail>();
        [global::ProtoBuf.ProtoMember(1, Name=@"stNewMailList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<GameProtocol.OneMail> stNewMailList
        {
            get { return _stNewMailList; }
        }
  
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    

    /// <summary>
    /// A request with a single int id under tag 1. An id of 0 cannot be told apart from a missing
    /// id.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Zone_ReadMail_Request")]
    public class Zone_ReadMail_Request : global::ProtoBuf.IExtensible
    {
        public Zone_ReadMail_Request() {}
        
        private int _iMailId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iMailId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iMailId
        {
            get { return _iMailId; }
            set { _iMailId = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// A result code plus one optional nested OneMail under tag 2, which is null when the sender
    /// omitted it.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Zone_ReadMail_Response")]
    public class Zone_ReadMail_Response : global::ProtoBuf.IExtensible
    {
        public Zone_ReadMail_Response() {}
        
        private int _iResult;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iResult", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iResult
        {
            get { return _iResult; }
            set { _iResult = value; }
        }
        private GameProtocol.OneMail _stOneMail = null;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"stOneMail", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(GameProtocol.OneMail))]
        public GameProtocol.OneMail stOneMail
        {
            get { return _stOneMail; }
            set { _stOneMail = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// A request carrying repeated int ids under tag 1.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Zone_RecvAttachments_Request")]
    public class Zone_RecvAttachments_Request : global::ProtoBuf.IExtensible
    {
        public Zone_RecvAttachments_Request() {}
        
        private readonly global::System.Collections.Generic.List<int> _iMailIds = new global::System.Collections.Generic.List<int>();
        /// <summary>
        /// The ids are not packed, so each one gets its own key: ids 5, 6 and 7 encode as 08 05 08
        /// 06 08 07, six bytes. Duplicate ids are kept, and the order is preserved as sent.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name=@"iMailIds", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<int> iMailIds
        {
            get { return _iMailIds; }
        }
  
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// A result code, the id list under tag 2, and an optional DropInfoList under tag 3.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Zone_RecvAttachments_Response")]
    public class Zone_RecvAttachments_Response : global::ProtoBuf.IExtensible
    {
        public Zone_RecvAttachments_Response() {}
        
        private int _iResult;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iResult", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iResult
        {
            get { return _iResult; }
            set { _iResult = value; }
        }
        private readonly global::System.Collections.Generic.List<int> _iMailIds = new global::System.Collections.Generic.List<int>();
        /// <summary>
        /// Uses the same non-packed encoding as the request's list, but under tag 2 with key 0x10
        /// per element: ids 5 and 6 become 10 05 10 06.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, Name=@"iMailIds", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<int> iMailIds
        {
            get { return _iMailIds; }
        }
  
        /// <summary>
        /// Null unless tag 3 is present, so readers must handle a null drop list whatever iResult
        /// holds.
        /// </summary>
        private GameProtocol.DropInfoList _stDropList = null;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"stDropList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(GameProtocol.DropInfoList))]
        public GameProtocol.DropInfoList stDropList
        {
            get { return _stDropList; }
            set { _stDropList = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// Ids sent as repeated varints under tag 1. The type allows negative ids, and each one costs
    /// ten value bytes plus its key.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Zone_DeleteMail_Request")]
    public class Zone_DeleteMail_Request : global::ProtoBuf.IExtensible
    {
        public Zone_DeleteMail_Request() {}
        
        private readonly global::System.Collections.Generic.List<int> _iMailIds = new global::System.Collections.Generic.List<int>();
        [global::ProtoBuf.ProtoMember(1, Name=@"iMailIds", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<int> iMailIds
        {
            get { return _iMailIds; }
        }
  
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// A result code plus the ids, repeated under tag 2 with one key per element.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Zone_DeleteMail_Response")]
    public class Zone_DeleteMail_Response : global::ProtoBuf.IExtensible
    {
        public Zone_DeleteMail_Response() {}
        
        private int _iResult;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iResult", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iResult
        {
            get { return _iResult; }
            set { _iResult = value; }
        }
        private readonly global::System.Collections.Generic.List<int> _iMailIds = new global::System.Collections.Generic.List<int>();
        [global::ProtoBuf.ProtoMember(2, Name=@"iMailIds", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<int> iMailIds
        {
            get { return _iMailIds; }
        }
  
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// Unlike stMailList in Zone_FetchMailList_Response, this member holds plain ints rather than
    /// OneMail messages, so the two are not interchangeable on the wire.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Zone_DeleteMail_Notify")]
    public class Zone_DeleteMail_Notify : global::ProtoBuf.IExtensible
    {
        public Zone_DeleteMail_Notify() {}
        
        private readonly global::System.Collections.Generic.List<int> _stMailList = new global::System.Collections.Generic.List<int>();
        [global::ProtoBuf.ProtoMember(1, Name=@"stMailList", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<int> stMailList
        {
            get { return _stMailList; }
        }
  
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }


    /// <summary>
    /// Wraps one optional DropInfoList under tag 1, the same nested type used at tag 3 of
    /// Zone_RecvAttachments_Response.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Zone_ExtraAward_Notify")]
    public class Zone_ExtraAward_Notify : global::ProtoBuf.IExtensible
    {
        public Zone_ExtraAward_Notify() {}
        
        private GameProtocol.DropInfoList _stDropList = null;
        /// <summary>
        /// Left null when absent. A non-null but empty DropInfoList is still written, as key 0x0A
        /// followed by length 0, so the reader gets a non-null object.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"stDropList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(GameProtocol.DropInfoList))]
        public GameProtocol.DropInfoList stDropList
        {
            get { return _stDropList; }
            set { _stDropList = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
