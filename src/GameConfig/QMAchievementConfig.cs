/*
 * Describes one achievement record and converts it to and from bytes and text. The record holds
 * integer ids, a fixed 128-byte zero-terminated icon name and up to 25 nested
 * QMSmallAchievementItem entries. pack writes, in order: three integers; the icon as a 4-byte
 * length prefix, its bytes and a terminating zero; three more integers including the count; then
 * only the first count items. unpack reads that same layout back and checks the prefix against
 * where the string's zero actually falls. load reads the icon with no prefix and always reads all
 * 25 items. The byte-array overloads only wrap the array and delegate to the buffer overloads.
 */
namespace GameConfig
{
	using tsf4g_tdr_csharp;
	
	public class QMAchievementConfig : tsf4g_csharp_interface
	{
		public static readonly uint BASEVERSION = 1;
	
		public static readonly uint CURRVERSION = 1;
		
		public int iAchievementId;
	
		public int iModule;
	
		public int iType;
	
		/// <summary>
		/// Fixed 128-byte array allocated by the constructor and handled as a zero-terminated
		/// string, so at most 127 characters fit.
		/// </summary>
		public byte[] szIcon;
	
		public int iNameId;
	
		public int iDescribeId;
	
		/// <summary>
		/// Number of leading entries in astSmallAchievementList that pack, unpack and visualize
		/// use; it must be 0 to 25.
		/// </summary>
		public int iSmallAchievementCount;
	
		public QMSmallAchievementItem[] astSmallAchievementList;
	
		/// <summary>
		/// Preallocates all 25 item slots, so nested pack, unpack and load calls always have an
		/// object to work on.
		/// </summary>
		public QMAchievementConfig()
		{
			szIcon = new byte[128];
			astSmallAchievementList = new QMSmallAchievementItem[25];
			for (int i = 0;i < 25;i++)
			{
				astSmallAchievementList[i] = new QMSmallAchievementItem();
			}
		}
		
		
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			return iRet;
		}
		
		//! pack
		public TdrError.ErrorType pack( ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (buffer == null || buffer.GetLength(0) == 0 || size > (buffer.GetLength(0))) return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		
			TdrWriteBuf destBuf_ = new TdrWriteBuf( ref buffer, size);
		
			TdrError.ErrorType iRet = pack( ref destBuf_, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
			{
				buffer = destBuf_.getBeginPtr();
				usedSize = destBuf_.getUsedSize();
			}
		
			return iRet;
		}
		
		//! pack
		public TdrError.ErrorType pack( ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (0 == cutVer || CURRVERSION < cutVer) cutVer = CURRVERSION;
			if (BASEVERSION > cutVer) return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			iRet = destBuf.writeInt32( iAchievementId);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
			iRet = destBuf.writeInt32( iModule);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
			iRet = destBuf.writeInt32( iType);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
			// Records where the length prefix belongs, reserves 4 bytes for it, then records where
			// the string starts, so the prefix can be filled in once the length is known.
			int nOldSize_szIcon = destBuf.getUsedSize();
			iRet = destBuf.reserve (4);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
			
			int nOldSize_szIcon_ = destBuf.getUsedSize();
			int szIcon_StrLen = TdrTypeUtil.cstrlen( szIcon);
			
			// A length of 128 or more leaves no room for the terminating zero in the 128-byte
			// field, so pack rejects it.
			if (szIcon_StrLen >= 128) return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			
			iRet = destBuf.writeCString( szIcon, szIcon_StrLen);
			
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
			
			// The terminator is written explicitly, so the prefix counts it: an icon "abc" writes
			// 3 bytes plus the zero, giving a prefix of 4.
			iRet = destBuf.writeUInt8( 0);
			
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
			
			
			uint szIcon_SizeInfo = (uint)(destBuf.getUsedSize() - nOldSize_szIcon_);
			
			// Back-fills the reserved slot at the offset recorded before the reserve call.
			iRet = destBuf.writeUInt32 (szIcon_SizeInfo, nOldSize_szIcon);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
			iRet = destBuf.writeInt32( iNameId);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
			iRet = destBuf.writeInt32( iDescribeId);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
			// The count is written before it is range-checked, so a count outside 0 to 25 fails
			// after its bytes are already in the buffer.
			iRet = destBuf.writeInt32( iSmallAchievementCount);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
		
			if (0 > iSmallAchievementCount) return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
		
			if (25 < iSmallAchievementCount) return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
		
			// Only the first iSmallAchievementCount items are written; for example, count 3 writes
			// items 0 to 2 and leaves the other 22 slots out.
			for (int i = 0; i < iSmallAchievementCount; ++i)
			{
				iRet = astSmallAchievementList[i].pack( ref destBuf, cutVer);
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return iRet;
				}
			}
			return iRet;
		}
		
		
		//! unpack
		public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (buffer == null || buffer.GetLength(0) == 0 || size > (buffer.GetLength(0))) return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		
			TdrReadBuf srcBuf_ = new TdrReadBuf( ref buffer, size);
		
			TdrError.ErrorType iRet = unpack( ref srcBuf_, cutVer);
		
			usedSize = srcBuf_.getUsedSize();
		
			return iRet;
		}
		
		//! unpack
		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (0 == cutVer || CURRVERSION < cutVer) cutVer = CURRVERSION;
			if (BASEVERSION > cutVer) return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			iRet = srcBuf.readInt32( ref iAchievementId);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
			iRet = srcBuf.readInt32( ref iModule);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
			iRet = srcBuf.readInt32( ref iType);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
			uint szIcon_SizeInfo_ = 0;
			iRet = srcBuf.readUInt32 (ref szIcon_SizeInfo_);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
			// The prefix must fit both the remaining input and the 128-byte field. It must also be
			// at least 1, so that szIcon[prefix - 1] below stays in range.
			if ((int)szIcon_SizeInfo_ > srcBuf.getLeftSize()) return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
			if ((int)szIcon_SizeInfo_> szIcon.GetLength(0)) return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			if (1 > szIcon_SizeInfo_)  return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
	
			
			iRet = srcBuf.readCString( ref szIcon,(int) (szIcon_SizeInfo_));
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
			
			// The last byte read must be zero, and the first zero must be that same byte. "abc\0"
			// with prefix 4 passes. "ab\0\0" with prefix 4 fails because cstrlen + 1 gives 3.
			if (szIcon[szIcon_SizeInfo_-1] != 0) return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			
			int szIcon_StrLen = TdrTypeUtil.cstrlen (szIcon) + 1;
			if (szIcon_SizeInfo_ != szIcon_StrLen) return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			
			iRet = srcBuf.readInt32( ref iNameId);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
			iRet = srcBuf.readInt32( ref iDescribeId);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
			iRet = srcBuf.readInt32( ref iSmallAchievementCount);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
		
			// The count is checked against the 25 slots before any item is read, and only that
			// many items are taken from the stream, matching pack.
			if (0 > iSmallAchievementCount) return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
		
			if (25 < iSmallAchievementCount) return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
		
			for (int i = 0 ; i < iSmallAchievementCount ; i++)
			{
				iRet = astSmallAchievementList[i].unpack( ref srcBuf, cutVer);
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return iRet;
				}
			}
			return iRet;
		}
		
		//! load
		public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (buffer == null || buffer.GetLength(0) == 0 || size > (buffer.GetLength(0))) return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		
			TdrReadBuf srcBuf_ = new TdrReadBuf( ref buffer, size);
		
			TdrError.ErrorType iRet = load( ref srcBuf_, cutVer);
		
			usedSize = srcBuf_.getUsedSize();
		
			return iRet;
		}
		
		//! load
		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
		{
			srcBuf.disableEndian();
		
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (0 == cutVer || CURRVERSION < cutVer) cutVer = CURRVERSION;
			if (BASEVERSION > cutVer) return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			iRet = srcBuf.readInt32( ref iAchievementId);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
			iRet = srcBuf.readInt32( ref iModule);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
			iRet = srcBuf.readInt32( ref iType);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
		
			{
				// load expects no length prefix before the icon, unlike unpack, and reads it with
				// a 128-byte limit; bytes produced by pack carry that prefix.
				int szIcon_MaxSize_ = 128;
				
				iRet = srcBuf.readCString( ref szIcon, szIcon_MaxSize_);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
				
			}
			
			
			iRet = srcBuf.readInt32( ref iNameId);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
			iRet = srcBuf.readInt32( ref iDescribeId);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
			// The count is read but not checked or used here: all 25 items are loaded whatever its
			// value.
			iRet = srcBuf.readInt32( ref iSmallAchievementCount);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
			for (int i = 0; i < 25; ++i)
			{
				iRet = astSmallAchievementList[i].load( ref srcBuf, cutVer);
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return iRet;
				}
			}
			return iRet;
		}
		
		
		//! visualize
		public TdrError.ErrorType visualize( ref string buffer, int indent, char separator)
		{
			TdrVisualBuf dest_ = new TdrVisualBuf();
		
			TdrError.ErrorType iRet = visualize( ref dest_, indent, separator);
			buffer = dest_.getVisualBuf();
		
			return iRet;
		}
		
		//! visualize
		public TdrError.ErrorType visualize( ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			
			iRet = TdrBufUtil.printVariable( ref destBuf, indent, separator, "[iAchievementId]", "{0:d}",
						iAchievementId);
		
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
			
			iRet = TdrBufUtil.printVariable( ref destBuf, indent, separator, "[iModule]", "{0:d}",
						iModule);
		
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
			
			iRet = TdrBufUtil.printVariable( ref destBuf, indent, separator, "[iType]", "{0:d}",
						iType);
		
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
			
			iRet = TdrBufUtil.printString( ref destBuf, indent, separator, "[szIcon]",
								szIcon);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
		
			iRet = TdrBufUtil.printVariable( ref destBuf, indent, separator, "[iNameId]", "{0:d}",
						iNameId);
		
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
			
			iRet = TdrBufUtil.printVariable( ref destBuf, indent, separator, "[iDescribeId]", "{0:d}",
						iDescribeId);
		
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
			
			iRet = TdrBufUtil.printVariable( ref destBuf, indent, separator, "[iSmallAchievementCount]", "{0:d}",
						iSmallAchievementCount);
		
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
			
			// The same 0 to 25 check runs only after the count has been printed, so an
			// out-of-range count still appears in the output before the error.
			if (0 > iSmallAchievementCount) return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
		
			if (25 < iSmallAchievementCount) return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
		
			for (int i = 0; i < iSmallAchievementCount; i ++)
			{
				// Null slots are skipped, so a slot a caller set to null drops out of the output
				// without an error.
				if (null == astSmallAchievementList[i]) continue;
				// Prints an index header for item i, then the item one level deeper; a negative
				// indent is passed to the item unchanged instead of being incremented.
				iRet = TdrBufUtil.printVariable( ref destBuf, indent, separator, "[astSmallAchievementList]", i, true);
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR) return iRet;
				if (0 > indent)
				{
					iRet = astSmallAchievementList[i].visualize( ref destBuf, indent, separator);
				}
				else
				{
					iRet = astSmallAchievementList[i].visualize( ref destBuf, indent + 1, separator);
				}
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)  return iRet;
			}
			return iRet;
		}
		
		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
			if (buffer.GetLength(0) == 0 || size > (buffer.GetLength(0))) return  TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			TdrReadBuf src = new TdrReadBuf( ref buffer, size);
			TdrError.ErrorType iRet = getSizeInfo( src, ref sizeInfo);
			return iRet;
		}
		
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			// No size field is defined for this record, so the query always reports
			// TDR_ERR_HAVE_NOT_SET_SIZEINFO and leaves sizeInfo unchanged.
			return  TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		
		}
	}
}
