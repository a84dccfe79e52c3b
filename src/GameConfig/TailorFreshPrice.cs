/*
 * Holds one price band, iMin, iMax and iPrice, and moves it to and from TDR buffers as three int32
 * values (12 bytes) in that order. It is the element type of SQMTailorFreshConfig.astPrices. Those
 * buffer methods call the TdrWriteBuf and TdrReadBuf overloads here once per entry, on the one
 * buffer they were given. The byte[] overloads check and wrap the array; the buffer overloads
 * clamp cutVer and copy the fields. load repeats unpack's reads after disableEndian, and visualize
 * prints the three fields in the same order.
 */
namespace GameConfig {
public class TailorFreshPrice : tsf4g_csharp_interface {
/// <summary>
/// Values are copied as raw int32 with no range checks, so any int, negative ones included,
/// round-trips unchanged.
/// </summary>
public int	iMin;
public int	iMax;
public int	iPrice;
/// <summary>
/// Nested calls from SQMTailorFreshConfig pass in its already clamped cutVer, which clamps here to
/// the same 1.
/// </summary>
public static readonly uint	BASEVERSION = 1;
public static readonly uint	CURRVERSION = 1;
public TailorFreshPrice() {
}
public tsf4g_tdr_csharp.TdrError.ErrorType construct() {
	tsf4g_tdr_csharp.TdrError.ErrorType terror = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
	return terror;
}
/// <summary>
/// SQMTailorFreshConfig's loops call the buffer overload below, not this one. This overload checks
/// and wraps a caller's own array.
/// </summary>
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
	// The write order iMin, iMax, iPrice must stay in step with the reads in unpack and load, or a
	// 12-byte record comes back with its fields swapped.
	terror = destBuf.writeInt32(iMin);
	if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR!=terror) {
		return terror;
	}					
	terror = destBuf.writeInt32(iMax);
	if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR!=terror) {
		return terror;
	}					
	terror = destBuf.writeInt32(iPrice);
	if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR!=terror) {
		return terror;
	}					

	return terror;
}
public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer) {
	if ((null==buffer) || (0==buffer.GetLength(0)) || (size>buffer.GetLength(0))) {
		return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
	}
	tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
	tsf4g_tdr_csharp.TdrError.ErrorType terror = unpack(ref srcBuf, cutVer);
	// usedSize takes the read buffer's used count even on error.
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
	// A failure on any of the three reads returns at once, leaving earlier fields updated and
	// later ones unchanged.
	terror = srcBuf.readInt32(ref iMin);
	if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR!=terror) {
		return terror;
	}
	terror = srcBuf.readInt32(ref iMax);
	if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR!=terror) {
		return terror;
	}
	terror = srcBuf.readInt32(ref iPrice);
	if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR!=terror) {
		return terror;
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
	// When SQMTailorFreshConfig.load fills its ten slots, this is called again on each entry,
	// after the parent has already called it on the same buffer.
	srcBuf.disableEndian();
	tsf4g_tdr_csharp.TdrError.ErrorType terror = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
	if ((0==cutVer) || (CURRVERSION<cutVer)) {
		cutVer = CURRVERSION;
	}
	if (BASEVERSION > cutVer) {
		return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
	}
	terror = srcBuf.readInt32(ref iMin);
	if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR!=terror) {
		return terror;
	}
	terror = srcBuf.readInt32(ref iMax);
	if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR!=terror) {
		return terror;
	}
	terror = srcBuf.readInt32(ref iPrice);
	if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR!=terror) {
		return terror;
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
	// Labels use the bracketed field name and decimal format. The parent prints an [astPrices]
	// index line before calling this with a deeper indent.
	terror = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iMin]", "{0:d}", iMin);
	if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR!=terror) {
		return terror;
	}
	terror = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iMax]", "{0:d}", iMax);
	if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR!=terror) {
		return terror;
	}
	terror = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iPrice]", "{0:d}", iPrice);
	if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR!=terror) {
		return terror;
	}
	return terror;
}
/// <summary>
/// An empty array or a size beyond the array returns TDR_ERR_INVALID_BUFFER_PARAMETER; otherwise
/// the call ends in TDR_ERR_HAVE_NOT_SET_SIZEINFO.
/// </summary>
public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo) {
	if ((0==buffer.GetLength(0)) || (size>buffer.GetLength(0))) {
		
		return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
	}
	tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
	tsf4g_tdr_csharp.TdrError.ErrorType terror = getSizeInfo(srcBuf, ref sizeInfo);
	return terror;
}
/// <summary>
/// Ignores srcBuf and does not assign sizeInfo; the return code is the same on every call.
/// </summary>
public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref uint sizeInfo) {
	return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
}
} // public class TailorFreshPrice 
} // namespace GameConfig
