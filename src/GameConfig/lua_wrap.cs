/*
 * Holds two configuration records as public fields and turns each one into bytes and back. pack
 * writes them in a versioned binary layout, unpack reads that layout back with checks, load reads
 * a fixed-width layout, and visualize renders the fields as text. In each class the overloads that
 * take a byte[] validate the array, wrap it in a TdrWriteBuf or TdrReadBuf, call the overload of
 * the same name that takes that buffer object, and then report the bytes used. pack and unpack
 * must visit the fields in the same order, because the layout carries no field names, only values
 * one after another. Every step stops at the first error code and returns it, so a failed call can
 * leave a record or buffer partly filled.
 */
using System;
using tsf4g_csharp_interface = GameConfig.tsf4g_csharp_interface;

namespace GameConfig
{
	/// <summary>
    /// 日常任务配置
    /// </summary>
	
	public class QMDailyTaskConfig : tsf4g_csharp_interface
	{
		/// <summary>
		/// pack, unpack and load handle these twelve ints in this order, each as a 32-bit value, so
		/// the order of those calls fixes where each value sits in a buffer.
		/// </summary>
		public int 	iTaskId; //<entry name="TaskId" type="int" desc="任务id" />
		public int 	iTaskTitleID; //<entry name="TaskTitleID" type="int" desc="任务标题" />
		public int 	iTaskContentID; //<entry name="TaskContentID" type="int" desc="任务内容" />
		public int 	iTaskType; //<entry name="TaskType" type="int" desc="任务类型" />
		public int 	iTaskProgress; //<entry name="TaskProgress" type="int" desc="任务进度" />
		public int 	iTaskIntegral; //<entry name="TaskIntegral" type="int" desc="任务奖励积分" />
		public int 	iTaskTeamExp; //<entry name="TaskTeamExp" type="int" desc="任务奖励公会经验值" />
		public int 	iRewardMoneyType; //<entry name="RewardMoneyType" type="int" desc="奖励钱类型" />
		public int 	iRewardMoneyValue; //<entry name="RewardMoneyValue" type="int" desc="奖励的钱数值" />
		public int 	iNeedOpenScreen; //<entry name="NeedOpenScreen" type="int" desc="任务是否需要弹面板引导-0:不需要;1:需要" />
		public int 	iIsHide; //<entry name="IsHide" type="int" desc="是否隐藏" />
		public int 	iOpenLevel; //<entry name="OpenLevel" type="int" desc="开放等级" />
		/// <summary>
		/// Fixed 64-byte array holding zero-terminated text; pack accepts at most 63 bytes before
		/// the first zero so the terminator still fits within the 64 bytes unpack allows.
		/// </summary>
		public byte[]	szFuncIcon = new byte[64]; //<entry name="FuncIcon" type="string" size="64" desc="功能图标" />
		
		/// <summary>
		/// cutVer arguments are clamped against these two values; with both at 1, any cutVer,
		/// including 0, is handled as 1.
		/// </summary>
		public static readonly uint BASEVERSION = 1;
		
	    public static readonly uint CURRVERSION = 1;

	    /// <summary>
	    /// Does no setup and reports success; the string array already exists from its field
	    /// initializer.
	    /// </summary>
	    public tsf4g_tdr_csharp.TdrError.ErrorType construct()
		{
			tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
			return ret;

		}


	    /// <summary>
	    /// Rejects a null or empty array or a size larger than the array, then packs into the first
	    /// size bytes. Example: with a 5-byte icon, usedSize comes out as 12*4 + 4-byte prefix + 5
	    /// + 1 terminator = 58.
	    /// </summary>
	    public tsf4g_tdr_csharp.TdrError.ErrorType pack( ref byte[] buffer, int size, ref int usedSize, uint cutVer	) 
		{

			if( (null == buffer) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)) )
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			tsf4g_tdr_csharp.TdrWriteBuf hDestBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);
			
			tsf4g_tdr_csharp.TdrError.ErrorType ret = pack(ref hDestBuf, cutVer);
			
			if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == ret )
			{
				// buffer and usedSize are updated only on success; on any error the caller's
				// reference and count stay as they were.
				buffer    = hDestBuf.getBeginPtr();
				usedSize  = hDestBuf.getUsedSize();
				
			}			
			return ret;
		}


		public tsf4g_tdr_csharp.TdrError.ErrorType pack( ref tsf4g_tdr_csharp.TdrWriteBuf hDestBuf, uint cutVer)
		{
			tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
			
			// 参数检查
			if ((0 == cutVer) || (CURRVERSION < cutVer))
			{
				// 0 means "current", and anything above CURRVERSION is lowered to it, so cutVer 5
				// is packed as version 1.
				cutVer = CURRVERSION;
			}
			
			// Guard for a cutVer below the oldest layout this class knows.
			if (BASEVERSION > cutVer)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			
			// Each write is checked straight away; the first failure is returned and later fields
			// are never written.
			ret = hDestBuf.writeInt32(this.iTaskId);

			if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret )
			{
				return ret;
			}
			
			ret = hDestBuf.writeInt32(this.iTaskTitleID);

			if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret )
			{
				return ret;
			}
			
			ret = hDestBuf.writeInt32(this.iTaskContentID);

			if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret )
			{
				return ret;
			}
			
			ret = hDestBuf.writeInt32(this.iTaskType);

			if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret )
			{
				return ret;
			}
			
			ret = hDestBuf.writeInt32(this.iTaskProgress);

			if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret )
			{
				return ret;
			}
			
			ret = hDestBuf.writeInt32(this.iTaskIntegral);

			if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret )
			{
				return ret;
			}
			
			ret = hDestBuf.writeInt32(this.iTaskTeamExp);

			if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret )
			{
				return ret;
			}
			
			ret = hDestBuf.writeInt32(this.iRewardMoneyType);

			if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret )
			{
				return ret;
			}
			
			ret = hDestBuf.writeInt32(this.iRewardMoneyValue);

			if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret )
			{
				return ret;
			}
			
			ret = hDestBuf.writeInt32(this.iNeedOpenScreen);

			if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret )
			{
				return ret;
			}
			
			ret = hDestBuf.writeInt32(this.iIsHide);

			if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret )
			{
				return ret;
			}
			
			ret = hDestBuf.writeInt32(this.iOpenLevel);

			if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret )
			{
				return ret;
			}
			

			// The string is length-prefixed: remember where the 4-byte count goes, reserve it, and
			// fill it in once the string's byte count is known.
			int iBeginPos1  = hDestBuf.getUsedSize();
			
			ret = hDestBuf.reserve(4);
			
			if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret ) 
			{
				return ret;
			}
			
			// Start of the string bytes; the count is measured from here, so it excludes the
			// 4-byte prefix itself.
			int iBeginPos2  = hDestBuf.getUsedSize();

	        // Text length measured by cstrlen; only these bytes are written, not the whole 64-byte
	        // array.
	        int iStrLen = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(szFuncIcon);

	        // A length of 64 or more would leave no room for the terminator inside the 64 bytes
	        // unpack accepts, so it is refused before anything is written.
	        if(iStrLen >= 64)
	        {
	            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
	        }
					
			ret = hDestBuf.writeCString( this.szFuncIcon, iStrLen);

	        if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret )
			{
				return ret;
			}
	       // Terminator written by hand so the count below includes it, which unpack checks for in
	       // the last byte it reads.
	       ret = hDestBuf.writeUInt8((Byte)0);  

	        if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret )
			{
				return ret;
			}

			// Example: 3 text bytes plus the terminator give a count of 4.
			uint iEntryCount = (uint)(hDestBuf.getUsedSize() - iBeginPos2);


			// Writes at iBeginPos1, filling the reserved slot rather than appending, so the count
			// precedes the string it describes.
			ret = hDestBuf.writeUInt32(iEntryCount, iBeginPos1);


			if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) 
			{
				return ret;
			}
			


			return ret;

		}

		
		/// <summary>
		/// Same argument checks as pack; parsing starts at the front of the first size bytes.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType unpack( ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if( (null == buffer) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)) )
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			tsf4g_tdr_csharp.TdrReadBuf hSrcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
			
			tsf4g_tdr_csharp.TdrError.ErrorType ret = unpack(ref hSrcBuf, cutVer);


			// usedSize is set even when unpack failed, so on error it shows how far reading got.
			usedSize  = hSrcBuf.getUsedSize();
	
				
			return ret;
				
		}


		/// <summary>
		/// Reads the layout pack writes, in the same field order, then checks the string's prefix
		/// against the buffer, the array and its own terminator.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType unpack( ref tsf4g_tdr_csharp.TdrReadBuf hSrcBuf, uint cutVer)
		{
			tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
			
			// 参数检查
			if ((0 == cutVer) || (CURRVERSION < cutVer))
			{
				cutVer = CURRVERSION;
			}
			
			// Guard for a cutVer below the oldest known layout.
			if (BASEVERSION > cutVer)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			
			
			// A read that does not match pack's order would shift every later field by 4 bytes.
			ret = hSrcBuf.readInt32(ref this.iTaskId);

			if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret )
			{
				return ret;
			}	
			
			ret = hSrcBuf.readInt32(ref this.iTaskTitleID);

			if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret )
			{
				return ret;
			}	
			
			ret = hSrcBuf.readInt32(ref this.iTaskContentID);

			if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret )
			{
				return ret;
			}	
			
			ret = hSrcBuf.readInt32(ref this.iTaskType);

			if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret )
			{
				return ret;
			}	
			
			ret = hSrcBuf.readInt32(ref this.iTaskProgress);

			if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret )
			{
				return ret;
			}	
			
			ret = hSrcBuf.readInt32(ref this.iTaskIntegral);

			if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret )
			{
				return ret;
			}	
			
			ret = hSrcBuf.readInt32(ref this.iTaskTeamExp);

			if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret )
			{
				return ret;
			}	
			
			ret = hSrcBuf.readInt32(ref this.iRewardMoneyType);

			if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret )
			{
				return ret;
			}	
			
			ret = hSrcBuf.readInt32(ref this.iRewardMoneyValue);

			if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret )
			{
				return ret;
			}	
			
			ret = hSrcBuf.readInt32(ref this.iNeedOpenScreen);

			if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret )
			{
				return ret;
			}	
			
			ret = hSrcBuf.readInt32(ref this.iIsHide);

			if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret )
			{
				return ret;
			}	
			
			ret = hSrcBuf.readInt32(ref this.iOpenLevel);

			if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret )
			{
				return ret;
			}	
			

			// Count prefix written by pack: number of string bytes including the terminator.
			uint iEntryCount = 0;
			ret = hSrcBuf.readUInt32(ref iEntryCount);
			
			if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

	         // A count larger than the bytes still unread means the buffer was cut short.
	         if( (iEntryCount) > hSrcBuf.getLeftSize() )
	        {
	            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
	        }

	        // A count above 64 would not fit in szFuncIcon.
	        if( (iEntryCount) > this.szFuncIcon.GetLength(0) )
	        {
	            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
	        }

			// Even empty text carries its terminator, so a count of 0 cannot come from pack.
			if(1 > iEntryCount)
			{
			 	return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;       
			}	
	        
			// Copies exactly the counted bytes into the start of szFuncIcon.
			ret = hSrcBuf.readCString(ref this.szFuncIcon, (int)(iEntryCount ));
			
			if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret ) 
			{
				return ret;
			}


	        // The last counted byte must be the terminator.
	        if( 0 != szFuncIcon[ iEntryCount - 1])
	        {
	        	return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
	        }

	        // The text must also have no earlier zero. Example: count 4 with bytes 'a','b',0,0
	        // gives cstrlen 2, and 2 + 1 is not 4, so it is refused.
	        if( iEntryCount != (tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(szFuncIcon) + 1) )
	        {
	        	return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
	        }
	        


			return ret;

		}

	    /// <summary>
	    /// Same wrapper as unpack, with usedSize reported whether or not load succeeds, but the
	    /// buffer is parsed with the fixed-width load layout.
	    /// </summary>
	    public tsf4g_tdr_csharp.TdrError.ErrorType load( ref byte[] buffer, int size, ref int usedSize, uint cutVer	) 
		{

			if( (null == buffer) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)) )
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			tsf4g_tdr_csharp.TdrReadBuf hSrcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
			
			tsf4g_tdr_csharp.TdrError.ErrorType ret = load(ref hSrcBuf, cutVer);
			
			usedSize  = hSrcBuf.getUsedSize();
				
			return ret;
		}


		/// <summary>
		/// Fixed-width reader: the twelve ints, then the whole 64-byte string with no count prefix.
		/// disableEndian is applied to the reader before the version checks, so it takes effect
		/// even when load returns early.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType load( ref tsf4g_tdr_csharp.TdrReadBuf hSrcBuf, uint cutVer)
		{
			hSrcBuf.disableEndian();
			tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
			
			// 参数检查
			if ((0 == cutVer) || (CURRVERSION < cutVer))
			{
				cutVer = CURRVERSION;
			}
			
			if (BASEVERSION > cutVer)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			
			// Same field order as pack and unpack.
			ret = hSrcBuf.readInt32(ref this.iTaskId);

			if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret )
			{
				return ret;
			}	
			
			ret = hSrcBuf.readInt32(ref this.iTaskTitleID);

			if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret )
			{
				return ret;
			}	
			
			ret = hSrcBuf.readInt32(ref this.iTaskContentID);

			if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret )
			{
				return ret;
			}	
			
			ret = hSrcBuf.readInt32(ref this.iTaskType);

			if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret )
			{
				return ret;
			}	
			
			ret = hSrcBuf.readInt32(ref this.iTaskProgress);

			if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret )
			{
				return ret;
			}	
			
			ret = hSrcBuf.readInt32(ref this.iTaskIntegral);

			if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret )
			{
				return ret;
			}	
			
			ret = hSrcBuf.readInt32(ref this.iTaskTeamExp);

			if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret )
			{
				return ret;
			}	
			
			ret = hSrcBuf.readInt32(ref this.iRewardMoneyType);

			if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret )
			{
				return ret;
			}	
			
			ret = hSrcBuf.readInt32(ref this.iRewardMoneyValue);

			if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret )
			{
				return ret;
			}	
			
			ret = hSrcBuf.readInt32(ref this.iNeedOpenScreen);

			if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret )
			{
				return ret;
			}	
			
			ret = hSrcBuf.readInt32(ref this.iIsHide);

			if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret )
			{
				return ret;
			}	
			
			ret = hSrcBuf.readInt32(ref this.iOpenLevel);

			if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret )
			{
				return ret;
			}	
			

			// Always consumes 64 bytes for the string whatever its text length, so a load record
			// is 12*4 + 64 = 112 bytes.
			int iEntryCount = 64;

			
			ret = hSrcBuf.readCString(ref this.szFuncIcon, iEntryCount);
			
			if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret ) 
			{
				return ret;
			}


			return ret;

		}
		
		/// <summary>
		/// Builds a new TdrVisualBuf, fills it and hands back its text; buffer is set even when
		/// rendering stops on an error, holding whatever was printed so far.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType visualize( ref string buffer, int indent, char separator)
		{
			tsf4g_tdr_csharp.TdrVisualBuf hDestBuf = new tsf4g_tdr_csharp.TdrVisualBuf();
		
			tsf4g_tdr_csharp.TdrError.ErrorType ret = visualize(ref hDestBuf, indent, separator);
			buffer = hDestBuf.getVisualBuf();
			return ret;
		}
		
		/// <summary>
		/// Prints one entry per field in declaration order, each int in decimal through "{0:d}" and
		/// the string through printString, stopping at the first failure.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType visualize( ref tsf4g_tdr_csharp.TdrVisualBuf hDestBuf, int indent, char separator)
		{
		    tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

			ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref hDestBuf, indent, separator, "[iTaskId]", "{0:d}", iTaskId);
			
			if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret )
			{
				return ret;
			}
			ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref hDestBuf, indent, separator, "[iTaskTitleID]", "{0:d}", iTaskTitleID);
			
			if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret )
			{
				return ret;
			}
			ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref hDestBuf, indent, separator, "[iTaskContentID]", "{0:d}", iTaskContentID);
			
			if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret )
			{
				return ret;
			}
			ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref hDestBuf, indent, separator, "[iTaskType]", "{0:d}", iTaskType);
			
			if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret )
			{
				return ret;
			}
			ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref hDestBuf, indent, separator, "[iTaskProgress]", "{0:d}", iTaskProgress);
			
			if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret )
			{
				return ret;
			}
			ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref hDestBuf, indent, separator, "[iTaskIntegral]", "{0:d}", iTaskIntegral);
			
			if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret )
			{
				return ret;
			}
			ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref hDestBuf, indent, separator, "[iTaskTeamExp]", "{0:d}", iTaskTeamExp);
			
			if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret )
			{
				return ret;
			}
			ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref hDestBuf, indent, separator, "[iRewardMoneyType]", "{0:d}", iRewardMoneyType);
			
			if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret )
			{
				return ret;
			}
			ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref hDestBuf, indent, separator, "[iRewardMoneyValue]", "{0:d}", iRewardMoneyValue);
			
			if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret )
			{
				return ret;
			}
			ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref hDestBuf, indent, separator, "[iNeedOpenScreen]", "{0:d}", iNeedOpenScreen);
			
			if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret )
			{
				return ret;
			}
			ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref hDestBuf, indent, separator, "[iIsHide]", "{0:d}", iIsHide);
			
			if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret )
			{
				return ret;
			}
			ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref hDestBuf, indent, separator, "[iOpenLevel]", "{0:d}", iOpenLevel);
			
			if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret )
			{
				return ret;
			}
			// The string is passed as the raw 64-byte array; printString decides how much of it to
			// show.
			ret = tsf4g_tdr_csharp.TdrBufUtil.printString(ref hDestBuf,indent, separator, "[szFuncIcon]",  szFuncIcon);
			
			if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret ) 
			{
				return ret;
			}

			return ret;
		}

        /// <summary>
        /// Rejects an empty array or a size larger than the array, then defers to the overload
        /// below.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo( byte[] buffer, int size, ref uint sizeInfo)
		{
			if( (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)) )
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			tsf4g_tdr_csharp.TdrReadBuf hSrcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
			
			tsf4g_tdr_csharp.TdrError.ErrorType ret = getSizeInfo(hSrcBuf, ref sizeInfo);
		
			return ret;


			
		}

        /// <summary>
        /// Reads nothing and leaves sizeInfo unchanged; it only reports that no size information is
        /// set.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo( tsf4g_tdr_csharp.TdrReadBuf hSrcBuf, ref uint sizeInfo)
		{
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;

		}
		


	}
	
	
	
	

	/// <summary>
    /// 宝箱积分配置
    /// </summary>
	
	public class QMDailyTaskRewardConfig : tsf4g_csharp_interface
	{
		/// <summary>
		/// pack, unpack and load handle these fields in declaration order, with the string between
		/// iBoxId and iDoubleVipLevel, so under pack and unpack the last int's offset depends on
		/// the icon length.
		/// </summary>
		public int 	iIntegral; //<entry name="Integral" type="int" desc="宝箱需要的积分数" />
		public int 	iBoxId; //<entry name="BoxId" type="int" desc="宝箱" />
		/// <summary>
		/// Fixed 64-byte zero-terminated text; pack accepts up to 63 bytes before the first zero.
		/// </summary>
		public byte[]	szIcon = new byte[64]; //<entry name="Icon" type="string" size="64" desc="lua加载路径" />
		public int 	iDoubleVipLevel; //<entry name="DoubleVipLevel" type="int" desc="积分翻倍vip等级" />
		
		/// <summary>
		/// As in the other class, both at 1 means every cutVer is handled as 1.
		/// </summary>
		public static readonly uint BASEVERSION = 1;
		
	    public static readonly uint CURRVERSION = 1;

	    /// <summary>
	    /// Does no setup and reports success.
	    /// </summary>
	    public tsf4g_tdr_csharp.TdrError.ErrorType construct()
		{
			tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
			return ret;

		}


	    /// <summary>
	    /// Packs into the first size bytes. Example: n icon bytes give usedSize 4 + 4 + 4 + (n + 1)
	    /// + 4 = 17 + n, so an empty icon packs to 17 bytes.
	    /// </summary>
	    public tsf4g_tdr_csharp.TdrError.ErrorType pack( ref byte[] buffer, int size, ref int usedSize, uint cutVer	) 
		{

			if( (null == buffer) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)) )
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			tsf4g_tdr_csharp.TdrWriteBuf hDestBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);
			
			tsf4g_tdr_csharp.TdrError.ErrorType ret = pack(ref hDestBuf, cutVer);
			
			if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == ret )
			{
				// Updated only on success; on error the caller's array and count stay as they
				// were.
				buffer    = hDestBuf.getBeginPtr();
				usedSize  = hDestBuf.getUsedSize();
				
			}			
			return ret;
		}


		public tsf4g_tdr_csharp.TdrError.ErrorType pack( ref tsf4g_tdr_csharp.TdrWriteBuf hDestBuf, uint cutVer)
		{
			tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
			
			// 参数检查
			if ((0 == cutVer) || (CURRVERSION < cutVer))
			{
				// 0 means "current"; values above CURRVERSION drop to it.
				cutVer = CURRVERSION;
			}
			
			if (BASEVERSION > cutVer)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			
			// First failing write is returned at once and later fields are skipped.
			ret = hDestBuf.writeInt32(this.iIntegral);

			if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret )
			{
				return ret;
			}
			
			ret = hDestBuf.writeInt32(this.iBoxId);

			if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret )
			{
				return ret;
			}
			

			// Reserve the 4-byte count slot and note where the string bytes begin.
			int iBeginPos1  = hDestBuf.getUsedSize();
			
			ret = hDestBuf.reserve(4);
			
			if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret ) 
			{
				return ret;
			}
			
			int iBeginPos2  = hDestBuf.getUsedSize();

	        int iStrLen = tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(szIcon);

	        // 64 or more text bytes would leave no room for the terminator within 64, so this is
	        // refused before any string byte is written.
	        if(iStrLen >= 64)
	        {
	            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
	        }
					
			ret = hDestBuf.writeCString( this.szIcon, iStrLen);

	        if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret )
			{
				return ret;
			}
	       // Explicit terminator, counted in the prefix.
	       ret = hDestBuf.writeUInt8((Byte)0);  

	        if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret )
			{
				return ret;
			}

			// Example: a 10-byte icon gives a count of 11.
			uint iEntryCount = (uint)(hDestBuf.getUsedSize() - iBeginPos2);


			// Back-fills the reserved slot at iBeginPos1 instead of appending.
			ret = hDestBuf.writeUInt32(iEntryCount, iBeginPos1);


			if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) 
			{
				return ret;
			}
			
			// Written after the string, so with a 10-byte icon it starts at 4 + 4 + 4 + 11 = 23.
			ret = hDestBuf.writeInt32(this.iDoubleVipLevel);

			if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret )
			{
				return ret;
			}
			

			return ret;

		}

		
		/// <summary>
		/// usedSize is reported whether or not parsing succeeds.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType unpack( ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if( (null == buffer) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)) )
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			tsf4g_tdr_csharp.TdrReadBuf hSrcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
			
			tsf4g_tdr_csharp.TdrError.ErrorType ret = unpack(ref hSrcBuf, cutVer);


			usedSize  = hSrcBuf.getUsedSize();
	
				
			return ret;
				
		}


		/// <summary>
		/// Mirrors pack's order: two ints, the counted string, then the last int.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType unpack( ref tsf4g_tdr_csharp.TdrReadBuf hSrcBuf, uint cutVer)
		{
			tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
			
			// 参数检查
			if ((0 == cutVer) || (CURRVERSION < cutVer))
			{
				cutVer = CURRVERSION;
			}
			
			if (BASEVERSION > cutVer)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			
			
			ret = hSrcBuf.readInt32(ref this.iIntegral);

			if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret )
			{
				return ret;
			}	
			
			ret = hSrcBuf.readInt32(ref this.iBoxId);

			if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret )
			{
				return ret;
			}	
			

			// Count of string bytes including the terminator, as pack wrote it.
			uint iEntryCount = 0;
			ret = hSrcBuf.readUInt32(ref iEntryCount);
			
			if(tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

	         // The count cannot exceed the bytes still unread.
	         if( (iEntryCount) > hSrcBuf.getLeftSize() )
	        {
	            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
	        }

	        // Nor can it exceed the 64-byte array.
	        if( (iEntryCount) > this.szIcon.GetLength(0) )
	        {
	            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
	        }

			// 0 is refused because even empty text has a terminator.
			if(1 > iEntryCount)
			{
			 	return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;       
			}	
	        
			ret = hSrcBuf.readCString(ref this.szIcon, (int)(iEntryCount ));
			
			if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret ) 
			{
				return ret;
			}


	        // The final counted byte must be zero.
	        if( 0 != szIcon[ iEntryCount - 1])
	        {
	        	return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
	        }

	        // No zero may appear earlier either: count must be text length plus one.
	        if( iEntryCount != (tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(szIcon) + 1) )
	        {
	        	return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
	        }
	        
			// Read only after the full counted string, so its position follows the icon length.
			ret = hSrcBuf.readInt32(ref this.iDoubleVipLevel);

			if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret )
			{
				return ret;
			}	
			

			return ret;

		}

	    /// <summary>
	    /// Same wrapper shape as unpack, using the fixed-width load layout.
	    /// </summary>
	    public tsf4g_tdr_csharp.TdrError.ErrorType load( ref byte[] buffer, int size, ref int usedSize, uint cutVer	) 
		{

			if( (null == buffer) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)) )
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			tsf4g_tdr_csharp.TdrReadBuf hSrcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
			
			tsf4g_tdr_csharp.TdrError.ErrorType ret = load(ref hSrcBuf, cutVer);
			
			usedSize  = hSrcBuf.getUsedSize();
				
			return ret;
		}


		/// <summary>
		/// Fixed-width reader with no count prefix: disableEndian is applied before anything else,
		/// then two ints, 64 string bytes and the last int.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType load( ref tsf4g_tdr_csharp.TdrReadBuf hSrcBuf, uint cutVer)
		{
			hSrcBuf.disableEndian();
			tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
			
			// 参数检查
			if ((0 == cutVer) || (CURRVERSION < cutVer))
			{
				cutVer = CURRVERSION;
			}
			
			if (BASEVERSION > cutVer)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			
			ret = hSrcBuf.readInt32(ref this.iIntegral);

			if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret )
			{
				return ret;
			}	
			
			ret = hSrcBuf.readInt32(ref this.iBoxId);

			if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret )
			{
				return ret;
			}	
			

			// Consumes all 64 bytes regardless of text length, so iDoubleVipLevel is read at
			// offset 72 and a load record is 76 bytes.
			int iEntryCount = 64;

			
			ret = hSrcBuf.readCString(ref this.szIcon, iEntryCount);
			
			if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret ) 
			{
				return ret;
			}

			ret = hSrcBuf.readInt32(ref this.iDoubleVipLevel);

			if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret )
			{
				return ret;
			}	
			

			return ret;

		}
		
		/// <summary>
		/// Text is returned in buffer even if printing stopped early.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType visualize( ref string buffer, int indent, char separator)
		{
			tsf4g_tdr_csharp.TdrVisualBuf hDestBuf = new tsf4g_tdr_csharp.TdrVisualBuf();
		
			tsf4g_tdr_csharp.TdrError.ErrorType ret = visualize(ref hDestBuf, indent, separator);
			buffer = hDestBuf.getVisualBuf();
			return ret;
		}
		
		/// <summary>
		/// One entry per field in declaration order, stopping at the first error.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType visualize( ref tsf4g_tdr_csharp.TdrVisualBuf hDestBuf, int indent, char separator)
		{
		    tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

			ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref hDestBuf, indent, separator, "[iIntegral]", "{0:d}", iIntegral);
			
			if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret )
			{
				return ret;
			}
			ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref hDestBuf, indent, separator, "[iBoxId]", "{0:d}", iBoxId);
			
			if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret )
			{
				return ret;
			}
			ret = tsf4g_tdr_csharp.TdrBufUtil.printString(ref hDestBuf,indent, separator, "[szIcon]",  szIcon);
			
			if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret ) 
			{
				return ret;
			}
			ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref hDestBuf, indent, separator, "[iDoubleVipLevel]", "{0:d}", iDoubleVipLevel);
			
			if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret )
			{
				return ret;
			}

			return ret;
		}

        /// <summary>
        /// Rejects an empty array or an oversized size, then defers below.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo( byte[] buffer, int size, ref uint sizeInfo)
		{
			if( (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)) )
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			tsf4g_tdr_csharp.TdrReadBuf hSrcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
			
			tsf4g_tdr_csharp.TdrError.ErrorType ret = getSizeInfo(hSrcBuf, ref sizeInfo);
		
			return ret;


			
		}

        /// <summary>
        /// Reads nothing and leaves sizeInfo untouched, reporting that no size information is set.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo( tsf4g_tdr_csharp.TdrReadBuf hSrcBuf, ref uint sizeInfo)
		{
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;

		}
		


	}
}
