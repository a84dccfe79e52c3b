/*
 * Protobuf-net wrapper whose only content is a repeated list of ProtoOffLineEvt, with each element
 * written as its own length-delimited tag 1 entry.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;

namespace GameProtocol
{
    [Serializable, ProtoContract(Name="ProtoOffLineData")]
    public class ProtoOffLineData : IExtensible
    {
        public ProtoOffLineData() {}
        
        /// <summary>
        /// Never null. An empty list produces an empty message, and decoding appends events in the
        /// order they appear on the wire.
        /// </summary>
        private readonly List<ProtoOffLineEvt> _stOffLineEvtList = new List<ProtoOffLineEvt>();
        [ProtoMember(1, Name=@"stOffLineEvtList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<ProtoOffLineEvt> stOffLineEvtList
        {
            get { return _stOffLineEvtList; }
        }
            
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
