/*
 * Holds three integers plus up to five cost item entries and serializes them in TDR binary form.
 * The byte-array wrappers validate the buffer and delegate to the buffer-based overloads. Those
 * overloads settle the cut version, handle the three integers, then pass the same buffer and cut
 * version to each QMFixedItemConfig so nested data lands inline. pack and unpack treat
 * iICostItemNum as the number of entries present and require it to be 0 to 5, while load reads all
 * five slots whatever the count. visualize prints the same fields and nests each item one indent
 * level deeper.
 */
using System;

using tsf4g_tdr_csharp;

namespace GameConfig
{
	public class QMFosterHeroConfig : tsf4g_csharp_interface 
	{
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
		public Int32 iILevel; /* 当前阶位 */
		public Int32 iINeedLevel; /* 当前佣兵需要等级 */
		public Int32 iICostItemNum; /* 消耗的道具数量 */
		/// <summary>
		/// The count field, not the array length, says how many of these five slots are in use for
		/// pack, unpack and visualize.
		/// </summary>
		public QMFixedItemConfig[] astStCostItems;	/* [5] */
		public QMFosterHeroConfig()
		{
			// Every slot is filled up front, so unpack and load can call into indices 0 to 4
			// without creating objects; a shorter array would make the five-slot loop in load, or
			// a count up to 5, index past its end.
			astStCostItems = new QMFixedItemConfig[5];
			for( int i = 0; i < 5; ++i) 
			{
				astStCostItems[i] = new QMFixedItemConfig();
			}
		}
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;		
			return iRet;
		}
		public TdrError.ErrorType pack( ref byte[] buffer, int size, ref int  usedSize, uint cutVer )
		{
			if(buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0) )
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			TdrWriteBuf srcBuf = new TdrWriteBuf(ref buffer,size);
			TdrError.ErrorType  iRet = pack(ref srcBuf, cutVer);
			if (iRet == TdrError.ErrorType.TDR_NO_ERROR)
            {
        		buffer = (byte[])srcBuf.getBeginPtr();
				usedSize = srcBuf.getUsedSize();
			}

			return iRet;
		}
		/// <summary>
		/// cutVer is settled as in the other config classes: 0, or any value above CURRVERSION,
		/// becomes CURRVERSION, which is 1.
		/// </summary>
		public TdrError.ErrorType pack( ref TdrWriteBuf destBuf, uint cutVer )
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			
			if (cutVer == 0 || CURRVERSION<cutVer)
			{
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			iRet = destBuf.writeInt32( iILevel );
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return iRet;	
			}

			iRet = destBuf.writeInt32( iINeedLevel );
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return iRet;	
			}

			// The count is written before it is range-checked, so a rejected count is already in
			// destBuf when the error is returned.
			iRet = destBuf.writeInt32( iICostItemNum );
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return iRet;	
			}

			// Example: with iICostItemNum = 2, pack writes three integers and then items 0 and 1,
			// and items 2 to 4 are not written. A count of -1 gives TDR_ERR_MINUS_REFER_VALUE and
			// 6 gives TDR_ERR_REFER_SURPASS_COUNT.
			if (iICostItemNum < 0)
			{
				return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
			}
			if (iICostItemNum > 5)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
			for( int i = 0 ; i < iICostItemNum; ++i ) 
			{
				// Each nested item gets the cut version already settled above, not the caller's
				// raw value.
				iRet = astStCostItems[i].pack(ref destBuf, cutVer);
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR )
				{
					return iRet;	
				}
			}

			return iRet;
		}
		/// <summary>
		/// As in the other unpack wrappers, usedSize is set even when unpacking fails.
		/// </summary>
		public TdrError.ErrorType unpack( ref byte[] buffer, int size, ref int  usedSize, uint cutVer )
		{
			if(buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0) )
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
			TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();

			return iRet;
		}
		public TdrError.ErrorType unpack( ref TdrReadBuf srcBuf, uint cutVer )
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (cutVer == 0 || CURRVERSION<cutVer)
			{
				cutVer = CURRVERSION;
			}
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			iRet = srcBuf.readInt32( ref iILevel );
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return iRet;	
			}

			iRet = srcBuf.readInt32( ref iINeedLevel );
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return iRet;	
			}

			iRet = srcBuf.readInt32( ref iICostItemNum );
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return iRet;	
			}

			// The count just read decides how many item entries follow in the stream. If it lies
			// outside 0 to 5, reading stops before any item is touched, and the array keeps its
			// previous contents.
			if (iICostItemNum < 0)
			{
				return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
			}
			if (iICostItemNum > 5)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
			for( int i = 0 ; i < iICostItemNum; ++i ) 
			{
				iRet = astStCostItems[i].unpack(ref srcBuf, cutVer);
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR )
				{
					return iRet;	
				}
			}

			return iRet;
		}
		public TdrError.ErrorType load( ref byte[] buffer, int size, ref int  usedSize, uint cutVer)
		{
			if(buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0) )
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
			TdrError.ErrorType iRet = load(ref srcBuf,cutVer);
			usedSize = srcBuf.getUsedSize();

			return iRet;
		}
		/// <summary>
		/// disableEndian is applied to srcBuf, and the nested item loads below read from that same
		/// buffer.
		/// </summary>
		public TdrError.ErrorType load( ref TdrReadBuf srcBuf, uint cutVer)
		{
			srcBuf.disableEndian();
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (cutVer == 0 || CURRVERSION<cutVer)
			{
				cutVer = CURRVERSION;
			}
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			iRet = srcBuf.readInt32( ref iILevel );
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return iRet;	
			}

			iRet = srcBuf.readInt32( ref iINeedLevel );
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return iRet;	
			}

			// The count is stored here, but it is neither range-checked nor used to bound the loop
			// below.
			iRet = srcBuf.readInt32( ref iICostItemNum );
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return iRet;	
			}

			// Always loads five item entries, so this layout has a fixed length whatever
			// iICostItemNum holds. With a count of 2, unpack stops after item 1, while load goes
			// on through item 4.
			for( int i = 0 ; i < 5; ++i ) 
			{
				iRet = astStCostItems[i].load(ref srcBuf, cutVer);
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR )
				{
					return iRet;	
				}
			}

			return iRet;
		}
		public TdrError.ErrorType visualize( ref string buffer, int indent, char separator )
		{
			TdrVisualBuf destBuf = new TdrVisualBuf();
			TdrError.ErrorType iRet = visualize( ref destBuf, indent, separator );
			buffer = destBuf.getVisualBuf();

			return iRet;
		}
		public TdrError.ErrorType visualize( ref TdrVisualBuf destBuf, int indent, char separator )
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
				iRet = TdrBufUtil.printVariable( ref destBuf, indent, separator, "[iILevel]", "{0:d}", iILevel);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return iRet;	
			}

				iRet = TdrBufUtil.printVariable( ref destBuf, indent, separator, "[iINeedLevel]", "{0:d}", iINeedLevel);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return iRet;	
			}

				iRet = TdrBufUtil.printVariable( ref destBuf, indent, separator, "[iICostItemNum]", "{0:d}", iICostItemNum);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return iRet;	
			}

			// These bounds repeat pack's, so printing never indexes past the five slots; by the
			// time this check fails, the count has already been printed.
			if (iICostItemNum < 0)
			{
				return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
			}
			if (iICostItemNum > 5)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
			for( int i = 0 ; i < iICostItemNum; ++i ) 
			{
				// A null slot is skipped with no output, so that index simply has no line.
				if (astStCostItems[i] == null)
				{	
					continue;
				}

				iRet = TdrBufUtil.printVariable( ref destBuf, indent, separator, "[astStCostItems]", i, true);
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR )
				{
					return iRet;	
				}
				
				// A negative indent is passed down unchanged; otherwise each item is printed one
				// level deeper than this object.
				if (indent < 0)
				{
				iRet = astStCostItems[i].visualize( ref destBuf, indent, separator);
				}
				else
				{
				iRet = astStCostItems[i].visualize( ref destBuf, indent + 1, separator);
				}
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR )
				{
					return iRet;	
				}
			}

			return iRet;
		}
		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
		
			if(buffer.GetLength(0) == 0 || size > buffer.GetLength(0) )
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
					
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size );
			TdrError.ErrorType iRet = getSizeInfo(srcBuf,ref sizeInfo);
	
			return iRet;
		}
		/// <summary>
		/// Returns the not-set code without reading srcBuf or assigning sizeInfo.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
	}
}
