/*
 * Holds two 32-bit integers and moves them between this object and TDR byte buffers in a fixed
 * order: iINeedLevel, then iICostNum. Each byte[] overload checks the array, wraps it in a
 * TdrWriteBuf or TdrReadBuf and hands off to the matching buffer overload. That overload clamps
 * cutVer and then writes or reads the fields one at a time, returning the first error code it
 * meets. load reads the same layout as unpack but first calls disableEndian on the read buffer.
 * visualize renders both fields as text, and getSizeInfo reports only a not-set code.
 */
namespace GameConfig {
public class SQMGrowPlanPartConfig : tsf4g_csharp_interface {
public int	iINeedLevel;		// 进阶需要的等级
/// <summary>
/// Written and read as the second int32, after iINeedLevel, so a packed record is 8 bytes.
/// </summary>
public int	iICostNum;
/// <summary>
/// BASEVERSION and CURRVERSION bound cutVer; with both at 1, any cutVer passed in ends up as 1.
/// </summary>
public static readonly uint	BASEVERSION = 1;
public static readonly uint	CURRVERSION = 1;
public SQMGrowPlanPartConfig() {
}
public tsf4g_tdr_csharp.TdrError.ErrorType construct() {
	tsf4g_tdr_csharp.TdrError.ErrorType terror = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
	return terror;
}
/// <summary>
/// Rejects a null or empty array, or a size larger than the array. buffer and usedSize are assigned
/// only when packing succeeds, so on error the caller's usedSize keeps its old value.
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
	// A cutVer of 0 or above CURRVERSION is treated as CURRVERSION: 0 becomes 1 and 7 becomes 1,
	// while 1 stays 1.
	if ((0==cutVer) || (CURRVERSION<cutVer)) {
		cutVer = CURRVERSION;
	}
	if (BASEVERSION > cutVer) {
		return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
	}
	// This write order is the wire layout and must match the reads in unpack and load.
	terror = destBuf.writeInt32(iINeedLevel);
	if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR!=terror) {
		return terror;
	}					
	terror = destBuf.writeInt32(iICostNum);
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
	// usedSize is set even when unpack fails. Fields read before a failure keep their new values.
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
	terror = srcBuf.readInt32(ref iINeedLevel);
	if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR!=terror) {
		return terror;
	}
	terror = srcBuf.readInt32(ref iICostNum);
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
	// This call is the only step that sets load apart from unpack; the same two int32 reads
	// follow.
	srcBuf.disableEndian();
	tsf4g_tdr_csharp.TdrError.ErrorType terror = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
	if ((0==cutVer) || (CURRVERSION<cutVer)) {
		cutVer = CURRVERSION;
	}
	if (BASEVERSION > cutVer) {
		return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
	}
	terror = srcBuf.readInt32(ref iINeedLevel);
	if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR!=terror) {
		return terror;
	}
	terror = srcBuf.readInt32(ref iICostNum);
	if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR!=terror) {
		return terror;
	}
	return terror;
}
/// <summary>
/// Builds the text in a fresh TdrVisualBuf and assigns it to buffer whatever the error code, so on
/// failure the string can be partial.
/// </summary>
public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref string buffer,int indent, char separator) {
	tsf4g_tdr_csharp.TdrVisualBuf destBuf = new tsf4g_tdr_csharp.TdrVisualBuf();
	tsf4g_tdr_csharp.TdrError.ErrorType terror = visualize(ref destBuf, indent, separator);
	buffer = destBuf.getVisualBuf();
	return terror;
}
public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator) {
	tsf4g_tdr_csharp.TdrError.ErrorType terror = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
	terror = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iINeedLevel]", "{0:d}", iINeedLevel);
	if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR!=terror) {
		return terror;
	}
	terror = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iICostNum]", "{0:d}", iICostNum);
	if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR!=terror) {
		return terror;
	}
	return terror;
}
/// <summary>
/// Checks only the array length and size, then delegates. The result is either the invalid-buffer
/// code or TDR_ERR_HAVE_NOT_SET_SIZEINFO, and sizeInfo is not assigned.
/// </summary>
public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo) {
	if ((0==buffer.GetLength(0)) || (size>buffer.GetLength(0))) {
		
		return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
	}
	tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
	tsf4g_tdr_csharp.TdrError.ErrorType terror = getSizeInfo(srcBuf, ref sizeInfo);
	return terror;
}
public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref uint sizeInfo) {
	return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
}
} // public class SQMGrowPlanPartConfig 
} // namespace GameConfig
