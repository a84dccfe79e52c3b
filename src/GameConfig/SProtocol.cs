/*
 * Defines two record types that turn their fields into binary buffers and back, and into indented
 * text, through the tsf4g_tdr_csharp buffer classes. Each type has pack, unpack, load, visualize
 * and getSizeInfo. Each of these comes as a byte-array wrapper that builds a TdrWriteBuf,
 * TdrReadBuf or TdrVisualBuf and calls the buffer overload, which does the work. Fields are
 * written and read in declaration order, and every step stops at the first non-success code.
 * SQMGrowPlanConfig holds a counted array of SQMGrowPlanPartConfig records and hands each entry
 * the same cutVer. SQMRechargeRewardConfig holds a null-terminated byte string with a length
 * prefix.
 */
namespace GameConfig
{
	using tsf4g_tdr_csharp;

	/// <summary>
	/// Record with five int fields followed by up to 12 nested part records, of which iIPartNum are
	/// in use.
	/// </summary>
	public class SQMGrowPlanConfig : tsf4g_csharp_interface
	{
		public int iIPlanId;
		public int iIResType;
		public int iICostAmount;
		public int iINeedVipLevel;
		/// <summary>
		/// Count of used entries in astAstPlanPartCfg; pack, unpack and visualize reject it unless
		/// 0 &lt;= iIPartNum &lt;= 12.
		/// </summary>
		public int iIPartNum;
		/// <summary>
		/// Fixed 12 slots; entries at or beyond iIPartNum are skipped by pack, unpack and
		/// visualize, but load reads all 12.
		/// </summary>
		public SQMGrowPlanPartConfig[] astAstPlanPartCfg = new SQMGrowPlanPartConfig[12];
		/// <summary>
		/// With both versions set to 1, any cutVer passed in ends up as 1 after clamping.
		/// </summary>
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;

		/// <summary>
		/// Fills every slot up front, so pack, unpack, load and visualize can call into any entry
		/// without meeting a null.
		/// </summary>
		public SQMGrowPlanConfig()
		{
			for (int i=0; i<12; ++i)
			{
				this.astAstPlanPartCfg[i] = new SQMGrowPlanPartConfig();
			}
		}

		/// <summary>
		/// Does no work here and always reports TDR_NO_ERROR.
		/// </summary>
		public TdrError.ErrorType construct() 
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			return iRet;
		}

		/// <summary>
		/// On success, buffer is replaced by the writer's start buffer and usedSize gets the bytes
		/// written; on failure, usedSize is left unchanged.
		/// </summary>
		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{

			// A size larger than the array is rejected before any writer is built, so the writer
			// never spans past the caller's array.
			if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
			TdrError.ErrorType iRet = this.pack(ref destBuf, cutVer);
			
			if (TdrError.ErrorType.TDR_ERR_SUCCESS == iRet)
			{
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}

			return iRet;
		}

		/// <summary>
		/// Layout is five int32 values (20 bytes) followed by iIPartNum packed part records.
		/// </summary>
		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			do
			{
				// A cutVer of 0 or above CURRVERSION means "current", so for example 0 or 5 both
				// become 1.
				if ((0 == cutVer) || (cutVer > SQMGrowPlanConfig.CURRVERSION))
				{
					cutVer = SQMGrowPlanConfig.CURRVERSION;
				}

				if (cutVer < SQMGrowPlanConfig.BASEVERSION)
				{
					iRet = TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
					break;
				}

				iRet = destBuf.writeInt32(this.iIPlanId);

				if (TdrError.ErrorType.TDR_ERR_SUCCESS != iRet)
				{
					break;
				}
				iRet = destBuf.writeInt32(this.iIResType);

				if (TdrError.ErrorType.TDR_ERR_SUCCESS != iRet)
				{
					break;
				}
				iRet = destBuf.writeInt32(this.iICostAmount);

				if (TdrError.ErrorType.TDR_ERR_SUCCESS != iRet)
				{
					break;
				}
				iRet = destBuf.writeInt32(this.iINeedVipLevel);

				if (TdrError.ErrorType.TDR_ERR_SUCCESS != iRet)
				{
					break;
				}
				iRet = destBuf.writeInt32(this.iIPartNum);

				if (TdrError.ErrorType.TDR_ERR_SUCCESS != iRet)
				{
					break;
				}

				// The range checks run after the count has already been written, so a failure here
				// leaves a partial record in destBuf.
				if (0 > this.iIPartNum)
				{
					iRet = TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
					break;
				}

				if (12 < this.iIPartNum)
				{
					iRet = TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
					break;
				}

				// A break here only leaves the for loop; the do-while(false) then ends at once, so
				// the failing code is still returned.
				for (int i=0; i<this.iIPartNum; ++i)
				{
					iRet = this.astAstPlanPartCfg[i].pack(ref destBuf, cutVer);

					if (TdrError.ErrorType.TDR_ERR_SUCCESS != iRet)
					{
						break;
					}
				}

			}while(false);

			return iRet;
		}

		/// <summary>
		/// usedSize is set even when unpack fails, so it shows how far reading got before the
		/// error.
		/// </summary>
		public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = this.unpack(ref srcBuf, cutVer);
			
			usedSize = srcBuf.getUsedSize();

			return iRet;
		}

		/// <summary>
		/// Reads the same order pack writes: five int32 values, then iIPartNum part records.
		/// </summary>
		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			do
			{
				if ((0 == cutVer) || (cutVer > SQMGrowPlanConfig.CURRVERSION))
				{
					cutVer = SQMGrowPlanConfig.CURRVERSION;
				}

				if (cutVer < SQMGrowPlanConfig.BASEVERSION)
				{
					iRet = TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
					break;
				}

				iRet = srcBuf.readInt32(ref this.iIPlanId);

				if (TdrError.ErrorType.TDR_ERR_SUCCESS != iRet)
				{
					break;
				}
				iRet = srcBuf.readInt32(ref this.iIResType);

				if (TdrError.ErrorType.TDR_ERR_SUCCESS != iRet)
				{
					break;
				}
				iRet = srcBuf.readInt32(ref this.iICostAmount);

				if (TdrError.ErrorType.TDR_ERR_SUCCESS != iRet)
				{
					break;
				}
				iRet = srcBuf.readInt32(ref this.iINeedVipLevel);

				if (TdrError.ErrorType.TDR_ERR_SUCCESS != iRet)
				{
					break;
				}
				iRet = srcBuf.readInt32(ref this.iIPartNum);

				if (TdrError.ErrorType.TDR_ERR_SUCCESS != iRet)
				{
					break;
				}

				// The count is checked before the loop so indexing stays within the 12 slots;
				// entries past the count keep whatever they held before.
				if (0 > this.iIPartNum)
				{
					iRet = TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
					break;
				}

				if (12 < this.iIPartNum)
				{
					iRet = TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
					break;
				}

				for (int i=0; i<this.iIPartNum; ++i)
				{
					iRet = this.astAstPlanPartCfg[i].unpack(ref srcBuf, cutVer);

					if (TdrError.ErrorType.TDR_ERR_SUCCESS != iRet)
					{
						break;
					}
				}

			}while(false);

			return iRet;
		}

		public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = this.load(ref srcBuf, cutVer);
			
			usedSize = srcBuf.getUsedSize();

			return iRet;
		}

		/// <summary>
		/// Unlike unpack, this calls disableEndian on the reader first and reads a fixed-size image
		/// with no checks on the count.
		/// </summary>
		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
		{
			srcBuf.disableEndian();

			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			do
			{
				if ((0 == cutVer) || (cutVer > SQMGrowPlanConfig.CURRVERSION))
				{
					cutVer = SQMGrowPlanConfig.CURRVERSION;
				}

				if (cutVer < SQMGrowPlanConfig.BASEVERSION)
				{
					iRet = TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
					break;
				}

				iRet = srcBuf.readInt32(ref this.iIPlanId);

				if (TdrError.ErrorType.TDR_ERR_SUCCESS != iRet)
				{
					break;
				}

				iRet = srcBuf.readInt32(ref this.iIResType);

				if (TdrError.ErrorType.TDR_ERR_SUCCESS != iRet)
				{
					break;
				}

				iRet = srcBuf.readInt32(ref this.iICostAmount);

				if (TdrError.ErrorType.TDR_ERR_SUCCESS != iRet)
				{
					break;
				}

				iRet = srcBuf.readInt32(ref this.iINeedVipLevel);

				if (TdrError.ErrorType.TDR_ERR_SUCCESS != iRet)
				{
					break;
				}

				iRet = srcBuf.readInt32(ref this.iIPartNum);

				if (TdrError.ErrorType.TDR_ERR_SUCCESS != iRet)
				{
					break;
				}

				// Always loads all 12 part records, whatever iIPartNum says, so the input must
				// hold every slot.
				for (int i=0; i<12; ++i)
				{
					iRet = this.astAstPlanPartCfg[i].load(ref srcBuf, cutVer);

					if (TdrError.ErrorType.TDR_ERR_SUCCESS != iRet)
					{
						break;
					}
				}

			}while(false);

			return iRet;
		}

		/// <summary>
		/// The text is copied into buffer even when visualize fails, so a partial dump is still
		/// returned.
		/// </summary>
		public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
			TdrVisualBuf destBuf = new TdrVisualBuf();
			TdrError.ErrorType iRet = this.visualize(ref destBuf, indent, separator);
			buffer = destBuf.getVisualBuf();

			return iRet;
		}

		/// <summary>
		/// Prints each field as a labeled line, then a header and nested dump for each used part
		/// entry.
		/// </summary>
		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			do
			{
				iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIPlanId]", "{0:d}", this.iIPlanId);

				if (TdrError.ErrorType.TDR_ERR_SUCCESS != iRet)
				{
					break;
				}

				iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIResType]", "{0:d}", this.iIResType);

				if (TdrError.ErrorType.TDR_ERR_SUCCESS != iRet)
				{
					break;
				}

				iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iICostAmount]", "{0:d}", this.iICostAmount);

				if (TdrError.ErrorType.TDR_ERR_SUCCESS != iRet)
				{
					break;
				}

				iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iINeedVipLevel]", "{0:d}", this.iINeedVipLevel);

				if (TdrError.ErrorType.TDR_ERR_SUCCESS != iRet)
				{
					break;
				}

				iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIPartNum]", "{0:d}", this.iIPartNum);

				if (TdrError.ErrorType.TDR_ERR_SUCCESS != iRet)
				{
					break;
				}

				if (0 > this.iIPartNum)
				{
					iRet = TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
					break;
				}

				if (12 < this.iIPartNum)
				{
					iRet = TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
					break;
				}

				for (int i=0; i<this.iIPartNum; ++i)
				{
					// Null slots are skipped rather than printed; the constructor fills every
					// slot, so this only matters if a caller has replaced one with null.
					if (null == this.astAstPlanPartCfg[i])
					{
						continue;
					}

					iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astAstPlanPartCfg]", i, true);

					if (TdrError.ErrorType.TDR_ERR_SUCCESS != iRet)
					{
						break;
					}

					// A negative indent is passed through as is; otherwise nested entries get one
					// more level, for example indent 2 prints parts at 3.
					if (0 > indent) {
						iRet = this.astAstPlanPartCfg[i].visualize(ref destBuf, indent, separator);
					} 
					else 
					{
						iRet = this.astAstPlanPartCfg[i].visualize(ref destBuf, indent + 1, separator);
					}

					if (TdrError.ErrorType.TDR_ERR_SUCCESS != iRet)
					{
						break;
					}
				}

			}while(false);

			return iRet;
		}

		/// <summary>
		/// Builds a reader over the first size bytes and defers to the overload below.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
			if ((0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = this.getSizeInfo(srcBuf, ref sizeInfo);
			
			return iRet;
		}

		/// <summary>
		/// No size field is defined for this record, so this always returns
		/// TDR_ERR_HAVE_NOT_SET_SIZEINFO.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
	}

	/// <summary>
	/// Record of four int fields around one 128-byte, null-terminated description string.
	/// </summary>
	public class SQMRechargeRewardConfig : tsf4g_csharp_interface
	{
		public int iIRewardId;
		public int iIConditonType;
		/// <summary>
		/// Holds at most 127 text bytes plus the terminating zero.
		/// </summary>
		public byte[] szIRewarddesc = new byte[128];
		public int iIGetParam;
		public int iIChestId;
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;

		public TdrError.ErrorType construct() 
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			return iRet;
		}

		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{

			if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
			TdrError.ErrorType iRet = this.pack(ref destBuf, cutVer);
			
			if (TdrError.ErrorType.TDR_ERR_SUCCESS == iRet)
			{
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}

			return iRet;
		}

		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			do
			{
				if ((0 == cutVer) || (cutVer > SQMRechargeRewardConfig.CURRVERSION))
				{
					cutVer = SQMRechargeRewardConfig.CURRVERSION;
				}

				if (cutVer < SQMRechargeRewardConfig.BASEVERSION)
				{
					iRet = TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
					break;
				}

				iRet = destBuf.writeInt32(this.iIRewardId);

				if (TdrError.ErrorType.TDR_ERR_SUCCESS != iRet)
				{
					break;
				}
				iRet = destBuf.writeInt32(this.iIConditonType);

				if (TdrError.ErrorType.TDR_ERR_SUCCESS != iRet)
				{
					break;
				}
				// Reserves 4 bytes for the string's length prefix; the length is written back into
				// this spot once the string has been written.
				int iSizePos0 = destBuf.getUsedSize();
				iRet = destBuf.reserve(4);

				if (TdrError.ErrorType.TDR_ERR_SUCCESS != iRet)
				{
					break;
				}

				int iDataPos0 = destBuf.getUsedSize();

				// Length up to the first zero byte; 128 means no zero was found, so there is no
				// room for a terminator and the string is rejected.
				int iSzie0 = TdrTypeUtil.cstrlen(this.szIRewarddesc);

				if (128 <= iSzie0)
				{
					iRet = TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
					break;
				}

				iRet = destBuf.writeCString(this.szIRewarddesc, iSzie0);
				if (TdrError.ErrorType.TDR_ERR_SUCCESS != iRet)
				{
					break;
				}

				// An explicit terminator is written, because writeCString writes only the iSzie0
				// text bytes.
				iRet = destBuf.writeUInt8((byte)0);
				if (TdrError.ErrorType.TDR_ERR_SUCCESS != iRet)
				{
					break;
				}

				// The prefix counts text plus terminator: "abc" gives 3 + 1 = 4, written at
				// iSizePos0.
				int iSize0 = destBuf.getUsedSize() - iDataPos0;
				iRet = destBuf.writeUInt32((uint)iSize0, iSizePos0);

				if (TdrError.ErrorType.TDR_ERR_SUCCESS != iRet)
				{
					break;
				}
				iRet = destBuf.writeInt32(this.iIGetParam);

				if (TdrError.ErrorType.TDR_ERR_SUCCESS != iRet)
				{
					break;
				}
				iRet = destBuf.writeInt32(this.iIChestId);

				if (TdrError.ErrorType.TDR_ERR_SUCCESS != iRet)
				{
					break;
				}

			}while(false);

			return iRet;
		}

		public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = this.unpack(ref srcBuf, cutVer);
			
			usedSize = srcBuf.getUsedSize();

			return iRet;
		}

		/// <summary>
		/// Reads the int fields around the prefixed string, mirroring pack.
		/// </summary>
		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			do
			{
				if ((0 == cutVer) || (cutVer > SQMRechargeRewardConfig.CURRVERSION))
				{
					cutVer = SQMRechargeRewardConfig.CURRVERSION;
				}

				if (cutVer < SQMRechargeRewardConfig.BASEVERSION)
				{
					iRet = TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
					break;
				}

				iRet = srcBuf.readInt32(ref this.iIRewardId);

				if (TdrError.ErrorType.TDR_ERR_SUCCESS != iRet)
				{
					break;
				}
				iRet = srcBuf.readInt32(ref this.iIConditonType);

				if (TdrError.ErrorType.TDR_ERR_SUCCESS != iRet)
				{
					break;
				}
				uint iSize0 = 0;
				iRet = srcBuf.readUInt32(ref iSize0);

				if (TdrError.ErrorType.TDR_ERR_SUCCESS != iRet)
				{
					break;
				}

				// The prefix must fit both the bytes left in the reader and the 128-byte array,
				// and be at least 1 to leave room for the terminator.
				if (iSize0 > srcBuf.getLeftSize())
				{
					iRet = TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
					break;
				}

				if (iSize0 > this.szIRewarddesc.GetLength(0))
				{
					iRet = TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
					break;
				}

				if (1 > iSize0)
				{
					iRet = TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
					break;
				}

				// Reads exactly iSize0 bytes into the start of the array; bytes beyond that keep
				// their earlier contents.
				iRet = srcBuf.readCString(ref this.szIRewarddesc, (int)iSize0);
				if (TdrError.ErrorType.TDR_ERR_SUCCESS != iRet)
				{
					break;
				}


				// The last byte read must be the terminator, or the prefix and data disagree.
				if (0 != this.szIRewarddesc[iSize0 - 1])
				{
					iRet = TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
					break;
				}

				// The first zero must be the last byte read: for prefix 4, "abc\0" passes (3 + 1 =
				// 4), while "a\0c\0" fails (1 + 1 = 2).
				int iSizeInXml0 = TdrTypeUtil.cstrlen(this.szIRewarddesc) + 1;

				if (iSizeInXml0 != iSize0)
				{
					iRet = TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
					break;
				}
				iRet = srcBuf.readInt32(ref this.iIGetParam);

				if (TdrError.ErrorType.TDR_ERR_SUCCESS != iRet)
				{
					break;
				}
				iRet = srcBuf.readInt32(ref this.iIChestId);

				if (TdrError.ErrorType.TDR_ERR_SUCCESS != iRet)
				{
					break;
				}

			}while(false);

			return iRet;
		}

		public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = this.load(ref srcBuf, cutVer);
			
			usedSize = srcBuf.getUsedSize();

			return iRet;
		}

		/// <summary>
		/// Reads a fixed image with the string taking a full 128 bytes and no length prefix, after
		/// calling disableEndian on the reader.
		/// </summary>
		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
		{
			srcBuf.disableEndian();

			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			do
			{
				if ((0 == cutVer) || (cutVer > SQMRechargeRewardConfig.CURRVERSION))
				{
					cutVer = SQMRechargeRewardConfig.CURRVERSION;
				}

				if (cutVer < SQMRechargeRewardConfig.BASEVERSION)
				{
					iRet = TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
					break;
				}

				iRet = srcBuf.readInt32(ref this.iIRewardId);

				if (TdrError.ErrorType.TDR_ERR_SUCCESS != iRet)
				{
					break;
				}

				iRet = srcBuf.readInt32(ref this.iIConditonType);

				if (TdrError.ErrorType.TDR_ERR_SUCCESS != iRet)
				{
					break;
				}

				// Always consumes 128 bytes, whatever the text length.
				int iSize0 = 128;
				iRet = srcBuf.readCString(ref this.szIRewarddesc, iSize0);
				if (TdrError.ErrorType.TDR_ERR_SUCCESS != iRet)
				{
					break;
				}

				iRet = srcBuf.readInt32(ref this.iIGetParam);

				if (TdrError.ErrorType.TDR_ERR_SUCCESS != iRet)
				{
					break;
				}

				iRet = srcBuf.readInt32(ref this.iIChestId);

				if (TdrError.ErrorType.TDR_ERR_SUCCESS != iRet)
				{
					break;
				}

			}while(false);

			return iRet;
		}

		public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
			TdrVisualBuf destBuf = new TdrVisualBuf();
			TdrError.ErrorType iRet = this.visualize(ref destBuf, indent, separator);
			buffer = destBuf.getVisualBuf();

			return iRet;
		}

		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			do
			{
				iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIRewardId]", "{0:d}", this.iIRewardId);

				if (TdrError.ErrorType.TDR_ERR_SUCCESS != iRet)
				{
					break;
				}

				iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIConditonType]", "{0:d}", this.iIConditonType);

				if (TdrError.ErrorType.TDR_ERR_SUCCESS != iRet)
				{
					break;
				}

				// The string goes through printString instead of printVariable.
				iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szIRewarddesc]", this.szIRewarddesc);

				if (TdrError.ErrorType.TDR_ERR_SUCCESS != iRet)
				{
					break;
				}

				iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIGetParam]", "{0:d}", this.iIGetParam);

				if (TdrError.ErrorType.TDR_ERR_SUCCESS != iRet)
				{
					break;
				}

				iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIChestId]", "{0:d}", this.iIChestId);

				if (TdrError.ErrorType.TDR_ERR_SUCCESS != iRet)
				{
					break;
				}

			}while(false);

			return iRet;
		}

		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
			if ((0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = this.getSizeInfo(srcBuf, ref sizeInfo);
			
			return iRet;
		}

		/// <summary>
		/// No size field is defined for this record, so this always returns
		/// TDR_ERR_HAVE_NOT_SET_SIZEINFO.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
	}

}
