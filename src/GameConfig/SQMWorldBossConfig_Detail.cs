/*
 * Defines three configuration records that turn fixed sets of 32-bit integers into binary buffers
 * and back through the tsf4g TDR buffer classes, and can also print them as text. Each record has
 * pack and unpack, a load that reads with endian handling switched off, a visualize that writes
 * one line per field, and a getSizeInfo that only reports an error code. The byte-array overloads
 * check the buffer, wrap it in a TdrWriteBuf or TdrReadBuf, and hand off to the buffer overloads.
 * Those overloads first fix the cut version, then move the fields in declaration order and stop at
 * the first error code. The award record carries a count followed by up to 50 nested
 * WorldBossAward entries.
 */
namespace GameConfig
{
	using tsf4g_tdr_csharp;


	/// <summary>
	/// Wire layout is iItype, then iIcount, then iIcount award entries, so a count of 3 packs two
	/// 4-byte ints followed by three nested WorldBossAward encodings.
	/// </summary>
	public class SQMWorldBossAwardConfig: tsf4g_csharp_interface
	{

		public	int	iItype;	/** 战利品类型 */
		/// <summary>
		/// Counts how many leading slots of astAward are meaningful. pack, unpack and visualize
		/// reject values below 0 or above 50 and touch only slots 0 to iIcount-1.
		/// </summary>
		public	int	iIcount;	/** 战利品数量 */
		/// <summary>
		/// Always 50 slots long. The serializers index it directly up to 49 and never resize it.
		/// </summary>
		public	WorldBossAward[] astAward;	/** 战利品信息 */

		/// <summary>
		/// Fills every slot up front, so unpack and load can write into astAward[i] without
		/// allocating. Replacing the array with a shorter one would make load index past its end.
		/// </summary>
		public SQMWorldBossAwardConfig ()
		{
		  	astAward = new WorldBossAward[50];
		  	for (int i = 0; i < 50; i++)
		  	{
		  		astAward[i] = new WorldBossAward();
		  	}
		}

		/// <summary>
		/// Both are 1, so any cut version clamps to 1 and the "too small" branch in the serializers
		/// cannot fire until BASEVERSION is raised.
		/// </summary>
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;

	        /// <summary>
	        /// Does nothing and always reports success. Field setup happens in the constructor
	        /// instead.
	        /// </summary>
	        public TdrError.ErrorType construct()
	        {
		        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		        return ret;
	        }

		/// <summary>
		/// Rejects a null or empty buffer, or a size larger than the array, before any writing.
		/// Only on success is the caller's buffer reference replaced by the writer's start buffer
		/// and usedSize set to the bytes written. On failure both keep the values passed in.
		/// </summary>
		public TdrError.ErrorType pack(ref byte[] buffer,int size,ref int usedSize,uint cutVer)
		{
			if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
			TdrError.ErrorType result = pack( ref destBuf, cutVer);

			if (TdrError.ErrorType.TDR_NO_ERROR == result)
			{
				buffer  = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}
			return result;
		}

		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf,uint cutVer)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;

			// A cut version of 0 or above CURRVERSION means "current". For example, cutVer 5
			// becomes 1 and cutVer 0 becomes 1.
			if (0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			result = destBuf.writeInt32(iItype);
			if (TdrError.ErrorType.TDR_NO_ERROR != result)
			{
				return result;
			}

			result = destBuf.writeInt32(iIcount);
			if (TdrError.ErrorType.TDR_NO_ERROR != result)
			{
				return result;
			}


			// The count is checked only after iItype and iIcount have already gone into destBuf.
			// On this error the buffer holds a partial record, and the caller should not use it.
			if (0 > iIcount)
			{
				return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;			
			}


			if (50 < iIcount)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;			
			}

			// Writes only the first iIcount entries, so slots past the count never reach the
			// buffer and their contents do not matter for pack.
			for (int i = 0; i < iIcount; i++)
			{
				result = astAward[i].pack( ref destBuf, cutVer);
			
				if (TdrError.ErrorType.TDR_NO_ERROR != result)
				{
					return result;
				}
			}
			return result;
		}


		/// <summary>
		/// Same buffer checks as pack. usedSize is set from the reader even when the nested unpack
		/// fails, so it then shows how far reading got.
		/// </summary>
		public TdrError.ErrorType unpack(ref byte[] buffer,int size,ref int usedSize,uint cutVer)
		{
			if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType result = unpack( ref srcBuf, cutVer);

			usedSize = srcBuf.getUsedSize();
			return result;
		}


		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf,uint cutVer)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;

			if (0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			result = srcBuf.readInt32(ref iItype);
			if (TdrError.ErrorType.TDR_NO_ERROR != result)
			{
				return result;
			}

			result = srcBuf.readInt32(ref iIcount);
			if (TdrError.ErrorType.TDR_NO_ERROR != result)
			{
				return result;
			}


			// iIcount has already been overwritten from the stream when these checks run. A
			// rejected record therefore leaves the object holding the bad count, with astAward
			// unchanged.
			if (0 > iIcount)
			{
				return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;			
			}


			if (50 < iIcount)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;			
			}

			// Fills only slots 0 to iIcount-1. Later slots keep whatever they held before, so a
			// reused object may carry old entries beyond the new count.
			for (int i = 0; i < iIcount; i++)
			{
				result = astAward[i].unpack( ref srcBuf, cutVer);
			
				if (TdrError.ErrorType.TDR_NO_ERROR != result)
				{
					return result;
				}
			}
			return result;
		}



		public TdrError.ErrorType load(ref byte[] buffer,int size,ref int usedSize,uint cutVer)
		{
			if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType result = load( ref srcBuf, cutVer);

			usedSize = srcBuf.getUsedSize();
			return result;
		}

		public TdrError.ErrorType load(ref TdrReadBuf srcBuf,uint cutVer)
		{
			// Switches off the reader's endian handling before any field is read. load therefore
			// expects the layout that load reads, not the one pack writes, and is not a drop-in
			// replacement for unpack.
			srcBuf.disableEndian();

			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;

			if (0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			result = srcBuf.readInt32(ref iItype);
			if (TdrError.ErrorType.TDR_NO_ERROR != result)
			{
				return result;
			}

			result = srcBuf.readInt32(ref iIcount);
			if (TdrError.ErrorType.TDR_NO_ERROR != result)
			{
				return result;
			}

			// Unlike unpack, this reads all 50 slots no matter what iIcount says, and iIcount is
			// never range-checked here. With a count of 3, load still consumes the two header ints
			// plus 50 entry encodings.
			for (int i = 0; i < 50; i++)
			{
				result = astAward[i].load( ref srcBuf, cutVer);
			
				if (TdrError.ErrorType.TDR_NO_ERROR != result)
				{
					return result;
				}
			}
			return result;
		}



		/// <summary>
		/// Builds a fresh TdrVisualBuf and returns its text through buffer, even if an error
		/// stopped printing partway.
		/// </summary>
		public TdrError.ErrorType visualize(ref string buffer,int indent, char separator)
		{
			TdrVisualBuf destBuf = new TdrVisualBuf();
			TdrError.ErrorType result = visualize(ref destBuf, indent, separator);

			buffer  = destBuf.getVisualBuf();
			return result;
		}

		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;

			result = TdrBufUtil.printVariable( ref destBuf, indent, separator, "[iItype]", "{0:d}", iItype);
			if (TdrError.ErrorType.TDR_NO_ERROR != result)
			{
				return result;
			}

			result = TdrBufUtil.printVariable( ref destBuf, indent, separator, "[iIcount]", "{0:d}", iIcount);
			if (TdrError.ErrorType.TDR_NO_ERROR != result)
			{
				return result;
			}


			// Same 0 to 50 bounds as pack. Both header lines have already been printed when a bad
			// count returns an error.
			if (0 > iIcount)
			{
				return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;			
			}


			if (50 < iIcount)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;			
			}
			for (int i = 0; i < iIcount; i++)
			{
				// Slots set to null after construction are skipped silently, and their index is
				// simply absent from the output.
				if (null == astAward[i])
				{
					continue;
				}
				// Prints an "[astAward]" label carrying the slot index before the nested entry's
				// own fields.
				result = TdrBufUtil.printVariable( ref destBuf, indent, separator, "[astAward]", i, true);
				if (TdrError.ErrorType.TDR_NO_ERROR != result)
				{
					return result;
				}
				// A negative indent is passed through unchanged, while zero or more nests the
				// entry one level deeper. For example, indent 2 prints the entry at 3, and -1
				// stays -1.
				if (0 > indent)
				{
					result = astAward[i].visualize( ref destBuf, indent, separator);
				}
				else
				{
					result = astAward[i].visualize( ref destBuf, indent+1, separator);
				}

				if (TdrError.ErrorType.TDR_NO_ERROR != result)
				{
					return result;
				}
			}
			return result;
		}


		/// <summary>
		/// Validates only the array length and size, then defers to the reader overload, which
		/// always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO. An empty buffer yields
		/// TDR_ERR_INVALID_BUFFER_PARAMETER instead.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(byte[] buffer,int size, ref uint sizeInfo)
		{
			if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf( ref buffer, size);
			TdrError.ErrorType result = getSizeInfo(srcBuf, ref sizeInfo);

			return result;
		}


		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			// No size field is defined for this record, so sizeInfo is never written, and callers
			// must treat this code as "size unknown".
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}

	}



	/// <summary>
	/// Six independent 32-bit settings with no counts or arrays, so a packed record is always 24
	/// bytes in declaration order.
	/// </summary>
	public class SQMWorldBossParamConfig: tsf4g_csharp_interface
	{

		public	int	iIbosstime;	/** 世界BOSS持续时间(分钟) */
		public	int	iIspace;	/** 世界BOSS每一次挑战冷却时间(分钟) */
		public	int	iIrobotcount;	/** 世界BOSS 机器人打满50伤害需要打多上次 */
		public	int	iIfightcd;	/** 世界BOSS战斗CD */
		public	int	iIfreshtype;	/** 世界BOSS魂匣刷新方式n:免费刷新次数为n,1:金币.2:钻石 */
		public	int	iIfreshvalue;	/** 世界BOSS魂匣刷新值 */

		public SQMWorldBossParamConfig ()
		{
		}

		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;

	        public TdrError.ErrorType construct()
	        {
		        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		        return ret;
	        }

		/// <summary>
		/// Same wrapper rules as the award record: buffer and usedSize change only when the nested
		/// pack succeeds.
		/// </summary>
		public TdrError.ErrorType pack(ref byte[] buffer,int size,ref int usedSize,uint cutVer)
		{
			if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
			TdrError.ErrorType result = pack( ref destBuf, cutVer);

			if (TdrError.ErrorType.TDR_NO_ERROR == result)
			{
				buffer  = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}
			return result;
		}

		/// <summary>
		/// Field order here defines the wire layout. unpack and load read in the same order, so any
		/// reordering or insertion must change all three methods together.
		/// </summary>
		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf,uint cutVer)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;

			if (0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			result = destBuf.writeInt32(iIbosstime);
			if (TdrError.ErrorType.TDR_NO_ERROR != result)
			{
				return result;
			}

			result = destBuf.writeInt32(iIspace);
			if (TdrError.ErrorType.TDR_NO_ERROR != result)
			{
				return result;
			}

			result = destBuf.writeInt32(iIrobotcount);
			if (TdrError.ErrorType.TDR_NO_ERROR != result)
			{
				return result;
			}

			result = destBuf.writeInt32(iIfightcd);
			if (TdrError.ErrorType.TDR_NO_ERROR != result)
			{
				return result;
			}

			result = destBuf.writeInt32(iIfreshtype);
			if (TdrError.ErrorType.TDR_NO_ERROR != result)
			{
				return result;
			}

			result = destBuf.writeInt32(iIfreshvalue);
			if (TdrError.ErrorType.TDR_NO_ERROR != result)
			{
				return result;
			}
			return result;
		}


		/// <summary>
		/// usedSize reflects the reader position even after a failed read, for example 8 if the
		/// third int could not be read.
		/// </summary>
		public TdrError.ErrorType unpack(ref byte[] buffer,int size,ref int usedSize,uint cutVer)
		{
			if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType result = unpack( ref srcBuf, cutVer);

			usedSize = srcBuf.getUsedSize();
			return result;
		}


		/// <summary>
		/// Fields are assigned as they are read. A failure midway leaves the earlier fields updated
		/// and the rest holding their old values.
		/// </summary>
		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf,uint cutVer)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;

			if (0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			result = srcBuf.readInt32(ref iIbosstime);
			if (TdrError.ErrorType.TDR_NO_ERROR != result)
			{
				return result;
			}

			result = srcBuf.readInt32(ref iIspace);
			if (TdrError.ErrorType.TDR_NO_ERROR != result)
			{
				return result;
			}

			result = srcBuf.readInt32(ref iIrobotcount);
			if (TdrError.ErrorType.TDR_NO_ERROR != result)
			{
				return result;
			}

			result = srcBuf.readInt32(ref iIfightcd);
			if (TdrError.ErrorType.TDR_NO_ERROR != result)
			{
				return result;
			}

			result = srcBuf.readInt32(ref iIfreshtype);
			if (TdrError.ErrorType.TDR_NO_ERROR != result)
			{
				return result;
			}

			result = srcBuf.readInt32(ref iIfreshvalue);
			if (TdrError.ErrorType.TDR_NO_ERROR != result)
			{
				return result;
			}
			return result;
		}



		public TdrError.ErrorType load(ref byte[] buffer,int size,ref int usedSize,uint cutVer)
		{
			if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType result = load( ref srcBuf, cutVer);

			usedSize = srcBuf.getUsedSize();
			return result;
		}

		/// <summary>
		/// Reads the same six ints in the same order as unpack, but with endian handling off. It
		/// does no validation beyond the version clamp.
		/// </summary>
		public TdrError.ErrorType load(ref TdrReadBuf srcBuf,uint cutVer)
		{
			srcBuf.disableEndian();

			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;

			if (0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			result = srcBuf.readInt32(ref iIbosstime);
			if (TdrError.ErrorType.TDR_NO_ERROR != result)
			{
				return result;
			}

			result = srcBuf.readInt32(ref iIspace);
			if (TdrError.ErrorType.TDR_NO_ERROR != result)
			{
				return result;
			}

			result = srcBuf.readInt32(ref iIrobotcount);
			if (TdrError.ErrorType.TDR_NO_ERROR != result)
			{
				return result;
			}

			result = srcBuf.readInt32(ref iIfightcd);
			if (TdrError.ErrorType.TDR_NO_ERROR != result)
			{
				return result;
			}

			result = srcBuf.readInt32(ref iIfreshtype);
			if (TdrError.ErrorType.TDR_NO_ERROR != result)
			{
				return result;
			}

			result = srcBuf.readInt32(ref iIfreshvalue);
			if (TdrError.ErrorType.TDR_NO_ERROR != result)
			{
				return result;
			}
			return result;
		}



		/// <summary>
		/// Output has one line per field in declaration order, and the first failing print ends it
		/// early.
		/// </summary>
		public TdrError.ErrorType visualize(ref string buffer,int indent, char separator)
		{
			TdrVisualBuf destBuf = new TdrVisualBuf();
			TdrError.ErrorType result = visualize(ref destBuf, indent, separator);

			buffer  = destBuf.getVisualBuf();
			return result;
		}

		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;

			result = TdrBufUtil.printVariable( ref destBuf, indent, separator, "[iIbosstime]", "{0:d}", iIbosstime);
			if (TdrError.ErrorType.TDR_NO_ERROR != result)
			{
				return result;
			}

			result = TdrBufUtil.printVariable( ref destBuf, indent, separator, "[iIspace]", "{0:d}", iIspace);
			if (TdrError.ErrorType.TDR_NO_ERROR != result)
			{
				return result;
			}

			result = TdrBufUtil.printVariable( ref destBuf, indent, separator, "[iIrobotcount]", "{0:d}", iIrobotcount);
			if (TdrError.ErrorType.TDR_NO_ERROR != result)
			{
				return result;
			}

			result = TdrBufUtil.printVariable( ref destBuf, indent, separator, "[iIfightcd]", "{0:d}", iIfightcd);
			if (TdrError.ErrorType.TDR_NO_ERROR != result)
			{
				return result;
			}

			result = TdrBufUtil.printVariable( ref destBuf, indent, separator, "[iIfreshtype]", "{0:d}", iIfreshtype);
			if (TdrError.ErrorType.TDR_NO_ERROR != result)
			{
				return result;
			}

			result = TdrBufUtil.printVariable( ref destBuf, indent, separator, "[iIfreshvalue]", "{0:d}", iIfreshvalue);
			if (TdrError.ErrorType.TDR_NO_ERROR != result)
			{
				return result;
			}
			return result;
		}


		/// <summary>
		/// Like the other records, this can only report an invalid buffer or that no size info is
		/// defined.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(byte[] buffer,int size, ref uint sizeInfo)
		{
			if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf( ref buffer, size);
			TdrError.ErrorType result = getSizeInfo(srcBuf, ref sizeInfo);

			return result;
		}


		/// <summary>
		/// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and leaves sizeInfo unchanged.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}

	}



	/// <summary>
	/// Three 32-bit settings packed in declaration order as 12 bytes. iIcount here is a plain
	/// value, not an array count, so no range check applies.
	/// </summary>
	public class SQMWorldBossClearCDConfig: tsf4g_csharp_interface
	{

		public	int	iIcount;	/** 清除CD需要的钻石数 */
		public	int	iIfreshtype;	/** 清除CD刷新方式n:免费刷新次数为n,1:金币.2:钻石 */
		public	int	iIfreshvalue;	/** 清除CD刷新值 */

		public SQMWorldBossClearCDConfig ()
		{
		}

		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;

	        public TdrError.ErrorType construct()
	        {
		        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		        return ret;
	        }

		/// <summary>
		/// Writes nothing back to buffer or usedSize unless the three-int pack succeeds.
		/// </summary>
		public TdrError.ErrorType pack(ref byte[] buffer,int size,ref int usedSize,uint cutVer)
		{
			if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
			TdrError.ErrorType result = pack( ref destBuf, cutVer);

			if (TdrError.ErrorType.TDR_NO_ERROR == result)
			{
				buffer  = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}
			return result;
		}

		/// <summary>
		/// The cut version is clamped exactly as in the other records, then the three ints are
		/// written with early return on the first error.
		/// </summary>
		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf,uint cutVer)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;

			if (0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			result = destBuf.writeInt32(iIcount);
			if (TdrError.ErrorType.TDR_NO_ERROR != result)
			{
				return result;
			}

			result = destBuf.writeInt32(iIfreshtype);
			if (TdrError.ErrorType.TDR_NO_ERROR != result)
			{
				return result;
			}

			result = destBuf.writeInt32(iIfreshvalue);
			if (TdrError.ErrorType.TDR_NO_ERROR != result)
			{
				return result;
			}
			return result;
		}


		/// <summary>
		/// The cursor position is copied to usedSize whatever the result, as in the other records.
		/// </summary>
		public TdrError.ErrorType unpack(ref byte[] buffer,int size,ref int usedSize,uint cutVer)
		{
			if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType result = unpack( ref srcBuf, cutVer);

			usedSize = srcBuf.getUsedSize();
			return result;
		}


		/// <summary>
		/// Any of the three reads can fail. Fields read before the failure keep their new values.
		/// </summary>
		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf,uint cutVer)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;

			if (0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			result = srcBuf.readInt32(ref iIcount);
			if (TdrError.ErrorType.TDR_NO_ERROR != result)
			{
				return result;
			}

			result = srcBuf.readInt32(ref iIfreshtype);
			if (TdrError.ErrorType.TDR_NO_ERROR != result)
			{
				return result;
			}

			result = srcBuf.readInt32(ref iIfreshvalue);
			if (TdrError.ErrorType.TDR_NO_ERROR != result)
			{
				return result;
			}
			return result;
		}



		/// <summary>
		/// Buffer checks match unpack. The work happens in the reader overload below.
		/// </summary>
		public TdrError.ErrorType load(ref byte[] buffer,int size,ref int usedSize,uint cutVer)
		{
			if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType result = load( ref srcBuf, cutVer);

			usedSize = srcBuf.getUsedSize();
			return result;
		}

		/// <summary>
		/// Endian handling is turned off on the shared reader before the three ints are read.
		/// Because the setting is made on srcBuf, it may still be in effect for whatever the caller
		/// reads next from the same buffer.
		/// </summary>
		public TdrError.ErrorType load(ref TdrReadBuf srcBuf,uint cutVer)
		{
			srcBuf.disableEndian();

			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;

			if (0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			result = srcBuf.readInt32(ref iIcount);
			if (TdrError.ErrorType.TDR_NO_ERROR != result)
			{
				return result;
			}

			result = srcBuf.readInt32(ref iIfreshtype);
			if (TdrError.ErrorType.TDR_NO_ERROR != result)
			{
				return result;
			}

			result = srcBuf.readInt32(ref iIfreshvalue);
			if (TdrError.ErrorType.TDR_NO_ERROR != result)
			{
				return result;
			}
			return result;
		}



		/// <summary>
		/// Returns whatever text was produced, even after an error.
		/// </summary>
		public TdrError.ErrorType visualize(ref string buffer,int indent, char separator)
		{
			TdrVisualBuf destBuf = new TdrVisualBuf();
			TdrError.ErrorType result = visualize(ref destBuf, indent, separator);

			buffer  = destBuf.getVisualBuf();
			return result;
		}

		/// <summary>
		/// Prints iIcount, iIfreshtype and iIfreshvalue as decimal lines with no bounds checks,
		/// since none of them sizes an array.
		/// </summary>
		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;

			result = TdrBufUtil.printVariable( ref destBuf, indent, separator, "[iIcount]", "{0:d}", iIcount);
			if (TdrError.ErrorType.TDR_NO_ERROR != result)
			{
				return result;
			}

			result = TdrBufUtil.printVariable( ref destBuf, indent, separator, "[iIfreshtype]", "{0:d}", iIfreshtype);
			if (TdrError.ErrorType.TDR_NO_ERROR != result)
			{
				return result;
			}

			result = TdrBufUtil.printVariable( ref destBuf, indent, separator, "[iIfreshvalue]", "{0:d}", iIfreshvalue);
			if (TdrError.ErrorType.TDR_NO_ERROR != result)
			{
				return result;
			}
			return result;
		}


		/// <summary>
		/// Empty or undersized arrays are rejected first. Otherwise the result is always the
		/// not-set code from the overload below.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(byte[] buffer,int size, ref uint sizeInfo)
		{
			if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf( ref buffer, size);
			TdrError.ErrorType result = getSizeInfo(srcBuf, ref sizeInfo);

			return result;
		}


		/// <summary>
		/// No size field exists, so this always reports TDR_ERR_HAVE_NOT_SET_SIZEINFO.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}

	}

};
