/*
 * Wraps a single ACTIVITY_INFO as an optional embedded message under tag 1 of a protobuf-net
 * contract.
 */
namespace GameProtocol
{
    #region Using directives

    using System;
    using System.ComponentModel;
    using ProtoBuf;

    #endregion

    /// <summary>
    /// Zone_ActivityInfo_Notify
    /// </summary>
    [global::System.Serializable]
    [global::ProtoBuf.ProtoContract(Name = @"Zone_ActivityInfo_Notify")]
    public partial class Zone_ActivityInfo_Notify : 
        global::ProtoBuf.IExtensible
    {
        public Zone_ActivityInfo_Notify() {}
        /// <summary>
        /// Starts as null; a null value is skipped when serializing, and a message without tag 1
        /// leaves it null after deserializing, so readers must check before use.
        /// </summary>
        private ACTIVITY_INFO _stActivityInfo = default(ACTIVITY_INFO);
        
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"stActivityInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(ACTIVITY_INFO))]
        public ACTIVITY_INFO stActivityInfo
        {
            get { return _stActivityInfo; }
            set { _stActivityInfo = value; }
        }


        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
}
