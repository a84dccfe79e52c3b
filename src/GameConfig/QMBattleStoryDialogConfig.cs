/*
 * Serializes one story dialog entry: four int32 fields around a NUL-terminated icon name held in a
 * fixed 128-byte array. pack and unpack write and read the name behind a uint32 byte-count prefix
 * that includes the terminator. load instead reads the name as a fixed 128-byte field with no
 * prefix. visualize prints each field. QMBattleStoryConfig drives these methods for each of its
 * dialog slots, passing one shared buffer so the records follow each other in the stream.
 */
namespace GameConfig
{
	using tsf4g_tdr_csharp;

public class QMBattleStoryDialogConfig : tsf4g_csharp_interface
{
	public static readonly uint BASEVERSION = 1;
	public static readonly uint CURRVERSION = 1;
	public TdrError.ErrorType construct()
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

		return iRet;
	}

	/// <summary>
	/// As in the story record, the caller's buffer and usedSize are only updated when packing
	/// succeeds.
	/// </summary>
	public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		if (null == buffer
			|| 0 == buffer.GetLength(0)
			|| size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}

		TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);

		TdrError.ErrorType iRet = pack(ref destBuf, cutVer);

		if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
		{
			buffer = destBuf.getBeginPtr();
			usedSize = destBuf.getUsedSize();
		}

		return iRet;
	}

	/// <summary>
	/// Layout: iID, iName, a uint32 length, the icon name bytes plus a 0 terminator, then iDetail
	/// and iPos.
	/// </summary>
	public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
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

		iRet = destBuf.writeInt32(iID);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = destBuf.writeInt32(iName);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		// Remembers where the 4-byte length prefix goes and reserves it, because the string's byte
		// count is known only after it is written.
		int iBegin = destBuf.getUsedSize();
		iRet = destBuf.reserve(4);

		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		int iBegin2 = destBuf.getUsedSize();
		int iStrLen;

		// Counts bytes up to the first 0. A length of 128 or more is rejected because the text
		// plus its terminator must fit the 128-byte array; the longest accepted name has 127
		// bytes.
		iStrLen = TdrTypeUtil.cstrlen(szIconName);

		if(128 <= iStrLen)
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
		}

		iRet = destBuf.writeCString(szIconName, iStrLen);

		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		//last write \0
		iRet = destBuf.writeUInt8(0);

		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		} 

		// Measures from just after the prefix, so the terminator is counted. For a name of two
		// bytes this gives 3.
		int iCount2 = destBuf.getUsedSize() - iBegin2;

		// Patches the reserved slot at iBegin with that byte count without moving the write
		// position.
		iRet = destBuf.writeUInt32((uint)(iCount2), iBegin);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		iRet = destBuf.writeInt32(iDetail);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = destBuf.writeInt32(iPos);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}


		return iRet;
	}

	public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		if (null == buffer
			|| 0 == buffer.GetLength(0)
			|| size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}

		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

		TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);

		usedSize = srcBuf.getUsedSize();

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

		iRet = srcBuf.readInt32(ref iID);
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = srcBuf.readInt32(ref iName);
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		// The prefix must fit in the remaining input and in the 128-byte array, and must be at
		// least 1 to hold the terminator.
		uint iStrLen = 0;
		iRet = srcBuf.readUInt32(ref iStrLen);

		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		if((int)iStrLen > srcBuf.getLeftSize())
		{
			return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
		}

		if((int)iStrLen > szIconName.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
		}
		if(1 > iStrLen)
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
		}

		iRet = srcBuf.readCString(ref szIconName, (int)iStrLen);
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		// The last byte of the declared span must be the terminator.
		if(szIconName[iStrLen - 1] != 0)
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
		}

		// No earlier 0 is allowed inside the span. With prefix 3, the bytes 'a','b',0 give 2+1=3
		// and pass, while 'a',0,0 give 1+1=2 and fail.
		int iCStrLen = TdrTypeUtil.cstrlen(szIconName) + 1;
		if(iStrLen != iCStrLen)
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
		}
		iRet = srcBuf.readInt32(ref iDetail);
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = srcBuf.readInt32(ref iPos);
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		return iRet;
	}

	public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		if(null == buffer
			|| 0 == buffer.GetLength(0)
			|| size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}

		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

		TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
		usedSize = srcBuf.getUsedSize();


		return iRet;
	}
	
	/// <summary>
	/// Like the story record's load, it disables endian handling on the buffer before reading, and
	/// the name has no length prefix in this layout.
	/// </summary>
	public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
	{		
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

		iRet = srcBuf.readInt32(ref iID);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = srcBuf.readInt32(ref iName);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		// Always reads a full 128 bytes, the array's size, for the name, whatever its text length.
		int iStrLen;
		iStrLen = 128;

		iRet = srcBuf.readCString(ref szIconName, iStrLen);

		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = srcBuf.readInt32(ref iDetail);
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = srcBuf.readInt32(ref iPos);
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}


		return iRet;
	}
	
	public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
	{
		TdrVisualBuf destBuf = new TdrVisualBuf();

		TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);

		buffer = destBuf.getVisualBuf();
		return iRet;
	}


	/// <summary>
	/// Prints the fields in serialization order, stopping at the first failed print.
	/// </summary>
	public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iID]", "{0:d}",  iID);

		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{						
			return iRet;			
		}

		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iName]", "{0:d}",  iName);

		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{						
			return iRet;			
		}

		// The name goes through printString rather than the numeric format used for the other
		// fields.
		iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szIconName]", szIconName);

		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{						
			return iRet;			
		}

		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iDetail]", "{0:d}",  iDetail);

		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{						
			return iRet;			
		}

		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iPos]", "{0:d}",  iPos);

		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{						
			return iRet;			
		}


		return iRet;
	}

	public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
	{
		if (0 == buffer.GetLength(0)
			|| size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}

		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

		TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);

		return iRet;
	}

	/// <summary>
	/// Never computes a size; it always reports TDR_ERR_HAVE_NOT_SET_SIZEINFO.
	/// </summary>
	public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
	{
		//set have not sizeinfo flag
		return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
	}

public int iID;
public int iName;
/// <summary>
/// Fixed at 128 bytes by the constructor; unpack compares incoming lengths against this array's
/// length.
/// </summary>
public byte[] szIconName;
public int iDetail;
public int iPos;

/// <summary>
/// Allocates the icon name array once; unpack and load write into it rather than replacing it.
/// </summary>
public QMBattleStoryDialogConfig()
{
szIconName = new byte[128];
}

};

}
