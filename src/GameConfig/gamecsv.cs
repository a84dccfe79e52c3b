/*
 * Game configuration records are converted between their public fields and the byte layouts
 * handled by the tsf4g_tdr_csharp buffer classes. Each type has three ways to move data: pack
 * writes the fields in declaration order into a TdrWriteBuf, with every string preceded by a
 * four-byte length; unpack reads that same layout back and validates each length; load reads a
 * fixed-width layout with no prefixes. Each byte[] overload checks its arguments, wraps the array
 * in a buffer object and hands off to the matching buffer overload, which first clamps cutVer.
 * QMRandomDrop and QMBossDrop share an identical three-int layout, while QMEquipShowInfo carries
 * three 128-byte strings around one int.
 */
using tsf4g_tdr_csharp;

namespace GameConfig
{
    /// <summary>
    /// <para>Generated from meta file gamecsv.xml </para>
    /// </summary>				
		public class QMEquipShowInfo : tsf4g_csharp_interface
		{
		    /// <summary>
		    /// Allocates each string field as a fixed 128-byte array. These sizes bound every
		    /// string: pack refuses content of 128 bytes or more, unpack refuses a declared length
		    /// above the array length, and load asks for exactly 128 bytes. iIs_hide keeps its
		    /// default of 0.
		    /// </summary>
		    public QMEquipShowInfo()
		    {
		        szBone_name = new byte[128];
		        szBone_atlas_name = new byte[128];
		        szBone_texture_name = new byte[128];
		    }
		    // -------------------------- Define Const -------
		    public static readonly uint BASEVERSION = 1;
		    /// <summary>
		    /// Both versions equal 1, so the clamp in pack, unpack and load turns any cutVer,
		    /// including 0 and values above 1, into 1. While these two stay equal, the
		    /// TDR_ERR_CUTVER_TOO_SMALL branch cannot be reached.
		    /// </summary>
		    public static readonly uint CURRVERSION = 1;
		    // ----------------- Define Const End ---------------

		    public tsf4g_tdr_csharp.TdrError.ErrorType construct()
		    {
		        // Sets up nothing and reports success, because the constructor has already
		        // allocated the string arrays.
		        tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
		        return iRet;
		    }

		    // member
		    			// 部位	
					public		byte[] szBone_name ;
			  
			// 隐藏
				public		int iIs_hide ;
			  
			// 替换贴图atlas
					public		byte[] szBone_atlas_name ;
			  
			// 替换贴图
					public		byte[] szBone_texture_name ;
		  
    	// pack interface
    	public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    	{
    	     // Rejects a null or empty array and a size larger than the array. Null is tested
    	     // first, so GetLength is never called on null. size is handed to TdrWriteBuf as its
    	     // limit.
    	     if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
    	     {
    	         return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
    	     }
    	     tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);
    	     tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.pack(ref destBuf, cutVer);
    	     // buffer and usedSize are changed only when packing succeeds; on any error both keep
    	     // the values the caller passed in.
    	     if (iRet == tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
    	     {
    	         buffer = destBuf.getBeginPtr();
    	         usedSize = destBuf.getUsedSize();
    	     }
    	     return iRet;
    	}

		/// <summary>
		/// Writes szBone_name, iIs_hide, szBone_atlas_name and szBone_texture_name in that order,
		/// and unpack reads them in the same order, so a reorder here needs the same change there.
		/// It stops at the first failing write and returns that code, and any bytes already written
		/// stay in destBuf.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType pack (ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, uint cutVer)
		{
		
		   tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
		   // Clamps cutVer: 0 or anything above CURRVERSION becomes CURRVERSION before the
		   // lower-bound check.
		   if(cutVer == 0 || CURRVERSION <  cutVer)
		   {
		      cutVer = CURRVERSION;
		   }
		   
		   if (BASEVERSION >  cutVer)
		   {
		       return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		   }   
		

							//switch not check parent element szBone_name
							{
				//preserve byte count for length variable
					int count_position0 = destBuf.getUsedSize();
						// Reserves four bytes for the length prefix before the string is known to
						// fit. count_position0 records where those bytes sit so the real length
						// can be written there afterwards.
						iRet = destBuf.reserve(sizeof(uint));
					if (iRet != 0)
					{
						return iRet;
					}
				  	// Marks where the string bytes begin, so the later subtraction measures only
				  	// the content and terminator and not the prefix itself.
				  	int count_position00 = destBuf.getUsedSize();
				
				//pack variable szBone_name
					int strlen01 = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(szBone_name);
					// The content must leave room for its terminator in the 128-byte field. A
					// cstrlen of 127 is accepted, and 128, meaning no zero byte was found inside
					// the array, is rejected.
					if (strlen01 >= 128)
					{
						return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
					}
					// Writes only the strlen01 content bytes; the terminator is appended
					// separately just below.
					iRet = destBuf.writeCString(szBone_name, strlen01);
					if (iRet != 0)
					{
						return iRet;
					}
										// Appends the zero terminator. unpack requires this byte
										// to be the last one counted by the prefix.
										iRet = destBuf.writeUInt8(0);
					if (iRet != 0)
					{
						return iRet;
					}
				
				//refresh length variable
					uint uiCount0 = (uint)(destBuf.getUsedSize() - count_position00);
						// Back-fills the reserved prefix at count_position0 with the measured
						// length. For example, a 5-byte name takes 5 content bytes plus 1
						// terminator, so uiCount0 is 6 and the whole field occupies 4 + 6 = 10
						// bytes.
						iRet = destBuf.writeUInt32(uiCount0, count_position0);
					if (iRet != 0)
					{
						return iRet;
					}
				}

		

							//pack variable iIs_hide
							iRet = destBuf.writeInt32(iIs_hide);
				// iIs_hide goes out as a plain four-byte int with no prefix, between the first and
				// second strings.
				if (iRet != 0)
				{
					return iRet;
				}

				{
				//preserve byte count for length variable
					int count_position1 = destBuf.getUsedSize();
						// Same reserve-then-back-fill pattern as szBone_name, using its own pair
						// of positions.
						iRet = destBuf.reserve(sizeof(uint));
					if (iRet != 0)
					{
						return iRet;
					}
				  	int count_position10 = destBuf.getUsedSize();
				
				//pack variable szBone_atlas_name
					int strlen11 = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(szBone_atlas_name);
					// Same 127-byte content limit as szBone_name.
					if (strlen11 >= 128)
					{
						return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
					}
					iRet = destBuf.writeCString(szBone_atlas_name, strlen11);
					if (iRet != 0)
					{
						return iRet;
					}
										iRet = destBuf.writeUInt8(0);
					if (iRet != 0)
					{
						return iRet;
					}
				
				//refresh length variable
					uint uiCount1 = (uint)(destBuf.getUsedSize() - count_position10);
						// Fills the atlas name's prefix with its content length plus one for the
						// terminator.
						iRet = destBuf.writeUInt32(uiCount1, count_position1);
					if (iRet != 0)
					{
						return iRet;
					}
				}

		

							//switch not check parent element szBone_texture_name
							{
				//preserve byte count for length variable
					int count_position2 = destBuf.getUsedSize();
						iRet = destBuf.reserve(sizeof(uint));
					if (iRet != 0)
					{
						return iRet;
					}
				  	int count_position20 = destBuf.getUsedSize();
				
				//pack variable szBone_texture_name
					int strlen21 = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(szBone_texture_name);
					// Same 127-byte content limit for the texture name.
					if (strlen21 >= 128)
					{
						return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
					}
					iRet = destBuf.writeCString(szBone_texture_name, strlen21);
					if (iRet != 0)
					{
						return iRet;
					}
										iRet = destBuf.writeUInt8(0);
					if (iRet != 0)
					{
						return iRet;
					}
				
				//refresh length variable
					uint uiCount2 = (uint)(destBuf.getUsedSize() - count_position20);
						// Fills the texture name's prefix, which completes the record.
						iRet = destBuf.writeUInt32(uiCount2, count_position2);
					if (iRet != 0)
					{
						return iRet;
					}
				}
				   // This point is reached only when every write succeeded, so iRet is
				   // TDR_NO_ERROR here.
				   return iRet;
		}

		// unpack interface
		public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
		     // Applies the same argument checks as pack. usedSize is set even when unpack fails,
		     // so a caller can see how many bytes were consumed before the error.
		     if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
		     {
		         return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		     }
		     tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
		     tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.unpack(ref srcBuf, cutVer);
		     usedSize = srcBuf.getUsedSize();
		     return iRet;
		}
		
		/// <summary>
		/// Reads back the prefixed layout that pack writes. For each string, the length is
		/// validated before copying and the copied bytes are checked afterwards. Any failure
		/// returns at once, so fields read before the failure hold new values and later fields keep
		/// their old ones.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType unpack (ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
		{
		
		     tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
		     if(cutVer == 0 || CURRVERSION <  cutVer)
		     {
		         cutVer = CURRVERSION;
		     }
		     
		     if (BASEVERSION >  cutVer)
		     {
		         return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		     }   
		     
							  
							//switch not check parent element szBone_name
				  					// read count variable	
					uint byLengthszBone_name = 0;
					// Reads the byte count that pack back-filled, which covers the content bytes
					// plus the terminator.
					iRet = srcBuf.readUInt32(ref byLengthszBone_name);
					if (iRet != 0)
					{
						return iRet;
					}
				   
					// Rejects a declared length larger than the bytes still unread, before any
					// copy is attempted.
					if (byLengthszBone_name  > srcBuf.getLeftSize())
					{
						return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
					}
					// string larger than buffer size while decoding
					if(byLengthszBone_name > szBone_name.GetLength(0))
					{
						// Lengths up to 128 fit the field array; 129 or more are refused because
						// the copy target is the fixed 128-byte array.
						return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
					}

					// zero length string is not valid
					if(1 > byLengthszBone_name)
					{
						// A count of 0 is refused because even an empty string carries its
						// terminator, so the smallest valid count is 1.
						return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
					}
					// Copies the declared number of bytes into the field array.
					iRet = srcBuf.readCString(ref szBone_name, (int) byLengthszBone_name);
					if (iRet !=0)
					{
						return iRet;
					}
					// The last counted byte must be the terminator. Index byLength - 1 is in range
					// because the checks above guarantee 1 ≤ length ≤ 128.
					if (szBone_name[byLengthszBone_name - 1] != 0)
					{
						return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
					}
					// The first zero must also be that last byte. With a count of 6, cstrlen must
					// return 5. If an earlier zero sits at index 2, cstrlen returns 2, giving 3 ≠
					// 6, and the read fails with TDR_ERR_STR_LEN_CONFLICT.
					int iStrlenszBone_name = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(szBone_name) + 1;
					if ( byLengthszBone_name != iStrlenszBone_name)
					{
						return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
					}
				
	
				
							//unpack varaible iIs_hide
							iRet = srcBuf.readInt32(ref iIs_hide);
				// iIs_hide follows the first string with no prefix, matching pack.
				if (iRet != 0)
				{
					return iRet;
				}
		

							  
							//switch not check parent element szBone_atlas_name
				  					// read count variable	
					uint byLengthszBone_atlas_name = 0;
					// The atlas name goes through the same chain of checks: unread bytes, array
					// size, minimum of 1, terminator position.
					iRet = srcBuf.readUInt32(ref byLengthszBone_atlas_name);
					if (iRet != 0)
					{
						return iRet;
					}
				   
					if (byLengthszBone_atlas_name  > srcBuf.getLeftSize())
					{
						return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
					}
					// string larger than buffer size while decoding
					if(byLengthszBone_atlas_name > szBone_atlas_name.GetLength(0))
					{
						return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
					}

					// zero length string is not valid
					if(1 > byLengthszBone_atlas_name)
					{
						return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
					}
					iRet = srcBuf.readCString(ref szBone_atlas_name, (int) byLengthszBone_atlas_name);
					if (iRet !=0)
					{
						return iRet;
					}
					// Again the terminator must end the counted bytes, and no earlier zero may
					// appear.
					if (szBone_atlas_name[byLengthszBone_atlas_name - 1] != 0)
					{
						return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
					}
					int iStrlenszBone_atlas_name = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(szBone_atlas_name) + 1;
					if ( byLengthszBone_atlas_name != iStrlenszBone_atlas_name)
					{
						return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
					}
				
	
				
							  
							//switch not check parent element szBone_texture_name
				  					// read count variable	
					uint byLengthszBone_texture_name = 0;
					// The texture name uses the same validation; once it passes, the record is
					// complete.
					iRet = srcBuf.readUInt32(ref byLengthszBone_texture_name);
					if (iRet != 0)
					{
						return iRet;
					}
				   
					if (byLengthszBone_texture_name  > srcBuf.getLeftSize())
					{
						return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
					}
					// string larger than buffer size while decoding
					if(byLengthszBone_texture_name > szBone_texture_name.GetLength(0))
					{
						return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
					}

					// zero length string is not valid
					if(1 > byLengthszBone_texture_name)
					{
						return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
					}
					iRet = srcBuf.readCString(ref szBone_texture_name, (int) byLengthszBone_texture_name);
					if (iRet !=0)
					{
						return iRet;
					}
					if (szBone_texture_name[byLengthszBone_texture_name - 1] != 0)
					{
						return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
					}
					int iStrlenszBone_texture_name = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(szBone_texture_name) + 1;
					if ( byLengthszBone_texture_name != iStrlenszBone_texture_name)
					{
						return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
					}
				
				   // This point is reached only after every read and check passed, so it returns
				   // TDR_NO_ERROR.
				   return iRet;
		}

		// load interface
		public tsf4g_tdr_csharp.TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
		     // Same argument checks as unpack, and usedSize likewise reports the bytes consumed
		     // even when load fails.
		     if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
		     {
		         return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		     }
		     tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
		     tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.load(ref srcBuf, cutVer);
		     usedSize = srcBuf.getUsedSize();
		     return iRet;
		}  
		/// <summary>
		/// Reads a fixed-width layout instead of the prefixed one. Each string is read at the full
		/// field width, with no length prefix and none of unpack's length or terminator checks, and
		/// iIs_hide sits between the first two strings. disableEndian is called on the caller's
		/// srcBuf and is not reversed here.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType load (ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
		{
		     srcBuf.disableEndian();
		     tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
		     if(cutVer == 0 || CURRVERSION <  cutVer)
		     {
		         cutVer = CURRVERSION;
		     }
		     
		     if (BASEVERSION >  cutVer)
		     {
		         return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		     }   
		     
		   		   
				   
	
				
				   
	
				
				   
	
				
							//load varaible szBone_name
				int strlenszBone_name = 128 ;
				// Asks readCString for the full 128-byte field width. If every call consumes the
				// width it is given, one record takes 128 + 4 + 128 + 128 = 388 bytes.
				iRet = srcBuf.readCString(ref szBone_name, strlenszBone_name);
				if (iRet != 0)
				{
				 	return iRet;
				}
			

							//load varaible iIs_hide
							iRet = srcBuf.readInt32(ref iIs_hide);
				// The int is read directly after the first string, with nothing in between.
				if (iRet != 0)
				{
					return iRet;
				}

							//load varaible szBone_atlas_name
				int strlenszBone_atlas_name = 128 ;
				// The atlas name is read at the same 128-byte width.
				iRet = srcBuf.readCString(ref szBone_atlas_name, strlenszBone_atlas_name);
				if (iRet != 0)
				{
				 	return iRet;
				}
			

							//load varaible szBone_texture_name
				int strlenszBone_texture_name = 128 ;
				// The texture name is the last field, and its success ends the record.
				iRet = srcBuf.readCString(ref szBone_texture_name, strlenszBone_texture_name);
				if (iRet != 0)
				{
				 	return iRet;
				}
			
				   return iRet;
		}
		
    /// <summary>
    /// Builds a fresh TdrVisualBuf and returns its text through buffer. buffer is assigned even
    /// when printing a field fails, and then holds whatever was rendered before the failure.
    /// </summary>
    public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
    {
       tsf4g_tdr_csharp.TdrVisualBuf destBuf = new tsf4g_tdr_csharp.TdrVisualBuf();
       tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.visualize(ref destBuf, indent, separator);
       buffer = destBuf.getVisualBuf();
       return iRet;
    }
		/// <summary>
		/// Prints each field under its bracketed name in declaration order: the strings through
		/// printString, and iIs_hide through printVariable with a decimal format. indent and
		/// separator are passed on unchanged, and the method returns at the first print error.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType visualize (ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator)
		{
		   tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
		   
					iRet = tsf4g_tdr_csharp.TdrBufUtil.printString(ref destBuf, indent, separator, "[szBone_name]", szBone_name);
		if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
		{
		    return iRet;
		}
				
				iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIs_hide]", "{0:d}", this.iIs_hide);
		if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
		{
		    return iRet;
		}
				
					iRet = tsf4g_tdr_csharp.TdrBufUtil.printString(ref destBuf, indent, separator, "[szBone_atlas_name]", szBone_atlas_name);
		if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
		{
		    return iRet;
		}
				
					iRet = tsf4g_tdr_csharp.TdrBufUtil.printString(ref destBuf, indent, separator, "[szBone_texture_name]", szBone_texture_name);
		if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
		{
		    return iRet;
		}
				   return iRet;
		}
		    /// <summary>
		    /// Checks that the array is non-empty and that size fits it, then hands off to the
		    /// buffer overload, so once the checks pass the result is that overload's code.
		    /// </summary>
		    public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
    		{
         		if(buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
         		{
             			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
         		}
         		tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);

         		tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.getSizeInfo(srcBuf, ref sizeInfo);
         		return iRet;
    		}
    
    		/// <summary>
    		/// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and leaves sizeInfo and srcBuf
    		/// untouched; nothing in this method reads a size.
    		/// </summary>
    		public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref uint sizeInfo)
    		{
            		return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
	};
    // end of class QMEquipShowInfo

    /// <summary>
    /// <para>Generated from meta file gamecsv.xml </para>
    /// <para>随机掉落</para>
    /// </summary>				
		public class QMRandomDrop : tsf4g_csharp_interface
		{
		    /// <summary>
		    /// Sets nothing, so the three int fields start at 0.
		    /// </summary>
		    public QMRandomDrop()
		    {
		    }
		    // -------------------------- Define Const -------
		    public static readonly uint BASEVERSION = 1;
		    /// <summary>
		    /// As in QMEquipShowInfo, the equal versions make every cutVer clamp to 1.
		    /// </summary>
		    public static readonly uint CURRVERSION = 1;
		    // ----------------- Define Const End ---------------

		    public tsf4g_tdr_csharp.TdrError.ErrorType construct()
		    {
		        tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
		        return iRet;
		    }

		    // member
		    			// 掉落类型1道具 2装备 3坐骑 4宠物
				public		int iDrop_type ;
			  
			// 掉落ID
				public		int iDrop_id ;
			  
			// 掉落个数
				public		int iDrop_count ;
		  
    	// pack interface
    	public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    	{
    	     // Same null, empty and size checks as the other pack wrappers.
    	     if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
    	     {
    	         return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
    	     }
    	     tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);
    	     tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.pack(ref destBuf, cutVer);
    	     // buffer and usedSize change only when packing succeeds.
    	     if (iRet == tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
    	     {
    	         buffer = destBuf.getBeginPtr();
    	         usedSize = destBuf.getUsedSize();
    	     }
    	     return iRet;
    	}

		/// <summary>
		/// Writes iDrop_type, iDrop_id and iDrop_count as three four-byte ints, with no prefixes
		/// and no padding, for 12 bytes in total. unpack and load read the same three values in the
		/// same order.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType pack (ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, uint cutVer)
		{
		
		   tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
		   if(cutVer == 0 || CURRVERSION <  cutVer)
		   {
		      cutVer = CURRVERSION;
		   }
		   
		   if (BASEVERSION >  cutVer)
		   {
		       return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		   }   
		

							//pack variable iDrop_type
							iRet = destBuf.writeInt32(iDrop_type);
				if (iRet != 0)
				{
					return iRet;
				}

			

							//pack variable iDrop_id
							iRet = destBuf.writeInt32(iDrop_id);
				if (iRet != 0)
				{
					return iRet;
				}

			

							//pack variable iDrop_count
							iRet = destBuf.writeInt32(iDrop_count);
				if (iRet != 0)
				{
					return iRet;
				}

				   return iRet;
		}

		// unpack interface
		public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
		     // usedSize is set even on failure, giving how far the read got.
		     if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
		     {
		         return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		     }
		     tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
		     tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.unpack(ref srcBuf, cutVer);
		     usedSize = srcBuf.getUsedSize();
		     return iRet;
		}
		
		/// <summary>
		/// Reads the three ints in pack's order and returns the first read error. Fields read
		/// before that error keep their new values, and later fields keep their old ones.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType unpack (ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
		{
		
		     tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
		     if(cutVer == 0 || CURRVERSION <  cutVer)
		     {
		         cutVer = CURRVERSION;
		     }
		     
		     if (BASEVERSION >  cutVer)
		     {
		         return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		     }   
		     
							//unpack varaible iDrop_type
							iRet = srcBuf.readInt32(ref iDrop_type);
				if (iRet != 0)
				{
					return iRet;
				}
		

							//unpack varaible iDrop_id
							iRet = srcBuf.readInt32(ref iDrop_id);
				if (iRet != 0)
				{
					return iRet;
				}
		

							//unpack varaible iDrop_count
							iRet = srcBuf.readInt32(ref iDrop_count);
				if (iRet != 0)
				{
					return iRet;
				}
				   return iRet;
		}

		// load interface
		public tsf4g_tdr_csharp.TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
		     // Same checks and usedSize handling as the unpack wrapper.
		     if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
		     {
		         return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		     }
		     tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
		     tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.load(ref srcBuf, cutVer);
		     usedSize = srcBuf.getUsedSize();
		     return iRet;
		}  
		/// <summary>
		/// Performs the same three reads as unpack, preceded by disableEndian on srcBuf. With no
		/// strings in this record, that call is the only difference between load and unpack.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType load (ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
		{
		     srcBuf.disableEndian();
		     tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
		     if(cutVer == 0 || CURRVERSION <  cutVer)
		     {
		         cutVer = CURRVERSION;
		     }
		     
		     if (BASEVERSION >  cutVer)
		     {
		         return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		     }   
		     
		   
							//load varaible iDrop_type
							iRet = srcBuf.readInt32(ref iDrop_type);
				if (iRet != 0)
				{
					return iRet;
				}

							//load varaible iDrop_id
							iRet = srcBuf.readInt32(ref iDrop_id);
				if (iRet != 0)
				{
					return iRet;
				}

							//load varaible iDrop_count
							iRet = srcBuf.readInt32(ref iDrop_count);
				if (iRet != 0)
				{
					return iRet;
				}
				   return iRet;
		}
		
    /// <summary>
    /// Returns the rendered text through buffer even when a field fails to print.
    /// </summary>
    public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
    {
       tsf4g_tdr_csharp.TdrVisualBuf destBuf = new tsf4g_tdr_csharp.TdrVisualBuf();
       tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.visualize(ref destBuf, indent, separator);
       buffer = destBuf.getVisualBuf();
       return iRet;
    }
		/// <summary>
		/// Prints the three ints under their bracketed names with a decimal format, stopping at the
		/// first error.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType visualize (ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator)
		{
		   tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
		   
					iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iDrop_type]", "{0:d}", this.iDrop_type);
		if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
		{
		    return iRet;
		}
		
					iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iDrop_id]", "{0:d}", this.iDrop_id);
		if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
		{
		    return iRet;
		}
		
					iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iDrop_count]", "{0:d}", this.iDrop_count);
		if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
		{
		    return iRet;
		}
		
				   return iRet;
		}
		    /// <summary>
		    /// Checks the bounds, then hands off to the buffer overload for its result.
		    /// </summary>
		    public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
    		{
         		if(buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
         		{
             			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
         		}
         		tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);

         		tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.getSizeInfo(srcBuf, ref sizeInfo);
         		return iRet;
    		}
    
    		/// <summary>
    		/// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO without touching sizeInfo.
    		/// </summary>
    		public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref uint sizeInfo)
    		{
            		return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
	};
    // end of class QMRandomDrop

    /// <summary>
    /// <para>Generated from meta file gamecsv.xml </para>
    /// <para>boss掉落</para>
    /// </summary>				
		public class QMBossDrop : tsf4g_csharp_interface
		{
		    /// <summary>
		    /// Sets nothing, so the three int fields start at 0.
		    /// </summary>
		    public QMBossDrop()
		    {
		    }
		    // -------------------------- Define Const -------
		    public static readonly uint BASEVERSION = 1;
		    /// <summary>
		    /// The equal versions make every cutVer clamp to 1, as in the other two types.
		    /// </summary>
		    public static readonly uint CURRVERSION = 1;
		    // ----------------- Define Const End ---------------

		    public tsf4g_tdr_csharp.TdrError.ErrorType construct()
		    {
		        tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
		        return iRet;
		    }

		    // member
		    			// 掉落类型1道具 2装备 3坐骑 4宠物
				public		int iDrop_type ;
			  
			// 掉落ID
				public		int iDrop_id ;
			  
			// 掉落个数
				public		int iDrop_count ;
		  
    	// pack interface
    	public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    	{
    	     // Same argument checks as the other pack wrappers; buffer and usedSize are updated
    	     // only on success.
    	     if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
    	     {
    	         return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
    	     }
    	     tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);
    	     tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.pack(ref destBuf, cutVer);
    	     if (iRet == tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
    	     {
    	         buffer = destBuf.getBeginPtr();
    	         usedSize = destBuf.getUsedSize();
    	     }
    	     return iRet;
    	}

		/// <summary>
		/// The layout is identical to QMRandomDrop's: the same three four-byte ints, in the same
		/// order, with no prefixes. Bytes packed by one type therefore read back field for field
		/// through the other.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType pack (ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, uint cutVer)
		{
		
		   tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
		   if(cutVer == 0 || CURRVERSION <  cutVer)
		   {
		      cutVer = CURRVERSION;
		   }
		   
		   if (BASEVERSION >  cutVer)
		   {
		       return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		   }   
		

							//pack variable iDrop_type
							iRet = destBuf.writeInt32(iDrop_type);
				if (iRet != 0)
				{
					return iRet;
				}

			

							//pack variable iDrop_id
							iRet = destBuf.writeInt32(iDrop_id);
				if (iRet != 0)
				{
					return iRet;
				}

			

							//pack variable iDrop_count
							iRet = destBuf.writeInt32(iDrop_count);
				if (iRet != 0)
				{
					return iRet;
				}

				   return iRet;
		}

		// unpack interface
		public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
		     // usedSize is reported even when unpack fails.
		     if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
		     {
		         return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		     }
		     tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
		     tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.unpack(ref srcBuf, cutVer);
		     usedSize = srcBuf.getUsedSize();
		     return iRet;
		}
		
		/// <summary>
		/// Reads the three ints in pack's order and returns the first read error, keeping any
		/// fields already read.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType unpack (ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
		{
		
		     tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
		     if(cutVer == 0 || CURRVERSION <  cutVer)
		     {
		         cutVer = CURRVERSION;
		     }
		     
		     if (BASEVERSION >  cutVer)
		     {
		         return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		     }   
		     
							//unpack varaible iDrop_type
							iRet = srcBuf.readInt32(ref iDrop_type);
				if (iRet != 0)
				{
					return iRet;
				}
		

							//unpack varaible iDrop_id
							iRet = srcBuf.readInt32(ref iDrop_id);
				if (iRet != 0)
				{
					return iRet;
				}
		

							//unpack varaible iDrop_count
							iRet = srcBuf.readInt32(ref iDrop_count);
				if (iRet != 0)
				{
					return iRet;
				}
				   return iRet;
		}

		// load interface
		public tsf4g_tdr_csharp.TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
		     // Same checks and usedSize handling as the unpack wrapper.
		     if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
		     {
		         return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		     }
		     tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
		     tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.load(ref srcBuf, cutVer);
		     usedSize = srcBuf.getUsedSize();
		     return iRet;
		}  
		/// <summary>
		/// Calls disableEndian on srcBuf before reading, and otherwise matches unpack read for
		/// read.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType load (ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
		{
		     srcBuf.disableEndian();
		     tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
		     if(cutVer == 0 || CURRVERSION <  cutVer)
		     {
		         cutVer = CURRVERSION;
		     }
		     
		     if (BASEVERSION >  cutVer)
		     {
		         return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		     }   
		     
		   
							//load varaible iDrop_type
							iRet = srcBuf.readInt32(ref iDrop_type);
				if (iRet != 0)
				{
					return iRet;
				}

							//load varaible iDrop_id
							iRet = srcBuf.readInt32(ref iDrop_id);
				if (iRet != 0)
				{
					return iRet;
				}

							//load varaible iDrop_count
							iRet = srcBuf.readInt32(ref iDrop_count);
				if (iRet != 0)
				{
					return iRet;
				}
				   return iRet;
		}
		
    /// <summary>
    /// Returns the rendered text through buffer even when a field fails to print.
    /// </summary>
    public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
    {
       tsf4g_tdr_csharp.TdrVisualBuf destBuf = new tsf4g_tdr_csharp.TdrVisualBuf();
       tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.visualize(ref destBuf, indent, separator);
       buffer = destBuf.getVisualBuf();
       return iRet;
    }
		/// <summary>
		/// Prints the three ints under their bracketed names with a decimal format, stopping at the
		/// first error.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType visualize (ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator)
		{
		   tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
		   
					iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iDrop_type]", "{0:d}", this.iDrop_type);
		if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
		{
		    return iRet;
		}
		
					iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iDrop_id]", "{0:d}", this.iDrop_id);
		if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
		{
		    return iRet;
		}
		
					iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iDrop_count]", "{0:d}", this.iDrop_count);
		if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
		{
		    return iRet;
		}
		
				   return iRet;
		}
		    /// <summary>
		    /// Checks the bounds, then hands off to the buffer overload for its result.
		    /// </summary>
		    public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
    		{
         		if(buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
         		{
             			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
         		}
         		tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);

         		tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.getSizeInfo(srcBuf, ref sizeInfo);
         		return iRet;
    		}
    
    		/// <summary>
    		/// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and leaves sizeInfo untouched.
    		/// </summary>
    		public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref uint sizeInfo)
    		{
            		return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
	};
    // end of class QMBossDrop

}  // end of namespace 
