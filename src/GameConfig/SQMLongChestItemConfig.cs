/*
 * Holds one record of six integer fields and moves it between a byte buffer, this object and
 * readable text. pack, unpack and load each have a byte-array form that checks the array, wraps it
 * in a TDR writer or reader and delegates to an overload. That overload handles the fields one at
 * a time in a fixed order and returns at the first error code. load reads the same sequence as
 * unpack, after first calling disableEndian on the reader. visualize prints the fields in that
 * same order, and getSizeInfo reports that no size information is set.
 */
namespace GameConfig
{
	// declare xml struct SQMLongChestItemConfig
	public class SQMLongChestItemConfig : tsf4g_csharp_interface
	{
	   #region xml bindings
		/// <summary>
		/// The order of the write and read calls below sets the wire layout, not this declaration
		/// order. pack, unpack and load all go chest box id, type, rate, weight, ID, num. A change
		/// to one sequence must be made in all three, or every field after the mismatch is read
		/// from the wrong position.
		/// </summary>
		public int	iIChestBoxId;	
		public int	iIItemType;	
		public int	iIItemRate;	
		public int	iIItemWeight;	
		public int	iIItemID;	
		public int	iIItemNum;
	   #endregion

		#region xml interface

		/// <summary>
		/// Both version bounds are 1, so the cutVer clamp in each serializer turns any requested
		/// version into 1. While the two stay equal, the too-small branch is not reached.
		/// </summary>
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;

		/// <summary>
		/// Sets nothing, so the fields keep their C# default of 0, and the call always reports
		/// success.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType construct()
		{
			tsf4g_tdr_csharp.TdrError.ErrorType ret 
				= tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;


			return ret;
		}

		/// <summary>
		/// size is how many bytes of buffer the writer may use. The output parameters are written
		/// only when packing succeeds, so after an error buffer and usedSize keep what the caller
		/// passed in.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			// A null or zero-length array, or a size that claims more bytes than the array holds,
			// is rejected with TDR_ERR_INVALID_BUFFER_PARAMETER before any writer is made.
			if( buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0) )
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);

			tsf4g_tdr_csharp.TdrError.ErrorType ret = pack(ref destBuf, cutVer);

			if (ret == tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				// buffer is reassigned from the writer's start, and usedSize takes the writer's
				// count of bytes used.
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}

			return ret;
		} 
		
		public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, uint cutVer)
		{
			tsf4g_tdr_csharp.TdrError.ErrorType ret
				= tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

			// Clamps the requested version: 0 means current, and anything above CURRVERSION is cut
			// down to it, so cutVer 0 or 7 both become 1. A value below BASEVERSION then fails.
			if (cutVer == 0 || CURRVERSION < cutVer )                      
			{                                 
				cutVer = CURRVERSION;          
			}                                 
			
			if( BASEVERSION > cutVer )     
			{                                 
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;              
			}                                 
			

			// packing iIChestBoxId
			ret = destBuf.writeInt32(iIChestBoxId);

			// Each write is checked, and the first failure is returned at once, leaving the later
			// fields unwritten.
			if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			// packing iIItemType
			ret = destBuf.writeInt32(iIItemType);

			if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			// packing iIItemRate
			ret = destBuf.writeInt32(iIItemRate);

			if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			// packing iIItemWeight
			ret = destBuf.writeInt32(iIItemWeight);

			if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			// packing iIItemID
			ret = destBuf.writeInt32(iIItemID);

			if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			// packing iIItemNum
			ret = destBuf.writeInt32(iIItemNum);

			if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			return ret;
		}

		/// <summary>
		/// Reads from the first size bytes of buffer into this object's fields through the reader
		/// overload, after the same array checks as pack.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize,uint cutVer )
		{

			if( buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0) )
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);

			tsf4g_tdr_csharp.TdrError.ErrorType ret = unpack(ref srcBuf, cutVer);

			// usedSize is set even when reading failed, so it shows how far the reader got. Fields
			// read before the failure already hold new values, while the rest keep their old ones.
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
			

			// unpacking iIChestBoxId
			ret = srcBuf.readInt32(ref iIChestBoxId);

			if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			// unpacking iIItemType
			ret = srcBuf.readInt32(ref iIItemType);

			if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			// unpacking iIItemRate
			ret = srcBuf.readInt32(ref iIItemRate);

			if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			// unpacking iIItemWeight
			ret = srcBuf.readInt32(ref iIItemWeight);

			if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			// unpacking iIItemID
			ret = srcBuf.readInt32(ref iIItemID);

			if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			// unpacking iIItemNum
			ret = srcBuf.readInt32(ref iIItemNum);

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
		/// Uses the same field sequence and error handling as unpack. The only difference is the
		/// disableEndian call on the reader before anything is read.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer )
		{
		
            // Runs before the version check, so the reader's setting is changed even when the call
            // then returns an error.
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
			

			// unpacking iIChestBoxId
			ret = srcBuf.readInt32(ref iIChestBoxId);

			if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			// unpacking iIItemType
			ret = srcBuf.readInt32(ref iIItemType);

			if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			// unpacking iIItemRate
			ret = srcBuf.readInt32(ref iIItemRate);

			if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			// unpacking iIItemWeight
			ret = srcBuf.readInt32(ref iIItemWeight);

			if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			// unpacking iIItemID
			ret = srcBuf.readInt32(ref iIItemID);

			if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			// unpacking iIItemNum
			ret = srcBuf.readInt32(ref iIItemNum);

			if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			return ret;
		}
		
		/// <summary>
		/// Builds a fresh visual buffer, fills it through the overload below and returns its text
		/// in buffer.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{            
			tsf4g_tdr_csharp.TdrVisualBuf visualbuf = new tsf4g_tdr_csharp.TdrVisualBuf();
			
			tsf4g_tdr_csharp.TdrError.ErrorType ret = visualize(ref visualbuf, indent, separator);

			// Assigned whatever the outcome, so after an error buffer holds the lines printed
			// before the failing field.
			buffer = visualbuf.getVisualBuf();

			return ret;
		}
		
		/// <summary>
		/// Appends one labelled line per field in the wire order, each formatted as a decimal
		/// integer with {0:d}, and stops at the first print error.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator)
		{
			tsf4g_tdr_csharp.TdrError.ErrorType ret
				= tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

			// visualize iIChestBoxId
        	ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(
        		ref destBuf,
            	indent,
            	separator,
            	"[iIChestBoxId]",
            	"{0:d}", iIChestBoxId);
            if(ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
        	{
        		return ret;
        	}

			// visualize iIItemType
        	ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(
        		ref destBuf,
            	indent,
            	separator,
            	"[iIItemType]",
            	"{0:d}", iIItemType);
            if(ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
        	{
        		return ret;
        	}

			// visualize iIItemRate
        	ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(
        		ref destBuf,
            	indent,
            	separator,
            	"[iIItemRate]",
            	"{0:d}", iIItemRate);
            if(ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
        	{
        		return ret;
        	}

			// visualize iIItemWeight
        	ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(
        		ref destBuf,
            	indent,
            	separator,
            	"[iIItemWeight]",
            	"{0:d}", iIItemWeight);
            if(ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
        	{
        		return ret;
        	}

			// visualize iIItemID
        	ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(
        		ref destBuf,
            	indent,
            	separator,
            	"[iIItemID]",
            	"{0:d}", iIItemID);
            if(ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
        	{
        		return ret;
        	}

			// visualize iIItemNum
        	ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(
        		ref destBuf,
            	indent,
            	separator,
            	"[iIItemNum]",
            	"{0:d}", iIItemNum);
            if(ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
        	{
        		return ret;
        	}

			return ret;
		}	 
		
		/// <summary>
		/// Checks and wraps the array like the other entry points, then defers to the reader
		/// overload, so a valid buffer also yields TDR_ERR_HAVE_NOT_SET_SIZEINFO.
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
 			// No size information is defined for this record, and sizeInfo is left untouched.
 			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}	 
	
		#endregion
	};
}
