/*
 * Carries two 32-bit integers, iITeamLevel and iIScore, and serialises them to and from TDR
 * buffers as 8 bytes in that order. pack, unpack and load each come as a byte[] overload, which
 * checks and wraps the array, and a buffer overload, which does the work after clamping cutVer.
 * load reads the same two fields as unpack but first calls disableEndian on the buffer. visualize
 * prints both fields as decimal text, construct leaves the fields untouched, and getSizeInfo
 * returns a not-set code.
 */
namespace GameConfig {
public class SQMTailorPlayScoreConfig : tsf4g_csharp_interface {
public int	iITeamLevel;
public int	iIScore;
/// <summary>
/// With BASEVERSION and CURRVERSION both at 1, clamping maps every cutVer to 1, so the too-small
/// check cannot fire.
/// </summary>
public static readonly uint	BASEVERSION = 1;
public static readonly uint	CURRVERSION = 1;
public SQMTailorPlayScoreConfig() {
}
public tsf4g_tdr_csharp.TdrError.ErrorType construct() {
	tsf4g_tdr_csharp.TdrError.ErrorType terror = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
	return terror;
}
/// <summary>
/// size is handed to TdrWriteBuf as the usable length. A size above the array length is rejected
/// before any wrapper is made.
/// </summary>
public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref byte[] buffer, int size,ref int usedSize, uint cutVer) {
	if ((null==buffer) || (0==buffer.GetLength(0)) || (size>buffer.GetLength(0))) {
		return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
	}
	tsf4g_tdr_csharp.TdrWriteBuf srcBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);
	tsf4g_tdr_csharp.TdrError.ErrorType terror = pack(ref srcBuf, cutVer);
	// On failure buffer and usedSize are left as the caller passed them, so usedSize says nothing
	// about a partial write.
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
	// These writes set the layout that unpack and load read back: team level at offset 0, score at
	// offset 4.
	terror = destBuf.writeInt32(iITeamLevel);
	if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR!=terror) {
		return terror;
	}					
	terror = destBuf.writeInt32(iIScore);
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
	// Assigned whether or not unpack succeeded, so callers must check the returned code before
	// relying on it.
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
	terror = srcBuf.readInt32(ref iITeamLevel);
	if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR!=terror) {
		return terror;
	}
	// If this read fails, iITeamLevel has already been overwritten while iIScore keeps its old
	// value.
	terror = srcBuf.readInt32(ref iIScore);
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
	// Set on the read buffer before any field is read, so both ints are read with it in effect.
	srcBuf.disableEndian();
	tsf4g_tdr_csharp.TdrError.ErrorType terror = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
	if ((0==cutVer) || (CURRVERSION<cutVer)) {
		cutVer = CURRVERSION;
	}
	if (BASEVERSION > cutVer) {
		return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
	}
	terror = srcBuf.readInt32(ref iITeamLevel);
	if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR!=terror) {
		return terror;
	}
	terror = srcBuf.readInt32(ref iIScore);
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
/// <summary>
/// Each field becomes one printVariable line, labelled with its bracketed name and formatted with
/// {0:d}. Printing stops at the first line that fails.
/// </summary>
public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator) {
	tsf4g_tdr_csharp.TdrError.ErrorType terror = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
	terror = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iITeamLevel]", "{0:d}", iITeamLevel);
	if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR!=terror) {
		return terror;
	}
	terror = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIScore]", "{0:d}", iIScore);
	if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR!=terror) {
		return terror;
	}
	return terror;
}
/// <summary>
/// Only the array length and size are checked here. The delegate then returns
/// TDR_ERR_HAVE_NOT_SET_SIZEINFO and leaves sizeInfo as passed.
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
} // public class SQMTailorPlayScoreConfig 
} // namespace GameConfig
