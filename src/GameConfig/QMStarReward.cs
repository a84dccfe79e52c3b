/*
 * Holds two 32-bit integers, iStarCount and iRewardBoxId, and converts them to and from byte
 * buffers and a readable text form using the tsf4g_tdr_csharp buffer classes. Each byte[] entry
 * point checks the array, wraps it in a TdrWriteBuf or TdrReadBuf and hands off to the overload
 * that takes the wrapper, which does the field work. Fields are always handled star count first,
 * so packed output and unpack or load input must agree on that order.
 */
using System;

using tsf4g_tdr_csharp;

namespace GameConfig
{
	public class QMStarReward : tsf4g_csharp_interface
	{
		public QMStarReward() 
		{
		}
		public static readonly UInt32 BASEVERSION = 1;
		public static readonly UInt32 CURRVERSION = 1;
		public  TdrError.ErrorType construct()
		{
			TdrError.ErrorType  iRet = TdrError.ErrorType.TDR_NO_ERROR;
			return iRet;
		}
		
		/// <summary>
		/// Rejects a null or empty array or a size larger than the array before wrapping it. buffer
		/// and usedSize are written back only when packing succeeds, so after a failure usedSize
		/// keeps the caller's old value.
		/// </summary>
		public  TdrError.ErrorType pack( 
			ref  byte[] buffer,
			int size,
			ref  Int32 usedSize,
			UInt32 cutVer)
		{
			if ( null == buffer  || buffer.GetLength(0) == 0 || size > buffer.GetLength(0) )
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;        
			}
			
			TdrWriteBuf destBuf = new TdrWriteBuf( ref buffer,size );
			TdrError.ErrorType ret = this.pack( ref destBuf,cutVer);
			
			if ( TdrError.ErrorType.TDR_NO_ERROR == ret )
			{
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}
			
			return ret;
		}
		
		public  TdrError.ErrorType pack(
			ref  TdrWriteBuf destBuf,
			UInt32 cutVer)
		{
			TdrError.ErrorType  iRet = TdrError.ErrorType.TDR_NO_ERROR;
			
			// A cutVer of 0 or above CURRVERSION becomes CURRVERSION. With both constants at 1,
			// every input ends up as 1 (cutVer 7 becomes 1), so the too-small check below is not
			// reached with the current values.
			if ( 0 == cutVer || CURRVERSION < cutVer )
				cutVer = CURRVERSION;
			
			if ( BASEVERSION > cutVer ) 
			{
				return  TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;            
			}
			// Writing stops at the first failed write, so after an error the buffer may hold only
			// the star count.
			iRet = destBuf.writeInt32(this.iStarCount );
			
			if ( TdrError.ErrorType.TDR_NO_ERROR != iRet )
				return  iRet;
			
			iRet = destBuf.writeInt32(this.iRewardBoxId );
			
			if ( TdrError.ErrorType.TDR_NO_ERROR != iRet )
				return  iRet;
			
			return iRet;
		}
		
		
		public  TdrError.ErrorType unpack( 
			ref  byte[] buffer,
			int size,
			ref  Int32 usedSize,
			UInt32 cutVer)
		{
			if ( null == buffer  || buffer.GetLength(0) == 0 || size > buffer.GetLength(0) )
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;        
			}
			
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
			TdrError.ErrorType ret = this.unpack( ref srcBuf,cutVer);
			
			// usedSize is set whatever the result, so after a failure it shows how far reading
			// got.
			usedSize = srcBuf.getUsedSize();
			
			return ret;
		}
		
		public  TdrError.ErrorType unpack(
			ref  TdrReadBuf srcBuf,
			UInt32 cutVer)
		{
			TdrError.ErrorType  iRet = TdrError.ErrorType.TDR_NO_ERROR;
			
			if ( 0 == cutVer || CURRVERSION < cutVer )
				cutVer = CURRVERSION;
			
			if ( BASEVERSION > cutVer ) 
			{
				return  TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;            
			}
			iRet = srcBuf.readInt32(ref this.iStarCount );
			
			if ( TdrError.ErrorType.TDR_NO_ERROR != iRet )
				return  iRet;
			
			iRet = srcBuf.readInt32(ref this.iRewardBoxId );
			
			if ( TdrError.ErrorType.TDR_NO_ERROR != iRet )
				return  iRet;
			
			return iRet;
		}
		
		public  TdrError.ErrorType load(
			ref  byte[] buffer, 
			int size,
			ref  Int32 usedSize,
			UInt32 cutVer )
		{
			if ( null == buffer  || buffer.GetLength(0) == 0 || size > buffer.GetLength(0) )
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;        
			}
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
			TdrError.ErrorType  iRet = this.load( ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			return iRet;
		}
		
		public  TdrError.ErrorType load(
			ref  TdrReadBuf srcBuf,
			UInt32 cutVer )
		{
			// Unlike unpack, load calls disableEndian on the read buffer before reading. It then
			// reads the same two fields in the same order.
			srcBuf.disableEndian();
			
			TdrError.ErrorType  iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if ( 0 == cutVer || CURRVERSION < cutVer )
				cutVer = CURRVERSION;
			
			if ( BASEVERSION > cutVer ) 
			{
				return  TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;            
			}
			
			iRet = srcBuf.readInt32(ref this.iStarCount );
			
			
			if ( TdrError.ErrorType.TDR_NO_ERROR != iRet )
				return  iRet;
			
			
			iRet = srcBuf.readInt32(ref this.iRewardBoxId );
			
			
			if ( TdrError.ErrorType.TDR_NO_ERROR != iRet )
				return  iRet;
			
			return iRet;	
		}
		
		public  TdrError.ErrorType visualize(
			ref  string buffer,
			int  indent,
			char  separator )
		{
			TdrVisualBuf dest = new TdrVisualBuf();
			TdrError.ErrorType iRet = this.visualize(ref dest, indent,separator);
			buffer = dest.getVisualBuf();
			return iRet;
		}
		
		public  TdrError.ErrorType visualize(
			ref  TdrVisualBuf destBuf,
			int  indent,
			char  separator)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			
			// Each field is printed by printVariable with its bracketed name and a decimal format,
			// and output stops at the first error.
			iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[iStarCount]","{0:d}",this.iStarCount );
			
			if ( TdrError.ErrorType.TDR_NO_ERROR != iRet )
				return  iRet;
			
			iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[iRewardBoxId]","{0:d}",this.iRewardBoxId );
			
			if ( TdrError.ErrorType.TDR_NO_ERROR != iRet )
				return  iRet;
			
			return iRet;
		}
		public Int32 iStarCount;
		public Int32 iRewardBoxId;
		public  TdrError.ErrorType getSizeInfo(
			byte[] buffer,
			int size, 
			ref UInt32 sizeInfo)
		{
			if ( buffer.GetLength(0) == 0 || size > buffer.GetLength(0) )
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;        
			}
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType  iRet = this.getSizeInfo(srcBuf, ref sizeInfo);
			return iRet;
		}
		
		/// <summary>
		/// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and never touches srcBuf or sizeInfo. The
		/// byte[] overload above therefore only checks the array and passes this result on.
		/// </summary>
		public  TdrError.ErrorType getSizeInfo(
			TdrReadBuf srcBuf,
			ref UInt32 sizeInfo)
		{
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
	}
}
