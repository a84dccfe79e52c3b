/*
 * Sends one ACTIVITY_DATA record, the same element type listed in Zone_ActivityList_Response, as
 * an optional embedded message under tag 1.
 */
namespace GameProtocol
{
    #region Using directives

    using System;
    using System.ComponentModel;
    using ProtoBuf;

    #endregion

    /// <summary>
    /// Zone_Activity_Notify
    /// </summary>
    [global::System.Serializable]
    [global::ProtoBuf.ProtoContract(Name = @"Zone_Activity_Notify")]
    public partial class Zone_Activity_Notify : 
        global::ProtoBuf.IExtensible
    {
        public Zone_Activity_Notify() {}
        /// <summary>
        /// Null by default; null is not written, and a received message lacking tag 1 leaves it
        /// null, so readers must check it first.
        /// </summary>
        private ACTIVITY_DATA _stActivity = default(ACTIVITY_DATA);
        
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"stActivity", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(ACTIVITY_DATA))]
        public ACTIVITY_DATA stActivity
        {
            get { return _stActivity; }
            set { _stActivity = value; }
        }


        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
}
