/*
 * Holds one record of nine integer fields followed by one float, and moves it between a byte
 * buffer, this object and readable text. pack, unpack and load each have a byte-array form that
 * checks the array, wraps it in a TDR writer or reader and delegates to an overload. That overload
 * processes the ten fields in one fixed order and returns at the first error code. load reads the
 * same sequence as unpack, after calling disableEndian on the reader. visualize prints the fields
 * in that order, and getSizeInfo reports that no size information is set.
 */
namespace GameConfig
{
	// declare xml struct SQMRechargeConfig
	public class SQMRechargeConfig : tsf4g_csharp_interface
	{
	   #region xml bindings
		/// <summary>
		/// The serialized order follows the calls in pack, unpack and load: iIID, iILastDays,
		/// iIDailyChestId, iICalendarId, iICashAmt, iIVIPExp, iIFirstRechargeAdd, iIRechargeAdd,
		/// iIVipLevel, then fIRMBAmt. The three sequences must stay identical, or every field after
		/// a mismatch is read from the wrong position.
		/// </summary>
		public int	iIID;	
		public int	iILastDays;	
		public int	iIDailyChestId;	
		public int	iICalendarId;	
		public int	iICashAmt;	
		public int	iIVIPExp;	
		public int	iIFirstRechargeAdd;	
		public int	iIRechargeAdd;	
		public int	iIVipLevel;	
		/// <summary>
		/// This is the only non-integer field. It is written with writeFloat, read with readFloat
		/// and printed with {0:g} instead of {0:d}.
		/// </summary>
		public float	fIRMBAmt;
	   #endregion

		#region xml interface

		/// <summary>
		/// Both bounds are 1, so the clamp in each serializer turns any requested cutVer into 1.
		/// The too-small check cannot fire while the two stay equal.
		/// </summary>
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;

		/// <summary>
		/// Assigns nothing, so every field stays at its C# default of 0 (0.0 for the float), and
		/// the call always returns TDR_NO_ERROR.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType construct()
		{
			tsf4g_tdr_csharp.TdrError.ErrorType ret 
				= tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;


			return ret;
		}

		/// <summary>
		/// Packs into the first size bytes of buffer. Only a successful pack updates buffer and
		/// usedSize, so callers must check the result before trusting either.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			// Rejects a null array, an empty array or a size larger than the array with
			// TDR_ERR_INVALID_BUFFER_PARAMETER, without touching the output parameters.
			if( buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0) )
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);

			tsf4g_tdr_csharp.TdrError.ErrorType ret = pack(ref destBuf, cutVer);

			if (ret == tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				// buffer is reassigned to the writer's start and usedSize to the amount the writer
				// used for all ten fields.
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}

			return ret;
		} 
		
		/// <summary>
		/// Writes the ten fields into destBuf after the version clamp and stops at the first write
		/// error. The fields before that point have already been written by then.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, uint cutVer)
		{
			tsf4g_tdr_csharp.TdrError.ErrorType ret
				= tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

			// A cutVer of 0, or one above CURRVERSION, becomes CURRVERSION. For example, 0 becomes
			// 1 and 3 becomes 1, and only a result below BASEVERSION is refused.
			if (cutVer == 0 || CURRVERSION < cutVer )                      
			{                                 
				cutVer = CURRVERSION;          
			}                                 
			
			if( BASEVERSION > cutVer )     
			{                                 
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;              
			}                                 
			

			// packing iIID
			ret = destBuf.writeInt32(iIID);

			// Every write is followed by this check, so one failed field ends packing and its code
			// is what the caller sees.
			if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			// packing iILastDays
			ret = destBuf.writeInt32(iILastDays);

			if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			// packing iIDailyChestId
			ret = destBuf.writeInt32(iIDailyChestId);

			if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			// packing iICalendarId
			ret = destBuf.writeInt32(iICalendarId);

			if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			// packing iICashAmt
			ret = destBuf.writeInt32(iICashAmt);

			if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			// packing iIVIPExp
			ret = destBuf.writeInt32(iIVIPExp);

			if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			// packing iIFirstRechargeAdd
			ret = destBuf.writeInt32(iIFirstRechargeAdd);

			if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			// packing iIRechargeAdd
			ret = destBuf.writeInt32(iIRechargeAdd);

			if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			// packing iIVipLevel
			ret = destBuf.writeInt32(iIVipLevel);

			if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			// packing fIRMBAmt
			ret = destBuf.writeFloat(fIRMBAmt);

			// The float goes last, after nine int32 writes, and unpack and load must read it with
			// readFloat at the same position.
			if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			return ret;
		}

		/// <summary>
		/// Reads the record from the first size bytes of buffer through the reader overload, after
		/// the same array checks as pack.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize,uint cutVer )
		{

			if( buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0) )
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);

			tsf4g_tdr_csharp.TdrError.ErrorType ret = unpack(ref srcBuf, cutVer);

			// usedSize is reported whether or not reading succeeded. After a failure, the fields
			// already read hold new values and the remaining ones keep their previous contents.
			usedSize = srcBuf.getUsedSize();

			return ret;
		} 
		
		/// <summary>
		/// Mirrors pack, with the same clamp and the same field order. It uses readInt32 for the
		/// nine integers and readFloat for the last.
		/// </summary>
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
			

			// unpacking iIID
			ret = srcBuf.readInt32(ref iIID);

			if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			// unpacking iILastDays
			ret = srcBuf.readInt32(ref iILastDays);

			if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			// unpacking iIDailyChestId
			ret = srcBuf.readInt32(ref iIDailyChestId);

			if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			// unpacking iICalendarId
			ret = srcBuf.readInt32(ref iICalendarId);

			if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			// unpacking iICashAmt
			ret = srcBuf.readInt32(ref iICashAmt);

			if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			// unpacking iIVIPExp
			ret = srcBuf.readInt32(ref iIVIPExp);

			if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			// unpacking iIFirstRechargeAdd
			ret = srcBuf.readInt32(ref iIFirstRechargeAdd);

			if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			// unpacking iIRechargeAdd
			ret = srcBuf.readInt32(ref iIRechargeAdd);

			if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			// unpacking iIVipLevel
			ret = srcBuf.readInt32(ref iIVipLevel);

			if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			// unpacking fIRMBAmt
			ret = srcBuf.readFloat(ref fIRMBAmt);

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
		/// Same sequence and error handling as unpack, except that disableEndian is called on the
		/// reader first.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer )
		{
		
            // Runs before the version check, so the reader is changed even if the call returns
            // TDR_ERR_CUTVER_TOO_SMALL.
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
			

			// unpacking iIID
			ret = srcBuf.readInt32(ref iIID);

			if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			// unpacking iILastDays
			ret = srcBuf.readInt32(ref iILastDays);

			if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			// unpacking iIDailyChestId
			ret = srcBuf.readInt32(ref iIDailyChestId);

			if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			// unpacking iICalendarId
			ret = srcBuf.readInt32(ref iICalendarId);

			if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			// unpacking iICashAmt
			ret = srcBuf.readInt32(ref iICashAmt);

			if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			// unpacking iIVIPExp
			ret = srcBuf.readInt32(ref iIVIPExp);

			if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			// unpacking iIFirstRechargeAdd
			ret = srcBuf.readInt32(ref iIFirstRechargeAdd);

			if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			// unpacking iIRechargeAdd
			ret = srcBuf.readInt32(ref iIRechargeAdd);

			if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			// unpacking iIVipLevel
			ret = srcBuf.readInt32(ref iIVipLevel);

			if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			// unpacking fIRMBAmt
			ret = srcBuf.readFloat(ref fIRMBAmt);

			if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			return ret;
		}
		
		/// <summary>
		/// Creates a new visual buffer for each call, fills it through the overload below and hands
		/// the text back in buffer.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{            
			tsf4g_tdr_csharp.TdrVisualBuf visualbuf = new tsf4g_tdr_csharp.TdrVisualBuf();
			
			tsf4g_tdr_csharp.TdrError.ErrorType ret = visualize(ref visualbuf, indent, separator);

			// Set on success and failure alike, so after an error the string holds the lines
			// printed before the failing field.
			buffer = visualbuf.getVisualBuf();

			return ret;
		}
		
		/// <summary>
		/// Prints one labelled line per field in wire order, stopping at the first error. The
		/// integers use {0:d}, but the float uses {0:g}, because the .NET d specifier works only on
		/// integral types and would throw FormatException for a float.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator)
		{
			tsf4g_tdr_csharp.TdrError.ErrorType ret
				= tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

			// visualize iIID
        	ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(
        		ref destBuf,
            	indent,
            	separator,
            	"[iIID]",
            	"{0:d}", iIID);
            if(ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
        	{
        		return ret;
        	}

			// visualize iILastDays
        	ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(
        		ref destBuf,
            	indent,
            	separator,
            	"[iILastDays]",
            	"{0:d}", iILastDays);
            if(ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
        	{
        		return ret;
        	}

			// visualize iIDailyChestId
        	ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(
        		ref destBuf,
            	indent,
            	separator,
            	"[iIDailyChestId]",
            	"{0:d}", iIDailyChestId);
            if(ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
        	{
        		return ret;
        	}

			// visualize iICalendarId
        	ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(
        		ref destBuf,
            	indent,
            	separator,
            	"[iICalendarId]",
            	"{0:d}", iICalendarId);
            if(ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
        	{
        		return ret;
        	}

			// visualize iICashAmt
        	ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(
        		ref destBuf,
            	indent,
            	separator,
            	"[iICashAmt]",
            	"{0:d}", iICashAmt);
            if(ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
        	{
        		return ret;
        	}

			// visualize iIVIPExp
        	ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(
        		ref destBuf,
            	indent,
            	separator,
            	"[iIVIPExp]",
            	"{0:d}", iIVIPExp);
            if(ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
        	{
        		return ret;
        	}

			// visualize iIFirstRechargeAdd
        	ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(
        		ref destBuf,
            	indent,
            	separator,
            	"[iIFirstRechargeAdd]",
            	"{0:d}", iIFirstRechargeAdd);
            if(ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
        	{
        		return ret;
        	}

			// visualize iIRechargeAdd
        	ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(
        		ref destBuf,
            	indent,
            	separator,
            	"[iIRechargeAdd]",
            	"{0:d}", iIRechargeAdd);
            if(ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
        	{
        		return ret;
        	}

			// visualize iIVipLevel
        	ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(
        		ref destBuf,
            	indent,
            	separator,
            	"[iIVipLevel]",
            	"{0:d}", iIVipLevel);
            if(ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
        	{
        		return ret;
        	}

			// visualize fIRMBAmt
        	ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(
        		ref destBuf,
            	indent,
            	separator,
            	"[fIRMBAmt]",
            	"{0:g}", fIRMBAmt);
            if(ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
        	{
        		return ret;
        	}

			return ret;
		}	 
		
		/// <summary>
		/// Applies the same array checks as the other entry points, then defers to the reader
		/// overload, so any valid buffer still gives TDR_ERR_HAVE_NOT_SET_SIZEINFO.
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
 			// No size information is defined for this record, so sizeInfo is never assigned.
 			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}	 
	
		#endregion
	};
}
