/*
 * Holds a two-integer record and moves it between a byte buffer, this object and readable text.
 * pack, unpack and load each check and wrap a byte array in a TDR writer or reader, then delegate
 * to an overload. That overload writes or reads iIRewardType and then iIChestID, returning at the
 * first error. load differs from unpack only by calling disableEndian on the reader first.
 * visualize prints both fields, and getSizeInfo reports that no size information is set.
 */
namespace GameConfig
{
	// declare xml struct SQMRewardConfig
	public class SQMRewardConfig : tsf4g_csharp_interface
	{
	   #region xml bindings
		/// <summary>
		/// The wire order is iIRewardType then iIChestID, as set by the calls in pack, unpack and
		/// load, which must stay in step.
		/// </summary>
		public int	iIRewardType;	
		public int	iIChestID;
	   #endregion

		#region xml interface

		/// <summary>
		/// Both are 1, so any requested cutVer is clamped to 1, and the too-small branch is not
		/// reached.
		/// </summary>
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;

		/// <summary>
		/// Leaves both fields at 0 and always returns TDR_NO_ERROR.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType construct()
		{
			tsf4g_tdr_csharp.TdrError.ErrorType ret 
				= tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;


			return ret;
		}

		/// <summary>
		/// Packs into the first size bytes of buffer. buffer and usedSize change only if both
		/// writes succeed.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if( buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0) )
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);

			tsf4g_tdr_csharp.TdrError.ErrorType ret = pack(ref destBuf, cutVer);

			if (ret == tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				// On success, buffer comes from the writer's start and usedSize is the writer's
				// used count.
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}

			return ret;
		} 
		
		public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, uint cutVer)
		{
			tsf4g_tdr_csharp.TdrError.ErrorType ret
				= tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

			// For example, cutVer 0 or 4 becomes 1, since 0 means current and higher values are
			// cut to CURRVERSION.
			if (cutVer == 0 || CURRVERSION < cutVer )                      
			{                                 
				cutVer = CURRVERSION;          
			}                                 
			
			if( BASEVERSION > cutVer )     
			{                                 
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;              
			}                                 
			

			// packing iIRewardType
			ret = destBuf.writeInt32(iIRewardType);

			// Returns as soon as a write fails, so iIChestID is not written when iIRewardType
			// fails.
			if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			// packing iIChestID
			ret = destBuf.writeInt32(iIChestID);

			if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			return ret;
		}

		/// <summary>
		/// Reads both fields from the first size bytes of buffer after the same array checks as
		/// pack.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize,uint cutVer )
		{

			if( buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0) )
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);

			tsf4g_tdr_csharp.TdrError.ErrorType ret = unpack(ref srcBuf, cutVer);

			// Set even on failure. If only the second read fails, iIRewardType has its new value
			// and iIChestID keeps its old one.
			usedSize = srcBuf.getUsedSize();

			return ret;
		} 
		
		public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer )
		{
			tsf4g_tdr_csharp.TdrError.ErrorType ret
				= tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

			if (cutVer == 0 || CURRVERSION < cutVer )                      
			{                                 
				cutVer = CURRVERSION;          
			}                                 
			
			if( BASEVERSION > cutVer )     
			{                                 
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;              
			}                                 
			

			// unpacking iIRewardType
			ret = srcBuf.readInt32(ref iIRewardType);

			if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			// unpacking iIChestID
			ret = srcBuf.readInt32(ref iIChestID);

			if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			return ret;
		}
		
		public tsf4g_tdr_csharp.TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize,uint cutVer )
		{
			if( buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0) )
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);

			tsf4g_tdr_csharp.TdrError.ErrorType ret = load(ref srcBuf, cutVer);

			usedSize = srcBuf.getUsedSize();

			return ret;
		} 
		
		/// <summary>
		/// Same two reads as unpack, with disableEndian called on the reader before the version
		/// check.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer )
		{
		
            srcBuf.disableEndian();

			tsf4g_tdr_csharp.TdrError.ErrorType ret
				= tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

			if (cutVer == 0 || CURRVERSION < cutVer )                      
			{                                 
				cutVer = CURRVERSION;          
			}                                 
			
			if( BASEVERSION > cutVer )     
			{                                 
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;              
			}                                 
			

			// unpacking iIRewardType
			ret = srcBuf.readInt32(ref iIRewardType);

			if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			// unpacking iIChestID
			ret = srcBuf.readInt32(ref iIChestID);

			if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			return ret;
		}
		
		/// <summary>
		/// Builds a new visual buffer and returns its text in buffer, including any lines printed
		/// before an error.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{            
			tsf4g_tdr_csharp.TdrVisualBuf visualbuf = new tsf4g_tdr_csharp.TdrVisualBuf();
			
			tsf4g_tdr_csharp.TdrError.ErrorType ret = visualize(ref visualbuf, indent, separator);

			buffer = visualbuf.getVisualBuf();

			return ret;
		}
		
		public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator)
		{
			tsf4g_tdr_csharp.TdrError.ErrorType ret
				= tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

			// visualize iIRewardType
        	ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(
        		ref destBuf,
            	indent,
            	separator,
            	"[iIRewardType]",
            	"{0:d}", iIRewardType);
            if(ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
        	{
        		return ret;
        	}

			// visualize iIChestID
        	ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(
        		ref destBuf,
            	indent,
            	separator,
            	"[iIChestID]",
            	"{0:d}", iIChestID);
            if(ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
        	{
        		return ret;
        	}

			return ret;
		}	 
		
		/// <summary>
		/// Checks the array, then defers to the reader overload, which always returns
		/// TDR_ERR_HAVE_NOT_SET_SIZEINFO.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{       
			if( buffer.GetLength(0) == 0 || size > buffer.GetLength(0) )
			{   
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}	
			
			tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
			
			tsf4g_tdr_csharp.TdrError.ErrorType ret = getSizeInfo(srcBuf, ref sizeInfo);

			return ret;
		} 
		public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref uint sizeInfo)
		{ 
 			// No size information is defined, and sizeInfo is left as passed.
 			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}	 
	
		#endregion
	};
}
