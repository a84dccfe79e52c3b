/*
 * Holds one record of four 32-bit integers (iNeedVipLevel, iBuyMoneyType, iBuyMoneyValue,
 * iBuyMopUpCount) and serialises it through the tsf4g TDR interface. The overloads that take a
 * byte array check it, wrap it in a reader or writer, and hand off to the overload that takes the
 * wrapper, which walks the four fields in declaration order. pack writes them, while unpack and
 * load read them back. load first calls disableEndian on the reader. visualize prints the four
 * fields in that order, and getSizeInfo only reports an error code.
 */
namespace GameConfig
{
/**表示结构(类/联合)体RECORD,对应TDR元数据为QMLevelMopUpConfig */
public class QMLevelMopUpConfig:tsf4g_csharp_interface
{
	/// <summary>
	/// Declaration order is the byte order: four 32-bit values, 16 bytes of field data. pack,
	/// unpack, load and visualize each list these four fields in this exact sequence.
	/// </summary>
	public int 	iNeedVipLevel;
	public int 	iBuyMoneyType;
	public int 	iBuyMoneyValue;
	public int 	iBuyMopUpCount;
	
	
	public QMLevelMopUpConfig()
	{	
	}

	/// <summary>
	/// Both version constants are 1, so any cutVer passed in is clamped to 1 before fields are
	/// handled.
	/// </summary>
	public static readonly uint BASEVERSION = 1;

	public static readonly uint CURRVERSION = 1;

	/// <summary>
	/// Returns TDR_NO_ERROR and changes nothing, so the fields keep their zero defaults or their
	/// last loaded values.
	/// </summary>
	public  tsf4g_tdr_csharp.TdrError.ErrorType construct()
	{
		tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
		
		return iRet;
	}
	
	public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		// Rejects a null or empty array, or a size past the array end. For example, a 12-byte
		// array with size 16 is refused without writing.
		if (null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
		{
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		
		tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);
		
		tsf4g_tdr_csharp.TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
	
		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == iRet)
		{
			// The ref outputs are updated only on success. On any error buffer and usedSize are
			// left as the caller gave them.
			buffer = destBuf.getBeginPtr();
			usedSize = destBuf.getUsedSize();
		}
		
		return iRet;
	}
	
	public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, uint cutVer)
	{
		tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
		
		// cutVer 0 or greater than CURRVERSION becomes CURRVERSION. For example, 0 → 1 and 7 → 1,
		// while 1 stays 1.
		if(0 == cutVer || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}
		
		if(BASEVERSION > cutVer)
		{
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}
		
		// Each field is written and checked in turn. The first failing write is returned and later
		// fields are not written.
		iRet = destBuf.writeInt32(iNeedVipLevel);
		
		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		
		iRet = destBuf.writeInt32(iBuyMoneyType);
		
		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = destBuf.writeInt32(iBuyMoneyValue);
		
		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = destBuf.writeInt32(iBuyMopUpCount);
		
		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		return iRet;
	}
	
	public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		if (null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
		{
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		
		tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
		
		tsf4g_tdr_csharp.TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
	
		// usedSize is set from the reader on both success and failure.
		usedSize = srcBuf.getUsedSize();
		return iRet;
	}
	
	public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
	{
		tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
		
		if(0 == cutVer || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}
		
		if(BASEVERSION > cutVer)
		{
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}
		
		// A failed read returns immediately. Fields already read keep their new values, so on
		// error the object may mix new and old data.
		iRet = srcBuf.readInt32(ref iNeedVipLevel);
		
		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		
		iRet = srcBuf.readInt32(ref iBuyMoneyType);
		
		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = srcBuf.readInt32(ref iBuyMoneyValue);
		
		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = srcBuf.readInt32(ref iBuyMopUpCount);
		
		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		return iRet;
	}

	public tsf4g_tdr_csharp.TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		if (null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
		{
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		
		tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
		
		tsf4g_tdr_csharp.TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
	
		usedSize = srcBuf.getUsedSize();
		return iRet;
	}
	
	public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
	{
		// disableEndian runs on the caller's reader before the version check and before any read.
		// It is the only step that distinguishes load from unpack.
		srcBuf.disableEndian();
		tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
		
		if(0 == cutVer || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}
		
		if(BASEVERSION > cutVer)
		{
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}
		
		// The read order matches pack and unpack, so a buffer is read field for field in the order
		// pack wrote it.
		iRet = srcBuf.readInt32(ref iNeedVipLevel);
		
		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		
		iRet = srcBuf.readInt32(ref iBuyMoneyType);
		
		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = srcBuf.readInt32(ref iBuyMoneyValue);
		
		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = srcBuf.readInt32(ref iBuyMopUpCount);
		
		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		return iRet;
	}
	
	public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
	{
		tsf4g_tdr_csharp.TdrVisualBuf destBuf = new tsf4g_tdr_csharp.TdrVisualBuf();
		
		tsf4g_tdr_csharp.TdrError.ErrorType iRet =visualize(ref destBuf, indent, separator);
		
		// buffer receives the text even when visualize returns an error, holding only the fields
		// printed before it.
		buffer = destBuf.getVisualBuf();
		
		return iRet;
	}
	
	public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator)
	{
		tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
		
		// Each field is printed by printVariable as its bracketed name and a decimal value using
		// {0:d}, stopping at the first error.
		iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iNeedVipLevel]", "{0:d}", iNeedVipLevel);
		
		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		
		iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBuyMoneyType]", "{0:d}", iBuyMoneyType);
		
		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBuyMoneyValue]", "{0:d}", iBuyMoneyValue);
		
		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBuyMopUpCount]", "{0:d}", iBuyMopUpCount);
		
		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		return iRet;
	}
	
	public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
	{
		if (null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
		{
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		
		tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
		
		// When the array passes the check, the result is whatever the TdrReadBuf overload returns.
		tsf4g_tdr_csharp.TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo );
		
		return iRet;
	}
	
	public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref uint sizeInfo)
	{
		// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO without reading srcBuf, so sizeInfo is
		// never written.
		return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
	}

};
	
}
