/*
 * Holds a cost type and a counted list of up to ten TailorFreshPrice entries, and converts them to
 * and from TDR byte buffers. The constructor fills all ten slots of astPrices up front.
 * iPricecount chooses how many of those slots pack, unpack and visualize handle, and each of them
 * checks that the count lies in 0..10 before indexing the array. The byte[] overloads validate the
 * array and delegate to the buffer overloads. Those write or read iCosttype and iPricecount, then
 * each entry through that entry's own method of the same name, passing cutVer on. load works
 * differently: after the two ints it reads all ten entries whatever iPricecount holds.
 */
namespace GameConfig {
public class SQMTailorFreshConfig : tsf4g_csharp_interface {
public int	iCosttype;
public int	iPricecount;
/// <summary>
/// Ten preallocated entries. Only the first iPricecount are packed, unpacked or shown; unpack
/// leaves the later slots holding whatever they held before.
/// </summary>
public TailorFreshPrice[]	astPrices;
public static readonly uint	BASEVERSION = 1;
public static readonly uint	CURRVERSION = 1;
public SQMTailorFreshConfig() {
	// pack, unpack and load call into astPrices[i] directly, so each slot needs an object; only
	// visualize skips null entries.
	astPrices= new TailorFreshPrice[10];
	for(int i=0; i<10; ++i) {
		astPrices[i]=new TailorFreshPrice();
	}
}
public tsf4g_tdr_csharp.TdrError.ErrorType construct() {
	tsf4g_tdr_csharp.TdrError.ErrorType terror = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
	return terror;
}
public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref byte[] buffer, int size,ref int usedSize, uint cutVer) {
	if ((null==buffer) || (0==buffer.GetLength(0)) || (size>buffer.GetLength(0))) {
		return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
	}
	tsf4g_tdr_csharp.TdrWriteBuf srcBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);
	tsf4g_tdr_csharp.TdrError.ErrorType terror = pack(ref srcBuf, cutVer);
	if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR==terror) {
		buffer = srcBuf.getBeginPtr();
		usedSize = srcBuf.getUsedSize();
		
	}
	return terror;
}
public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, uint cutVer) {
	tsf4g_tdr_csharp.TdrError.ErrorType terror = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
	if ((0==cutVer) || (CURRVERSION<cutVer)) {
		cutVer = CURRVERSION;
	}
	if (BASEVERSION > cutVer) {
		return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
	}
	terror = destBuf.writeInt32(iCosttype);
	if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR!=terror) {
		return terror;
	}					
	// A packed record is iCosttype, iPricecount, then iPricecount entries of 12 bytes each. A
	// count of 3 gives 8 + 3 * 12 = 44 bytes.
	terror = destBuf.writeInt32(iPricecount);
	if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR!=terror) {
		return terror;
	}					
	// Counts outside 0..10 stop with an error before astPrices, which has exactly ten slots, is
	// indexed. A count of 11 returns TDR_ERR_REFER_SURPASS_COUNT, and -1 returns
	// TDR_ERR_MINUS_REFER_VALUE.
	if (0 > iPricecount) {
		return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
	}
	
	if (10 < iPricecount) {
		return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
	}
	
	for (int i=0; i<iPricecount; ++ i)
	{
		// Each entry packs with the cutVer already clamped here. The first entry that fails ends
		// the loop with its code.
		terror = astPrices[i].pack(ref destBuf, cutVer);	
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR!=terror) {
			return terror;
		}					
	}

	return terror;
}
public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer) {
	if ((null==buffer) || (0==buffer.GetLength(0)) || (size>buffer.GetLength(0))) {
		return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
	}
	tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
	tsf4g_tdr_csharp.TdrError.ErrorType terror = unpack(ref srcBuf, cutVer);
	usedSize = srcBuf.getUsedSize();
	return terror;
}
public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer) {
	tsf4g_tdr_csharp.TdrError.ErrorType terror = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
	if ((0==cutVer) || (CURRVERSION<cutVer)) {
		cutVer = CURRVERSION;
	}
	if (BASEVERSION > cutVer) {
		return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
	}
	terror = srcBuf.readInt32(ref iCosttype);
	if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR!=terror) {
		return terror;
	}
	terror = srcBuf.readInt32(ref iPricecount);
	if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR!=terror) {
		return terror;
	}
	// The count just read from the buffer is checked before it drives the loop, so a stored count
	// of 12 fails without reading any entry.
	if (0 > iPricecount) {
		return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
	}
	
	if (10 < iPricecount) {
		return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
	}
	
	for (int i=0; i<iPricecount; ++ i)
	{
		terror = astPrices[i].unpack(ref srcBuf, cutVer);	
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR!=terror) {
			return terror;
		}
	}
	return terror;
}
public tsf4g_tdr_csharp.TdrError.ErrorType load(ref byte[] buffer, int size,ref int usedSize, uint cutVer) {
	if ((null == buffer) || (0==buffer.GetLength(0)) || (size>buffer.GetLength(0))) {
		return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
	}
	tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
	tsf4g_tdr_csharp.TdrError.ErrorType terror = load(ref srcBuf, cutVer);
	usedSize = srcBuf.getUsedSize();
	return terror;
}
public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer) {
	srcBuf.disableEndian();
	tsf4g_tdr_csharp.TdrError.ErrorType terror = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
	if ((0==cutVer) || (CURRVERSION<cutVer)) {
		cutVer = CURRVERSION;
	}
	if (BASEVERSION > cutVer) {
		return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
	}
	terror = srcBuf.readInt32(ref iCosttype);
	if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR!=terror) {
		return terror;
	}
	terror = srcBuf.readInt32(ref iPricecount);
	if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR!=terror) {
		return terror;
	}
	// Unlike unpack, this loop covers all ten slots and does not consult iPricecount. load
	// therefore consumes 8 + 10 * 12 = 128 bytes whatever the count says.
	for (int i=0; i<10; ++ i)
	{
		terror = astPrices[i].load(ref srcBuf, cutVer);	
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR!=terror) {
			return terror;
		}
	}
	return terror;
}
public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref string buffer,int indent, char separator) {
	tsf4g_tdr_csharp.TdrVisualBuf destBuf = new tsf4g_tdr_csharp.TdrVisualBuf();
	tsf4g_tdr_csharp.TdrError.ErrorType terror = visualize(ref destBuf, indent, separator);
	buffer = destBuf.getVisualBuf();
	return terror;
}
public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator) {
	tsf4g_tdr_csharp.TdrError.ErrorType terror = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
	terror = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iCosttype]", "{0:d}", iCosttype);
	if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR!=terror) {
		return terror;
	}
	terror = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iPricecount]", "{0:d}", iPricecount);
	if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR!=terror) {
		return terror;
	}
	// visualize repeats the 0..10 check. An object holding an out-of-range count prints its two
	// ints and then returns an error.
	if (0 > iPricecount) {
		return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
	}
	
	if (10 < iPricecount) {
		return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
	}
	
	for (int i=0; i<iPricecount; ++ i)
	{
		if (astPrices[i] == null)
			continue;
		// Prints an index header for entry i before that entry's own fields.
		terror = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astPrices]", i, true);
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != terror) {
			return terror;
		}
		// A negative indent is passed to the entries unchanged; otherwise the entries print one
		// level deeper than this record.
		if (0 > indent)
		{		
			terror = astPrices[i].visualize(ref destBuf, indent, separator);

		} else {

			terror = astPrices[i].visualize(ref destBuf, indent+1, separator);

		}
		if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR!=terror) {
			return terror;
		}
	}
	return terror;
}
public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo) {
	if ((0==buffer.GetLength(0)) || (size>buffer.GetLength(0))) {
		
		return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
	}
	tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
	tsf4g_tdr_csharp.TdrError.ErrorType terror = getSizeInfo(srcBuf, ref sizeInfo);
	return terror;
}
/// <summary>
/// Returns TDR_ERR_HAVE_NOT_SET_SIZEINFO without reading srcBuf or assigning sizeInfo.
/// </summary>
public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref uint sizeInfo) {
	return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
}
} // public class SQMTailorFreshConfig 
} // namespace GameConfig
