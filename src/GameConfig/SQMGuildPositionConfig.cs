/*
 * Holds one record of nine 32-bit integers and a 64-byte name, and moves it between the object and
 * byte buffers. pack writes the name with a 4-byte length prefix and a trailing zero, and unpack
 * reads that layout back with strict length checks. load reads a fixed layout where the name takes
 * 64 bytes and has no prefix. Each byte[] overload checks the buffer, wraps it in a TDR buffer and
 * calls the overload that does the field-by-field work. Every method handles the fields in one
 * fixed order and returns the first non-success code it meets, and visualize renders the same
 * fields as labelled text.
 */
namespace GameConfig
{
	/// <summary>
	/// Fields are public and are read or written directly by pack, unpack, load and visualize, so
	/// the order of the reads and writes below is the wire order.
	/// </summary>
	public class SQMGuildPositionConfig : tsf4g_csharp_interface
	{
		public  SQMGuildPositionConfig()
			{
				// The name array must exist before any unpack or load, since both read into it in
				// place; unpack also uses its length, 64, as the largest size prefix it accepts.
				szStrName = new byte[ 64];
			}
		/// <summary>
		/// With BASEVERSION and CURRVERSION both 1, every cutVer passed to pack, unpack or load is
		/// normalised to 1, and every field is always handled.
		/// </summary>
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
		/// <summary>
		/// construct has no fields to reset and returns TDR_NO_ERROR without touching any state.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType construct()
		{
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
			return iRet;
		}
		/**
		*@in cutVer, the version that determine which fields to be packed
		*/
		public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref byte[] buffer,int size, ref int usedSize, uint cutVer)
		{
			// Rejects a null or empty buffer, or a size larger than the array, before any
			// TdrWriteBuf is built; size is the number of bytes pack may use, not necessarily the
			// array length.
			if (buffer == null || 0 == buffer.GetLength(0) || size > buffer.GetLength(0)) 
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer,size);//刷新缓冲区长度和指针
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.pack(ref destBuf,cutVer);
			// buffer and usedSize are only assigned on success, so after a failure the caller's
			// usedSize keeps its old value.
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == iRet)
			{
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}
			return iRet;
		} 
		/**
		*@in cutVer, the version that determine which fields to be packed
		*/
		public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, uint cutVer)
		{
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
			// A cutVer of 0 or above CURRVERSION means the current version, so 0 and 5 both become
			// 1 here.
			if (cutVer == 0 || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			if (BASEVERSION > cutVer)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			iRet = destBuf.writeInt32(iIId);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			// The name's 4-byte length is not known until the string is written, so its offset is
			// saved, 4 bytes are reserved, and the value is written back into that slot
			// afterwards.
			int szStrNameSizeInfoOff = destBuf.getUsedSize();
			iRet = destBuf.reserve(4);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			int szStrNameUsedSizeOld = destBuf.getUsedSize();
			int szStrNameLen = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(szStrName);
			// cstrlen counts the bytes before the first zero; a result of 64 or more leaves no
			// room for the terminator within the 64-byte field, so pack fails here rather than
			// emit a prefix above 64 that unpack would reject.
			if(szStrNameLen >= 64)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
			iRet = destBuf.writeCString(szStrName, szStrNameLen); 
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			// The zero terminator is written explicitly and counted in the length prefix, which
			// unpack relies on when it checks the last byte.
			iRet = destBuf.writeUInt8(0);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			// For a 6-byte name the used size grows by 6 plus 1 for the terminator, so 7 goes into
			// the reserved slot; the whole record is then 4 + 4 + 7 + 8 × 4 = 47 bytes.
			uint szStrNameSizeInfo = (uint)(destBuf.getUsedSize()-szStrNameUsedSizeOld);
			iRet = destBuf.writeUInt32(szStrNameSizeInfo,szStrNameSizeInfoOff);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			// The eight integers after the name must keep this order, because unpack and load read
			// them back in the same sequence.
			iRet = destBuf.writeInt32(iIAmount);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = destBuf.writeInt32(iICanChangeD);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = destBuf.writeInt32(iICanChangeN);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = destBuf.writeInt32(iICanAproval);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = destBuf.writeInt32(iICanTransfer);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = destBuf.writeInt32(iICanOpenCross);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = destBuf.writeInt32(iICanEditPos);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = destBuf.writeInt32(iICanKickout);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			return iRet;
		}
		/**
		*@in cutVer, the version that determine which fields to be unpacked
		*/
		public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref byte[] buffer,int size, ref int usedSize, uint cutVer)
		{
			if (buffer == null || 0 == buffer.GetLength(0) || size > buffer.GetLength(0)) 
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer,size) ;
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.unpack(ref srcBuf,cutVer);
			// usedSize is set even when unpack fails, so it then tells how many bytes were
			// consumed before the failing field.
			usedSize = srcBuf.getUsedSize();
			return iRet;
		}

		/**
		*@in cutVer, the version that determine which fields to be unpacked
		*/
		public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
		{
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
			if ( cutVer == 0 || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			if (BASEVERSION > cutVer)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			iRet = srcBuf.readInt32( ref iIId);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			uint szStrNameSizeInfo = 0;
			// The 4-byte prefix written by pack gives the name's length including its terminator.
			iRet = srcBuf.readUInt32(ref szStrNameSizeInfo);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			// The prefix is checked against the bytes left, then against the array length, then
			// against a minimum of 1, all before any name byte is read, so a bad prefix never
			// reads past the data or the array.
			if( szStrNameSizeInfo > srcBuf.getLeftSize() )
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
			}
			if( szStrNameSizeInfo > szStrName.GetLength(0) )
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
			if( 1 > szStrNameSizeInfo)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
			}
			iRet = srcBuf.readCString(ref szStrName, (int) szStrNameSizeInfo); 
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) 
			{ 
				return iRet; 
			} 
			// The byte at index prefix minus 1 must be zero, so a prefix of 7 needs the seventh
			// name byte to be the terminator.
			if( szStrName[szStrNameSizeInfo-1] != 0 )
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}
			// cstrlen plus 1 for the terminator must equal the prefix, which rules out a zero
			// inside the name: with a prefix of 8 over the bytes 'abc', 0, 'defg', 0, cstrlen
			// gives 3, and 4 differs from 8.
			int szStrNameLen = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(szStrName) + 1;//包括0
			if( szStrNameSizeInfo != szStrNameLen )
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}
			// The integers follow in the order pack wrote them.
			iRet = srcBuf.readInt32( ref iIAmount);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = srcBuf.readInt32( ref iICanChangeD);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = srcBuf.readInt32( ref iICanChangeN);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = srcBuf.readInt32( ref iICanAproval);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = srcBuf.readInt32( ref iICanTransfer);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = srcBuf.readInt32( ref iICanOpenCross);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = srcBuf.readInt32( ref iICanEditPos);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = srcBuf.readInt32( ref iICanKickout);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			return iRet;	
		}
		/**
		*@in cutVer, the version that determine which fields to be loaded
		*/
		public tsf4g_tdr_csharp.TdrError.ErrorType load(ref byte[] buffer,int size, ref int usedSize, uint cutVer)
		{
			if (buffer == null || 0 == buffer.GetLength(0) || size > buffer.GetLength(0)) 
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer,size);
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.load(ref srcBuf,cutVer);
			usedSize = srcBuf.getUsedSize();
			return iRet;
		} 
		/**
		*@in cutVer, the version that determine which fields to be loaded
		*/
		public tsf4g_tdr_csharp.TdrError.ErrorType load(ref  tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
		{
			// disableEndian is called on the caller's buffer before the first read, so all fields
			// of this record are read in that mode; unpack makes no such call.
			srcBuf.disableEndian();
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
			if ( cutVer == 0 || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			if (BASEVERSION > cutVer)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			iRet = srcBuf.readInt32( ref iIId);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			// load takes the name as a field of the fixed width 64 instead of reading a length
			// prefix, and none of unpack's length or terminator checks are made on it.
			const int iszStrNameLen = 64; 
			iRet = srcBuf.readCString(ref szStrName, iszStrNameLen); 
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet) 
			{ 
				return iRet; 
			} 
			// The integers follow in the same order as in pack and unpack.
			iRet = srcBuf.readInt32( ref iIAmount);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = srcBuf.readInt32( ref iICanChangeD);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = srcBuf.readInt32( ref iICanChangeN);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = srcBuf.readInt32( ref iICanAproval);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = srcBuf.readInt32( ref iICanTransfer);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = srcBuf.readInt32( ref iICanOpenCross);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = srcBuf.readInt32( ref iICanEditPos);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = srcBuf.readInt32( ref iICanKickout);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			return iRet;	
		}
		/**
		*@out buffer, save the visualization results
		*@separator  used to separate the fileds.
		*/
		public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
			tsf4g_tdr_csharp.TdrVisualBuf destBuf = new tsf4g_tdr_csharp.TdrVisualBuf(); 
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.visualize(ref destBuf, indent, separator);
			// The text is copied out even when a field fails to print, so the caller then gets
			// only the fields rendered before the failure.
			buffer = destBuf.getVisualBuf();
			return iRet;
		} 
		/**
		*@separator  used to separate the fileds.
		*@out destBuf, save the visualization results
		*/
		public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator)
		{
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
			// Each integer is printed with its bracketed label and the {0:d} decimal format at the
			// given indent and separator; the name goes through printString instead, as it is a
			// byte array.
			iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent,separator,  "[iIId]", "{0:d}",this.iIId);
			if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet )
			{ 
				return iRet; 
			}
			iRet = tsf4g_tdr_csharp.TdrBufUtil.printString(ref destBuf, indent,separator,  "[szStrName]",this.szStrName); 
			if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet )
			{ 
				return iRet; 
			}
			iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent,separator,  "[iIAmount]", "{0:d}",this.iIAmount);
			if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet )
			{ 
				return iRet; 
			}
			iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent,separator,  "[iICanChangeD]", "{0:d}",this.iICanChangeD);
			if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet )
			{ 
				return iRet; 
			}
			iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent,separator,  "[iICanChangeN]", "{0:d}",this.iICanChangeN);
			if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet )
			{ 
				return iRet; 
			}
			iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent,separator,  "[iICanAproval]", "{0:d}",this.iICanAproval);
			if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet )
			{ 
				return iRet; 
			}
			iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent,separator,  "[iICanTransfer]", "{0:d}",this.iICanTransfer);
			if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet )
			{ 
				return iRet; 
			}
			iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent,separator,  "[iICanOpenCross]", "{0:d}",this.iICanOpenCross);
			if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet )
			{ 
				return iRet; 
			}
			iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent,separator,  "[iICanEditPos]", "{0:d}",this.iICanEditPos);
			if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet )
			{ 
				return iRet; 
			}
			iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent,separator,  "[iICanKickout]", "{0:d}",this.iICanKickout);
			if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet )
			{ 
				return iRet; 
			}
			return iRet;
		} 
		/**
		*@out sizeInfo, save the variable length information.
		*/
		public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(byte[] buffer,int size, ref uint sizeInfo)
		{
			if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) 
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer,size);
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.getSizeInfo(srcBuf, ref sizeInfo);
			return iRet;
		} 
		/**
		*@out sizeInfo, save the variable length information.
		*/
		public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf,ref uint sizeInfo)
		{
			// Returns TDR_ERR_HAVE_NOT_SET_SIZEINFO for every input and leaves sizeInfo unchanged,
			// so the byte[] overload above returns either this code or the buffer error.
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
		public int iIId;
		/// <summary>
		/// Name bytes ended by a zero; pack needs that zero within the first 64 bytes, and unpack
		/// checks that the zero sits exactly where the prefix ends.
		/// </summary>
		public byte[] szStrName;
		public int iIAmount;
		public int iICanChangeD;
		public int iICanChangeN;
		public int iICanAproval;
		public int iICanTransfer;
		public int iICanOpenCross;
		public int iICanEditPos;
		public int iICanKickout;
	}
}
