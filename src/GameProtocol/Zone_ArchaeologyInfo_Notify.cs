/*
 * Pushes two SingleArchInfo records, stHero under tag 1 and stEquip under tag 2, each as a
 * length-prefixed embedded message that carries its own iWeekID and iDailyID.
 */
namespace GameProtocol
{
    #region Using directives

    using System;
    using System.ComponentModel;
    using ProtoBuf;

    #endregion

    /// <summary>
    /// Zone_ArchaeologyInfo_Notify
    /// </summary>
    [global::System.Serializable]
    [global::ProtoBuf.ProtoContract(Name = @"Zone_ArchaeologyInfo_Notify")]
    public partial class Zone_ArchaeologyInfo_Notify : 
        global::ProtoBuf.IExtensible
    {
        public Zone_ArchaeologyInfo_Notify() {}
        /// <summary>
        /// Both members begin null and are written only when set; a receiver getting only stEquip
        /// will find stHero still null, so each must be checked separately.
        /// </summary>
        private SingleArchInfo _stHero = default(SingleArchInfo);
        private SingleArchInfo _stEquip = default(SingleArchInfo);
        
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"stHero", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(SingleArchInfo))]
        public SingleArchInfo stHero
        {
            get { return _stHero; }
            set { _stHero = value; }
        }

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"stEquip", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(SingleArchInfo))]
        public SingleArchInfo stEquip
        {
            get { return _stEquip; }
            set { _stEquip = value; }
        }


        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
}
