/*
 * Describes one refresh rule: six 32-bit integers followed by a 48-slot array of MoneyListCount
 * records, converted to and from TDR byte buffers and text. pack and unpack first handle the six
 * integers in field order. After checking that iMoneyNum lies in 0 to 48, they pass the first
 * iMoneyNum records, one by one, to MoneyListCount's buffer overloads with the same shared buffer
 * and cutVer. load reads the six integers and then all 48 records through MoneyListCount.load,
 * without that check. visualize prints the integers and then each used record one indent level
 * deeper.
 */
using tsf4g_tdr_csharp;
namespace GameConfig
{
	public class QMMysteriousStoreRefreshConfig: tsf4g_csharp_interface
	{
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;

		//数成员
		public int iRefreshType;//0:主动；1：免费;
		/// <summary>
		/// This and the neighbouring integers are copied to and from the buffer as plain 32-bit
		/// values; of the six, only iMoneyNum is range-checked or used to control a loop.
		/// </summary>
		public int iRefreshId;//动态刷新ID;
		public int iRefreshNum;//每次更新随机神秘商品数;
		public int iRefreshShopNum;//每次刷新神秘商品数量上限;
		public int iMoneyType;//刷新消耗的货币类型;
		/// <summary>
		/// Serves as the count of astMoneyList entries that pack, unpack and visualize handle, and
		/// must lie between 0 and 48 for them to succeed.
		/// </summary>
		public int iMoneyNum;//当前数目的神秘商品使用的货币数目;
		/// <summary>
		/// Every slot is created in the constructor, so the element calls below have objects to
		/// write into and read from.
		/// </summary>
		public MoneyListCount[] astMoneyList;//每个神品购买次数对应的货币数量列表，如果次数超过上线最后的货币将一直用于计数;

		public QMMysteriousStoreRefreshConfig()
		{
			// Filling all 48 slots up front lets unpack and load read directly into existing
			// records instead of allocating them.
			astMoneyList = new MoneyListCount[48];
			for (int i=0; i<48; ++i)
			{
				astMoneyList[i] = new MoneyListCount();
			}

		}

		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			return iRet;
		}
		/// <summary>
		/// On success, usedSize is 6×4 plus 12 per record; for example, iMoneyNum 2 gives 24 + 24 =
		/// 48 bytes. On failure, buffer and usedSize keep the values passed in.
		/// </summary>
		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);

			TdrError.ErrorType iRet = pack(ref  destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
			{
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}
			return iRet;
		}

		public TdrError.ErrorType pack( ref 	TdrWriteBuf destBuf, uint cutVer )
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			// The clamped cutVer, which is 1 with the current versions, is the one passed on to
			// every nested record.
			if ( 0 == cutVer || cutVer > CURRVERSION)
				cutVer = CURRVERSION;

			if(BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			iRet = destBuf.writeInt32(iRefreshType);
			if( TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return  iRet; 
			}
			iRet = destBuf.writeInt32(iRefreshId);
			if( TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return  iRet; 
			}
			iRet = destBuf.writeInt32(iRefreshNum);
			if( TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return  iRet; 
			}
			iRet = destBuf.writeInt32(iRefreshShopNum);
			if( TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return  iRet; 
			}
			iRet = destBuf.writeInt32(iMoneyType);
			if( TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return  iRet; 
			}
			// iMoneyNum is written before its range check, so on -1 or 49 all six integers are
			// already in destBuf when the error returns.
			iRet = destBuf.writeInt32(iMoneyNum);
			if( TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return  iRet; 
			}


			if (0 > iMoneyNum)
			{
				return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
			}
			if (48 < iMoneyNum)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}


			// Each record appends its 12 bytes to the shared destBuf in index order; the first
			// record that fails ends the loop and its error is returned.
			for (int i_iMoneyNum = 0; i_iMoneyNum < iMoneyNum; i_iMoneyNum++)
			{
				iRet = astMoneyList[i_iMoneyNum].pack(ref destBuf, cutVer);




				if (TdrError.ErrorType.TDR_NO_ERROR != iRet )
				{
					return iRet ;
				}
			}

			return iRet; 

		}

		/// <summary>
		/// usedSize is set even when reading fails, reflecting how far the nested reads advanced.
		/// </summary>
		public TdrError.ErrorType unpack(ref 	byte[] buffer, int size, ref int usedSize, uint cutVer )
		{
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

			TdrError.ErrorType iRet = unpack(ref  srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			return iRet;
		}

		public TdrError.ErrorType unpack( ref 	TdrReadBuf srcBuf, uint cutVer )
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			if ( 0 == cutVer || cutVer > CURRVERSION)
				cutVer = CURRVERSION;

			if(BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			iRet = srcBuf.readInt32(ref  iRefreshType);

			if( TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return  iRet; 
			}
			iRet = srcBuf.readInt32(ref  iRefreshId);

			if( TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return  iRet; 
			}
			iRet = srcBuf.readInt32(ref  iRefreshNum);

			if( TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return  iRet; 
			}
			iRet = srcBuf.readInt32(ref  iRefreshShopNum);

			if( TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return  iRet; 
			}
			iRet = srcBuf.readInt32(ref  iMoneyType);

			if( TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return  iRet; 
			}
			iRet = srcBuf.readInt32(ref  iMoneyNum);

			if( TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return  iRet; 
			}


			// The count has already been stored in iMoneyNum when these checks run, so a rejected
			// value remains in the field.
			if (0 > iMoneyNum)
			{
				return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
			}
			if (48 < iMoneyNum)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}

			// Records at or past iMoneyNum are not touched and keep their earlier contents.
			for (int i_iMoneyNum = 0; i_iMoneyNum < iMoneyNum; i_iMoneyNum++)
			{
				iRet = astMoneyList[i_iMoneyNum].unpack(ref srcBuf, cutVer);




				if (TdrError.ErrorType.TDR_NO_ERROR != iRet )
				{
					return iRet ;
				}
			}

			return iRet; 
		}

		public TdrError.ErrorType load(ref 	byte[] buffer, int size, ref int usedSize, uint cutVer )
		{
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

			TdrError.ErrorType iRet = load(ref  srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			return iRet;


		}

		public TdrError.ErrorType load( ref 	TdrReadBuf srcBuf, uint cutVer )
		{
			// Endian handling is switched off on the caller's buffer here, and again by each
			// MoneyListCount.load on the same buffer.
			srcBuf.disableEndian();
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			if ( 0 == cutVer || cutVer > CURRVERSION)
				cutVer = CURRVERSION;

			if(BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			iRet = srcBuf.readInt32(ref  iRefreshType);

			if( TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return  iRet; 
			}
			iRet = srcBuf.readInt32(ref  iRefreshId);

			if( TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return  iRet; 
			}
			iRet = srcBuf.readInt32(ref  iRefreshNum);

			if( TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return  iRet; 
			}
			iRet = srcBuf.readInt32(ref  iRefreshShopNum);

			if( TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return  iRet; 
			}
			iRet = srcBuf.readInt32(ref  iMoneyType);

			if( TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return  iRet; 
			}
			iRet = srcBuf.readInt32(ref  iMoneyNum);

			if( TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return  iRet; 
			}




			// All 48 records are read whatever iMoneyNum holds, so this layout is a fixed 24 +
			// 48×12 = 600 bytes. pack and unpack use 24 + 12×iMoneyNum bytes instead.
			for (int i_iMoneyNum = 0; i_iMoneyNum < 48; i_iMoneyNum++)
			{
				iRet = astMoneyList[i_iMoneyNum].load(ref srcBuf, cutVer);




				if (TdrError.ErrorType.TDR_NO_ERROR != iRet )
				{
					return iRet ;
				}
			}

			return iRet; 
		}
		public TdrError.ErrorType visualize( ref 	string buffer, int indent, char separator )
		{
			TdrVisualBuf destBuf = new TdrVisualBuf();
			TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);

			buffer = destBuf.getVisualBuf();

			return iRet;
		}

		/// <summary>
		/// The six integers are printed first, including iMoneyNum before its range check, so a bad
		/// count is visible in the output ahead of the error.
		/// </summary>
		public TdrError.ErrorType visualize( ref 	TdrVisualBuf destBuf, int indent, char separator )
		{




			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;




			iRet = TdrBufUtil.printVariable( ref destBuf, indent, separator,
				"[iRefreshType]", "{0:d}" , iRefreshType);
			if( TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return  iRet; 
			}
			iRet = TdrBufUtil.printVariable( ref destBuf, indent, separator,
				"[iRefreshId]", "{0:d}" , iRefreshId);
			if( TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return  iRet; 
			}
			iRet = TdrBufUtil.printVariable( ref destBuf, indent, separator,
				"[iRefreshNum]", "{0:d}" , iRefreshNum);
			if( TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return  iRet; 
			}
			iRet = TdrBufUtil.printVariable( ref destBuf, indent, separator,
				"[iRefreshShopNum]", "{0:d}" , iRefreshShopNum);
			if( TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return  iRet; 
			}
			iRet = TdrBufUtil.printVariable( ref destBuf, indent, separator,
				"[iMoneyType]", "{0:d}" , iMoneyType);
			if( TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return  iRet; 
			}
			iRet = TdrBufUtil.printVariable( ref destBuf, indent, separator,
				"[iMoneyNum]", "{0:d}" , iMoneyNum);
			if( TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return  iRet; 
			}


			if (0 > iMoneyNum)
			{
				return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
			}
			if (48 < iMoneyNum)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}





			for (int i_iMoneyNum = 0; i_iMoneyNum < iMoneyNum; i_iMoneyNum++)
			{
				// A null slot is skipped without any output, so the listing continues with the
				// next index.
				if (null == astMoneyList[i_iMoneyNum])
				{
					continue;
				}


				// Emits a header for entry i_iMoneyNum of astMoneyList before that record prints
				// its own fields.
				iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator,
					"[astMoneyList]", i_iMoneyNum, true);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet )
				{
					return iRet ;
				}
				// A negative indent is passed through unchanged; otherwise the record is printed
				// one level deeper, so indent 2 becomes 3.
				if (0 > indent)
				{
					iRet = astMoneyList[i_iMoneyNum].visualize(ref destBuf, indent, separator);
				}
				else
				{
					iRet = astMoneyList[i_iMoneyNum].visualize(ref destBuf, indent + 1, separator);
				}
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet )
				{
					return iRet ;
				}


			}



			return iRet; 
		}

		//取结构配置文件的信息摘要
		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
			if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

			TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref  sizeInfo);
			return iRet;
		}
		/// <summary>
		/// No size summary is defined for this rule, so once the other overload's array check
		/// passes, the result is always TDR_ERR_HAVE_NOT_SET_SIZEINFO.
		/// </summary>
		public TdrError.ErrorType getSizeInfo( TdrReadBuf srcBuf, ref 	uint sizeInfo )
		{
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
	}; //end of class QMMysteriousStoreRefreshConfig

}
