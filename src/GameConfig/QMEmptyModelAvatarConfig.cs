/*
 * Holds six 32-bit integers (a hero id, a class id and four show ids) and converts them to and
 * from byte buffers through tsf4g_tdr_csharp. The byte-array overloads of pack, unpack and load
 * validate the array, wrap it in a TdrWriteBuf or TdrReadBuf and delegate to the stream overloads.
 * Those write or read the six fields in declaration order with writeInt32 or readInt32, stopping
 * at the first library error and returning its code. There are no strings, arrays or count fields,
 * so no length checks occur beyond the buffer's own. Load reads the same order as unpack after
 * calling disableEndian on the reader.
 */
using System;

namespace GameConfig
{
	public class QMEmptyModelAvatarConfig : tsf4g_csharp_interface
	{
		//英雄ID
		public Int32	iHero_id;
		//英雄职业ID
		public Int32	iHeroClassID;
		//头
		public Int32	iShow_id_head;
		//武器
		public Int32	iShow_id_weapon;
		//衣服
		public Int32	iShow_id_coat;
		//裤子
		public Int32	iShow_id_k;
		/// <summary>
		/// Nothing to allocate, because every field is an Int32 that starts at 0.
		/// </summary>
		public QMEmptyModelAvatarConfig()
		{
		}
	
		/// <summary>
		/// A cutVer of 0, or one above CURRVERSION, is clamped to CURRVERSION, and one below
		/// BASEVERSION is refused. With both at 1, every accepted call runs as version 1.
		/// </summary>
		public static readonly UInt32 BASEVERSION = 1;
		public static readonly UInt32 CURRVERSION = 1;
	
		/// <summary>
		/// Reports success without touching any field.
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
			// Returns TDR_ERR_INVALID_BUFFER_PARAMETER for a null or empty array, or a size beyond
			// its length. Otherwise the writer covers only the first size bytes.
			if( buffer == null || 
				0 == buffer.GetLength(0) || 
				size > buffer.GetLength(0) )
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);
			
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
			// buffer and usedSize are replaced only when packing succeeds. After an error the
			// caller's values stay as they were.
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
		
			if( 0==cutVer || CURRVERSION < cutVer )
			{
				cutVer = CURRVERSION;
			}
		
			if( BASEVERSION > cutVer )
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
		
		
			// The order of these writes is the wire order that unpack and load read back.
			// Reordering any pair here without doing the same there would swap the values on the
			// reading side.
			iRet = destBuf.writeInt32(iHero_id);
			if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet )
			{
				return iRet;
			}
		
			iRet = destBuf.writeInt32(iHeroClassID);
			if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet )
			{
				return iRet;
			}
		
			iRet = destBuf.writeInt32(iShow_id_head);
			if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet )
			{
				return iRet;
			}
		
			iRet = destBuf.writeInt32(iShow_id_weapon);
			if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet )
			{
				return iRet;
			}
		
			iRet = destBuf.writeInt32(iShow_id_coat);
			if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet )
			{
				return iRet;
			}
		
			iRet = destBuf.writeInt32(iShow_id_k);
			if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet )
			{
				return iRet;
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
		
			// usedSize reports the bytes consumed even when unpack stopped on an error, so a
			// caller can see how far the read got.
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
		
			// Reads in the order pack writes. If the buffer runs short, the reader's error is
			// returned and the fields after that point keep their previous values.
			iRet = srcBuf.readInt32(ref iHero_id);
			if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet )
			{
				return iRet;
			}
		
			iRet = srcBuf.readInt32(ref iHeroClassID);
			if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet )
			{
				return iRet;
			}
		
			iRet = srcBuf.readInt32(ref iShow_id_head);
			if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet )
			{
				return iRet;
			}
		
			iRet = srcBuf.readInt32(ref iShow_id_weapon);
			if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet )
			{
				return iRet;
			}
		
			iRet = srcBuf.readInt32(ref iShow_id_coat);
			if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet )
			{
				return iRet;
			}
		
			iRet = srcBuf.readInt32(ref iShow_id_k);
			if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet )
			{
				return iRet;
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
			// The reader's disableEndian is called before the first read. The field order and
			// checks after this match unpack.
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
		
			iRet = srcBuf.readInt32(ref iHero_id);
			if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet )
			{
				return iRet;
			}
		
			iRet = srcBuf.readInt32(ref iHeroClassID);
			if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet )
			{
				return iRet;
			}
		
			iRet = srcBuf.readInt32(ref iShow_id_head);
			if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet )
			{
				return iRet;
			}
		
			iRet = srcBuf.readInt32(ref iShow_id_weapon);
			if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet )
			{
				return iRet;
			}
		
			iRet = srcBuf.readInt32(ref iShow_id_coat);
			if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet )
			{
				return iRet;
			}
		
			iRet = srcBuf.readInt32(ref iShow_id_k);
			if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet )
			{
				return iRet;
			}
		
			return iRet; 
		}	
	
		public tsf4g_tdr_csharp.TdrError.ErrorType visualize(
				ref string buffer, int indent, char separator)
		{
			// A fresh visual buffer is filled and its text returned in buffer, including partial
			// text if a print failed.
			tsf4g_tdr_csharp.TdrVisualBuf destBuf = new tsf4g_tdr_csharp.TdrVisualBuf();
			
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
			
			buffer = destBuf.getVisualBuf();
			
			return iRet;
		}
	
		public tsf4g_tdr_csharp.TdrError.ErrorType visualize(
				ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, 
				int indent, char separator)
		{	
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
		
		
			// Each field is printed as its bracketed name and a decimal value ("{0:d}"), using the
			// caller's indent and separator.
			iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, 
												"[iHero_id]","{0:d}",iHero_id);
			if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet )
			{
				return iRet;
			}
		
			iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, 
												"[iHeroClassID]","{0:d}",iHeroClassID);
			if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet )
			{
				return iRet;
			}
		
			iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, 
												"[iShow_id_head]","{0:d}",iShow_id_head);
			if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet )
			{
				return iRet;
			}
		
			iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, 
												"[iShow_id_weapon]","{0:d}",iShow_id_weapon);
			if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet )
			{
				return iRet;
			}
		
			iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, 
												"[iShow_id_coat]","{0:d}",iShow_id_coat);
			if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet )
			{
				return iRet;
			}
		
			iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, 
												"[iShow_id_k]","{0:d}",iShow_id_k);
			if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet )
			{
				return iRet;
			}
			// Ends with the last print's code, which is TDR_NO_ERROR if every line was written.
			return iRet;
		
		}
	
		public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(
				Byte[] 	buffer, int size, ref UInt32 sizeInfo)
		{
			// Only validates the array; the overload below always returns
			// TDR_ERR_HAVE_NOT_SET_SIZEINFO and never writes sizeInfo.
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
