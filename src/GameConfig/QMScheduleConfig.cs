/*
 * Holds one schedule entry: an ID, a zero-terminated open-time string in a 128-byte array, three
 * integers and up to four QMSubScheduleConfig trigger entries. It moves this entry between
 * objects, binary buffers and text. pack and unpack use a compact layout in which the string has a
 * 4-byte length prefix and only the first iTriggerAmount sub-entries are handled, each by its own
 * pack or unpack. load reads a fixed layout: a raw 128-byte string block and all four sub-entries,
 * whatever the count. The byte[] overloads check the array and delegate to the buffer overloads.
 */
using System;
using tsf4g_tdr_csharp;

namespace GameConfig{
	public class QMScheduleConfig : tsf4g_csharp_interface{
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
		/// <summary>
		/// Fixed 128-byte array holding a zero-terminated string. pack rejects strings of 128 or
		/// more bytes, so the terminator always fits.
		/// </summary>
		public byte[] szOpenTime;
		/// <summary>
		/// The constructor always creates four slots. pack, unpack and visualize use only the first
		/// iTriggerAmount of them, while load fills all four.
		/// </summary>
		public QMSubScheduleConfig[] astTriggerTimeList;
		public Int32 iScheduleID;
		public Int32 iOpenType;
		public Int32 iOpenParams;
		/// <summary>
		/// Number of used slots in astTriggerTimeList. pack, unpack and visualize reject values
		/// outside 0 to 4.
		/// </summary>
		public Int32 iTriggerAmount;
		public QMScheduleConfig(){
			szOpenTime = new byte[128];
			astTriggerTimeList = new QMSubScheduleConfig[4];
			for (int i = 0; i < 4;i++) {
				astTriggerTimeList[i] = new QMSubScheduleConfig();
			}
		}
		public TdrError.ErrorType construct(){
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			return iRet;
		}
		public TdrError.ErrorType pack( ref byte[] buffer, int size, ref int usedSize, uint cutVer  ){
			if ((null == buffer) || 
				(0 == buffer.GetLength(0)) ||
				(size >buffer.GetLength(0))){
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrWriteBuf destBuf = new TdrWriteBuf (ref buffer, size);
			TdrError.ErrorType iRet = this.pack (ref destBuf, cutVer);
			if (iRet == TdrError.ErrorType.TDR_NO_ERROR) {
				buffer = destBuf.getBeginPtr ();
				usedSize = destBuf.getUsedSize ();
			}				

			return iRet;
		}
		public TdrError.ErrorType pack( ref TdrWriteBuf destBuf, uint cutVer  ){
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			
			if ((cutVer == 0) || (CURRVERSION < cutVer)) {
				cutVer = CURRVERSION;
			}
			if (BASEVERSION > cutVer){
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}	

			iRet = destBuf.writeInt32 (iScheduleID);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}
						
			// Records where the 4-byte length prefix goes and reserves it now, because the length
			// is known only after the string is written and is filled in after the string bytes.
			int iLenOffSetPos_szOpenTime = destBuf.getUsedSize();
			iRet = destBuf.reserve(4);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}
						
			int iCurOffSetPos_szOpenTime = destBuf.getUsedSize();
			// cstrlen counts bytes up to the first zero. A count of 128 or more is rejected, so at
			// most 127 characters plus the terminator are sent.
			int iStrUseBufLen_szOpenTime = TdrTypeUtil.cstrlen(szOpenTime);
			if (iStrUseBufLen_szOpenTime >= 128) {
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
			
			iRet = destBuf.writeCString(szOpenTime, iStrUseBufLen_szOpenTime );
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}
			iRet = destBuf.writeUInt8((byte)(0));
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}
								
			// The stored length covers the characters plus the terminator. For "08:00", cstrlen
			// gives 5, five bytes and one zero are written, and 6 goes into the reserved prefix.
			int iStrSize_szOpenTime = destBuf.getUsedSize() - iCurOffSetPos_szOpenTime;
			iRet = destBuf.writeUInt32((UInt32)(iStrSize_szOpenTime), iLenOffSetPos_szOpenTime);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}
			iRet = destBuf.writeInt32 (iOpenType);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}
			iRet = destBuf.writeInt32 (iOpenParams);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}
			iRet = destBuf.writeInt32 (iTriggerAmount);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}
					
			// The count is already written when this range check runs, so a bad count returns an
			// error after part of the record is in destBuf. The byte[] wrapper then leaves buffer
			// and usedSize unchanged.
			if (0 > iTriggerAmount ) {
				return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
			}
			if (4 < iTriggerAmount) {
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
			
			for (int i = 0; i < iTriggerAmount; i++) {
				iRet = astTriggerTimeList[i].pack(ref destBuf, cutVer );
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
					return iRet;
				}
		
			}		
			return iRet;
		}
		public TdrError.ErrorType unpack( ref byte[] buffer, int size, ref int usedSize, uint cutVer  ){
			if ((null == buffer) || 
				(0 == buffer.GetLength(0)) ||
				(size >buffer.GetLength(0))){
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf (ref buffer, size);
			TdrError.ErrorType iRet = this.unpack (ref srcBuf, cutVer);
			// usedSize is set whether unpack succeeds or not.
			usedSize = srcBuf.getUsedSize ();			
			
			return iRet;
		}
		public TdrError.ErrorType unpack( ref TdrReadBuf srcBuf, uint cutVer  ){
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			
			if ((cutVer == 0) || (CURRVERSION < cutVer)) {
				cutVer = CURRVERSION;
			}
			if (BASEVERSION > cutVer){
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}	

			
			iRet = srcBuf.readInt32( ref iScheduleID);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}
			UInt32 unStrSize_szOpenTime = (UInt32)0;
			iRet = srcBuf.readUInt32(ref unStrSize_szOpenTime);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}
			// Before any string bytes are read, the length prefix must fit in the bytes left, must
			// fit in the 128-byte array and must be at least 1 for the terminator, checked in that
			// order.
			if (unStrSize_szOpenTime > srcBuf.getLeftSize()){
				return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
			}
			if (unStrSize_szOpenTime > szOpenTime.GetLength(0)){
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
			if (1 > unStrSize_szOpenTime){
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
			}
			iRet = srcBuf.readCString( ref szOpenTime, (int)unStrSize_szOpenTime);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}
			// Two checks tie the prefix to the content: the last byte read must be zero, and the
			// first zero must be that last byte. For example, prefix 6 over "08:00" plus a zero
			// passes (5 + 1 = 6), while prefix 7 over "08", a zero, ":00" and a zero fails because
			// cstrlen stops at 2.
			if (szOpenTime[unStrSize_szOpenTime-1] != (byte)(0)){
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}
			
			int iStrRealSize_szOpenTime = TdrTypeUtil.cstrlen(szOpenTime) + 1 ;
			if (unStrSize_szOpenTime != iStrRealSize_szOpenTime) {
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}
						
			iRet = srcBuf.readInt32( ref iOpenType);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}
			iRet = srcBuf.readInt32( ref iOpenParams);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}
			iRet = srcBuf.readInt32( ref iTriggerAmount);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}
					
			// Checked before the loop, so a count taken from the buffer cannot index past the four
			// slots.
			if (0 > iTriggerAmount) {
				return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
			}
			if (4 < iTriggerAmount) {
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
			
			for (int i = 0; i < iTriggerAmount; i++) {
				iRet = astTriggerTimeList[i].unpack( ref srcBuf, cutVer);
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
					return iRet;
				}
		
			}		
			return iRet;
		}
		public TdrError.ErrorType load( ref byte[] buffer, int size, ref int usedSize, uint cutVer  ){
			if ((null == buffer) || 
				(0 == buffer.GetLength(0)) ||
				(size >buffer.GetLength(0))){
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf (ref buffer, size);
			TdrError.ErrorType iRet = this.load (ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize ();			
			
			return iRet;
		}
		public TdrError.ErrorType load( ref TdrReadBuf srcBuf, uint cutVer  ){
			// Unlike unpack, load uses no length prefixes or count checks. After disableEndian it
			// reads the string as a raw 128-byte block and then all four sub-entries.
			srcBuf.disableEndian();

			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			
			if ((cutVer == 0) || (CURRVERSION < cutVer)) {
				cutVer = CURRVERSION;
			}
			if (BASEVERSION > cutVer){
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}	

			
			iRet = srcBuf.readInt32( ref iScheduleID);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}
						
			int iStrRawSize_szOpenTime = 128;
			iRet = srcBuf.readCString(ref szOpenTime, iStrRawSize_szOpenTime );
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}
						
			iRet = srcBuf.readInt32( ref iOpenType);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}
			iRet = srcBuf.readInt32( ref iOpenParams);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}
			// iTriggerAmount is read but not range-checked here, and it does not limit the loop
			// below.
			iRet = srcBuf.readInt32( ref iTriggerAmount);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}
		
			// Always reads four sub-entries through QMSubScheduleConfig.load, which reads a raw
			// 128-byte block each, so the trigger part of the record takes 4 × 128 = 512 bytes.
			for (int i = 0; i < 4; i++) {
				iRet = astTriggerTimeList[i].load( ref srcBuf, cutVer);
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
					return iRet;
				}
		
			}
			return iRet;
		}
		public TdrError.ErrorType visualize( ref string buffer, int indent, char separator  ){
			TdrVisualBuf destBuf = new TdrVisualBuf();
			TdrError.ErrorType iRet = this.visualize(ref destBuf, indent,separator );
			buffer = destBuf.getVisualBuf();
			return iRet;
		}
		public TdrError.ErrorType visualize( ref TdrVisualBuf destBuf, int indent, char separator  ){
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			
			iRet = TdrBufUtil.printVariable( ref destBuf, indent, separator, "[iScheduleID]", "{0:d}", iScheduleID );
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}
			iRet = TdrBufUtil.printString( ref destBuf, indent, separator, "[szOpenTime]", szOpenTime);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}
			iRet = TdrBufUtil.printVariable( ref destBuf, indent, separator, "[iOpenType]", "{0:d}", iOpenType );
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}
			iRet = TdrBufUtil.printVariable( ref destBuf, indent, separator, "[iOpenParams]", "{0:d}", iOpenParams );
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}
			iRet = TdrBufUtil.printVariable( ref destBuf, indent, separator, "[iTriggerAmount]", "{0:d}", iTriggerAmount );
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}
		
			// The range is checked after iTriggerAmount is printed, so an out-of-range count still
			// appears in the text before the error returns.
			if (0 > iTriggerAmount) {
				return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
			}
			if (4 < iTriggerAmount) {
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
			for (int i = 0; i < iTriggerAmount; i++) {
				// Null slots are skipped without output, which leaves a gap in the printed
				// indices.
				if (astTriggerTimeList[i] == null) {
					continue;
				}
				iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astTriggerTimeList]", i, true);
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
					return iRet;
				}
			
				// A negative indent is passed through unchanged; otherwise nested entries print
				// one level deeper.
				if ( 0 > indent ) {
					iRet = astTriggerTimeList[i].visualize(ref destBuf, indent, separator);
				} else {
					iRet = astTriggerTimeList[i].visualize(ref destBuf, indent+1, separator);
				}
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
					return iRet;
				}
			}
			
		
			return iRet;
		}
		/// <summary>
		/// Validates the array and then returns the fixed result of the overload below,
		/// TDR_ERR_HAVE_NOT_SET_SIZEINFO.
		/// </summary>
		public TdrError.ErrorType getSizeInfo( byte[] buffer, int size, ref uint sizeInfo  ){
			if ((0 == buffer.GetLength(0)) ||
				(size >buffer.GetLength(0))){
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			TdrReadBuf srcBuf = new TdrReadBuf (ref buffer, size);
			TdrError.ErrorType iRet = this.getSizeInfo (srcBuf, ref sizeInfo);
			return (iRet);
		}
		public TdrError.ErrorType getSizeInfo( TdrReadBuf srcBuf, ref uint sizeInfo  ){
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
	}
}
