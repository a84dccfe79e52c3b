/*
 * Serializes a configuration record made of 32-bit integers, a 128-byte icon string and up to five
 * nested QMSourceItem records. pack and unpack use a variable layout: the icon carries a 4-byte
 * length that pack fills in after writing the string and its terminator, and only the first
 * iSource_count items are written or read. load reads a fixed layout instead, with 128 raw icon
 * bytes and no length, and always five items, so its input differs from what pack produces. Nested
 * items go through QMSourceItem's own methods with the same clamped cutVer. Arrays and item
 * objects are created once and filled in place.
 */
using tsf4g_tdr_csharp;

namespace GameConfig
{
	public class QMPropConfig : tsf4g_csharp_interface
	{
		/// <summary>
		/// Creates the 128-byte icon array and all five item objects up front. unpack and load
		/// write into these existing objects, and the sizes 128 and 5 are the limits the
		/// serializers check against.
		/// </summary>
		public QMPropConfig()
		{			szIcon = new byte[128];
			astSource_item_list = new QMSourceItem[5];
			for (int i = 0; i < 5; ++i)
			{
				 astSource_item_list[i] = new QMSourceItem();
			}
		
		}
		
		/// <summary>
		/// Both bounds are 1. pack, unpack and load each turn a cutVer of 0, or of more than 1,
		/// into 1 and pass that value to every nested item.
		/// </summary>
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;

		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			return iRet;
		}


		/// <summary>
		/// Validates the array and size first, and reassigns buffer and usedSize only when the
		/// whole record, nested items included, packs without error.
		/// </summary>
		public TdrError.ErrorType pack( ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if ((null == buffer) ||
			     (0 == buffer.GetLength(0)) ||
			     (size > buffer.GetLength(0)))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);

			TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
			{
				buffer	= destBuf.getBeginPtr();
				usedSize	= destBuf.getUsedSize();
			}

			return iRet;
		}

		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType	iRet	= TdrError.ErrorType.TDR_NO_ERROR;
			// Will hold the offset of the icon's length prefix, so that the prefix can be
			// overwritten once the string's size is known.
			int		_hoff_szIcon = 0;

            if((0 == cutVer) || (CURRVERSION < cutVer))
            {
                cutVer    = CURRVERSION;
            }

			// 判定是否能兼容指定的版本。
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}


			iRet			= destBuf.writeInt32(iProp_id);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet			= destBuf.writeInt32(iName_id);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet			= destBuf.writeInt32(iProp_type);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet			= destBuf.writeInt32(iProp_describe);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet			= destBuf.writeInt32(iIQuality);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet			= destBuf.writeInt32(iIs_stack);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet			= destBuf.writeInt32(iStack_count);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet			= destBuf.writeInt32(iIs_only);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet			= destBuf.writeInt32(iIs_sell);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet			= destBuf.writeInt32(iMoney_type);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet			= destBuf.writeInt32(iIs_use);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet			= destBuf.writeInt32(iNeeded_level);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet			= destBuf.writeInt32(iPrice_sale);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			
			//for default use sizeinfo , the sizeinfo write to default
			_hoff_szIcon = destBuf.getUsedSize();
			// Reserves four placeholder bytes at the offset saved just above. They are filled in
			// after the string is written, because only then is its stored size known.
			iRet = destBuf.reserve(sizeof(uint));
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			//for common
            int _pOff_szIcon = destBuf.getUsedSize();
            // The length passed to writeCString must be at most 127 so that the string plus the
            // terminator written next fits the 128-byte field; 128 or more fails before any icon
            // byte is written.
            int _iCount_szIcon = TdrTypeUtil.cstrlen(szIcon);
            if(_iCount_szIcon >= 128)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
			iRet = destBuf.writeCString(szIcon, _iCount_szIcon);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			// The terminator is written explicitly, so the stored string is always one byte longer
			// than _iCount_szIcon.
			iRet = destBuf.writeUInt8(0); // terminated 0.
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			//for default use sizeinfo
			{
				// Overwrites the reserved prefix with the bytes written since _pOff_szIcon, that
				// is, the string plus its terminator. A 3-byte icon stores 4 and takes 8 bytes
				// including the prefix; unpack requires exactly this value.
				uint _Cur_Used_Size = (uint)(destBuf.getUsedSize() - _pOff_szIcon);	
				iRet = destBuf.writeUInt32(_Cur_Used_Size, _hoff_szIcon);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}
			
			iRet			= destBuf.writeInt32(iProp_use_type);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet			= destBuf.writeInt32(iProp_use_param);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet			= destBuf.writeInt32(iProp_use_count);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet			= destBuf.writeInt32(iSnatch_type);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet			= destBuf.writeInt32(iSource_count);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

            //for host count
            if (0 > iSource_count)
            {
                // The count is range-checked only after it has been written, so a count outside 0
                // to 5 fails with the earlier bytes already in the buffer. The upper bound 5 is
                // the length of astSource_item_list.
                return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }
            if (5 < iSource_count)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }

			// Only the first iSource_count items are written, each by its own pack, so the
			// record's length depends on the count.
			for (int i = 0; i < iSource_count; i++)
			{
				iRet = astSource_item_list[i].pack(ref destBuf,cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}

			iRet			= destBuf.writeInt32(iDaily_used_limit);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			return iRet;
		}

		public TdrError.ErrorType unpack( ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if ((null == buffer) ||
			     (0 == buffer.GetLength(0)) ||
			     (size > buffer.GetLength(0)))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf( ref buffer, size );

			// Mirrors the other wrappers: usedSize is set even on failure to the bytes consumed
			// before the error.
			TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();

			return iRet;
		}

		/// <summary>
		/// Reads field for field what pack writes. A failure anywhere leaves the earlier fields,
		/// icon bytes or items updated and the rest as they were.
		/// </summary>
		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet				= TdrError.ErrorType.TDR_NO_ERROR;
			
			int _nCount_szIcon = 0;

            if((0 == cutVer) || (CURRVERSION < cutVer))
            {
                cutVer    = CURRVERSION;
            }

			// 判定是否能兼容指定的版本。
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			iRet = srcBuf.readInt32( ref iProp_id);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = srcBuf.readInt32( ref iName_id);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = srcBuf.readInt32( ref iProp_type);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = srcBuf.readInt32( ref iProp_describe);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = srcBuf.readInt32( ref iIQuality);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = srcBuf.readInt32( ref iIs_stack);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = srcBuf.readInt32( ref iStack_count);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = srcBuf.readInt32( ref iIs_only);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = srcBuf.readInt32( ref iIs_sell);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = srcBuf.readInt32( ref iMoney_type);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = srcBuf.readInt32( ref iIs_use);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = srcBuf.readInt32( ref iNeeded_level);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = srcBuf.readInt32( ref iPrice_sale);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			
			//for default use sizeinfo
			uint szIcon_sizeinfo = 0;
			// Reads the 4-byte icon length that pack filled in. The checks that follow run before
			// any icon byte is copied.
			iRet  = srcBuf.readUInt32(ref szIcon_sizeinfo);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			// The length must fit in the unread bytes and in the 128-byte array, and it must be at
			// least 1, because even an empty icon stores its terminator.
			if((int)szIcon_sizeinfo > srcBuf.getLeftSize())
			{
				return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
			}
			//sizeinfo limit check
			if ((int)szIcon_sizeinfo > szIcon.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
			if ( 1 > szIcon_sizeinfo)
            {
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
            }
			//load for default use sizeinfo
			iRet = srcBuf.readCString(ref szIcon, (int)szIcon_sizeinfo);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			// The last copied byte must be zero, and the string length plus 1 must equal the
			// prefix. A prefix of 4 with bytes a,b,c,0 gives 3+1 and passes; a,0,c,0 gives 1+1 = 2
			// and fails with TDR_ERR_STR_LEN_CONFLICT.
			if (0 != szIcon[szIcon_sizeinfo-1])
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}
			_nCount_szIcon = TdrTypeUtil.cstrlen(szIcon) + 1;
			if (szIcon_sizeinfo != _nCount_szIcon)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}
			
			iRet = srcBuf.readInt32( ref iProp_use_type);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = srcBuf.readInt32( ref iProp_use_param);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = srcBuf.readInt32( ref iProp_use_count);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = srcBuf.readInt32( ref iSnatch_type);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = srcBuf.readInt32( ref iSource_count);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

            //for host count
            if (0 > iSource_count)
            {
                // This check runs after the count is read and before any item is read, so an
                // out-of-range count from the buffer stops the read without touching
                // astSource_item_list.
                return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }
            if (5 < iSource_count)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }

			// Fills the preallocated items in place; items at index iSource_count and above keep
			// their previous contents.
			for (int i = 0; i < iSource_count; i++)
			{
				iRet = astSource_item_list[i].unpack(ref srcBuf,cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}

			iRet = srcBuf.readInt32( ref iDaily_used_limit);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			return iRet;
		}

		public TdrError.ErrorType load( ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if ((null == buffer) ||
			     (0 == buffer.GetLength(0)) ||
			     (size > buffer.GetLength(0)))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf( ref buffer, size );

			TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();

			return iRet;
		}

		/// <summary>
		/// Reads the fixed-width layout: no icon length prefix, and no range check on
		/// iSource_count.
		/// </summary>
		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
		{
            // Called before anything else on the reader; the integer fields are then read in the
            // same order as in unpack.
            srcBuf.disableEndian();

			TdrError.ErrorType iRet				= TdrError.ErrorType.TDR_NO_ERROR;
			
			// The icon is always read as the full 128 bytes, without the terminator and length
			// checks that unpack makes.
			int _nCount_szIcon = 128;

			if((0 == cutVer) || (CURRVERSION < cutVer))
            {
                cutVer    = CURRVERSION;
            }

			// 判定是否能兼容指定的版本。
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			iRet = srcBuf.readInt32( ref iProp_id);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = srcBuf.readInt32( ref iName_id);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = srcBuf.readInt32( ref iProp_type);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = srcBuf.readInt32( ref iProp_describe);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = srcBuf.readInt32( ref iIQuality);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = srcBuf.readInt32( ref iIs_stack);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = srcBuf.readInt32( ref iStack_count);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = srcBuf.readInt32( ref iIs_only);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = srcBuf.readInt32( ref iIs_sell);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = srcBuf.readInt32( ref iMoney_type);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = srcBuf.readInt32( ref iIs_use);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = srcBuf.readInt32( ref iNeeded_level);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = srcBuf.readInt32( ref iPrice_sale);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = srcBuf.readCString(ref szIcon, _nCount_szIcon);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = srcBuf.readInt32( ref iProp_use_type);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = srcBuf.readInt32( ref iProp_use_param);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = srcBuf.readInt32( ref iProp_use_count);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = srcBuf.readInt32( ref iSnatch_type);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = srcBuf.readInt32( ref iSource_count);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			// Loads all five items whatever iSource_count holds, so the input always contains five
			// item records, and the count read just before does not steer this loop.
			for (int i = 0; i < 5; i++)
			{
				iRet = astSource_item_list[i].load(ref srcBuf,cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}

			iRet = srcBuf.readInt32( ref iDaily_used_limit);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			return iRet;
		}
		
		public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
			TdrVisualBuf destBuf = new TdrVisualBuf();
			// The text is copied out even when visualize fails, so the caller may get a partial
			// listing along with the error.
			TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
			buffer = destBuf.getVisualBuf();
			return iRet;
		}
		
		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iProp_id]", "{0:d}", iProp_id);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iName_id]", "{0:d}", iName_id);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iProp_type]", "{0:d}", iProp_type);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iProp_describe]", "{0:d}", iProp_describe);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIQuality]", "{0:d}", iIQuality);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIs_stack]", "{0:d}", iIs_stack);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iStack_count]", "{0:d}", iStack_count);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIs_only]", "{0:d}", iIs_only);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIs_sell]", "{0:d}", iIs_sell);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iMoney_type]", "{0:d}", iMoney_type);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIs_use]", "{0:d}", iIs_use);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iNeeded_level]", "{0:d}", iNeeded_level);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iPrice_sale]", "{0:d}", iPrice_sale);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			// The icon is printed through printString rather than printVariable.
			iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szIcon]", szIcon);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iProp_use_type]", "{0:d}", iProp_use_type);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iProp_use_param]", "{0:d}", iProp_use_param);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iProp_use_count]", "{0:d}", iProp_use_count);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iSnatch_type]", "{0:d}", iSnatch_type);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iSource_count]", "{0:d}", iSource_count);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

            //for host count
            if (0 > iSource_count)
            {
                // The count has already been printed when it is checked, so an out-of-range count
                // shows in the output and then ends the listing with an error.
                return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }
            if (5 < iSource_count)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }

			for (int i = 0; i < iSource_count; i++)
			{
				// Null elements are skipped without a header line. The constructor fills all five,
				// so this applies only if an element was later set to null.
				if (null == astSource_item_list[i])
				{
					continue;
				}
				// Prints a header naming the array and the index i before the item's own fields.
				iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astSource_item_list]", i, true);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
				// A negative indent is passed to the item unchanged, while a non-negative one is
				// raised by 1 so the item's fields sit one level deeper: indent 2 becomes 3.
				if (0 > indent)
				{
					iRet = astSource_item_list[i].visualize( ref destBuf, indent, separator);
				}
				else
				{
					iRet = astSource_item_list[i].visualize( ref destBuf, indent + 1, separator);
				}
				
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
				
				
			}

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iDaily_used_limit]", "{0:d}", iDaily_used_limit);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			return iRet;
		}

		/// <summary>
		/// Validates the array length and size, then ends with TDR_ERR_HAVE_NOT_SET_SIZEINFO from
		/// the overload below.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
			if ((buffer.GetLength(0) == 0) ||
			     (size > buffer.GetLength(0)))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

			TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);

			return iRet;
		}

		public TdrError.ErrorType getSizeInfo( TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			//do not have sizeinfo
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
		
		public int		iProp_id;
		public int		iName_id;
		public int		iProp_type;
		public int		iProp_describe;
		public int		iIQuality;
		public int		iIs_stack;
		public int		iStack_count;
		public int		iIs_only;
		public int		iIs_sell;
		public int		iMoney_type;
		public int		iIs_use;
		public int		iNeeded_level;
		public int		iPrice_sale;
		/// <summary>
		/// Icon string stored with a zero terminator in a 128-byte array; pack and unpack accept at
		/// most 127 text bytes plus the terminator.
		/// </summary>
		public byte[]		szIcon;
		public int		iProp_use_type;
		public int		iProp_use_param;
		public int		iProp_use_count;
		public int		iSnatch_type;
		/// <summary>
		/// Number of astSource_item_list entries that pack, unpack and visualize use; they accept
		/// only 0 through 5.
		/// </summary>
		public int		iSource_count;
		/// <summary>
		/// Five-element array created in the constructor. Its length, not iSource_count, decides
		/// how many items load reads.
		/// </summary>
		public QMSourceItem[]		astSource_item_list;
		public int		iDaily_used_limit;
	};
	

}
