/*
 * Protobuf-net message with two repeated lists of ItemInfo, each element encoded as its own
 * length-delimited sub-message.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;

namespace GameProtocol
{
    [Serializable, ProtoContract(Name="HeroEquipData")]
    public class HeroEquipData : IExtensible
    {
        public HeroEquipData() {}
        
        /// <summary>
        /// Read-only and created up front, so it is never null. Protobuf-net adds decoded items to
        /// this existing list, so decoding into an instance that already has items appends to them
        /// rather than replacing them.
        /// </summary>
        private readonly List<ItemInfo> _stItems = new List<ItemInfo>();
        [ProtoMember(1, Name=@"stItems", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<ItemInfo> stItems
        {
            get { return _stItems; }
        }
            
        private readonly List<ItemInfo> _stPosys = new List<ItemInfo>();
        [ProtoMember(2, Name=@"stPosys", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<ItemInfo> stPosys
        {
            get { return _stPosys; }
        }
            
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
