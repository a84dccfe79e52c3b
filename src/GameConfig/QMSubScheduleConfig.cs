/*
 * Holds one trigger time as a zero-terminated string in a 128-byte array and converts it to and
 * from binary buffers and text. QMScheduleConfig stores four of these and calls their buffer
 * overloads in sequence. pack writes a 4-byte length prefix followed by the string bytes and a
 * terminating zero, and unpack reads that form back while checking that the prefix and content
 * agree. load instead reads a raw 128-byte block with no prefix. The byte[] overloads check the
 * array and delegate to the buffer overloads.
 */
using System;
using tsf4g_tdr_csharp;

namespace GameConfig{
	public class QMSubScheduleConfig : tsf4g_csharp_interface{
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
		public byte[] szTrigTime;
		public QMSubScheduleConfig(){
			// Size 128 is the bound used by every path: pack accepts at most 127 characters,
			// unpack at most 128 bytes including the zero, and load always reads 128.
			szTrigTime = new byte[128];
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

						
			// Reserves the 4-byte prefix first. Its value is the number of bytes written after it,
			// patched in once the string is out.
			int iLenOffSetPos_szTrigTime = destBuf.getUsedSize();
			iRet = destBuf.reserve(4);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}
						
			int iCurOffSetPos_szTrigTime = destBuf.getUsedSize();
			int iStrUseBufLen_szTrigTime = TdrTypeUtil.cstrlen(szTrigTime);
			if (iStrUseBufLen_szTrigTime >= 128) {
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
			
			iRet = destBuf.writeCString(szTrigTime, iStrUseBufLen_szTrigTime );
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}
			// The zero is written separately because writeCString gets only the cstrlen count. For
			// example, "12:30" gives 5 characters, 6 bytes written and a prefix of 6, so one
			// sub-entry packs to 10 bytes.
			iRet = destBuf.writeUInt8((byte)(0));
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}
								
			int iStrSize_szTrigTime = destBuf.getUsedSize() - iCurOffSetPos_szTrigTime;
			iRet = destBuf.writeUInt32((UInt32)(iStrSize_szTrigTime), iLenOffSetPos_szTrigTime);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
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

			UInt32 unStrSize_szTrigTime = (UInt32)0;
			iRet = srcBuf.readUInt32(ref unStrSize_szTrigTime);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}
			// Order matters here: the length is checked against the remaining bytes and the array
			// size before readCString, so readCString is never asked for more than either allows.
			// A prefix of 0 is refused because it leaves no room for the terminator.
			if (unStrSize_szTrigTime > srcBuf.getLeftSize()){
				return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
			}
			if (unStrSize_szTrigTime > szTrigTime.GetLength(0)){
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
			if (1 > unStrSize_szTrigTime){
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
			}
			iRet = srcBuf.readCString( ref szTrigTime, (int)unStrSize_szTrigTime);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}
			// unStrSize is at least 1 here, so the index is in range. The last byte must be zero
			// and, through cstrlen, no earlier zero may exist: a prefix of 4 over "ab", zero, zero
			// fails with 3 ≠ 4.
			if (szTrigTime[unStrSize_szTrigTime-1] != (byte)(0)){
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}
			
			int iStrRealSize_szTrigTime = TdrTypeUtil.cstrlen(szTrigTime) + 1 ;
			if (unStrSize_szTrigTime != iStrRealSize_szTrigTime) {
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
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
			// Reads exactly 128 bytes after disableEndian, with no length prefix or terminator
			// check, matching the fixed layout QMScheduleConfig.load expects for each of its four
			// slots.
			srcBuf.disableEndian();

			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			
			if ((cutVer == 0) || (CURRVERSION < cutVer)) {
				cutVer = CURRVERSION;
			}
			if (BASEVERSION > cutVer){
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}	

			int iStrRawSize_szTrigTime = 128;
			iRet = srcBuf.readCString(ref szTrigTime, iStrRawSize_szTrigTime );
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}
		
			return iRet;
		}
		public TdrError.ErrorType visualize( ref string buffer, int indent, char separator  ){
			TdrVisualBuf destBuf = new TdrVisualBuf();
			TdrError.ErrorType iRet = this.visualize(ref destBuf, indent,separator );
			// buffer gets the text even if printing fails.
			buffer = destBuf.getVisualBuf();
			return iRet;
		}
		public TdrError.ErrorType visualize( ref TdrVisualBuf destBuf, int indent, char separator  ){
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			
			iRet = TdrBufUtil.printString( ref destBuf, indent, separator, "[szTrigTime]", szTrigTime);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}
		
			return iRet;
		}
		public TdrError.ErrorType getSizeInfo( byte[] buffer, int size, ref uint sizeInfo  ){
			if ((0 == buffer.GetLength(0)) ||
				(size >buffer.GetLength(0))){
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			TdrReadBuf srcBuf = new TdrReadBuf (ref buffer, size);
			TdrError.ErrorType iRet = this.getSizeInfo (srcBuf, ref sizeInfo);
			return (iRet);
		}
		/// <summary>
		/// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO; the byte[] overload only checks the array
		/// before forwarding.
		/// </summary>
		public TdrError.ErrorType getSizeInfo( TdrReadBuf srcBuf, ref uint sizeInfo  ){
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
	}
}
