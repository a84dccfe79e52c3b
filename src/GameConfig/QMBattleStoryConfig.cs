/*
 * Serializes one battle story record, holding an ID, a delay and up to 20 nested dialog records,
 * to and from TDR byte buffers, and renders it as indented text. Each byte-array overload checks
 * the buffer, wraps it in a TdrWriteBuf, TdrReadBuf or TdrVisualBuf and calls the stream overload,
 * which handles the fields in a fixed order and hands each dialog entry the same buffer and
 * version. pack and unpack share one layout in which only iDialogCount entries follow the count.
 * load reads every one of the 20 slots instead.
 */
namespace GameConfig
{
	using tsf4g_tdr_csharp;

public class QMBattleStoryConfig : tsf4g_csharp_interface
{
	/// <summary>
	/// Both bounds are 1, so after the clamp in pack, unpack and load the working version is always
	/// 1.
	/// </summary>
	public static readonly uint BASEVERSION = 1;
	public static readonly uint CURRVERSION = 1;
	/// <summary>
	/// Performs no initialisation and always reports success; the constructor already allocates all
	/// 20 dialog slots.
	/// </summary>
	public TdrError.ErrorType construct()
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

		return iRet;
	}

	/// <summary>
	/// On success the caller's buffer reference and usedSize are replaced with the write buffer's
	/// start and its written byte count; on failure both are left untouched.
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
	/// Order of writes: iStoryID as int32, fDelayTime as float, iDialogCount as int32, then the
	/// first iDialogCount dialog records back to back.
	/// </summary>
	public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

		// A cutVer of 0 or one above CURRVERSION is clamped to CURRVERSION, so 0 becomes 1 and 5
		// becomes 1.
		if (0 == cutVer || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}

		if (BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}

		iRet = destBuf.writeInt32(iStoryID);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = destBuf.writeFloat(fDelayTime);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = destBuf.writeInt32(iDialogCount);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		// The count has already been written when this range check runs. A negative count or one
		// above 20 returns before any dialog is written.
		if (0 > iDialogCount)
		{
			return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
		}
		if (20 < iDialogCount)
		{
			return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
		}
		// Serializes only the first iDialogCount slots; slots beyond that are not written and take
		// no space.
		for (int j = 0; j < iDialogCount; ++j)
		{
			iRet = astDialogConf[j].pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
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

		// usedSize is set whether or not unpack succeeded, so after an error it shows how far
		// reading got.
		usedSize = srcBuf.getUsedSize();

		return iRet;
	}

	/// <summary>
	/// Reads the fields in the order pack writes them. Each accepted dialog entry is decoded into
	/// the existing array element, overwriting it in place.
	/// </summary>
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

		iRet = srcBuf.readInt32(ref iStoryID);
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = srcBuf.readFloat(ref fDelayTime);
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = srcBuf.readInt32(ref iDialogCount);
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		// A count outside 0..20 fails before any dialog is read, so it cannot index past the
		// 20-slot array.
		if (0 > iDialogCount)
		{
			return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
		}
		if (20 < iDialogCount)
		{
			return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
		}
		for (int j = 0; j < iDialogCount; ++j)
		{
			iRet = astDialogConf[j].unpack(ref srcBuf, cutVer);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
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
	/// Calls disableEndian on the read buffer first, which unpack does not do. iDialogCount is read
	/// but not range-checked here.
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

		iRet = srcBuf.readInt32(ref iStoryID);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = srcBuf.readFloat(ref fDelayTime);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = srcBuf.readInt32(ref iDialogCount);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		// Loads all 20 slots regardless of iDialogCount, so the input must hold 20 dialog records
		// in the dialog's load layout.
		for (int j = 0; j < 20; ++j)
		{
			iRet = astDialogConf[j].load(ref srcBuf, cutVer);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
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
	/// Prints each scalar with its bracketed name, then the first iDialogCount dialogs, each after
	/// a header line carrying its index.
	/// </summary>
	public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iStoryID]", "{0:d}",  iStoryID);

		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{						
			return iRet;			
		}

		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[fDelayTime]", "{0:g}",  fDelayTime);

		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{						
			return iRet;			
		}

		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iDialogCount]", "{0:d}",  iDialogCount);

		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{						
			return iRet;			
		}


		if (0 > iDialogCount)
		{			
			return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;			
		}			
		if (20 < iDialogCount)
		{			
			return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;			
		}			
		for (int j = 0; j < iDialogCount; ++j)
		{			

				// A null slot is skipped without a header. The constructor fills every slot, so
				// this is only reached if the array is altered afterwards.
				if (astDialogConf[j] == null)
				{		
					continue;
				}				

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astDialogConf]", j,true);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{						
				return iRet;			
			}		
	
		        // A negative indent is passed on unchanged. Otherwise nested records are indented
		        // one level deeper, so indent 2 gives the dialogs 3.
		        if (0 > indent)
		        {
			    iRet = astDialogConf[j].visualize(ref destBuf, indent, separator);
		        }
		        else
		        {
		            iRet = astDialogConf[j].visualize(ref destBuf,indent + 1, separator);
		        }

			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{						
				return iRet;			
			}			
		}


		return iRet;
	}

	/// <summary>
	/// Validates the buffer, then forwards to the overload below, which returns
	/// TDR_ERR_HAVE_NOT_SET_SIZEINFO and leaves sizeInfo unchanged.
	/// </summary>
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

	public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
	{
		//set have not sizeinfo flag
		return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
	}

public int iStoryID;
public float fDelayTime;
public int iDialogCount;
/// <summary>
/// Always 20 slots; iDialogCount selects how many of them pack, unpack and visualize use.
/// </summary>
public QMBattleStoryDialogConfig[] astDialogConf;

/// <summary>
/// Pre-creates every dialog slot so that pack, unpack and load can call into astDialogConf[j]
/// directly.
/// </summary>
public QMBattleStoryConfig()
{
astDialogConf = new QMBattleStoryDialogConfig[20];
for (int i = 0; i < 20; i++)
{
    astDialogConf[i] = new QMBattleStoryDialogConfig();
}
}

};

}
