/*
 * Protobuf-net message with two varint ints, iInsId as field 1 and iActionType as field 2. Both
 * are optional, so a zero in either is not sent. Unrecognised fields are retained in
 * extensionObject.
 */
using System;
using System.ComponentModel;

namespace GameProtocol
{
    [global::ProtoBuf.ProtoContract(Name=@"Zone_PVEInsAction_Notify")]
    [global::System.Serializable]
    //副本行动通知
    public class Zone_PVEInsAction_Notify : global::ProtoBuf.IExtensible
      {
        public Zone_PVEInsAction_Notify() {}
            
        /// <summary>
        /// Written with tag 0x08. Zero equals the DefaultValue and is omitted, so a receiver cannot
        /// tell an id of 0 from a missing field.
        /// </summary>
        private int _iInsId = default(int);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"iInsId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int iInsId
        {
          get { return _iInsId; }
          set { _iInsId = value; }
        }
        /// <summary>
        /// Written with tag 0x10, so 5 encodes as 0x10 0x05. A negative value would be
        /// sign-extended to ten bytes.
        /// </summary>
        private int _iActionType = default(int);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"iActionType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int iActionType
        {
          get { return _iActionType; }
          set { _iActionType = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
      }
}
