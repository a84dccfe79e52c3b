/*
 * Bundles two repeated purchase-record lists into one protobuf-net message: MALLITEMBUYRECORD
 * under field 1 and FUNCBUYRECORD under field 2.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace GameProtocol
{
	// Type: SHOPINFO
	[ProtoContract(Name = @"SHOPINFO")]
	[global::System.Serializable]
	public class SHOPINFO : IExtensible
	{
		public SHOPINFO() {}
		
		private readonly List<MALLITEMBUYRECORD> _stMallItemBuyRecords = new List<MALLITEMBUYRECORD>();
		[ProtoMember(1, Name=@"stMallItemBuyRecords", DataFormat = DataFormat.Default)]
		public List<MALLITEMBUYRECORD> stMallItemBuyRecords
		{
			get { return _stMallItemBuyRecords; }
		}
		  
		/// <summary>
		/// No lookup by iFuncType is provided, so finding a record means scanning the list. Entries
		/// with the same iFuncType are kept as received.
		/// </summary>
		private readonly List<FUNCBUYRECORD> _stFuncBuyRecord = new List<FUNCBUYRECORD>();
		[ProtoMember(2, Name=@"stFuncBuyRecord", DataFormat = DataFormat.Default)]
		public List<FUNCBUYRECORD> stFuncBuyRecord
		{
			get { return _stFuncBuyRecord; }
		}
		  
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);}  
	  
	}
}
