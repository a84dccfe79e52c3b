/*
 * Holds two fixed 16-byte zero-terminated name fields and converts them to and from binary buffers
 * through the tdr read and write buffers. pack writes each name as a 4-byte length prefix followed
 * by its bytes and one zero byte. unpack reads that form back and checks each prefix against the
 * bytes left, the field's capacity and where the terminator sits. load reads a different layout,
 * two raw 16-byte blocks with endian handling disabled. The byte-array overloads check the array,
 * wrap it in a buffer and delegate to the buffer overloads.
 */
using System;
using System.Security.Cryptography;
using tsf4g_tdr_csharp;
namespace GameConfig
{
public class NamePoolConfig : tsf4g_csharp_interface
{
	/// <summary>
	/// Holds a C-style string; pack refuses it unless the bytes before the first zero number at
	/// most 15, so the terminator still fits in 16.
	/// </summary>
	public byte[] szFirstname ;
	public byte[] szSecondname ;
	public NamePoolConfig()
	{
			// Both arrays start at 16 bytes; unpack compares incoming prefixes against their
			// current length, and unpack and load fill them through ref.
			this.szFirstname = new byte[16];
			this.szSecondname = new byte[16];
	}
	/// <summary>
	/// BASEVERSION and CURRVERSION are both 1, so every cut version is normalised to 1 before the
	/// fields are handled.
	/// </summary>
	public static readonly uint BASEVERSION = 1;
	public static readonly uint CURRVERSION = 1;
	public TdrError.ErrorType construct()
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		return iRet;
	}
	public TdrError.ErrorType pack( ref byte[] buffer, int size, 
			ref int usedSize, uint cutVer )
	{
		// Rejects a null or empty array, or a size larger than the array, before any buffer is
		// built.
		if( (null == buffer || buffer.GetLength(0) == 0) || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		TdrWriteBuf trb = new TdrWriteBuf(ref buffer, size);
		TdrError.ErrorType iRet = this.pack(ref trb, cutVer);
		if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
		{
			// The caller's buffer and usedSize are assigned only when packing succeeds; on an
			// error usedSize keeps whatever value it had.
			buffer = trb.getBeginPtr();
			usedSize = trb.getUsedSize();
		}
		
		return iRet;
	}

	public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		// A cutVer of 0 or above CURRVERSION becomes CURRVERSION; for example 5 becomes 1. With
		// both constants at 1, the check below only rejects anything if BASEVERSION is raised.
		if (0 == cutVer || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}
		if (BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}

		
		int local_512;
		// Records where the 4-byte length slot starts and reserves it, so the length can be
		// written back once the string is known.
		local_512 = destBuf.getUsedSize();
		iRet = destBuf.reserve(4);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		int iBegin_pos_512 = destBuf.getUsedSize();
		int local_513;
		local_513 = TdrTypeUtil.cstrlen(this.szFirstname);
		// cstrlen counts the bytes before the first zero; a count of 16 or more leaves no room for
		// the terminator, so the field is refused.
		if (local_513 >= 16 )
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
		}
		iRet = destBuf.writeCString(this.szFirstname, local_513);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		iRet = destBuf.writeUInt8((byte)0);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		// The prefix counts the string plus its terminator, not the prefix's own 4 bytes. For
		// "Alice", 5 bytes plus a zero are written, and 6 goes into the slot reserved at
		// local_512.
		int nUsedSize_512 = destBuf.getUsedSize() - iBegin_pos_512;
		iRet = destBuf.writeUInt32((uint)nUsedSize_512, local_512);
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		

		// The second name uses the same reserve, write and back-fill sequence, placed right after
		// the first name's bytes.
		int local_514;
		local_514 = destBuf.getUsedSize();
		iRet = destBuf.reserve(4);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		int iBegin_pos_514 = destBuf.getUsedSize();
		int local_515;
		local_515 = TdrTypeUtil.cstrlen(this.szSecondname);
		if (local_515 >= 16 )
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
		}
		iRet = destBuf.writeCString(this.szSecondname, local_515);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		iRet = destBuf.writeUInt8((byte)0);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		int nUsedSize_514 = destBuf.getUsedSize() - iBegin_pos_514;
		iRet = destBuf.writeUInt32((uint)nUsedSize_514, local_514);
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		

		return iRet;
	}
	
	public TdrError.ErrorType unpack( ref byte[] buffer, int size, 
			ref int usedSize, uint cutVer )
	{
		if( (null == buffer || buffer.GetLength(0) == 0) || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		TdrReadBuf trb = new TdrReadBuf(ref buffer, size);
		TdrError.ErrorType iRet = this.unpack(ref trb, cutVer);
		// usedSize is set even when unpacking fails, so it shows how far reading got.
		usedSize = trb.getUsedSize();
		
		return iRet;
	}

	public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		if (0 == cutVer || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}
		if (BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}

		// The prefix must fit in the remaining bytes and in the 16-byte field, and must be at
		// least 1 so that the index nFirstname_len - 1 below is valid.
		uint nFirstname_len = 0;
		iRet = srcBuf.readUInt32(ref nFirstname_len);
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		if (nFirstname_len > srcBuf.getLeftSize())
		{
			return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
		}
		if (nFirstname_len > this.szFirstname.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
		}
		if (1 > nFirstname_len)
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
		}
		iRet = srcBuf.readCString(ref this.szFirstname, (int)nFirstname_len);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		// The last byte read must be zero and no earlier byte may be zero. A prefix of 6 over
		// "Alice\0" passes, but over "Al\0ce\0" cstrlen gives 2, so 3 ≠ 6 and the field is
		// refused.
		if ('\0' != this.szFirstname[nFirstname_len - 1])
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
		}
		int iStrLen_0 = TdrTypeUtil.cstrlen(this.szFirstname) + 1;
		if (nFirstname_len != iStrLen_0)
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
		}


		// The second name is checked by the same rules, starting right after the first name's
		// bytes.
		uint nSecondname_len = 0;
		iRet = srcBuf.readUInt32(ref nSecondname_len);
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		if (nSecondname_len > srcBuf.getLeftSize())
		{
			return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
		}
		if (nSecondname_len > this.szSecondname.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
		}
		if (1 > nSecondname_len)
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
		}
		iRet = srcBuf.readCString(ref this.szSecondname, (int)nSecondname_len);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		if ('\0' != this.szSecondname[nSecondname_len - 1])
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
		}
		int iStrLen_1 = TdrTypeUtil.cstrlen(this.szSecondname) + 1;
		if (nSecondname_len != iStrLen_1)
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
		}

		return iRet;
	}


	public TdrError.ErrorType load( ref byte[] buffer, int size, 
		ref int usedSize, uint cutVer )
	{
		if( (null == buffer || buffer.GetLength(0) == 0) || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		TdrReadBuf trb = new TdrReadBuf(ref buffer, size);
		TdrError.ErrorType iRet = this.load(ref trb, cutVer);
		usedSize = trb.getUsedSize();

		return iRet;
	}

	public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
	{
		// Turns off endian handling on srcBuf before any read in this layout.
		srcBuf.disableEndian();
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		if (0 == cutVer || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}
		if (BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}
		{
		// Unlike unpack, load reads a fixed 16 bytes per field, with no length prefix and no check
		// on terminators.
		int local_516;
		local_516 = 16;
		iRet = srcBuf.readCString(ref szFirstname, local_516);
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		}
		{
		int local_517;
		local_517 = 16;
		iRet = srcBuf.readCString(ref szSecondname, local_517);
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		}

		return iRet;
	}

	public TdrError.ErrorType visualize(ref String buffer, int indent, char separator)
	{
		TdrVisualBuf trb = new TdrVisualBuf();

		TdrError.ErrorType iRet = this.visualize(ref trb, indent, separator);
		buffer = trb.getVisualBuf();
		return iRet;
	}

	
	public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;



		// Each field is printed under its bracketed label, and printing stops at the first error.
		iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szFirstname]", this.szFirstname);
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}



		iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szSecondname]", this.szSecondname);
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		return iRet;
	}

	public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
	{
		if ( (null == buffer ||  buffer.GetLength(0) == 0) || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

		TdrError.ErrorType iRet = this.getSizeInfo(srcBuf, ref sizeInfo);

		return iRet;
	}

	/// <summary>
	/// Always reports that no size info is set and leaves sizeInfo untouched; the byte-array
	/// overload can still return a buffer-parameter error first.
	/// </summary>
	public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
	{
		return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
	}
}
}
