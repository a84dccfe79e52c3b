/*
 * Defines the request and response messages for fetching friend information, which protobuf-net
 * serializes by field number. The request names a requesting account and role (iReqUin,
 * iReqRoleId), a target (iUin, iRoleId) and iFetchType. The response repeats those five values
 * after an iResult at tag 1, then adds an opaque byte payload, a repeated list of role ids and a
 * repeated list of FRIENDEVT messages. A scalar equal to its DefaultValue is not written, so a
 * zero and an absent field read back the same.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace GameProtocol
{
    /// <summary>
    /// protobuf-net matches fields by their ProtoMember numbers, not by the contract or property
    /// names. Renumbering a member therefore breaks peers built from the same schema, while
    /// renaming a property does not.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"World_FetchFriendInfo_Request")]
    public class World_FetchFriendInfo_Request : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Each initializer here must equal the DefaultValue on its property. The writer omits a
        /// value equal to DefaultValue and the reader then leaves the initializer in place, so a
        /// mismatch would change values in a round trip.
        /// </summary>
        private int _iReqUin = default(int);
        private int _iReqRoleId = default(int);
        private int _iUin = default(int);
        private int _iRoleId = default(int);
        private int _iFetchType = default(int);

        /// <summary>
        /// Holds fields whose numbers this class does not declare. Data from a peer with a newer
        /// schema is kept and written out again when the object is re-serialized.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// TwosComplement writes a plain varint, so an id of 300 takes two bytes but any negative
        /// value takes ten.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iReqUin", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iReqUin
        {
            get { return _iReqUin; }
            set { _iReqUin = value; }
        }
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"iReqRoleId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iReqRoleId
        {
            get { return _iReqRoleId; }
            set { _iReqRoleId = value; }
        }
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"iUin", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iUin
        {
            get { return _iUin; }
            set { _iUin = value; }
        }
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"iRoleId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iRoleId
        {
            get { return _iRoleId; }
            set { _iRoleId = value; }
        }
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"iFetchType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iFetchType
        {
            get { return _iFetchType; }
            set { _iFetchType = value; }
        }
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// The five identifiers shared with the request sit one tag higher here because iResult takes
    /// tag 1. Request bytes therefore do not parse as a response, and values have to be copied
    /// property by property.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"World_FetchFriendInfo_Response")]
    public class World_FetchFriendInfo_Response : global::ProtoBuf.IExtensible
    {
        private int _iResult = default(int);
        private int _iReqUin = default(int);
        private int _iReqRoleId = default(int);
        private int _iUin = default(int);
        private int _iRoleId = default(int);
        private int _iFetchType = default(int);
        /// <summary>
        /// Null is the default and is not written, so the receiver keeps null. The bytes pass
        /// through untouched and decoding them is up to the caller.
        /// </summary>
        private byte[] _strFriendsInfo = null;

        private global::ProtoBuf.IExtension extensionObject;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iResult", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iResult
        {
            get { return _iResult; }
            set { _iResult = value; }
        }
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"iReqUin", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iReqUin
        {
            get { return _iReqUin; }
            set { _iReqUin = value; }
        }
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"iReqRoleId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iReqRoleId
        {
            get { return _iReqRoleId; }
            set { _iReqRoleId = value; }
        }
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"iUin", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iUin
        {
            get { return _iUin; }
            set { _iUin = value; }
        }
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"iRoleId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iRoleId
        {
            get { return _iRoleId; }
            set { _iRoleId = value; }
        }
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"iFetchType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int iFetchType
        {
            get { return _iFetchType; }
            set { _iFetchType = value; }
        }
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"strFriendsInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public byte[] strFriendsInfo
        {
            get { return _strFriendsInfo; }
            set { _strFriendsInfo = value; }
        }
        /// <summary>
        /// The list is readonly with no setter, so protobuf-net fills it through the getter. Each
        /// decoded id is appended, and deserializing into an instance that already holds ids keeps
        /// the old ones in front.
        /// </summary>
        private readonly global::System.Collections.Generic.List<int> _iFriendRoleId = new global::System.Collections.Generic.List<int>();
        /// <summary>
        /// No IsPacked is set, so each id goes out as its own tag-8 entry and an empty list writes
        /// nothing.
        /// </summary>
        [global::ProtoBuf.ProtoMember(8, Name=@"iFriendRoleId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<int> iFriendRoleId
        {
            get { return _iFriendRoleId; }
        }
  
        /// <summary>
        /// Each FRIENDEVT is written as a length-delimited tag-9 entry in list order and is
        /// appended the same way on read.
        /// </summary>
        private readonly global::System.Collections.Generic.List<FRIENDEVT> _stEvtList = new global::System.Collections.Generic.List<FRIENDEVT>();
        [global::ProtoBuf.ProtoMember(9, Name=@"stEvtList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<FRIENDEVT> stEvtList
        {
            get { return _stEvtList; }
        }
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
