/*
 * Holds four integers, up to five cost item entries, then two trailing integers, and serializes
 * them in TDR binary form. Byte-array wrappers validate the buffer and delegate to the
 * buffer-based overloads, which settle the cut version and handle the fields in declaration order.
 * Nested QMFixedItemConfig entries share the same buffer and cut version. Because the two trailing
 * fields come after the item array, where they sit in the stream depends on the path: pack and
 * unpack place them right after iICostItemNum entries, while load places them after all five
 * slots. visualize prints the fields in the same order, with the items nested one level deeper.
 */
using System;

using tsf4g_tdr_csharp;

namespace GameConfig
{
	public class QMStarHeroConfig : tsf4g_csharp_interface 
	{
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
		public Int32 iITrait; /* 阵营 零食 面包 饮料 蔬菜 */
		public Int32 iIStar; /* 当前星路 */
		public Int32 iINeedLevel; /* 当前佣兵需要等级 */
		public Int32 iICostItemNum; /* 消耗的道具数量 */
		/// <summary>
		/// The constructor allocates all five slots; iICostItemNum, not the array length, says how
		/// many of them pack, unpack and visualize use.
		/// </summary>
		public QMFixedItemConfig[] astStCostItems;	/* [5] */
		public Int32 iIrevivetype; /* 额外星级结晶复活CostType 0:人民币购买 1:道具 */
		public Int32 iIrevivenum; /* 购买数量 */
		public QMStarHeroConfig()
		{
			// With every slot created up front, unpack and load can call into indices 0 to 4
			// directly, while visualize still tolerates a slot later set to null.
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
		/// cutVer is settled first: 0, or any value above CURRVERSION, becomes CURRVERSION, and
		/// since BASEVERSION equals CURRVERSION, the too-small check then passes for every input.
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
			iRet = destBuf.writeInt32( iITrait );
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return iRet;	
			}

			iRet = destBuf.writeInt32( iIStar );
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return iRet;	
			}

			iRet = destBuf.writeInt32( iINeedLevel );
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return iRet;	
			}

			// The count is written before the 0-to-5 check, so on a rejected count the stream
			// already holds it but none of the items or trailing fields.
			iRet = destBuf.writeInt32( iICostItemNum );
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return iRet;	
			}

			if (iICostItemNum < 0)
			{
				return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
			}
			if (iICostItemNum > 5)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
			// Items go inline between the count and the two trailing fields. With a count of 3,
			// the stream holds four integers, items 0 to 2, then iIrevivetype and iIrevivenum.
			for( int i = 0 ; i < iICostItemNum; ++i ) 
			{
				iRet = astStCostItems[i].pack(ref destBuf, cutVer);
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR )
				{
					return iRet;	
				}
			}

			// Reached only once every counted item has packed; an error in any item returns before
			// the trailing fields are written.
			iRet = destBuf.writeInt32( iIrevivetype );
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return iRet;	
			}

			iRet = destBuf.writeInt32( iIrevivenum );
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return iRet;	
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
		/// <summary>
		/// Reads must mirror pack exactly; the count read below decides where the trailing fields
		/// are found.
		/// </summary>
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
			iRet = srcBuf.readInt32( ref iITrait );
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return iRet;	
			}

			iRet = srcBuf.readInt32( ref iIStar );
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

			// A count outside 0 to 5 stops reading before any item or trailing field, leaving
			// those members as they were.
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

			// Where this read starts depends on the count just read: with a count of 0 it directly
			// follows the count, and with a count of 5 it follows item 4.
			iRet = srcBuf.readInt32( ref iIrevivetype );
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return iRet;	
			}

			iRet = srcBuf.readInt32( ref iIrevivenum );
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return iRet;	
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
		/// disableEndian is called on srcBuf before the first read, and the nested item loads below
		/// share that buffer.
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
			iRet = srcBuf.readInt32( ref iITrait );
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return iRet;	
			}

			iRet = srcBuf.readInt32( ref iIStar );
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return iRet;	
			}

			iRet = srcBuf.readInt32( ref iINeedLevel );
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return iRet;	
			}

			// Stored as read, with no range check, because the loop below does not depend on it.
			iRet = srcBuf.readInt32( ref iICostItemNum );
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return iRet;	
			}

			// The load layout always has five item entries before the trailing fields, so it has
			// the same shape as pack's output only when iICostItemNum is 5.
			for( int i = 0 ; i < 5; ++i ) 
			{
				iRet = astStCostItems[i].load(ref srcBuf, cutVer);
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR )
				{
					return iRet;	
				}
			}

			// On this path the two trailing fields always follow the fifth item entry, whatever
			// the count.
			iRet = srcBuf.readInt32( ref iIrevivetype );
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return iRet;	
			}

			iRet = srcBuf.readInt32( ref iIrevivenum );
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return iRet;	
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
		/// <summary>
		/// Prints the scalar fields, then the counted items with their index headers, then the two
		/// trailing fields, stopping at the first failing print.
		/// </summary>
		public TdrError.ErrorType visualize( ref TdrVisualBuf destBuf, int indent, char separator )
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
				iRet = TdrBufUtil.printVariable( ref destBuf, indent, separator, "[iITrait]", "{0:d}", iITrait);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return iRet;	
			}

				iRet = TdrBufUtil.printVariable( ref destBuf, indent, separator, "[iIStar]", "{0:d}", iIStar);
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

			// These bounds repeat pack's, so printing never indexes past the five slots; when the
			// check fails, the four leading fields have already been printed.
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
				// A null slot is skipped with no output, and the loop moves on to the next index.
				if (astStCostItems[i] == null)
				{	
					continue;
				}

				iRet = TdrBufUtil.printVariable( ref destBuf, indent, separator, "[astStCostItems]", i, true);
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR )
				{
					return iRet;	
				}
				
				// A negative indent is passed down unchanged; otherwise nested items are printed
				// one level deeper than this object.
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

				// Printed after the item loop ends, whether or not any slots were skipped as null.
				iRet = TdrBufUtil.printVariable( ref destBuf, indent, separator, "[iIrevivetype]", "{0:d}", iIrevivetype);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return iRet;	
			}

				iRet = TdrBufUtil.printVariable( ref destBuf, indent, separator, "[iIrevivenum]", "{0:d}", iIrevivenum);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return iRet;	
			}

			return iRet;
		}
		/// <summary>
		/// When the checks pass, the result is whatever the buffer overload returns, and sizeInfo
		/// is not assigned here.
		/// </summary>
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
