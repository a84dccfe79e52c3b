/*
 * Three configuration records each convert their public Int32 fields to and from a byte stream in
 * a fixed field order. pack writes through TdrWriteBuf, and unpack and load read back through
 * TdrReadBuf. Each byte[] overload checks the buffer, wraps it, and hands off to the matching
 * buffer overload, which clamps the requested cut version before touching any field. The exchange
 * record also nests up to four QMFixedItemConfig entries counted by iIItemNum; pack and unpack
 * handle just that many, while load reads all four slots. visualize renders the fields as labelled
 * text, and getSizeInfo reports that no size info is set.
 */
using System;
using tsf4g_tdr_csharp;
namespace GameConfig
{

	/// <summary>
	/// Holds four fixed item slots plus exchange and reward values, and iIItemNum tells pack,
	/// unpack and visualize how many leading slots are in use.
	/// </summary>
	public class SQMActExchangeConfig : tsf4g_csharp_interface
	{
		/// <summary>
		/// All four slots are allocated up front, so pack, unpack and load can index
		/// astStItems[0..3] directly, and load walks all four whatever the count.
		/// </summary>
		public SQMActExchangeConfig()
		{
			astStItems=new QMFixedItemConfig[4];
			for( int i=0;i<4;++i)
			{
				astStItems[i] = new QMFixedItemConfig();
			}
		}
		
		/// <summary>
		/// With base and current version both 1, the clamp in pack, unpack and load turns cutVer 0
		/// or any value above 1 into 1, so the too-small check cannot trip while both stay at 1.
		/// </summary>
		public static readonly uint BASEVERSION = (uint)(1);
		public static readonly uint CURRVERSION = (uint)(1);

		/// <summary>
		/// Has nothing to initialise and reports success.
		/// </summary>
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			return iRet;
		}

		/// <summary>
		/// Rejects a null or empty buffer, or a size larger than the array. buffer and usedSize are
		/// reassigned only when the inner pack succeeds, so on failure the caller's values stay as
		/// they were.
		/// </summary>
		public TdrError.ErrorType pack( ref byte[] buffer, int size, ref int usedSize,uint cutVer)
		{
			if( buffer == null || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer,size);
			TdrError.ErrorType iRet = pack(ref destBuf,cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
			{
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}
			return iRet;
		}
		
		/// <summary>
		/// Field order here is the wire order and must match unpack and load: act id, exchange,
		/// item count, the counted items, then reward type, reward id, reward amount and exchange
		/// limit.
		/// </summary>
		public TdrError.ErrorType pack( ref TdrWriteBuf destBuf,uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			// A cutVer of 0 means current, and an over-large one is lowered, e.g. 7 becomes
			// CURRVERSION 1; the clamped value is also passed to each nested item.
			if (0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}


			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			iRet = destBuf.writeInt32( iIActId); 

			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = destBuf.writeInt32( iIExchange); 

			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = destBuf.writeInt32( iIItemNum); 

			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			// The count is range-checked after it has been written, so a bad value leaves its
			// bytes in destBuf while returning an error. A count of 0 writes no items and goes
			// straight to the reward fields.
			if(0 > iIItemNum)
			{
				return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
			}
			if(4 < iIItemNum)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}

			int iIItemNum_i;
			// Only the first iIItemNum slots are written, so a count of 2 emits slots 0 and 1 and
			// leaves slots 2 and 3 out of the stream.
			for (iIItemNum_i = 0; iIItemNum_i < iIItemNum; ++iIItemNum_i)
			{
				iRet = astStItems[iIItemNum_i].pack( ref destBuf,cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}

			}
			iRet = destBuf.writeInt32( iIRewardType); 

			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = destBuf.writeInt32( iIRewardId); 

			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = destBuf.writeInt32( iIRewardAmt); 

			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = destBuf.writeInt32( iIExchangeLimit); 

			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}


			return iRet;
		}
		
		/// <summary>
		/// Unlike the pack wrapper, usedSize is set even when reading fails, giving how far the
		/// reader got before it stopped.
		/// </summary>
		public TdrError.ErrorType unpack (ref byte[] buffer, int size, ref int usedSize,uint cutVer)
		{
			if( buffer == null || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
			TdrError.ErrorType iRet = unpack(ref srcBuf,cutVer);
			usedSize = srcBuf.getUsedSize();
			return iRet;
		}

		/// <summary>
		/// Reads in exactly the order pack writes and returns at the first error, so fields read
		/// before a failure keep their new values and the object can be left partly updated.
		/// </summary>
		public TdrError.ErrorType unpack( ref TdrReadBuf srcBuf,uint cutVer)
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

			iRet = srcBuf. readInt32( ref iIActId); 

			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = srcBuf. readInt32( ref iIExchange); 

			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = srcBuf. readInt32( ref iIItemNum); 

			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			// The count read from the stream is checked before it is used to index astStItems,
			// keeping the loop inside the four allocated slots. Negative and over-four counts get
			// separate error codes.
			if(0 > iIItemNum)
			{
				return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
			}
			if(4 < iIItemNum)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}

			int iIItemNum_i;
			// Slots past the count are not read and keep whatever values they held before.
			for (iIItemNum_i = 0; iIItemNum_i < iIItemNum; ++iIItemNum_i)
			{
				iRet = astStItems[iIItemNum_i].unpack( ref srcBuf,cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}

			}
			iRet = srcBuf. readInt32( ref iIRewardType); 

			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = srcBuf. readInt32( ref iIRewardId); 

			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = srcBuf. readInt32( ref iIRewardAmt); 

			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = srcBuf. readInt32( ref iIExchangeLimit); 

			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}


			return iRet;
		}	

		/// <summary>
		/// Same validation and usedSize handling as the unpack wrapper, but it hands off to load.
		/// </summary>
		public TdrError.ErrorType load( ref byte[] buffer, int size, ref int usedSize,uint cutVer)
		{
			if( buffer == null || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
			TdrError.ErrorType iRet = load(ref srcBuf,cutVer);
			usedSize = srcBuf.getUsedSize();
			return iRet; 
		} 
		
		/// <summary>
		/// disableEndian is called on the reader before any read, a step unpack does not take. It
		/// is not switched back afterwards, so the setting stays on the caller's srcBuf.
		/// </summary>
		public TdrError.ErrorType  load( ref TdrReadBuf srcBuf,uint cutVer)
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

			iRet = srcBuf.readInt32( ref iIActId); 

			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = srcBuf.readInt32( ref iIExchange); 

			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = srcBuf.readInt32( ref iIItemNum); 

			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			// Reads all four slots whatever iIItemNum says, and load never range-checks the count.
			// The input must therefore carry every slot: with iIItemNum 1 the stream still holds
			// four item records before the reward type.
			int iIItemNum_i;
			for (iIItemNum_i = 0; iIItemNum_i < 4; ++iIItemNum_i)
			{
				iRet = astStItems[iIItemNum_i].load( ref srcBuf,cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}

			}
			iRet = srcBuf.readInt32( ref iIRewardType); 

			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = srcBuf.readInt32( ref iIRewardId); 

			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = srcBuf.readInt32( ref iIRewardAmt); 

			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = srcBuf.readInt32( ref iIExchangeLimit); 

			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}



			return iRet;
		}

		/// <summary>
		/// Builds a fresh TdrVisualBuf and hands back its text even if rendering failed part way,
		/// so buffer may hold a partial dump.
		/// </summary>
		public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
			TdrVisualBuf destBuf = new TdrVisualBuf();
			TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator); 		
			buffer =  destBuf.getVisualBuf();
			return iRet;
		}

		/// <summary>
		/// Prints each scalar under its bracketed name with the {0:d} decimal format, in the same
		/// order as the wire layout.
		/// </summary>
		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIActId]","{0:d}", iIActId);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIExchange]","{0:d}", iIExchange);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIItemNum]","{0:d}", iIItemNum);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			// Same 0 to 4 guard as pack, so an out-of-range count stops output after the count
			// line has already been printed.
			if(0 > iIItemNum)
			{
				return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
			}
			if(4 < iIItemNum)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
			int iIItemNum_i;
			for (iIItemNum_i = 0; iIItemNum_i < iIItemNum; ++iIItemNum_i)
			{
				// A null slot is skipped silently, without its index header or fields.
				if(null ==astStItems[iIItemNum_i])
				{
					continue;
				}
				// Writes the [astStItems] label with the slot index before that slot's own fields.
				iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astStItems]",iIItemNum_i,true);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
				// A negative indent is passed unchanged to nested items, while a non-negative one
				// grows by one per level, e.g. indent 2 prints item fields at indent 3.
				if (0 > indent)
				{
					iRet = astStItems[iIItemNum_i].visualize(ref destBuf, indent, separator);
				}
				else
				{
					iRet = astStItems[iIItemNum_i].visualize(ref destBuf, indent + 1, separator);
				}
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIRewardType]","{0:d}", iIRewardType);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIRewardId]","{0:d}", iIRewardId);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIRewardAmt]","{0:d}", iIRewardAmt);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIExchangeLimit]","{0:d}", iIExchangeLimit);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			return iRet;
		}

		/// <summary>
		/// Checks only the length and size, then wraps the buffer and forwards it to the reader
		/// overload.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
			if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
			TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
			return iRet;
		}

		/// <summary>
		/// Returns TDR_ERR_HAVE_NOT_SET_SIZEINFO for any input and leaves sizeInfo unchanged.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
			
		}

		public Int32 iIActId;
		public Int32 iIExchange;
		/// <summary>
		/// Number of leading slots in use in astStItems; pack, unpack and visualize accept 0 to 4.
		/// </summary>
		public Int32 iIItemNum;
		/// <summary>
		/// Set to four entries by the constructor, a length that load relies on.
		/// </summary>
		public QMFixedItemConfig[] astStItems;
		public Int32 iIRewardType;
		public Int32 iIRewardId;
		public Int32 iIRewardAmt;
		public Int32 iIExchangeLimit;
	}

	/// <summary>
	/// Flat record of three Int32 values, packed as drop group id, drop rate and hero id, with no
	/// nested data or counts.
	/// </summary>
	public class SQMLongChestHeroConfig : tsf4g_csharp_interface
	{
		public SQMLongChestHeroConfig()
		{
		}
		
		public static readonly uint BASEVERSION = (uint)(1);
		public static readonly uint CURRVERSION = (uint)(1);

		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			return iRet;
		}

		/// <summary>
		/// Same buffer checks as the other wrappers; buffer and usedSize change only on success.
		/// </summary>
		public TdrError.ErrorType pack( ref byte[] buffer, int size, ref int usedSize,uint cutVer)
		{
			if( buffer == null || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer,size);
			TdrError.ErrorType iRet = pack(ref destBuf,cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
			{
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}
			return iRet;
		}
		
		/// <summary>
		/// Stops at the first failing write, and fields written before it remain in destBuf.
		/// </summary>
		public TdrError.ErrorType pack( ref TdrWriteBuf destBuf,uint cutVer)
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

			iRet = destBuf.writeInt32( iIDropGrpId); 

			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = destBuf.writeInt32( iIDropRate); 

			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = destBuf.writeInt32( iIHeroID); 

			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}


			return iRet;
		}
		
		/// <summary>
		/// usedSize reports the reader's progress whether or not the read succeeded.
		/// </summary>
		public TdrError.ErrorType unpack (ref byte[] buffer, int size, ref int usedSize,uint cutVer)
		{
			if( buffer == null || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
			TdrError.ErrorType iRet = unpack(ref srcBuf,cutVer);
			usedSize = srcBuf.getUsedSize();
			return iRet;
		}

		/// <summary>
		/// Reads the three values back in the order pack wrote them; a failure leaves earlier
		/// fields already overwritten.
		/// </summary>
		public TdrError.ErrorType unpack( ref TdrReadBuf srcBuf,uint cutVer)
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

			iRet = srcBuf. readInt32( ref iIDropGrpId); 

			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = srcBuf. readInt32( ref iIDropRate); 

			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = srcBuf. readInt32( ref iIHeroID); 

			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}


			return iRet;
		}	

		/// <summary>
		/// Forwards to load, the reader path that turns off endian handling first.
		/// </summary>
		public TdrError.ErrorType load( ref byte[] buffer, int size, ref int usedSize,uint cutVer)
		{
			if( buffer == null || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
			TdrError.ErrorType iRet = load(ref srcBuf,cutVer);
			usedSize = srcBuf.getUsedSize();
			return iRet; 
		} 
		
		/// <summary>
		/// As in the exchange record, endian handling is switched off on the reader before the same
		/// three reads, with no range checks since there are no counts.
		/// </summary>
		public TdrError.ErrorType  load( ref TdrReadBuf srcBuf,uint cutVer)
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

			iRet = srcBuf.readInt32( ref iIDropGrpId); 

			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = srcBuf.readInt32( ref iIDropRate); 

			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = srcBuf.readInt32( ref iIHeroID); 

			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}



			return iRet;
		}

		/// <summary>
		/// Returns the rendered text even when rendering stopped at an error.
		/// </summary>
		public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
			TdrVisualBuf destBuf = new TdrVisualBuf();
			TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator); 		
			buffer =  destBuf.getVisualBuf();
			return iRet;
		}

		/// <summary>
		/// One labelled decimal line per field, in wire order, stopping at the first print error.
		/// </summary>
		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIDropGrpId]","{0:d}", iIDropGrpId);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIDropRate]","{0:d}", iIDropRate);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIHeroID]","{0:d}", iIHeroID);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			return iRet;
		}

		/// <summary>
		/// Checks only the length and size before forwarding to the reader overload.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
			if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
			TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
			return iRet;
		}

		/// <summary>
		/// Same fixed TDR_ERR_HAVE_NOT_SET_SIZEINFO result as the exchange record, whatever the
		/// input.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
			
		}

		public Int32 iIDropGrpId;
		public Int32 iIDropRate;
		public Int32 iIHeroID;
	}

	/// <summary>
	/// Flat record of six Int32 values read and written in declaration order: id, source type,
	/// cross tag, drop tag, drop rate and drop num.
	/// </summary>
	public class SQMDoubleDropConfig : tsf4g_csharp_interface
	{
		public SQMDoubleDropConfig()
		{
		}
		
		public static readonly uint BASEVERSION = (uint)(1);
		public static readonly uint CURRVERSION = (uint)(1);

		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			return iRet;
		}

		/// <summary>
		/// Reassigns buffer and usedSize only when every field was written.
		/// </summary>
		public TdrError.ErrorType pack( ref byte[] buffer, int size, ref int usedSize,uint cutVer)
		{
			if( buffer == null || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer,size);
			TdrError.ErrorType iRet = pack(ref destBuf,cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
			{
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}
			return iRet;
		}
		
		/// <summary>
		/// The write order here fixes the layout, so reordering or inserting a field breaks streams
		/// read by unpack and load unless all three change together.
		/// </summary>
		public TdrError.ErrorType pack( ref TdrWriteBuf destBuf,uint cutVer)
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

			iRet = destBuf.writeInt32( iIId); 

			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = destBuf.writeInt32( iISourceType); 

			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = destBuf.writeInt32( iICrossTag); 

			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = destBuf.writeInt32( iIDropTag); 

			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = destBuf.writeInt32( iIDropRate); 

			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = destBuf.writeInt32( iIDropNum); 

			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}


			return iRet;
		}
		
		/// <summary>
		/// Sets usedSize even on failure, so the caller can see where reading stopped.
		/// </summary>
		public TdrError.ErrorType unpack (ref byte[] buffer, int size, ref int usedSize,uint cutVer)
		{
			if( buffer == null || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
			TdrError.ErrorType iRet = unpack(ref srcBuf,cutVer);
			usedSize = srcBuf.getUsedSize();
			return iRet;
		}

		/// <summary>
		/// Mirrors pack field for field and returns at the first failed read, leaving earlier
		/// fields updated.
		/// </summary>
		public TdrError.ErrorType unpack( ref TdrReadBuf srcBuf,uint cutVer)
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

			iRet = srcBuf. readInt32( ref iIId); 

			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = srcBuf. readInt32( ref iISourceType); 

			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = srcBuf. readInt32( ref iICrossTag); 

			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = srcBuf. readInt32( ref iIDropTag); 

			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = srcBuf. readInt32( ref iIDropRate); 

			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = srcBuf. readInt32( ref iIDropNum); 

			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}


			return iRet;
		}	

		/// <summary>
		/// Same checks as unpack's wrapper, but hands off to load.
		/// </summary>
		public TdrError.ErrorType load( ref byte[] buffer, int size, ref int usedSize,uint cutVer)
		{
			if( buffer == null || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
			TdrError.ErrorType iRet = load(ref srcBuf,cutVer);
			usedSize = srcBuf.getUsedSize();
			return iRet; 
		} 
		
		/// <summary>
		/// Turns off endian handling on the reader before reading the six fields, the one step that
		/// differs from unpack.
		/// </summary>
		public TdrError.ErrorType  load( ref TdrReadBuf srcBuf,uint cutVer)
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

			iRet = srcBuf.readInt32( ref iIId); 

			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = srcBuf.readInt32( ref iISourceType); 

			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = srcBuf.readInt32( ref iICrossTag); 

			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = srcBuf.readInt32( ref iIDropTag); 

			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = srcBuf.readInt32( ref iIDropRate); 

			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = srcBuf.readInt32( ref iIDropNum); 

			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}



			return iRet;
		}

		/// <summary>
		/// The text is handed back even when rendering failed part way.
		/// </summary>
		public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
			TdrVisualBuf destBuf = new TdrVisualBuf();
			TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator); 		
			buffer =  destBuf.getVisualBuf();
			return iRet;
		}

		/// <summary>
		/// Prints the six fields as decimals in wire order under their bracketed names.
		/// </summary>
		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIId]","{0:d}", iIId);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iISourceType]","{0:d}", iISourceType);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iICrossTag]","{0:d}", iICrossTag);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIDropTag]","{0:d}", iIDropTag);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIDropRate]","{0:d}", iIDropRate);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIDropNum]","{0:d}", iIDropNum);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			return iRet;
		}

		/// <summary>
		/// Checks only the length and size, then forwards to the reader overload.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
			if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
			TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
			return iRet;
		}

		/// <summary>
		/// Gives TDR_ERR_HAVE_NOT_SET_SIZEINFO for every input, like the other two records.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
			
		}

		public Int32 iIId;
		public Int32 iISourceType;
		public Int32 iICrossTag;
		public Int32 iIDropTag;
		public Int32 iIDropRate;
		public Int32 iIDropNum;
	}
}
