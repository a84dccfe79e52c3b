/*
 * Holds one record of three 32-bit integers (iMinOrder, iMaxOrder, iChestID) and converts it to
 * and from a byte buffer through the tsf4g TDR interface it implements. Each entry point that
 * takes a raw byte array checks it, wraps it in a TdrWriteBuf or TdrReadBuf, and hands off to the
 * overload that takes that wrapper. Callers that already hold a wrapper can therefore run several
 * records through one buffer. pack, unpack and load handle the fields in one fixed order, and that
 * order is the byte layout. visualize prints the fields in the same order, and the size-info pair
 * only returns an error code.
 */
namespace GameConfig
{
/**表示结构(类/联合)体RECORD,对应TDR元数据为QMFightMasterOrderRewardsConfig */
public class QMFightMasterOrderRewardsConfig:tsf4g_csharp_interface
{
	/// <summary>
	/// pack, unpack, load and visualize all walk these fields in declaration order. Reordering them
	/// here without changing all four methods breaks the layout, which is three 32-bit values, or
	/// 12 bytes of field data.
	/// </summary>
	public int 	iMinOrder;
	public int 	iMaxOrder;
	public int 	iChestID;
	
	
	public QMFightMasterOrderRewardsConfig()
	{	
	}

	/// <summary>
	/// BASEVERSION and CURRVERSION bound the cutVer that the methods accept. Both are 1, so pack,
	/// unpack and load always end up working at version 1.
	/// </summary>
	public static readonly uint BASEVERSION = 1;

	public static readonly uint CURRVERSION = 1;

	/// <summary>
	/// Returns TDR_NO_ERROR without touching the fields, which keep their current values (zero
	/// right after the constructor).
	/// </summary>
	public  tsf4g_tdr_csharp.TdrError.ErrorType construct()
	{
		tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
		
		return iRet;
	}
	
	public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		// Rejects a null or empty array, or a size larger than the array. For example, an 8-byte
		// array with size 12 fails here before any writer is built.
		if (null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
		{
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		
		tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);
		
		tsf4g_tdr_csharp.TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
	
		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == iRet)
		{
			// Only on success are buffer and usedSize replaced from the writer. On an error both
			// ref arguments keep the caller's values.
			buffer = destBuf.getBeginPtr();
			usedSize = destBuf.getUsedSize();
		}
		
		return iRet;
	}
	
	public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, uint cutVer)
	{
		tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
		
		// A cutVer of 0 or above CURRVERSION is clamped, so 0 and 5 both become 1.
		if(0 == cutVer || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}
		
		if(BASEVERSION > cutVer)
		{
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}
		
		// Writing stops at the first failing field. If iMaxOrder fails, iMinOrder has already been
		// written to destBuf.
		iRet = destBuf.writeInt32(iMinOrder);
		
		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		
		iRet = destBuf.writeInt32(iMaxOrder);
		
		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = destBuf.writeInt32(iChestID);
		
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
	
		// usedSize is assigned from srcBuf whatever iRet is, unlike pack, which leaves usedSize
		// alone on an error.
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
		
		// A failed read returns at once. Fields read before it hold new values and later ones keep
		// old values, so the object can be left partly updated.
		iRet = srcBuf.readInt32(ref iMinOrder);
		
		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		
		iRet = srcBuf.readInt32(ref iMaxOrder);
		
		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = srcBuf.readInt32(ref iChestID);
		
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
		// Calling disableEndian on the reader first is the only step that sets load apart from
		// unpack. Because srcBuf is the caller's reader, that call acts on the caller's object.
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
		
		iRet = srcBuf.readInt32(ref iMinOrder);
		
		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		
		iRet = srcBuf.readInt32(ref iMaxOrder);
		
		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = srcBuf.readInt32(ref iChestID);
		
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
		
		// buffer is assigned from destBuf whatever iRet is, so after a failed print it holds only
		// the fields printed before the failure.
		buffer = destBuf.getVisualBuf();
		
		return iRet;
	}
	
	public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator)
	{
		tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
		
		// Each field is printed as its bracketed name with the decimal format {0:d}, in the same
		// order as the byte layout.
		iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iMinOrder]", "{0:d}", iMinOrder);
		
		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		
		iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iMaxOrder]", "{0:d}", iMaxOrder);
		
		if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iChestID]", "{0:d}", iChestID);
		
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
		
		tsf4g_tdr_csharp.TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo );
		
		return iRet;
	}
	
	public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref uint sizeInfo)
	{
		// Returns TDR_ERR_HAVE_NOT_SET_SIZEINFO without reading srcBuf or setting sizeInfo.
		// Through either overload, sizeInfo comes back as it was passed.
		return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
	}

};
	
}
