/*
 * Holds one record made of an integer id, a zero-terminated name of up to 127 bytes, a bone count
 * and up to 100 nested QMEquipShowInfo entries, and moves it between objects and byte buffers
 * through tsf4g_tdr_csharp. Each byte-array overload of pack, unpack and load checks the buffer,
 * wraps it in a TdrWriteBuf or TdrReadBuf, and calls the matching stream overload. That overload
 * writes or reads the fields in a fixed order (id, name, count, then each nested entry through its
 * own pack, unpack or load). Unpack reads the length-prefixed form that pack writes, while load
 * reads a fixed-width form with a 128-byte name and all 100 entries. Failures come back as the
 * first non-success TdrError code, not as exceptions.
 */
using System;

namespace GameConfig
{
	public class QMAvatarConfig : tsf4g_csharp_interface
	{
		//物品ID
		public Int32	iShow_id;
		//物品name
		public Byte[]	szEquip_name;
		//骨骼个数
		public Int32	iBone_count;
		//对应的骨骼信息
		public QMEquipShowInfo[]	astArrBoneConf;
		/// <summary>
		/// Allocates the 128-byte name array and fills all 100 bone slots up front, so the
		/// serialization loops can index any slot below the count without allocating.
		/// </summary>
		public QMAvatarConfig()
		{
			szEquip_name = new Byte[128];
			astArrBoneConf = new QMEquipShowInfo[100];
			for (int i = 0; i < 100; i++)
			{
				astArrBoneConf[i] = new QMEquipShowInfo();
			}
		}
	
		/// <summary>
		/// A requested cutVer of 0, or one above CURRVERSION, is clamped to CURRVERSION. One below
		/// BASEVERSION is refused. With both at 1, every accepted call runs as version 1.
		/// </summary>
		public static readonly UInt32 BASEVERSION = 1;
		public static readonly UInt32 CURRVERSION = 1;
	
		/// <summary>
		/// Changes nothing and reports success, because the constructor has already set up both
		/// arrays.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType construct()
		{
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
			return iRet;
		
		}
	
		public tsf4g_tdr_csharp.TdrError.ErrorType pack(
				ref Byte[] 	buffer, int size, 
				ref int usedSize, UInt32 cutVer)
		{
			// Rejects a null or empty array, or a size larger than the array, before the writer is
			// built over its first size bytes.
			if( buffer == null || 
				0 == buffer.GetLength(0) || 
				size > buffer.GetLength(0) )
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);
			
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
			// Only on success are buffer and usedSize replaced with the writer's start buffer and
			// byte count. On error the caller's values are left as they were.
			if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == iRet)
			{		
				buffer = destBuf.getBeginPtr();				
		
				usedSize = destBuf.getUsedSize();				
			}
		
			return iRet;
		}
	
		public tsf4g_tdr_csharp.TdrError.ErrorType pack(
				ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, 
				UInt32 cutVer)
		{
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;	
		
			// A cutVer of 0 means the current version, and any newer value than this type knows is
			// treated the same way.
			if( 0==cutVer || CURRVERSION < cutVer )
			{
				cutVer = CURRVERSION;
			}
		
			if( BASEVERSION > cutVer )
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
		
		
			iRet = destBuf.writeInt32(iShow_id);
			if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet )
			{
				return iRet;
			}
		
			// Records where the name's 4-byte length prefix goes and reserves it now. The prefix
			// is written back after the string, once its length is known.
			Int32 iCurUsedSizeForData_szEquip_name = destBuf.getUsedSize();
			iRet = destBuf.reserve(sizeof(uint));
			if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
		
			Int32 iCurUsedSize_szEquip_name = destBuf.getUsedSize();
			Int32 iRefNum_szEquip_name = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(szEquip_name);
			// Leaves room for the terminator inside the 128-byte array, so a cstrlen of 127 is the
			// largest name accepted.
			if (128 <= iRefNum_szEquip_name)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
			iRet = destBuf.writeCString(szEquip_name, iRefNum_szEquip_name);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			// The terminating zero is written separately, because writeCString is given only the
			// cstrlen bytes.
			iRet = destBuf.writeUInt8(((byte)0));
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			// The prefix counts the name bytes plus the terminator. For "abc", cstrlen is 3, four
			// bytes follow the reserved slot, and 4 is written back at the saved offset.
			Int32 iCutOffset_szEquip_name   = destBuf.getUsedSize() - iCurUsedSize_szEquip_name;
			iRet = destBuf.writeUInt32((uint)(iCutOffset_szEquip_name), iCurUsedSizeForData_szEquip_name);
			if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
		
			iRet = destBuf.writeInt32(iBone_count);
			if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet )
			{
				return iRet;
			}
		
			// Only the first iBone_count entries are packed, so the count must lie in 0..100, the
			// size of astArrBoneConf.
			if (0 > iBone_count)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
			}
			if (100 < iBone_count)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
		
			for( int i = 0; i < iBone_count; i++ )
			{
				iRet = astArrBoneConf[i].pack(ref destBuf, cutVer);
			
				if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet )
				{
					return iRet;
				}
			}
		
			return iRet; 
		}	
	
		public tsf4g_tdr_csharp.TdrError.ErrorType unpack(
				ref Byte[] 	buffer, 
				int size, ref int usedSize, UInt32 cutVer)
		{
			if( buffer == null || 
				0 == buffer.GetLength(0) || 
				size > buffer.GetLength(0) )
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
		
			tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
		
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
		
			// usedSize reports how far the reader got even when unpacking stopped on an error.
			usedSize = srcBuf.getUsedSize();
		
			return iRet;
		}
	
		public tsf4g_tdr_csharp.TdrError.ErrorType unpack(
				ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, UInt32 cutVer)
		{
		
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
		
			if( 0 == cutVer || CURRVERSION < cutVer )
			{
				cutVer = CURRVERSION;
			}
		
			if( BASEVERSION > cutVer )
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
		
			iRet = srcBuf.readInt32(ref iShow_id);
			if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet )
			{
				return iRet;
			}
		
			// This is the prefix pack wrote, which includes the terminator.
			uint unSzEquip_nameLen = 0;
			iRet = srcBuf.readUInt32(ref unSzEquip_nameLen);
			if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet )
			{
				return iRet;
			}
		
			
			// The length must fit both the unread bytes and the 128-byte name array. It must also
			// be at least 1, so there is room for the terminator.
			if( unSzEquip_nameLen > srcBuf.getLeftSize() )
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
			}
			
			if( unSzEquip_nameLen > szEquip_name.GetLength(0))
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
			if (1 > unSzEquip_nameLen)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
			}
			iRet = srcBuf.readCString(ref szEquip_name, (int)unSzEquip_nameLen);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			// The last byte read must be zero, and cstrlen + 1 must equal the prefix, so a zero
			// inside the string is refused as well. "abc\0" with prefix 4 passes; "ab\0c\0" with
			// prefix 5 gives 3 and fails.
			if (0 != szEquip_name[unSzEquip_nameLen-1])
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}
			int iStrLen_szEquip_name = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(szEquip_name) + 1;
			if (unSzEquip_nameLen != iStrLen_szEquip_name)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}
		
			iRet = srcBuf.readInt32(ref iBone_count);
			if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet )
			{
				return iRet;
			}
		
			// The same 0..100 bounds as pack, checked before the loop indexes astArrBoneConf.
			if (0 > iBone_count)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
			}
			if (100 < iBone_count)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
		
			for( int i = 0; i < iBone_count; i++ )
			{
				iRet = astArrBoneConf[i].unpack(ref srcBuf, cutVer);
			
				if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet )
				{
					return iRet;
				}
			}
		
			return iRet; 
		}
	
		public tsf4g_tdr_csharp.TdrError.ErrorType load(
				ref Byte[] 	buffer, int size, 
				ref int usedSize, UInt32 cutVer)
		{
			if( buffer == null || 
				0 == buffer.GetLength(0) || 
				size > buffer.GetLength(0) )
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
		
			tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
		
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
		
			usedSize = srcBuf.getUsedSize();
		
			return iRet;
		}
	
		public tsf4g_tdr_csharp.TdrError.ErrorType load(
				ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, UInt32 cutVer)
		{
			// Load differs from unpack in calling disableEndian on the reader before anything is
			// read.
			srcBuf.disableEndian();
		
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
		
			if( 0 == cutVer || CURRVERSION < cutVer )
			{
				cutVer = CURRVERSION;
			}
		
			if( BASEVERSION > cutVer )
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
		
			iRet = srcBuf.readInt32(ref iShow_id);
			if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet )
			{
				return iRet;
			}
		
			// In this layout the name always occupies 128 bytes, with no length prefix and no
			// terminator check.
			int unSzEquip_nameLen = 128;
			iRet = srcBuf.readCString(ref szEquip_name, (int)unSzEquip_nameLen);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
		
			iRet = srcBuf.readInt32(ref iBone_count);
			if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet )
			{
				return iRet;
			}
		
			// Reads all 100 slots whatever iBone_count holds, because the fixed layout stores
			// every slot. The count is read but not range-checked here.
			for( int i = 0; i < 100; i++ )
			{
				iRet = astArrBoneConf[i].load(ref srcBuf, cutVer);
			
				if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet )
				{
					return iRet;
				}
			}
		
			return iRet; 
		}	
	
		public tsf4g_tdr_csharp.TdrError.ErrorType visualize(
				ref string buffer, int indent, char separator)
		{
			tsf4g_tdr_csharp.TdrVisualBuf destBuf = new tsf4g_tdr_csharp.TdrVisualBuf();
			
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
			
			// The text gathered so far is handed back even when visualize stopped early on an
			// error.
			buffer = destBuf.getVisualBuf();
			
			return iRet;
		}
	
		public tsf4g_tdr_csharp.TdrError.ErrorType visualize(
				ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, 
				int indent, char separator)
		{	
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
		
			iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, 
												"[iShow_id]","{0:d}",iShow_id);
			if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet )
			{
				return iRet;
			}
		
			iRet = tsf4g_tdr_csharp.TdrBufUtil.printString(ref destBuf, indent, separator, 
												"[szEquip_name]", szEquip_name);
			if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet )
			{
				return iRet;
			}
		
			iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, 
												"[iBone_count]","{0:d}",iBone_count);
			if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet )
			{
				return iRet;
			}
		
			// An out-of-range count ends the output with an error after the three scalar fields
			// have already been printed.
			if (0 > iBone_count)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
			}
			if (100 < iBone_count)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
		
			for ( int i = 0; i < iBone_count; i++)
			{
				// Skips a slot only if a caller has set it to null, since the constructor fills
				// every slot.
				if (null == astArrBoneConf[i])
				{
					continue;
				}
			
				iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, 
							separator, "[astArrBoneConf]", i, true);
				if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet )
				{
					return iRet;
				}
			
				// A negative indent is passed to nested entries unchanged. Otherwise they print
				// one level deeper than this record.
				if (0 > indent)
				{
					iRet = astArrBoneConf[i].visualize(ref destBuf, indent, separator);
				}
				else
				{
					iRet = astArrBoneConf[i].visualize(ref destBuf, indent + 1, separator);
				}
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}
		
			return iRet;
		
		}
	
		/// <summary>
		/// Computes no size. After checking the buffer it forwards to the overload below, which
		/// always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and leaves sizeInfo unchanged.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(
				Byte[] 	buffer, int size, ref UInt32 sizeInfo)
		{
			if( 0 == buffer.GetLength(0) || 
				size > buffer.GetLength(0) )
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
		
			tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
		
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
		
			return iRet;
		}
	
		public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(
				tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref UInt32 sizeInfo)
		{
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
	}
	
}
