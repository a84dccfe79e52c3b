/*
 * Declares protobuf-net message contracts for the zone protocol: request, response and notify
 * types for a mail test, talent activation, the tailor shop's materials, blueprints and rewards,
 * grow-plan purchase and claims, recharge-activity progress and rewards, and tower entry. Each
 * class only holds data. protobuf-net reads the ProtoContract and ProtoMember attributes to map
 * each property to a numbered field, so the numbers define the binary layout, not property order
 * or names. Every response puts an iResult code at field 1, and most responses to a request that
 * carries ids repeat those ids after it. Every class implements IExtensible so unrecognised fields
 * survive a read and rewrite. No class has logic or shared state, so nothing depends on call
 * order.
 */
using System;
using System.Collections.Generic;

namespace GameProtocol
{
    #region Mail
    /// <summary>
    /// Response with a result code at field 1 and a mail id at field 2. Both default to 0, and
    /// protobuf-net skips members equal to their DefaultValue, so a reply of result 0 and mail id 0
    /// serializes to an empty byte array and still deserializes to the same values.
    /// </summary>
    [Serializable, ProtoBuf.ProtoContract(Name = @"Zone_TestMail_Response")]
    public class Zone_TestMail_Response : ProtoBuf.IExtensible
    {
        /// <summary>
        /// Backing field starts at 0, matching the DefaultValue attribute. A field absent from the
        /// wire leaves it at this value, so a missing result and an explicit 0 cannot be told
        /// apart.
        /// </summary>
        private int _iResult = default(int);
        /// <summary>
        /// Field 1 with TwosComplement is a plain varint whose tag byte is (1 &lt;&lt; 3) | 0 =
        /// 0x08, so iResult = 5 is written as 08 05. A negative value is sign-extended to 64 bits
        /// and takes ten bytes after the tag, because ZigZag is not used. Changing the number
        /// breaks decoding against the peer. Renaming the property leaves the binary form unchanged
        /// because the Name is set explicitly.
        /// </summary>
        [ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"iResult", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iResult
        {
            get { return _iResult; }
            set { _iResult = value; }
        }

        private int _iMailId = default(int);
        [ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"iMailId", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iMailId
        {
            get { return _iMailId; }
            set { _iMailId = value; }
        }

        /// <summary>
        /// Holds unrecognised fields that protobuf-net meets while reading. It stays null until the
        /// library asks for it with createIfMissing true, so a message with only known fields never
        /// allocates it.
        /// </summary>
        private ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Explicit interface implementation, reachable only through an IExtensible reference. It
        /// delegates to Extensible.GetExtensionObject, which fills the field passed by ref on
        /// demand. Every class here has the same pair; removing it would drop unknown fields when a
        /// message is read and written again.
        /// </summary>
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

    }
    #endregion

    #region 激活0天赋
    /// <summary>
    /// Request holding only the talent id at field 1. Sending id 0 puts no bytes on the wire, and
    /// the receiver sees the same 0 it would get from an empty message.
    /// </summary>
    [Serializable, ProtoBuf.ProtoContract(Name = @"Zone_ActiveTalent_Request")]
    public class Zone_ActiveTalent_Request : ProtoBuf.IExtensible
    {
        private int _iTalentId = default(int);
        [ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"iTalentId", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iTalentId
        {
            get { return _iTalentId; }
            set { _iTalentId = value; }
        }

        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    /// <summary>
    /// Reply to the talent request. Field 1 is the result code and field 2 repeats the talent id,
    /// so the caller can match the reply to the talent it asked about without keeping the id
    /// elsewhere.
    /// </summary>
    [Serializable, ProtoBuf.ProtoContract(Name = @"Zone_ActiveTalent_Response")]
    public class Zone_ActiveTalent_Response : ProtoBuf.IExtensible
    {
        private int _iResult = default(int);
        [ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"iResult", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iResult
        {
            get { return _iResult; }
            set { _iResult = value; }
        }

        /// <summary>
        /// Same property name as in the request but a different field number (2 here, 1 there),
        /// since field 1 is taken by the result code. The number belongs to each contract
        /// separately.
        /// </summary>
        private int _iTalentId = default(int);
        [ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"iTalentId", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iTalentId
        {
            get { return _iTalentId; }
            set { _iTalentId = value; }
        }

        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    #endregion

    #region 裁缝铺
    /// <summary>
    /// Has no fields, so it encodes to zero bytes and its meaning lies only in its type. The
    /// extension pair is still present, so unknown fields from a newer peer survive a round trip.
    /// </summary>
    [Serializable, ProtoBuf.ProtoContract(Name = @"Zone_FetchTailorInfo_Request")]
    public class Zone_FetchTailorInfo_Request : ProtoBuf.IExtensible
    {
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

    }
    /// <summary>
    /// Reply mixing plain ints with one nested message. TAILORINFO at field 2 uses
    /// DataFormat.Default, which writes a length-prefixed sub-message with tag (2 &lt;&lt; 3) | 2 =
    /// 0x12. Fields 1, 3 and 4 are varints.
    /// </summary>
    [Serializable, ProtoBuf.ProtoContract(Name = @"Zone_FetchTailorInfo_Response")]
    public class Zone_FetchTailorInfo_Response : ProtoBuf.IExtensible
    {
        private int _iResult = default(int);
        [ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"iResult", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iResult
        {
            get { return _iResult; }
            set { _iResult = value; }
        }

        /// <summary>
        /// Starts null and is left out of the output while null. A reply without tailor data
        /// therefore arrives with stTailor null, and readers must check before dereferencing it.
        /// </summary>
        private TAILORINFO _stTailor = null;
        [ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"stTailor", DataFormat = ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public TAILORINFO stTailor
        {
            get { return _stTailor; }
            set { _stTailor = value; }
        }

        /// <summary>
        /// Level and experience travel as separate varints at fields 3 and 4. A value of 0 in
        /// either is not written, and it decodes to the same 0.
        /// </summary>
        private int _iTailorLevel = default(int);
        [ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"iTailorLevel", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iTailorLevel
        {
            get { return _iTailorLevel; }
            set { _iTailorLevel = value; }
        }

        private int _iTailorExp = default(int);
        [ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"iTailorExp", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iTailorExp
        {
            get { return _iTailorExp; }
            set { _iTailorExp = value; }
        }

        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Request naming one material by index at field 1. Index 0 cannot be told apart from an absent
    /// field, so the handler receives 0 in both cases.
    /// </summary>
    [Serializable, ProtoBuf.ProtoContract(Name = @"Zone_GetTailorMatrial_Request")]
    public class Zone_GetTailorMatrial_Request : ProtoBuf.IExtensible
    {
        /// <summary>
        /// TwosComplement varint. An index from 0 to 127 fits in one byte after the tag 0x08, while
        /// 128 needs two (80 01).
        /// </summary>
        private int _iMatrialIndex = default(int);
        [ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"iMatrialIndex", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iMatrialIndex
        {
            get { return _iMatrialIndex; }
            set { _iMatrialIndex = value; }
        }

        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    /// <summary>
    /// Largest reply in this group: seven varint fields numbered 1 to 7 and no nested messages.
    /// Each number is fixed, so a new field must take 8 or higher rather than reuse or shift an
    /// existing one.
    /// </summary>
    [Serializable, ProtoBuf.ProtoContract(Name = @"Zone_GetTailorMatrial_Response")]
    public class Zone_GetTailorMatrial_Response : ProtoBuf.IExtensible
    {
        private int _iResult = default(int);
        [ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"iResult", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iResult
        {
            get { return _iResult; }
            set { _iResult = value; }
        }

        /// <summary>
        /// Repeats the index from the request at field 2, next to the result code at field 1.
        /// </summary>
        private int _iMatrialIndex = default(int);
        [ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"iMatrialIndex", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iMatrialIndex
        {
            get { return _iMatrialIndex; }
            set { _iMatrialIndex = value; }
        }

        private int _iScore = default(int);
        [ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"iScore", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iScore
        {
            get { return _iScore; }
            set { _iScore = value; }
        }

        /// <summary>
        /// Fields 4 and 5 are an index and a Num, both under the BP prefix. The contract does not
        /// link them, so each is written or skipped on its own value; a Num of 3 with index 0 sends
        /// only field 5.
        /// </summary>
        private int _iBPMatrialIndex = default(int);
        [ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"iBPMatrialIndex", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iBPMatrialIndex
        {
            get { return _iBPMatrialIndex; }
            set { _iBPMatrialIndex = value; }
        }

        private int _iBPMatrialNum = default(int);
        [ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"iBPMatrialNum", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iBPMatrialNum
        {
            get { return _iBPMatrialNum; }
            set { _iBPMatrialNum = value; }
        }
        /// <summary>
        /// An ordinary member despite the missing blank line above it. A value of 300 is written as
        /// tag 0x30, then varint AC 02. 300 splits into its low seven bits 0x2C with the
        /// continuation bit set (0xAC), then 300 &gt;&gt; 7 = 2.
        /// </summary>
        private int _iGetMatrialTimes = default(int);
        [ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"iGetMatrialTimes", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iGetMatrialTimes
        {
            get { return _iGetMatrialTimes; }
            set { _iGetMatrialTimes = value; }
        }

        private int _iTailorExp = default(int);
        [ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"iTailorExp", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iTailorExp
        {
            get { return _iTailorExp; }
            set { _iTailorExp = value; }
        }

        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Empty request like the fetch request above; it encodes to zero bytes. It pairs by name with
    /// the response below, which carries only a result code.
    /// </summary>
    [Serializable, ProtoBuf.ProtoContract(Name = @"Zone_RefreshTailorMatrial_Request")]
    public class Zone_RefreshTailorMatrial_Request : ProtoBuf.IExtensible
    {
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

    }
    /// <summary>
    /// This reply has no material data of its own. The only TAILORMATRIAL list in the file is in
    /// the notify message further down.
    /// </summary>
    [Serializable, ProtoBuf.ProtoContract(Name = @"Zone_RefreshTailorMatrial_Response")]
    public class Zone_RefreshTailorMatrial_Response : ProtoBuf.IExtensible
    {
        private int _iResult = default(int);
        [ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"iResult", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iResult
        {
            get { return _iResult; }
            set { _iResult = value; }
        }

        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    /// <summary>
    ///  设计图通知
    /// </summary>
    [Serializable, ProtoBuf.ProtoContract(Name = @"Zone_TailorBluePrint_Notify")]
    public class Zone_TailorBluePrint_Notify : ProtoBuf.IExtensible
    {
        /// <summary>
        /// A count at field 1 and a single nested TAILORBLUEPRINT at field 2. The nested one is
        /// null when absent, so a notify can carry a count with no blueprint object.
        /// </summary>
        private int _iBluePrintNum = default(int);
        [ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"iBluePrintNum", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iBluePrintNum
        {
            get { return _iBluePrintNum; }
            set { _iBluePrintNum = value; }
        }

        /// <summary>
        /// Written as a length-prefixed sub-message with tag 0x12 only when non-null. An empty but
        /// non-null object still writes the tag and a zero length.
        /// </summary>
        private TAILORBLUEPRINT _stTailorBluePrint = null;
        [ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"stTailorBluePrint", DataFormat = ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public TAILORBLUEPRINT stTailorBluePrint
        {
            get { return _stTailorBluePrint; }
            set { _stTailorBluePrint = value; }
        }

        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    ///  材料列表通知
    /// </summary>
    [Serializable, ProtoBuf.ProtoContract(Name = @"Zone_TailorMatrial_Notify")]
    public class Zone_TailorMatrial_Notify : ProtoBuf.IExtensible
    {
        /// <summary>
        /// Readonly and created with the object, so the list is never null. With no setter,
        /// protobuf-net fills it by adding decoded items to this same instance.
        /// </summary>
        private readonly List<TAILORMATRIAL> _stTailorMatrials = new List<TAILORMATRIAL>();
        /// <summary>
        /// No IsRequired or DefaultValue here, because a repeated field has no default, and an
        /// empty list writes nothing. Each element is its own length-prefixed record with tag 0x0A,
        /// so three materials produce three 0x0A-tagged records.
        /// </summary>
        [ProtoBuf.ProtoMember(1, Name = @"stTailorMatrials", DataFormat = ProtoBuf.DataFormat.Default)]
        public List<TAILORMATRIAL> stTailorMatrials
        {
            // Decoding into an object that already holds items appends to them rather than
            // replacing them. An instance reused across reads keeps old entries unless the caller
            // clears the list first.
            get { return _stTailorMatrials; }
        }

        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    #endregion
    #region 悬赏
    /// <summary>
    /// Empty request for the reward section; zero bytes on the wire.
    /// </summary>
    [Serializable, ProtoBuf.ProtoContract(Name = @"Zone_RefreshTailorReward_Request")]
    public class Zone_RefreshTailorReward_Request : ProtoBuf.IExtensible
    {
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    /// <summary>
    /// Result code, one nested TAILORREWARD at field 2 and a varint at field 3. Only the nested
    /// field can come back null; the two ints read as 0 when missing.
    /// </summary>
    [Serializable, ProtoBuf.ProtoContract(Name = @"Zone_RefreshTailorReward_Response")]
    public class Zone_RefreshTailorReward_Response : ProtoBuf.IExtensible
    {
        private int _iResult = default(int);
        [ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"iResult", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iResult
        {
            get { return _iResult; }
            set { _iResult = value; }
        }

        private TAILORREWARD _stTailorReward = null;
        [ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"stTailorReward", DataFormat = ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public TAILORREWARD stTailorReward
        {
            get { return _stTailorReward; }
            set { _stTailorReward = value; }
        }

        /// <summary>
        /// Plain varint like the other ints. A count of 0 is omitted and decodes as 0.
        /// </summary>
        private int _iAwardFreshCount = default(int);
        [ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"iAwardFreshCount", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iAwardFreshCount
        {
            get { return _iAwardFreshCount; }
            set { _iAwardFreshCount = value; }
        }

        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [Serializable, ProtoBuf.ProtoContract(Name = @"Zone_GetTailorReward_Request")]
    public class Zone_GetTailorReward_Request : ProtoBuf.IExtensible
    {
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    /// <summary>
    /// Unlike the refresh reply, this one holds two nested messages, a TAILORREWARD at field 2 and
    /// a DropInfoList at field 3. Either may be null after decoding if the sender left it unset.
    /// </summary>
    [Serializable, ProtoBuf.ProtoContract(Name = @"Zone_GetTailorReward_Response")]
    public class Zone_GetTailorReward_Response : ProtoBuf.IExtensible
    {
        private int _iResult = default(int);
        [ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"iResult", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iResult
        {
            get { return _iResult; }
            set { _iResult = value; }
        }

        /// <summary>
        /// Named in the plural but typed as a single TAILORREWARD, so it carries one nested
        /// message, not a list.
        /// </summary>
        private TAILORREWARD _stTailorRewards = null;
        [ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"stTailorRewards", DataFormat = ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public TAILORREWARD stTailorRewards
        {
            get { return _stTailorRewards; }
            set { _stTailorRewards = value; }
        }

        /// <summary>
        /// DropInfoList also appears in the activity reward reply below, at field 6. The numbers
        /// differ, which is fine because each contract numbers its own fields.
        /// </summary>
        private DropInfoList _stDropList = null;
        [ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"stDropList", DataFormat = ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public DropInfoList stDropList
        {
            get { return _stDropList; }
            set { _stDropList = value; }
        }

        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    #endregion
    #region 购买成长计划
    /// <summary>
    /// Request carrying only the plan id at field 1.
    /// </summary>
    [Serializable, ProtoBuf.ProtoContract(Name = @"Zone_BuyGrowPlan_Request")]
    public class Zone_BuyGrowPlan_Request : ProtoBuf.IExtensible
    {
        private int _iPlanId = default(int);
        [ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"iPlanId", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iPlanId
        {
            get { return _iPlanId; }
            set { _iPlanId = value; }
        }

        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

    }
    /// <summary>
    /// Reply with the result code at field 1 and the plan id repeated at field 2, the same shape as
    /// the talent reply.
    /// </summary>
    [Serializable, ProtoBuf.ProtoContract(Name = @"Zone_BuyGrowPlan_Response")]
    public class Zone_BuyGrowPlan_Response : ProtoBuf.IExtensible
    {
        private int _iResult = default(int);
        [ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"iResult", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iResult
        {
            get { return _iResult; }
            set { _iResult = value; }
        }

        /// <summary>
        /// Field 2 here and field 1 in the request, for the same reason as in the other replies:
        /// field 1 is reserved for the result code.
        /// </summary>
        private int _iPlanId = default(int);
        [ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"iPlanId", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iPlanId
        {
            get { return _iPlanId; }
            set { _iPlanId = value; }
        }

        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Two ids at fields 1 and 2. A plan id of 0 with a reward id of 7 encodes as just 10 07,
    /// because the zero field is skipped and field 2's varint tag is 0x10.
    /// </summary>
    [Serializable, ProtoBuf.ProtoContract(Name = @"Zone_GetGrowPlanPart_Request")]
    public class Zone_GetGrowPlanPart_Request : ProtoBuf.IExtensible
    {
        private int _iPlanId = default(int);
        [ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"iPlanId", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iPlanId
        {
            get { return _iPlanId; }
            set { _iPlanId = value; }
        }

        private int _iRewardId = default(int);
        [ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"iRewardId", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iRewardId
        {
            get { return _iRewardId; }
            set { _iRewardId = value; }
        }

        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

    }
    /// <summary>
    /// Repeats both ids from the request at fields 2 and 3, each moved up by one to leave field 1
    /// for the result code.
    /// </summary>
    [Serializable, ProtoBuf.ProtoContract(Name = @"Zone_GetGrowPlanPart_Response")]
    public class Zone_GetGrowPlanPart_Response : ProtoBuf.IExtensible
    {
        private int _iResult = default(int);
        [ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"iResult", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iResult
        {
            get { return _iResult; }
            set { _iResult = value; }
        }

        private int _iPlanId = default(int);
        [ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"iPlanId", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iPlanId
        {
            get { return _iPlanId; }
            set { _iPlanId = value; }
        }

        private int _iRewardId = default(int);
        [ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"iRewardId", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iRewardId
        {
            get { return _iRewardId; }
            set { _iRewardId = value; }
        }

        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    #endregion

    #region 充值活动进度通知
    /// <summary>
    /// Notify message. The global:: prefix on the contract attribute names the same ProtoBuf
    /// namespace and does not change encoding.
    /// </summary>
    [Serializable, global::ProtoBuf.ProtoContract(Name = @"Zone_ActivityRecharge_Notify")]
    public class Zone_ActivityRecharge_Notify : ProtoBuf.IExtensible
    {
        /// <summary>
        /// Batch id, type and activity id recur in this section's request and reply. The request
        /// puts them at fields 1 to 3; the reply puts them at 2 to 4 because the result code takes
        /// field 1.
        /// </summary>
        private int _iBatchId = default(int);
        [ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"iBatchId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iBatchId
        {
            get { return _iBatchId; }
            set { _iBatchId = value; }
        }

        private int _iActType = default(int);
        [ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"iActType", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iActType
        {
            get { return _iActType; }
            set { _iActType = value; }
        }

        private int _iActID = default(int);
        [ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"iActID", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iActID
        {
            get { return _iActID; }
            set { _iActID = value; }
        }

        /// <summary>
        /// Progress travels as a single varint at field 4. A progress of 0 is not written and reads
        /// back as 0.
        /// </summary>
        private int _iActProcess = default(int);
        [ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"iActProcess", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iActProcess
        {
            get { return _iActProcess; }
            set { _iActProcess = value; }
        }

        /// <summary>
        /// Readonly and never null. As with the material notify list, decoding appends
        /// ACTIVITY_REWARD entries to this existing instance.
        /// </summary>
        private readonly List<ACTIVITY_REWARD> _stNewRewardRecord = new List<ACTIVITY_REWARD>();
        /// <summary>
        /// Repeated field 5 has no default. An empty list writes nothing, and each record is its
        /// own entry tagged (5 &lt;&lt; 3) | 2 = 0x2A.
        /// </summary>
        [ProtoBuf.ProtoMember(5, Name = @"stNewRewardRecord", DataFormat = ProtoBuf.DataFormat.Default)]
        public List<ACTIVITY_REWARD> stNewRewardRecord
        {
            get { return _stNewRewardRecord; }
        }

        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    /// <summary>
    /// Request naming the activity by batch, type and id, then the reward id at field 4 and an
    /// extra parameter at field 5.
    /// </summary>
    [Serializable, global::ProtoBuf.ProtoContract(Name = @"Zone_ActivityGetReward_Request")]
    public class Zone_ActivityGetReward_Request : ProtoBuf.IExtensible
    {
        private int _iBatchId = default(int);
        [ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"iBatchId", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iBatchId
        {
            get { return _iBatchId; }
            set { _iBatchId = value; }
        }

        private int _iActType = default(int);
        [ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"iActType", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iActType
        {
            get { return _iActType; }
            set { _iActType = value; }
        }

        private int _iActID = default(int);
        [ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"iActID", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iActID
        {
            get { return _iActID; }
            set { _iActID = value; }
        }

        private int _iRewardId = default(int);
        [ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"iRewardId", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iRewardId
        {
            get { return _iRewardId; }
            set { _iRewardId = value; }
        }

        /// <summary>
        /// Exists only in the request. The reply below repeats the batch, type, activity and reward
        /// ids but has no field for this value.
        /// </summary>
        private int _iRewardParam = default(int);
        [ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"iRewardParam", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iRewardParam
        {
            get { return _iRewardParam; }
            set { _iRewardParam = value; }
        }

        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

    }
    /// <summary>
    /// Reply with the result code at field 1, the four ids from the request at fields 2 to 5, and
    /// the drop list at field 6.
    /// </summary>
    [Serializable, global::ProtoBuf.ProtoContract(Name = @"Zone_ActivityGetReward_Response")]
    public class Zone_ActivityGetReward_Response : ProtoBuf.IExtensible
    {
        private int _iResult = default(int);
        [ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"iResult", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iResult
        {
            get { return _iResult; }
            set { _iResult = value; }
        }

        private int _iBatchId = default(int);
        [ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"iBatchId", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iBatchId
        {
            get { return _iBatchId; }
            set { _iBatchId = value; }
        }

        private int _iActType = default(int);
        [ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"iActType", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iActType
        {
            get { return _iActType; }
            set { _iActType = value; }
        }

        private int _iActID = default(int);
        [ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"iActID", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iActID
        {
            get { return _iActID; }
            set { _iActID = value; }
        }

        private int _iRewardId = default(int);
        [ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"iRewardId", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iRewardId
        {
            get { return _iRewardId; }
            set { _iRewardId = value; }
        }

        /// <summary>
        /// Null when the sender leaves it unset, so readers should check before use. When present
        /// it is a length-prefixed sub-message with tag 0x32.
        /// </summary>
        private DropInfoList _stDropList = null;
        [ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"stDropList", DataFormat = ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public DropInfoList stDropList
        {
            get { return _stDropList; }
            set { _stDropList = value; }
        }

        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    #region 进入通天塔
    /// <summary>
    /// Empty request that encodes to zero bytes. Its region is nested inside the recharge-activity
    /// region, which only affects editor folding, not the contract.
    /// </summary>
    [Serializable, ProtoBuf.ProtoContract(Name = @"Zone_EnterConqTower_Request")]
    public class Zone_EnterConqTower_Request : ProtoBuf.IExtensible
    {
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    #endregion
    #endregion
}
