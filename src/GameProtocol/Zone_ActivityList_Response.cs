/*
 * Carries a repeated list of ACTIVITY_DATA messages under tag 1, with each element written as its
 * own length-prefixed tag-1 entry.
 */
namespace GameProtocol
{
    #region Using directives

    using System;
    using System.Collections.Generic;
    using ProtoBuf;

    #endregion

    /// <summary>
    /// Zone_ActivityList_Response
    /// </summary>
    [global::System.Serializable]
    [global::ProtoBuf.ProtoContract(Name = @"Zone_ActivityList_Response")]
    public partial class Zone_ActivityList_Response : 
        global::ProtoBuf.IExtensible
    {
        public Zone_ActivityList_Response() {}
        
        /// <summary>
        /// The list is created once and has no setter, so callers fill it with Add; protobuf-net
        /// deserializes by appending into this same instance, which means merging into an existing
        /// object adds to entries already present, and an empty list writes nothing.
        /// </summary>
        private readonly global::System.Collections.Generic.List<ACTIVITY_DATA> _stActivityList = new global::System.Collections.Generic.List<ACTIVITY_DATA>();
        [global::ProtoBuf.ProtoMember(1, Name = @"stActivityList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<ACTIVITY_DATA> stActivityList
        {
            get { return _stActivityList; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
}
