/*
 * Holds two 32-bit integers and converts them to and from a binary buffer and a readable text dump
 * through the tsf4g_tdr_csharp buffer types. Each byte[] entry point checks the array, wraps it in
 * a read or write buffer and forwards to the matching buffer-based overload. That overload handles
 * iIFunctionID and then iIFuncType in a fixed order, so a successful pack writes eight bytes.
 * unpack and load read the same layout, but only load first calls disableEndian on the read
 * buffer. Every method reports through a TdrError code rather than by throwing.
 */
using System;
using tsf4g_tdr_csharp;

namespace GameConfig{
	public class QMModuleResetTimeConfig : tsf4g_csharp_interface{
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
		public Int32 iIFunctionID;
		public Int32 iIFuncType;
		public QMModuleResetTimeConfig(){
		}
		public TdrError.ErrorType construct(){
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			return iRet;
		}
		/// <summary>
		/// Rejects a null or empty array, or a size larger than the array, before anything is
		/// written. buffer and usedSize change only when packing succeeds, so after an error the
		/// caller's values stay as they were.
		/// </summary>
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
			
			// A cutVer of 0 or above CURRVERSION is clamped to CURRVERSION. With both constants at
			// 1, every input ends as 1 (for example 0 → 1 and 7 → 1), so the BASEVERSION check
			// below cannot fail while both are 1.
			if ((cutVer == 0) || (CURRVERSION < cutVer)) {
				cutVer = CURRVERSION;
			}
			if (BASEVERSION > cutVer){
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}	

			// This field order must match unpack and load, which read iIFunctionID first. A failed
			// write returns at once and leaves destBuf partly written.
			iRet = destBuf.writeInt32 (iIFunctionID);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}
			iRet = destBuf.writeInt32 (iIFuncType);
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
			// usedSize is set even when unpacking fails, so it then reflects the bytes consumed
			// before the failure.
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

			iRet = srcBuf.readInt32( ref iIFunctionID);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}
			iRet = srcBuf.readInt32( ref iIFuncType);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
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
			// Called before any read, and this call is the only step by which load differs from
			// unpack for this type.
			srcBuf.disableEndian();

			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			
			if ((cutVer == 0) || (CURRVERSION < cutVer)) {
				cutVer = CURRVERSION;
			}
			if (BASEVERSION > cutVer){
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}	

			iRet = srcBuf.readInt32( ref iIFunctionID);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}
			iRet = srcBuf.readInt32( ref iIFuncType);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}
		
			return iRet;
		}
		public TdrError.ErrorType visualize( ref string buffer, int indent, char separator  ){
			TdrVisualBuf destBuf = new TdrVisualBuf();
			TdrError.ErrorType iRet = this.visualize(ref destBuf, indent,separator );
			// buffer receives the text produced so far even when a print step fails.
			buffer = destBuf.getVisualBuf();
			return iRet;
		}
		public TdrError.ErrorType visualize( ref TdrVisualBuf destBuf, int indent, char separator  ){
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			
			iRet = TdrBufUtil.printVariable( ref destBuf, indent, separator, "[iIFunctionID]", "{0:d}", iIFunctionID );
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}
			iRet = TdrBufUtil.printVariable( ref destBuf, indent, separator, "[iIFuncType]", "{0:d}", iIFuncType );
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
		/// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO, so the byte[] overload only adds its
		/// buffer checks in front of this result.
		/// </summary>
		public TdrError.ErrorType getSizeInfo( TdrReadBuf srcBuf, ref uint sizeInfo  ){
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
	}
}
