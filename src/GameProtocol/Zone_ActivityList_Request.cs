/*
 * Declares a protobuf-net message with no fields of its own, so an instance serializes to zero
 * bytes unless its extension store holds unknown fields picked up from an earlier read.
 */
namespace GameProtocol
{
    #region Using directives

    using System;
    using ProtoBuf;

    #endregion

    /// <summary>
    /// Zone_ActivityList_Request
    /// </summary>
    [global::System.Serializable]
    [global::ProtoBuf.ProtoContract(Name = @"Zone_ActivityList_Request")]
    public partial class Zone_ActivityList_Request : 
        global::ProtoBuf.IExtensible
    {
        public Zone_ActivityList_Request() {}
        


        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
}
