/*
 * Pairs two integer identifiers, iWeekID under tag 1 and iDailyID under tag 2, as a nested
 * protobuf-net message; Zone_ArchaeologyInfo_Notify holds two instances of it, one as stHero and
 * one as stEquip.
 */
namespace GameProtocol
{
    #region Using directives

    using System;
    using System.ComponentModel;
    using ProtoBuf;

    #endregion

    /// <summary>
    /// SingleArchInfo
    /// </summary>
    [global::System.Serializable]
    [global::ProtoBuf.ProtoContract(Name = @"SingleArchInfo")]
    public partial class SingleArchInfo : 
        global::ProtoBuf.IExtensible
    {
        public SingleArchInfo() {}
        private int _iWeekID = default(int);
        private int _iDailyID = default(int);
        
        /// <summary>
        /// TwosComplement writes the int as a plain varint: 3 becomes the bytes 0x08 0x03, while a
        /// negative value such as -1 takes ten bytes because it is sign-extended to 64 bits.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"iWeekID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue((int)(default(int)))]
        public int iWeekID
        {
            get { return _iWeekID; }
            set { _iWeekID = value; }
        }

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"iDailyID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue((int)(default(int)))]
        public int iDailyID
        {
            get { return _iDailyID; }
            set { _iDailyID = value; }
        }


        /// <summary>
        /// Receives fields with tags other than 1 and 2 during deserialization so they survive a
        /// read-then-write round trip.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
}
