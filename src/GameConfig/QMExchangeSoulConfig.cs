/*
 * Holds five 32-bit integer fields and moves them between memory, the TDR binary format and
 * readable text. Each byte-array entry point checks the buffer, wraps it in a TdrWriteBuf or
 * TdrReadBuf, and hands off to the overload of the same name. That overload settles the cut
 * version, then writes or reads the fields strictly in declaration order and stops at the first
 * code other than TDR_NO_ERROR. The visualize pair prints the same fields in that order, and
 * getSizeInfo only reports that no size info is set.
 */
using System;

using tsf4g_tdr_csharp;

namespace GameConfig
{
	public class QMExchangeSoulConfig : tsf4g_csharp_interface 
	{
		/// <summary>
		/// BASEVERSION and CURRVERSION bound the accepted cut version; with both at 1, every pack,
		/// unpack and load works at version 1.
		/// </summary>
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
		public Int32 iISoureceID; /* 资源ID */
		public Int32 iISourceCount; /* 资源数量 */
		public Int32 iIDesID; /* 要转换为的资源ID */
		public Int32 iIDesCount; /* 要转换为的资源数量 */
		public Int32 iIUnlockLv; /* 解锁等级 */
		public QMExchangeSoulConfig()
		{
		}
		/// <summary>
		/// All fields are value types, so there is nothing to set up and construct always reports
		/// success.
		/// </summary>
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;		
			return iRet;
		}
		/// <summary>
		/// Rejects a null or empty buffer, or a size larger than the array, before anything is
		/// written. On success, buffer is replaced with what getBeginPtr returns and usedSize is
		/// set to the bytes written; on failure both stay as passed in.
		/// </summary>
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
		/// A cutVer of 0 or above CURRVERSION falls back to CURRVERSION, so 0 becomes 1 and 5
		/// becomes 1; while both constants are 1, the BASEVERSION check below then passes for every
		/// input.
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
			// The order of these writes is the wire layout; unpack and load read in the same
			// order, so reordering one without the others shifts every later field.
			iRet = destBuf.writeInt32( iISoureceID );
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return iRet;	
			}

			iRet = destBuf.writeInt32( iISourceCount );
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return iRet;	
			}

			iRet = destBuf.writeInt32( iIDesID );
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return iRet;	
			}

			iRet = destBuf.writeInt32( iIDesCount );
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return iRet;	
			}

			iRet = destBuf.writeInt32( iIUnlockLv );
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return iRet;	
			}

			return iRet;
		}
		/// <summary>
		/// Unlike pack, this sets usedSize even when unpacking fails, giving what the read buffer
		/// counted up to the failing read.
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
		/// Reads go straight into the fields, so if a read fails partway, earlier fields hold the
		/// new values and later ones keep their old ones.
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
			iRet = srcBuf.readInt32( ref iISoureceID );
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return iRet;	
			}

			iRet = srcBuf.readInt32( ref iISourceCount );
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return iRet;	
			}

			iRet = srcBuf.readInt32( ref iIDesID );
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return iRet;	
			}

			iRet = srcBuf.readInt32( ref iIDesCount );
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return iRet;	
			}

			iRet = srcBuf.readInt32( ref iIUnlockLv );
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return iRet;	
			}

			return iRet;
		}
		/// <summary>
		/// Same buffer checks and usedSize handling as unpack, but the reading goes through load.
		/// </summary>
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
		/// disableEndian is called before any read so that it covers every field; after that the
		/// read sequence matches unpack.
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
			iRet = srcBuf.readInt32( ref iISoureceID );
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return iRet;	
			}

			iRet = srcBuf.readInt32( ref iISourceCount );
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return iRet;	
			}

			iRet = srcBuf.readInt32( ref iIDesID );
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return iRet;	
			}

			iRet = srcBuf.readInt32( ref iIDesCount );
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return iRet;	
			}

			iRet = srcBuf.readInt32( ref iIUnlockLv );
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return iRet;	
			}

			return iRet;
		}
		/// <summary>
		/// Builds a fresh TdrVisualBuf, and buffer receives its text even if a print step failed
		/// partway.
		/// </summary>
		public TdrError.ErrorType visualize( ref string buffer, int indent, char separator )
		{
			TdrVisualBuf destBuf = new TdrVisualBuf();
			TdrError.ErrorType iRet = visualize( ref destBuf, indent, separator );
			buffer = destBuf.getVisualBuf();

			return iRet;
		}
		/// <summary>
		/// Prints one "[name]" entry per field as a decimal, in the same order as the wire layout.
		/// </summary>
		public TdrError.ErrorType visualize( ref TdrVisualBuf destBuf, int indent, char separator )
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
				iRet = TdrBufUtil.printVariable( ref destBuf, indent, separator, "[iISoureceID]", "{0:d}", iISoureceID);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return iRet;	
			}

				iRet = TdrBufUtil.printVariable( ref destBuf, indent, separator, "[iISourceCount]", "{0:d}", iISourceCount);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return iRet;	
			}

				iRet = TdrBufUtil.printVariable( ref destBuf, indent, separator, "[iIDesID]", "{0:d}", iIDesID);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return iRet;	
			}

				iRet = TdrBufUtil.printVariable( ref destBuf, indent, separator, "[iIDesCount]", "{0:d}", iIDesCount);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return iRet;	
			}

				iRet = TdrBufUtil.printVariable( ref destBuf, indent, separator, "[iIUnlockLv]", "{0:d}", iIUnlockLv);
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
