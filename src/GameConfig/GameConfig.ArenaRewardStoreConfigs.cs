/*
 * Three fixed-layout arena records (a reward item, a ranked reward bracket holding up to four
 * items, and a store entry) are serialized to and from byte buffers through the tsf4g TDR buffer
 * classes. Each type offers the same set of entry points: pack writes fields through a
 * TdrWriteBuf, unpack and load read them back through a TdrReadBuf, and visualize prints them as
 * labelled text. The byte-array overloads only check the buffer, wrap it and hand off to the
 * buffer-based overloads, which do the field work. ArenaRewardConfig nests ArenaRewardItem by
 * calling the item's matching method on the same buffer, so items are laid out inline after the
 * bracket's three header integers.
 */
using System;
using tsf4g_tdr_csharp;

namespace GameConfig
{
/// <summary>
/// One reward entry of three 32-bit integers, kept in the order iType, iAmount, iDecreasingCount in
/// every read, write and print path.
/// </summary>
public class ArenaRewardItem : tsf4g_csharp_interface
	{
		public ArenaRewardItem()
		{
		}

		/// <summary>
		/// Both versions are 1, so cutVer normalization maps every input to 1: 0 becomes 1, 7
		/// becomes 1, and 1 stays 1.
		/// </summary>
		public static readonly System.UInt32 BASEVERSION = 1;
		public static readonly System.UInt32 CURRVERSION = 1;

		/// <summary>
		/// Performs no initialization and returns success; field defaults come from the CLR zeroing
		/// the integers.
		/// </summary>
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;


			return iRet;
		}

		/// <summary>
		/// Rejects a null or empty array, and a size larger than the array (a 16-byte array with
		/// size 20 fails), before any byte is written.
		/// </summary>
		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, System.UInt32 cutVer)
		{
			if( (null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
			TdrError.ErrorType ret = pack(ref destBuf, cutVer);

			if (ret == TdrError.ErrorType.TDR_NO_ERROR)
			{
				// The caller's array and usedSize are replaced only on success; after a failure
				// usedSize keeps whatever value the caller passed in.
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}
			return ret;
		}

		/// <summary>
		/// Writes the fields one after another and stops at the first failing write, returning that
		/// error with the earlier fields already in the buffer.
		/// </summary>
		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, System.UInt32 cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			// A cutVer of 0 means "current"; values above CURRVERSION are clamped down rather than
			// rejected.
			if ((0 == cutVer) || (CURRVERSION < cutVer))
			{
				cutVer = CURRVERSION;
			}

			if (cutVer < BASEVERSION)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}



			// Field order here must match unpack and load exactly, since the reader has no tags
			// and consumes integers purely by position.
			iRet = destBuf.writeInt32(this.iType);

			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}




			iRet = destBuf.writeInt32(this.iAmount);

			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}




			iRet = destBuf.writeInt32(this.iDecreasingCount);

			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}



			return iRet;
		}



		/// <summary>
		/// Same buffer validation as pack, but without the success check around the copy-out below.
		/// </summary>
		public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, System.UInt32 cutVer)
		{
			if( (null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

			TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);

			// usedSize is set even when unpacking fails, so it reports how far the reader got
			// before the error.
			usedSize = srcBuf.getUsedSize();

			return iRet;
		}

		/// <summary>
		/// Reads into this object's fields directly, so a failure partway leaves earlier fields
		/// overwritten and later ones unchanged.
		/// </summary>
		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, System.UInt32 cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			if ((0 == cutVer) || (CURRVERSION < cutVer))
			{
				cutVer = CURRVERSION;
			}

			if (cutVer < BASEVERSION)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}



			iRet = srcBuf.readInt32(ref this.iType);

			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}




			iRet = srcBuf.readInt32(ref this.iAmount);

			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}




			iRet = srcBuf.readInt32(ref this.iDecreasingCount);

			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}



			return iRet;
		}

		public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, System.UInt32 cutVer)
		{
			if( (null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

			TdrError.ErrorType iRet = load(ref srcBuf, cutVer);

			usedSize = srcBuf.getUsedSize();

			return iRet;
		}

		/// <summary>
		/// Reads the same three integers as unpack, but first calls disableEndian on the reader, so
		/// load and unpack are separate entry points rather than aliases.
		/// </summary>
		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, System.UInt32 cutVer)
		{
			// The call changes the caller's reader, since it is passed by ref, and that change is
			// still in place after load returns.
			srcBuf.disableEndian();
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			if ((0 == cutVer) || (CURRVERSION < cutVer))
			{
				cutVer = CURRVERSION;
			}

			if (cutVer < BASEVERSION)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			iRet = srcBuf.readInt32(ref this.iType);

			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}




			iRet = srcBuf.readInt32(ref this.iAmount);

			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}




			iRet = srcBuf.readInt32(ref this.iDecreasingCount);

			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}



			return iRet;
		}



		/// <summary>
		/// Builds a fresh TdrVisualBuf, so the output string contains only this object's text.
		/// </summary>
		public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
			TdrVisualBuf destBuf = new TdrVisualBuf();

			TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);

			// The string is assigned even on failure, returning whatever text was printed before
			// the error.
			buffer = destBuf.getVisualBuf();

			return iRet;
		}

		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;




			// Each field is printed with its name in square brackets and formatted as a decimal
			// integer with "{0:d}".
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[" +
                        "iType" +"]", "{0:d}", iType);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}


			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[" +
                        "iAmount" +"]", "{0:d}", iAmount);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}


			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[" +
                        "iDecreasingCount" +"]", "{0:d}", iDecreasingCount);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}




			return iRet;
		}


	    /// <summary>
	    /// Only checks the array and wraps it; the result comes entirely from the reader-based
	    /// overload.
	    /// </summary>
	    public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref System.UInt32 sizeInfo)
	    {
			if((0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

			TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);

			return iRet;
        }


	    public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref System.UInt32 sizeInfo)
	    {
			// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and never assigns sizeInfo, so callers
			// get no size from this type.
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }

		public System.Int32 iType;
		public System.Int32 iAmount;
		public System.Int32 iDecreasingCount;
	}

/// <summary>
/// A reward bracket: two integers, a count iAmountOfRewardKinds, and a fixed array of four items of
/// which only the first count entries are packed, unpacked and printed.
/// </summary>
public class ArenaRewardConfig : tsf4g_csharp_interface
	{
		public ArenaRewardConfig()
		{
			// All four slots are filled at construction, so the loops below can index
			// astRewardList without null checks, and the length 4 matches the upper bound checked
			// on the count.
			this.astRewardList = new ArenaRewardItem[4];
			for (int i = 0; i < 4; i++)
			{
				this.astRewardList[i] = new ArenaRewardItem();
			}
		}

		public static readonly System.UInt32 BASEVERSION = 1;
		public static readonly System.UInt32 CURRVERSION = 1;

		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;


			return iRet;
		}

		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, System.UInt32 cutVer)
		{
			if( (null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
			TdrError.ErrorType ret = pack(ref destBuf, cutVer);

			if (ret == TdrError.ErrorType.TDR_NO_ERROR)
			{
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}
			return ret;
		}

		/// <summary>
		/// Output length depends on the count: 3 header integers plus 3 per item, so a count of 2
		/// writes 9 integers.
		/// </summary>
		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, System.UInt32 cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			if ((0 == cutVer) || (CURRVERSION < cutVer))
			{
				cutVer = CURRVERSION;
			}

			if (cutVer < BASEVERSION)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}



			iRet = destBuf.writeInt32(this.iOrderMin);

			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}




			iRet = destBuf.writeInt32(this.iOrderMax);

			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}




			// The count is written before it is range-checked, so a failing check leaves the three
			// header integers already in destBuf.
			iRet = destBuf.writeInt32(this.iAmountOfRewardKinds);

			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}




			// Counts outside 0..4 are refused: -1 gives TDR_ERR_MINUS_REFER_VALUE and 5 gives
			// TDR_ERR_REFER_SURPASS_COUNT.
			if (0 > iAmountOfRewardKinds)
			{
				return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
			}

			if (4 < iAmountOfRewardKinds)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}

			// Each item is packed with the same writer and cutVer, so items follow the header back
			// to back; a count of 0 writes no items.
			for (int i=0; i<this.iAmountOfRewardKinds; i++)
			{
			iRet = this.astRewardList[i].pack(ref destBuf, cutVer);

			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			}




			return iRet;
		}



		public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, System.UInt32 cutVer)
		{
			if( (null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

			TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);

			usedSize = srcBuf.getUsedSize();

			return iRet;
		}

		/// <summary>
		/// Mirrors pack: three header integers, a range check on the count, then exactly that many
		/// items read in place into the existing array entries.
		/// </summary>
		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, System.UInt32 cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			if ((0 == cutVer) || (CURRVERSION < cutVer))
			{
				cutVer = CURRVERSION;
			}

			if (cutVer < BASEVERSION)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}



			iRet = srcBuf.readInt32(ref this.iOrderMin);

			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}




			iRet = srcBuf.readInt32(ref this.iOrderMax);

			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}




			// The count lands in the field before validation, so a rejected value such as 9 stays
			// stored in iAmountOfRewardKinds after the error.
			iRet = srcBuf.readInt32(ref this.iAmountOfRewardKinds);

			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}




			if (0 > iAmountOfRewardKinds)
			{
				return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
			}

			if (4 < iAmountOfRewardKinds)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}

			// Entries beyond the count are not read and keep their previous contents.
			for (int i=0; i<this.iAmountOfRewardKinds; i++)
			{
			iRet = this.astRewardList[i].unpack(ref srcBuf, cutVer);

			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			}




			return iRet;
		}

		public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, System.UInt32 cutVer)
		{
			if( (null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

			TdrError.ErrorType iRet = load(ref srcBuf, cutVer);

			usedSize = srcBuf.getUsedSize();

			return iRet;
		}

		/// <summary>
		/// Unlike unpack, load does not check the count and does not use it to size the loop.
		/// </summary>
		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, System.UInt32 cutVer)
		{
			srcBuf.disableEndian();
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			if ((0 == cutVer) || (CURRVERSION < cutVer))
			{
				cutVer = CURRVERSION;
			}

			if (cutVer < BASEVERSION)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			iRet = srcBuf.readInt32(ref this.iOrderMin);

			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}




			iRet = srcBuf.readInt32(ref this.iOrderMax);

			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}




			iRet = srcBuf.readInt32(ref this.iAmountOfRewardKinds);

			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}



			// All four items are read whatever the count, so load always consumes 3 + 4 × 3 = 15
			// integers, while pack writes 3 + count × 3.
			for (int i=0; i<4; i++)
			{
			// Each item's load calls disableEndian again on this same shared reader before reading
			// its own three integers.
			iRet = this.astRewardList[i].load(ref srcBuf, cutVer);

			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			}




			return iRet;
		}



		public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
			TdrVisualBuf destBuf = new TdrVisualBuf();

			TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);

			buffer = destBuf.getVisualBuf();

			return iRet;
		}

		/// <summary>
		/// Prints the three header integers, then repeats the count range check, so a bad count
		/// stops output after the header with the same errors pack returns.
		/// </summary>
		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;




			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[" +
                        "iOrderMin" +"]", "{0:d}", iOrderMin);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}


			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[" +
                        "iOrderMax" +"]", "{0:d}", iOrderMax);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}


			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[" +
                        "iAmountOfRewardKinds" +"]", "{0:d}", iAmountOfRewardKinds);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}


			if (0 > iAmountOfRewardKinds)
			{
				return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
			}

			if (4 < iAmountOfRewardKinds)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}


			for (int i=0; i<this.iAmountOfRewardKinds; i++)
			{
			// Slots replaced with null by outside code are skipped silently instead of failing.
			if(null != this.astRewardList[i])
			{

				// Prints an indexed header line for the entry, built from the "[astRewardList]"
				// label and the index i, before the item's own fields.
				iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[" +
                        "astRewardList" +"]", i, true );
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}

				// A negative indent is passed through unchanged, while a non-negative one grows by
				// one level for nested items, so indent 0 prints items at level 1.
				if (0 > indent)
				{
					iRet = this.astRewardList[i].visualize(ref destBuf, indent, separator);
				}
				else
				{
					iRet = this.astRewardList[i].visualize(ref destBuf, indent+1, separator);
				}

				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}
			}


			return iRet;
		}


	    public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref System.UInt32 sizeInfo)
	    {
			if((0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

			TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);

			return iRet;
        }


	    /// <summary>
	    /// Like the item type, this always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO without reading
	    /// srcBuf.
	    /// </summary>
	    public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref System.UInt32 sizeInfo)
	    {
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }

		public System.Int32 iOrderMin;
		public System.Int32 iOrderMax;
		public System.Int32 iAmountOfRewardKinds;
		/// <summary>
		/// Public and replaceable; the count-driven loops index it up to iAmountOfRewardKinds - 1
		/// and load indexes 0..3, so it must keep at least four entries.
		/// </summary>
		public ArenaRewardItem[] astRewardList;
	}

/// <summary>
/// A store entry of six 32-bit integers with no nested records or counts, so its serialized length
/// is fixed at six integers.
/// </summary>
public class ArenaStoreConfig : tsf4g_csharp_interface
	{
		public ArenaStoreConfig()
		{
		}

		public static readonly System.UInt32 BASEVERSION = 1;
		public static readonly System.UInt32 CURRVERSION = 1;

		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;


			return iRet;
		}

		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, System.UInt32 cutVer)
		{
			if( (null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
			TdrError.ErrorType ret = pack(ref destBuf, cutVer);

			if (ret == TdrError.ErrorType.TDR_NO_ERROR)
			{
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}
			return ret;
		}

		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, System.UInt32 cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			if ((0 == cutVer) || (CURRVERSION < cutVer))
			{
				cutVer = CURRVERSION;
			}

			if (cutVer < BASEVERSION)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}



			// The six writes follow declaration order, which unpack and load read back
			// positionally, so adding or reordering a field must change all three together.
			iRet = destBuf.writeInt32(this.iGoodsID);

			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}




			iRet = destBuf.writeInt32(this.iItemType);

			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}




			iRet = destBuf.writeInt32(this.iItemID);

			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}




			iRet = destBuf.writeInt32(this.iItemAmount);

			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}




			iRet = destBuf.writeInt32(this.iCostMoneyType);

			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}




			iRet = destBuf.writeInt32(this.iCostAmount);

			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}



			return iRet;
		}



		public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, System.UInt32 cutVer)
		{
			if( (null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

			TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);

			usedSize = srcBuf.getUsedSize();

			return iRet;
		}

		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, System.UInt32 cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			if ((0 == cutVer) || (CURRVERSION < cutVer))
			{
				cutVer = CURRVERSION;
			}

			if (cutVer < BASEVERSION)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}



			// Failure on any read returns at once, leaving a mix of new and old field values in
			// this object.
			iRet = srcBuf.readInt32(ref this.iGoodsID);

			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}




			iRet = srcBuf.readInt32(ref this.iItemType);

			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}




			iRet = srcBuf.readInt32(ref this.iItemID);

			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}




			iRet = srcBuf.readInt32(ref this.iItemAmount);

			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}




			iRet = srcBuf.readInt32(ref this.iCostMoneyType);

			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}




			iRet = srcBuf.readInt32(ref this.iCostAmount);

			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}



			return iRet;
		}

		public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, System.UInt32 cutVer)
		{
			if( (null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

			TdrError.ErrorType iRet = load(ref srcBuf, cutVer);

			usedSize = srcBuf.getUsedSize();

			return iRet;
		}

		/// <summary>
		/// Differs from unpack only in the disableEndian call; both read the same six integers in
		/// the same order.
		/// </summary>
		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, System.UInt32 cutVer)
		{
			srcBuf.disableEndian();
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			if ((0 == cutVer) || (CURRVERSION < cutVer))
			{
				cutVer = CURRVERSION;
			}

			if (cutVer < BASEVERSION)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			iRet = srcBuf.readInt32(ref this.iGoodsID);

			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}




			iRet = srcBuf.readInt32(ref this.iItemType);

			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}




			iRet = srcBuf.readInt32(ref this.iItemID);

			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}




			iRet = srcBuf.readInt32(ref this.iItemAmount);

			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}




			iRet = srcBuf.readInt32(ref this.iCostMoneyType);

			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}




			iRet = srcBuf.readInt32(ref this.iCostAmount);

			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}



			return iRet;
		}



		public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
			TdrVisualBuf destBuf = new TdrVisualBuf();

			TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);

			buffer = destBuf.getVisualBuf();

			return iRet;
		}

		/// <summary>
		/// Prints all six fields in serialization order, stopping at the first printVariable
		/// failure.
		/// </summary>
		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;




			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[" +
                        "iGoodsID" +"]", "{0:d}", iGoodsID);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}


			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[" +
                        "iItemType" +"]", "{0:d}", iItemType);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}


			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[" +
                        "iItemID" +"]", "{0:d}", iItemID);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}


			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[" +
                        "iItemAmount" +"]", "{0:d}", iItemAmount);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}


			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[" +
                        "iCostMoneyType" +"]", "{0:d}", iCostMoneyType);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}


			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[" +
                        "iCostAmount" +"]", "{0:d}", iCostAmount);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}




			return iRet;
		}


	    public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref System.UInt32 sizeInfo)
	    {
			if((0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

			TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);

			return iRet;
        }


	    /// <summary>
	    /// Always yields TDR_ERR_HAVE_NOT_SET_SIZEINFO, so this type exposes no size metadata.
	    /// </summary>
	    public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref System.UInt32 sizeInfo)
	    {
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }

		/// <summary>
		/// All six fields are public Int32 values; none of the methods range-check them, since they
		/// are written and read verbatim.
		/// </summary>
		public System.Int32 iGoodsID;
		public System.Int32 iItemType;
		public System.Int32 iItemID;
		public System.Int32 iItemAmount;
		public System.Int32 iCostMoneyType;
		public System.Int32 iCostAmount;
	}
}
