/*
 * Holds two ints and a fixed array of 20 QMTailorRefreshItemConfig entries, and moves them between
 * objects, TDR byte buffers and a text dump. Each byte[] entry point checks the array, wraps it in
 * a TdrWriteBuf or TdrReadBuf and calls the overload of the same name. That overload handles
 * iCostMoneyType, then iPriceAreaAmount, then hands each entry the same buffer, so all reads or
 * writes advance one shared cursor. pack, unpack and visualize use only the first iPriceAreaAmount
 * entries, while load reads all 20 slots.
 */
using tsf4g_tdr_csharp;
using ErrorType = tsf4g_tdr_csharp.TdrError.ErrorType;
namespace GameConfig
{
	public class QMTailorRefreshConfig : tsf4g_csharp_interface 
	{
		public int iCostMoneyType;
		/// <summary>
		/// Count of astPriceInfoList entries in use; pack, unpack and visualize reject values below
		/// 0 or above 20.
		/// </summary>
		public int iPriceAreaAmount;
		public GameConfig.QMTailorRefreshItemConfig[] astPriceInfoList;
		public QMTailorRefreshConfig ()
		{
			// All 20 slots are filled here, so the loops below can call into any slot without a
			// null check; 20 is also the bound enforced on iPriceAreaAmount.
			astPriceInfoList = new GameConfig.QMTailorRefreshItemConfig[20];
			for (int i = 0; i < 20; ++i)
			{
				astPriceInfoList[i] = new GameConfig.QMTailorRefreshItemConfig();
			}
		}
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
		/// <summary>
		/// Nothing to set up; always reports success.
		/// </summary>
		public ErrorType construct()
		{
			ErrorType iRet = ErrorType.TDR_NO_ERROR;
			return iRet;
		}
		
		public ErrorType pack (ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			// A null or empty array, or a size larger than the array, fails before anything is
			// written.
			if(null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
			ErrorType iRet = this.pack(ref destBuf, cutVer);
			if (ErrorType.TDR_NO_ERROR == iRet)
			{
				// buffer and usedSize are only updated on success; on failure the caller's
				// usedSize keeps its old value.
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}
			return iRet;
		}
		
		public ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
		{
			ErrorType iRet = ErrorType.TDR_NO_ERROR;
			
			// A cutVer of 0 or above CURRVERSION becomes CURRVERSION; with both versions at 1, a
			// request for 0 or 5 ends up as 1, and that value is passed on to every entry.
			if(0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			if(BASEVERSION > cutVer)
			{
				return ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
					
			iRet = destBuf.writeInt32((iCostMoneyType));
			
			if (iRet != ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
					
			iRet = destBuf.writeInt32((iPriceAreaAmount));
			
			if (iRet != ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			
			// Out-of-range counts stop before any entry is written: -1 gives
			// TDR_ERR_MINUS_REFER_VALUE, 21 gives TDR_ERR_REFER_SURPASS_COUNT, which keeps
			// astPriceInfoList[i] inside its 20 slots.
			if(0 > iPriceAreaAmount)
			{
				return ErrorType.TDR_ERR_MINUS_REFER_VALUE;
			}
			if(20 < iPriceAreaAmount)
			{
				return ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
			
			// Entries go out in index order; with a count of 3, slots 0 to 2 are written and slots
			// 3 to 19 are ignored.
			for(int i = 0;i < iPriceAreaAmount; i++)
			{
				iRet = astPriceInfoList[i].pack(ref destBuf, cutVer);
				if (iRet != ErrorType.TDR_NO_ERROR)
				{
					return iRet;
				}
			}
			
			return iRet;
		}
		
		public ErrorType unpack (ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if(null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			ErrorType iRet = this.unpack(ref srcBuf, cutVer);
			// usedSize is set even when unpacking failed, so it reports how far reading got.
			usedSize = srcBuf.getUsedSize();
			return iRet;
		}
		
		public ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
		{
			ErrorType iRet = ErrorType.TDR_NO_ERROR;
			
			if(0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			if(BASEVERSION > cutVer)
			{
				return ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
					
			iRet = srcBuf.readInt32(ref iCostMoneyType);
			
			if (iRet != ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
					
			iRet = srcBuf.readInt32(ref iPriceAreaAmount);
			
			if (iRet != ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			
			// The count just read is checked before it indexes the array; a stored 25 stops here
			// with no entry read.
			if(0 > iPriceAreaAmount)
			{
				return ErrorType.TDR_ERR_MINUS_REFER_VALUE;
			}
			if(20 < iPriceAreaAmount)
			{
				return ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
			
			for(int i = 0;i < iPriceAreaAmount; ++i)
			{
				iRet = astPriceInfoList[i].unpack(ref srcBuf, cutVer);
				if (iRet != ErrorType.TDR_NO_ERROR)
				{
					return iRet;
				}
			}
			
			return iRet;
		}
		
		public ErrorType load (ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if(null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			ErrorType iRet = this.load(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			return iRet;
		}
		
		public ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
		{
			// load differs from unpack by calling disableEndian before reading; each entry's load
			// repeats the call on the same buffer.
			srcBuf.disableEndian();
			ErrorType iRet = ErrorType.TDR_NO_ERROR;
			
			if(0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			if(BASEVERSION > cutVer)
			{
				return ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
					
			iRet = srcBuf.readInt32(ref iCostMoneyType);
			
			if (iRet != ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
					
			iRet = srcBuf.readInt32(ref iPriceAreaAmount);
			
			if (iRet != ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			// Unlike unpack, load neither range-checks nor uses iPriceAreaAmount: all 20 slots are
			// read, so the input must hold two ints followed by 20 entries.
			for(int i = 0;i < 20; i++)
			{
				iRet = astPriceInfoList[i].load(ref srcBuf, cutVer);
				if (iRet != ErrorType.TDR_NO_ERROR)
				{
					return iRet;
				}
			}
			
			return iRet;
		}
		
		public ErrorType visualize(ref string buffer, int indent, char separator)
		{
			TdrVisualBuf destBuf = new TdrVisualBuf();
			ErrorType iRet = this.visualize(ref destBuf, indent, separator);
			buffer = destBuf.getVisualBuf();
			return iRet;
		}
		public ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
			ErrorType iRet = ErrorType.TDR_NO_ERROR;
			
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iCostMoneyType]", "{0:d}", new object[]{iCostMoneyType});
			if (iRet != ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iPriceAreaAmount]", "{0:d}", new object[]{iPriceAreaAmount});
			if (iRet != ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			if(0 > iPriceAreaAmount)
			{
				return ErrorType.TDR_ERR_MINUS_REFER_VALUE;
			}
			if(20 < iPriceAreaAmount)
			{
				return ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
			for(int i = 0; i < iPriceAreaAmount; i++)
			{
				// A slot set to null from outside is skipped without output.
				if(null == astPriceInfoList[i])
				{
					continue;
				}
				
				// Each entry gets a header labelled with its index before its own fields are
				// printed.
				iRet = TdrBufUtil.printVariable(ref destBuf, indent, 
				separator, "[astPriceInfoList]", i, true);
				if (iRet != ErrorType.TDR_NO_ERROR)
				{
					return iRet;
				}
				
				// A negative indent is passed through unchanged; otherwise nested fields go one
				// level deeper.
				if(0 > indent)
				{
					iRet = astPriceInfoList[i].visualize(ref destBuf, indent, separator);
				}
				else
				{
					iRet = astPriceInfoList[i].visualize(ref destBuf, indent + 1, separator);
				}
				if (iRet != ErrorType.TDR_NO_ERROR)
				{
					return iRet;
				}
				
			}
			
			return iRet;
		}
		
		public ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
			if(buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			ErrorType iRet = this.getSizeInfo(srcBuf, ref sizeInfo);
			return iRet;
		}
		
		public ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			// No size field is defined for this type, so the result is always this error and
			// sizeInfo is never written.
			return ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
	}
}
