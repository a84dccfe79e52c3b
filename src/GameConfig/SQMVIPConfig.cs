/*
 * Holds one VIP tier's settings as public 32-bit integers plus three fixed-size arrays of nested
 * records. It converts them to and from a TDR binary buffer and to a readable text dump. The
 * byte-array overloads of pack, unpack and load check the buffer, wrap it in a TdrWriteBuf or
 * TdrReadBuf and pass it to the stream overloads, which walk the fields in one fixed order and
 * stop at the first non-success code. pack and unpack handle only as many array entries as the
 * matching count field says, while load always reads every slot of all three arrays.
 */
using tsf4g_tdr_csharp;
namespace GameConfig
{
	public class SQMVIPConfig :tsf4g_csharp_interface
	{
		/// <summary>
		/// Allocates the three arrays at their fixed capacities of 5, 7 and 20 and puts a new
		/// record in every slot. pack, unpack and load call into entries without a null check, and
		/// load touches all 32 slots whatever the counts hold.
		/// </summary>
		public SQMVIPConfig()
		{
			astStStrengthenLevels = new QMStrengtenRateConfig[5];
			for (int i=0;i<5;++i)
			{
				astStStrengthenLevels[i] = new QMStrengtenRateConfig();
			}
			astStLimitShopItems = new QMShopItemLimitConfig[7];
			for (int i=0;i<7;++i)
			{
				astStLimitShopItems[i] = new QMShopItemLimitConfig();
			}
			astStFuncBuyLimit = new QMFuncLimitConfig[20];
			for (int i=0;i<20;++i)
			{
				astStFuncBuyLimit[i] = new QMFuncLimitConfig();
			}
		}
		/// <summary>
		/// Both bounds are 1, so the version normalization in pack, unpack and load turns any
		/// cutVer into 1: 0 becomes 1, 1 stays 1, and 7 becomes 1.
		/// </summary>
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;

		public int iIVipLevel;
		public int iICrossResetNum;
		public int iIBuyEnergyTimes;
		public int iIArchFreeTimes;
		public int iIArchCostTimes;
		public int iIRefineGoldFreeTimes;
		public int iIRefineGoldCostTimes;
		/// <summary>
		/// Count of leading astStStrengthenLevels entries that pack, unpack and visualize process;
		/// they reject it below 0 or above 5, the array's length.
		/// </summary>
		public int iIStrengthenLevel;
		public QMStrengtenRateConfig[] astStStrengthenLevels;
		public int iIMysShopCostUpdateLimit;
		public int iIMysShopFreeUpdateLimit;
		public int iIpvpfight;
		public int iIwrestcount;
		public int iIWorshipTimes;
		/// <summary>
		/// Count of leading astStLimitShopItems entries handled by pack, unpack and visualize,
		/// accepted only from 0 to 7.
		/// </summary>
		public int iILimtShopItemNum;
		public QMShopItemLimitConfig[] astStLimitShopItems;
		public int iIRechargeAmt;
		public int iIFreeSweepAmt;
		public int iIBuyCrossLimit;
		/// <summary>
		/// Count of leading astStFuncBuyLimit entries handled by pack, unpack and visualize,
		/// accepted only from 0 to 20.
		/// </summary>
		public int iIFuncNum;
		public QMFuncLimitConfig[] astStFuncBuyLimit;
		/// <summary>
		/// Returns success and changes no field; the arrays are already set up by the constructor.
		/// </summary>
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			return ret;
		}

		/// <summary>
		/// Packs into the caller's array, using its first size bytes as the writable space. A null
		/// or empty array, or a size larger than the array, returns
		/// TDR_ERR_INVALID_BUFFER_PARAMETER before anything is written.
		/// </summary>
		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
			TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR ==iRet)
			{
				// buffer and usedSize are reassigned only on success; on any error usedSize keeps
				// whatever the caller passed in.
				buffer=destBuf.getBeginPtr();
				usedSize=destBuf.getUsedSize();
			}
			return iRet;
		}

		/// <summary>
		/// Writes the fields in declaration order as 32-bit integers, each count immediately before
		/// its entries, so unpack must read in exactly this order for the values to line up.
		/// </summary>
		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			// Zero and any version above CURRVERSION are treated as the current version, and the
			// result is then checked against BASEVERSION.
			if ((cutVer ==0) || (cutVer >SQMVIPConfig.CURRVERSION))
			{
				cutVer = SQMVIPConfig.CURRVERSION;
			}
			if (SQMVIPConfig.BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			// The eight scalar fields from iIVipLevel to iIStrengthenLevel go first, four bytes
			// each.
			ret = destBuf.writeInt32(iIVipLevel);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = destBuf.writeInt32(iICrossResetNum);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = destBuf.writeInt32(iIBuyEnergyTimes);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = destBuf.writeInt32(iIArchFreeTimes);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = destBuf.writeInt32(iIArchCostTimes);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = destBuf.writeInt32(iIRefineGoldFreeTimes);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = destBuf.writeInt32(iIRefineGoldCostTimes);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = destBuf.writeInt32(iIStrengthenLevel);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			// The count is already in destBuf when these checks run, so a rejected count of, say,
			// 6 has been written even though the method returns TDR_ERR_REFER_SURPASS_COUNT.
			if (0 > iIStrengthenLevel)
			{
				return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
			}
			if (5 < iIStrengthenLevel)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
			// Only the leading entries are written: with iIStrengthenLevel 3, slots 0 to 2 go out
			// and slots 3 and 4 are ignored.
			for(int i = 0 ; i< iIStrengthenLevel ; ++i)
			{
				ret = astStStrengthenLevels[i].pack(ref destBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
			}
			// The five scalars between the two arrays follow the last strengthen entry, so where
			// they land in the output depends on iIStrengthenLevel.
			ret = destBuf.writeInt32(iIMysShopCostUpdateLimit);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = destBuf.writeInt32(iIMysShopFreeUpdateLimit);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = destBuf.writeInt32(iIpvpfight);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = destBuf.writeInt32(iIwrestcount);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = destBuf.writeInt32(iIWorshipTimes);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = destBuf.writeInt32(iILimtShopItemNum);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			// Same bounds check as for the strengthen count, here against the shop array's 7
			// slots; a count of 0 writes no entries.
			if (0 > iILimtShopItemNum)
			{
				return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
			}
			if (7 < iILimtShopItemNum)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
			for(int i = 0 ; i< iILimtShopItemNum ; ++i)
			{
				ret = astStLimitShopItems[i].pack(ref destBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
			}
			// The position of these three scalars depends on both earlier counts, since each
			// packed entry comes before them.
			ret = destBuf.writeInt32(iIRechargeAmt);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = destBuf.writeInt32(iIFreeSweepAmt);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = destBuf.writeInt32(iIBuyCrossLimit);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = destBuf.writeInt32(iIFuncNum);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			// Bounded by the 20 slots of astStFuncBuyLimit; the value 20 itself passes, because
			// only values greater than 20 are rejected.
			if (0 > iIFuncNum)
			{
				return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
			}
			if (20 < iIFuncNum)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
			for(int i = 0 ; i< iIFuncNum ; ++i)
			{
				ret = astStFuncBuyLimit[i].pack(ref destBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
			}
			// Reaching here means every write succeeded, so ret holds success.
			return  ret;

		}
		/// <summary>
		/// Reads from the first size bytes of buffer, rejecting a null, empty or too-short array
		/// the same way pack does.
		/// </summary>
		public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = this.unpack(ref srcBuf, cutVer);
			// usedSize is set even when unpack fails, so it then reports the read buffer's used
			// size at the point where reading stopped.
			usedSize=srcBuf.getUsedSize();
			return iRet;
		}

		/// <summary>
		/// Reads fields in the same order pack writes them and overwrites each one as it goes, so a
		/// failure part-way leaves earlier fields updated and later ones unchanged.
		/// </summary>
		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			// Same normalization as in pack: 0 or anything above CURRVERSION becomes CURRVERSION.
			if ((cutVer ==0) || (cutVer >SQMVIPConfig.CURRVERSION))
			{
				cutVer = SQMVIPConfig.CURRVERSION;
			}
			if (SQMVIPConfig.BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			ret = srcBuf.readInt32(ref iIVipLevel);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = srcBuf.readInt32(ref iICrossResetNum);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = srcBuf.readInt32(ref iIBuyEnergyTimes);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = srcBuf.readInt32(ref iIArchFreeTimes);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = srcBuf.readInt32(ref iIArchCostTimes);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = srcBuf.readInt32(ref iIRefineGoldFreeTimes);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = srcBuf.readInt32(ref iIRefineGoldCostTimes);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = srcBuf.readInt32(ref iIStrengthenLevel);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			// The count is stored in iIStrengthenLevel before it is checked, so a rejected value
			// stays in the field after the error return.
			if (0 > iIStrengthenLevel)
			{
				return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
			}
			if (5 < iIStrengthenLevel)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
			// Entries beyond the count are not read and keep their previous contents; for example,
			// a count of 2 refreshes only slots 0 and 1.
			for(int i = 0 ; i< iIStrengthenLevel ; ++i)
			{
				ret = astStStrengthenLevels[i].unpack(ref srcBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
			}
			ret = srcBuf.readInt32(ref iIMysShopCostUpdateLimit);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = srcBuf.readInt32(ref iIMysShopFreeUpdateLimit);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = srcBuf.readInt32(ref iIpvpfight);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = srcBuf.readInt32(ref iIwrestcount);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = srcBuf.readInt32(ref iIWorshipTimes);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = srcBuf.readInt32(ref iILimtShopItemNum);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			if (0 > iILimtShopItemNum)
			{
				return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
			}
			if (7 < iILimtShopItemNum)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
			// Shop entries past iILimtShopItemNum likewise keep whatever they held before this
			// call.
			for(int i = 0 ; i< iILimtShopItemNum ; ++i)
			{
				ret = astStLimitShopItems[i].unpack(ref srcBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
			}
			ret = srcBuf.readInt32(ref iIRechargeAmt);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = srcBuf.readInt32(ref iIFreeSweepAmt);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = srcBuf.readInt32(ref iIBuyCrossLimit);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = srcBuf.readInt32(ref iIFuncNum);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			if (0 > iIFuncNum)
			{
				return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
			}
			if (20 < iIFuncNum)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
			// The last array is checked and read like the others; if every read succeeds, the
			// method returns success.
			for(int i = 0 ; i< iIFuncNum ; ++i)
			{
				ret = astStFuncBuyLimit[i].unpack(ref srcBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
			}
			return  ret;

		}
		/// <summary>
		/// Byte-array front end for load, with the same buffer checks as unpack; usedSize is again
		/// set whether or not loading succeeds.
		/// </summary>
		public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = this.load(ref srcBuf, cutVer);
			usedSize=srcBuf.getUsedSize();
			return iRet;
		}

		/// <summary>
		/// Uses a fixed-size layout, unlike pack and unpack: every scalar is read and then all 5, 7
		/// and 20 array slots. The count fields are stored but never used to limit or check the
		/// reads.
		/// </summary>
		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
		{
			// Calls disableEndian on srcBuf before the first read; the nested load calls below
			// receive this same srcBuf.
			srcBuf.disableEndian();
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if ((cutVer ==0) || (cutVer >SQMVIPConfig.CURRVERSION))
			{
				cutVer = SQMVIPConfig.CURRVERSION;
			}
			if (SQMVIPConfig.BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			ret = srcBuf.readInt32(ref iIVipLevel);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = srcBuf.readInt32(ref iICrossResetNum);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = srcBuf.readInt32(ref iIBuyEnergyTimes);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = srcBuf.readInt32(ref iIArchFreeTimes);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = srcBuf.readInt32(ref iIArchCostTimes);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = srcBuf.readInt32(ref iIRefineGoldFreeTimes);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = srcBuf.readInt32(ref iIRefineGoldCostTimes);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = srcBuf.readInt32(ref iIStrengthenLevel);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			// Always reads all 5 slots: with iIStrengthenLevel 2 the input must still carry 5
			// entries, and a negative or oversized count is not rejected here.
			for(int i = 0 ; i< 5 ; ++i)
			{
				ret = astStStrengthenLevels[i].load(ref srcBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
			}
			ret = srcBuf.readInt32(ref iIMysShopCostUpdateLimit);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = srcBuf.readInt32(ref iIMysShopFreeUpdateLimit);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = srcBuf.readInt32(ref iIpvpfight);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = srcBuf.readInt32(ref iIwrestcount);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = srcBuf.readInt32(ref iIWorshipTimes);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = srcBuf.readInt32(ref iILimtShopItemNum);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			// Reads all 7 shop slots regardless of the value just read into iILimtShopItemNum.
			for(int i = 0 ; i< 7 ; ++i)
			{
				ret = astStLimitShopItems[i].load(ref srcBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
			}
			ret = srcBuf.readInt32(ref iIRechargeAmt);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = srcBuf.readInt32(ref iIFreeSweepAmt);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = srcBuf.readInt32(ref iIBuyCrossLimit);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = srcBuf.readInt32(ref iIFuncNum);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			// Reads all 20 slots regardless of iIFuncNum, so a loaded count of 3 still consumes 20
			// entries from srcBuf.
			for(int i = 0 ; i< 20 ; ++i)
			{
				ret = astStFuncBuyLimit[i].load(ref srcBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
			}
			return  ret;

		}
		/// <summary>
		/// Builds text in a fresh TdrVisualBuf and hands it back through buffer even when visualize
		/// stops with an error, so the string then holds the part printed so far.
		/// </summary>
		public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
			TdrVisualBuf destBuf=new TdrVisualBuf();
			TdrError.ErrorType ret = this.visualize(ref destBuf, indent, separator);
			buffer=destBuf.getVisualBuf();
			return ret;
		}

		/// <summary>
		/// Prints each field under its bracketed name with the given indent and separator, in the
		/// same order as pack; scalar values use the {0:d} decimal format.
		/// </summary>
		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIVipLevel]", "{0:d}",iIVipLevel);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iICrossResetNum]", "{0:d}",iICrossResetNum);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIBuyEnergyTimes]", "{0:d}",iIBuyEnergyTimes);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIArchFreeTimes]", "{0:d}",iIArchFreeTimes);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIArchCostTimes]", "{0:d}",iIArchCostTimes);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIRefineGoldFreeTimes]", "{0:d}",iIRefineGoldFreeTimes);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIRefineGoldCostTimes]", "{0:d}",iIRefineGoldCostTimes);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIStrengthenLevel]", "{0:d}",iIStrengthenLevel);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			// As in pack, the count is printed before it is validated, so an out-of-range count
			// still appears in the output before the error code is returned.
			if (0 > iIStrengthenLevel)
			{
				return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
			}
			if (5 < iIStrengthenLevel)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
			for(int i = 0 ; i< iIStrengthenLevel ; ++i)
			{
				// A null slot is skipped with no header line; the constructor fills every slot, so
				// this applies only if an element was later replaced with null.
				if (null == astStStrengthenLevels[i])
				{
					continue;
				}

				ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astStStrengthenLevels]", i, true);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}

				// Nested records print one level deeper (indent 2 becomes 3), but a negative
				// indent is passed on unchanged.
				if (0 > indent)
				{
					ret = astStStrengthenLevels[i].visualize(ref destBuf, indent, separator);
				}
				else
				{
					ret = astStStrengthenLevels[i].visualize(ref destBuf, indent+1, separator);
				}

				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIMysShopCostUpdateLimit]", "{0:d}",iIMysShopCostUpdateLimit);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIMysShopFreeUpdateLimit]", "{0:d}",iIMysShopFreeUpdateLimit);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIpvpfight]", "{0:d}",iIpvpfight);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIwrestcount]", "{0:d}",iIwrestcount);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIWorshipTimes]", "{0:d}",iIWorshipTimes);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iILimtShopItemNum]", "{0:d}",iILimtShopItemNum);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			if (0 > iILimtShopItemNum)
			{
				return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
			}
			if (7 < iILimtShopItemNum)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
			// Shop items follow the same header, null-skip and indent rules as the strengthen
			// entries.
			for(int i = 0 ; i< iILimtShopItemNum ; ++i)
			{
				if (null == astStLimitShopItems[i])
				{
					continue;
				}

				ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astStLimitShopItems]", i, true);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}

				if (0 > indent)
				{
					ret = astStLimitShopItems[i].visualize(ref destBuf, indent, separator);
				}
				else
				{
					ret = astStLimitShopItems[i].visualize(ref destBuf, indent+1, separator);
				}

				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIRechargeAmt]", "{0:d}",iIRechargeAmt);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIFreeSweepAmt]", "{0:d}",iIFreeSweepAmt);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIBuyCrossLimit]", "{0:d}",iIBuyCrossLimit);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIFuncNum]", "{0:d}",iIFuncNum);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			if (0 > iIFuncNum)
			{
				return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
			}
			if (20 < iIFuncNum)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
			// Function limit entries use the same header, null-skip and indent rules, bounded by
			// the already checked iIFuncNum.
			for(int i = 0 ; i< iIFuncNum ; ++i)
			{
				if (null == astStFuncBuyLimit[i])
				{
					continue;
				}

				ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astStFuncBuyLimit]", i, true);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}

				if (0 > indent)
				{
					ret = astStFuncBuyLimit[i].visualize(ref destBuf, indent, separator);
				}
				else
				{
					ret = astStFuncBuyLimit[i].visualize(ref destBuf, indent+1, separator);
				}

				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
			}
			return  ret;
		}
		/// <summary>
		/// Rejects an empty array or a size larger than the array, then returns the stream
		/// overload's result unchanged.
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
		/// Does not look at srcBuf: every call returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and leaves
		/// sizeInfo untouched.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
	}
}
