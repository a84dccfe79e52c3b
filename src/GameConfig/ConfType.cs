/*
 * Three fixed-layout records are turned into byte buffers and back as runs of 32-bit integers, in
 * field declaration order, and each can also print a readable dump of itself. Every class uses the
 * same pattern: a byte[] entry point checks the buffer, wraps it in a TdrWriteBuf or TdrReadBuf,
 * and hands off to the overload that takes that wrapper. Because of this, nested records can share
 * one cursor. SQMEverydayAwardConfig embeds up to five Awardinfo records and calls their pack,
 * unpack, load and visualize on the same buffer object it was given. Each method stops at the
 * first error code a buffer call returns and passes it back.
 */
using tsf4g_tdr_csharp;

namespace GameConfig
{
	/// <summary>
	/// A record of two level bounds plus exactly eight type integers. A successful pack writes ten
	/// Int32 values, 40 bytes: iLeveldown first, then iLevelup, then type[0] through type[7].
	/// </summary>
	public class SQMPVPStoreFreshTypeConfig : tsf4g_csharp_interface
	{
		public int iLeveldown;
		public int iLevelup;
		/// <summary>
		/// Fixed length 8. pack, unpack, load and visualize index type[0..7] directly, so a shorter
		/// replacement array throws IndexOutOfRangeException on the first of those calls.
		/// </summary>
		public int[] type;

		/// <summary>
		/// Allocates the eight-slot array so every method can index it without a null check.
		/// </summary>
		public SQMPVPStoreFreshTypeConfig()
		{
			type = new int[8];
		}

		/// <summary>
		/// Schema version bounds. With both set to 1, every cutVer passed to pack, unpack or load
		/// ends up as 1 after normalization.
		/// </summary>
		static public readonly uint BASEVERSION = 1;
		static public readonly uint CURRVERSION = 1;

		/// <summary>
		/// Does no initialization and always reports success; the constructor already allocates the
		/// array.
		/// </summary>
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			return iRet;
		}
	
		/// <summary>
		/// Rejects a null or empty buffer, or a size larger than the array, then packs through a
		/// TdrWriteBuf limited to size bytes. On success, buffer is reassigned to the write
		/// buffer's begin pointer and usedSize gets the bytes written. On failure, both ref
		/// arguments keep their old values.
		/// </summary>
		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (null == buffer || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrWriteBuf destBuf = new TdrWriteBuf (ref buffer, size);
			TdrError.ErrorType iRet = pack (ref destBuf, cutVer);
			if (iRet == TdrError.ErrorType.TDR_NO_ERROR)
			{
				buffer = destBuf.getBeginPtr ();
				usedSize = destBuf.getUsedSize ();
			}

			return iRet;
		}

		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			// A cutVer of 0, or one above CURRVERSION, selects the current layout. For example,
			// cutVer 0 or 5 becomes 1, and 1 stays 1.
			if (0 == cutVer || cutVer > CURRVERSION)
			{
				cutVer = CURRVERSION;
			}

			if (cutVer < BASEVERSION)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
		
			// Field order here is the wire order and must match unpack and load exactly.
			// Reordering these writes would make new buffers disagree with data packed in the old
			// order.
			iRet = destBuf.writeInt32(iLeveldown);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
		
			iRet = destBuf.writeInt32(iLevelup);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
		
			for (int i = 0; i < 8; ++i)
			{
				iRet = destBuf.writeInt32(type[i]);
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return iRet;
				}
			}
		
	
			return iRet;
		}

		/// <summary>
		/// Unlike pack, this assigns usedSize from the read buffer whether or not unpack succeeded.
		/// After a failure, fields decoded before the failing read have already been overwritten.
		/// </summary>
		public TdrError.ErrorType unpack(ref byte [] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (null == buffer || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf (ref buffer, size);
			TdrError.ErrorType iRet = unpack (ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize ();
		
			return iRet;
		}

		/// <summary>
		/// Reads the same ten Int32 values in the same order pack writes them, straight into the
		/// fields by ref.
		/// </summary>
		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (0 == cutVer || cutVer > CURRVERSION)
			{
				cutVer = CURRVERSION;
			}

			if (cutVer < BASEVERSION)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
		
			iRet = srcBuf.readInt32(ref iLeveldown);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
		
			iRet = srcBuf.readInt32(ref iLevelup);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
		
			for (int i = 0; i < 8; ++i)
			{
				iRet = srcBuf.readInt32(ref type[i]);
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return iRet;
				}
			}
		

			return iRet;
			}
		
		/// <summary>
		/// Same validation and usedSize handling as the byte[] unpack, but decodes through load.
		/// </summary>
		public TdrError.ErrorType load(ref byte [] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (null == buffer || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf (ref buffer, size);
			TdrError.ErrorType iRet = load (ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize ();
		
			return iRet;
		}

		/// <summary>
		/// Same field sequence as unpack, but it first calls disableEndian. srcBuf comes in by ref,
		/// so that call acts on the caller's own buffer, and its effect reaches the caller's later
		/// reads too.
		/// </summary>
		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
		{
			srcBuf.disableEndian();

			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (0 == cutVer || cutVer > CURRVERSION)
			{
				cutVer = CURRVERSION;
			}

			if (cutVer < BASEVERSION)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
		
			iRet = srcBuf.readInt32(ref iLeveldown);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
		
			iRet = srcBuf.readInt32(ref iLevelup);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
		
			for (int i = 0; i < 8; ++i)
			{
				iRet = srcBuf.readInt32(ref type[i]);
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return iRet;
				}
			}
		

			return iRet;
		}

		/// <summary>
		/// Builds a fresh TdrVisualBuf, renders into it, and hands back the text gathered so far
		/// even when rendering stopped on an error, so buffer may hold partial output.
		/// </summary>
		public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
			TdrVisualBuf destBuf = new TdrVisualBuf ();
			TdrError.ErrorType iRet = visualize (ref destBuf, indent, separator);
			buffer = destBuf.getVisualBuf ();
			return iRet;		
		}

		/// <summary>
		/// Each scalar is printed by printVariable with its bracketed name and a decimal format.
		/// The array gets a header from printArray with count 8, each element is then appended with
		/// sprintf, and one separator character closes the array.
		/// </summary>
		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iLeveldown]", "{0:d}", new object[]{iLeveldown});
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
		
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iLevelup]", "{0:d}", new object[]{iLevelup});
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
		
			iRet = TdrBufUtil.printArray(ref destBuf, indent, separator, "[type]", 8);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
		
			for (int i = 0; i < 8; ++i)
			{
				iRet = destBuf.sprintf("{0:d}", new object[]{type[i]});
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return iRet;
				}
		
			}
		
			iRet = destBuf.sprintf ("{0}", new object[]{ separator });
			if (iRet!= TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}

			return iRet;
		}
	
		/// <summary>
		/// Checks the array length and wraps it, but the wrapped overload never reads it. Once the
		/// length checks pass, the result is always TDR_ERR_HAVE_NOT_SET_SIZEINFO and sizeInfo is
		/// never assigned.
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

		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
	}

	/// <summary>
	/// A three-integer reward entry, twelve bytes on the wire in the order iAwardtype, iCount,
	/// iParam. It is used on its own or as an element of SQMEverydayAwardConfig, where it reads and
	/// writes the parent's buffer.
	/// </summary>
	public class Awardinfo : tsf4g_csharp_interface
	{
		public int iAwardtype;
		public int iCount;
		public int iParam;

		/// <summary>
		/// Leaves all three fields at zero. SQMEverydayAwardConfig uses this constructor to fill
		/// its five slots in advance.
		/// </summary>
		public Awardinfo()
		{
		}

		static public readonly uint BASEVERSION = 1;
		static public readonly uint CURRVERSION = 1;

		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			return iRet;
		}
	
		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (null == buffer || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrWriteBuf destBuf = new TdrWriteBuf (ref buffer, size);
			TdrError.ErrorType iRet = pack (ref destBuf, cutVer);
			if (iRet == TdrError.ErrorType.TDR_NO_ERROR)
			{
				buffer = destBuf.getBeginPtr ();
				usedSize = destBuf.getUsedSize ();
			}

			return iRet;
		}

		/// <summary>
		/// When SQMEverydayAwardConfig.pack calls this, destBuf is the parent's buffer, so these
		/// values follow the parent header and earlier entries. For example, the second entry
		/// starts at byte 24: a 12-byte header plus one 12-byte entry.
		/// </summary>
		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			if (0 == cutVer || cutVer > CURRVERSION)
			{
				cutVer = CURRVERSION;
			}

			if (cutVer < BASEVERSION)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
		
			iRet = destBuf.writeInt32(iAwardtype);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
		
			iRet = destBuf.writeInt32(iCount);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
		
			iRet = destBuf.writeInt32(iParam);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
		
	
			return iRet;
		}

		public TdrError.ErrorType unpack(ref byte [] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (null == buffer || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf (ref buffer, size);
			TdrError.ErrorType iRet = unpack (ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize ();
		
			return iRet;
		}

		/// <summary>
		/// Differs from load only in that load calls disableEndian first.
		/// </summary>
		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (0 == cutVer || cutVer > CURRVERSION)
			{
				cutVer = CURRVERSION;
			}

			if (cutVer < BASEVERSION)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
		
			iRet = srcBuf.readInt32(ref iAwardtype);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
		
			iRet = srcBuf.readInt32(ref iCount);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
		
			iRet = srcBuf.readInt32(ref iParam);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
		

			return iRet;
			}
		
		public TdrError.ErrorType load(ref byte [] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (null == buffer || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf (ref buffer, size);
			TdrError.ErrorType iRet = load (ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize ();
		
			return iRet;
		}

		/// <summary>
		/// SQMEverydayAwardConfig.load calls this once per slot, so disableEndian runs again on the
		/// parent's buffer for each of the five entries.
		/// </summary>
		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
		{
			srcBuf.disableEndian();

			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (0 == cutVer || cutVer > CURRVERSION)
			{
				cutVer = CURRVERSION;
			}

			if (cutVer < BASEVERSION)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
		
			iRet = srcBuf.readInt32(ref iAwardtype);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
		
			iRet = srcBuf.readInt32(ref iCount);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
		
			iRet = srcBuf.readInt32(ref iParam);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
		

			return iRet;
		}

		public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
			TdrVisualBuf destBuf = new TdrVisualBuf ();
			TdrError.ErrorType iRet = visualize (ref destBuf, indent, separator);
			buffer = destBuf.getVisualBuf ();
			return iRet;		
		}

		/// <summary>
		/// Prints the three fields at the indent it is given. The parent passes indent + 1 for
		/// non-negative indents so entries appear nested. Unlike the type-array dump, no trailing
		/// separator is written here.
		/// </summary>
		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iAwardtype]", "{0:d}", new object[]{iAwardtype});
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
		
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iCount]", "{0:d}", new object[]{iCount});
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
		
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iParam]", "{0:d}", new object[]{iParam});
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
		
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
		/// Ignores both arguments and leaves sizeInfo unchanged, so callers get this code for every
		/// input.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
	}

	/// <summary>
	/// A reward table with an index range and up to five Awardinfo entries. iAwardcount sets how
	/// many entries pack, unpack and visualize handle, while load reads all five.
	/// </summary>
	public class SQMEverydayAwardConfig : tsf4g_csharp_interface
	{
		public int iIndexmin;
		public int iIndexmax;
		public int iAwardcount;
		/// <summary>
		/// Always length 5, allocated and filled in the constructor, so the entry calls below find
		/// no null slot unless a caller replaces an element.
		/// </summary>
		public Awardinfo[] astAwardinfo;

		public SQMEverydayAwardConfig()
		{
			astAwardinfo = new Awardinfo[5];
			for (int i = 0; i < 5; ++i)
				astAwardinfo[i] = new Awardinfo ();
		}

		static public readonly uint BASEVERSION = 1;
		static public readonly uint CURRVERSION = 1;

		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			return iRet;
		}
	
		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (null == buffer || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrWriteBuf destBuf = new TdrWriteBuf (ref buffer, size);
			TdrError.ErrorType iRet = pack (ref destBuf, cutVer);
			if (iRet == TdrError.ErrorType.TDR_NO_ERROR)
			{
				buffer = destBuf.getBeginPtr ();
				usedSize = destBuf.getUsedSize ();
			}

			return iRet;
		}

		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			if (0 == cutVer || cutVer > CURRVERSION)
			{
				cutVer = CURRVERSION;
			}

			if (cutVer < BASEVERSION)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
		
			iRet = destBuf.writeInt32(iIndexmin);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
		
			iRet = destBuf.writeInt32(iIndexmax);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
		
			// The count goes on the wire before the entries, so unpack reads it first and knows
			// how many twelve-byte entries follow.
			iRet = destBuf.writeInt32(iAwardcount);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
		
			// Valid counts are 0 to 5 inclusive, matching the array length. A count of -1 gives
			// TDR_ERR_MINUS_REFER_VALUE, and 6 gives TDR_ERR_REFER_SURPASS_COUNT.
			if (0 > iAwardcount)
			{
				return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
			}
			if (5 < iAwardcount)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
			// Only the first iAwardcount entries are written. For example, count 2 gives 3 header
			// ints plus 2×3 entry ints, 36 bytes, and slots 2 to 4 are not written.
			for (int i = 0; i < iAwardcount; ++i)
			{
				iRet = astAwardinfo[i].pack(ref destBuf, cutVer);
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return iRet;
				}
			}
		
	
			return iRet;
		}

		public TdrError.ErrorType unpack(ref byte [] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (null == buffer || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf (ref buffer, size);
			TdrError.ErrorType iRet = unpack (ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize ();
		
			return iRet;
		}

		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (0 == cutVer || cutVer > CURRVERSION)
			{
				cutVer = CURRVERSION;
			}

			if (cutVer < BASEVERSION)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
		
			iRet = srcBuf.readInt32(ref iIndexmin);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
		
			iRet = srcBuf.readInt32(ref iIndexmax);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
		
			iRet = srcBuf.readInt32(ref iAwardcount);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
		
			// The decoded count is range-checked before it is used as the loop bound, so a wire
			// value outside 0..5 returns an error before any entry is touched.
			if (0 > iAwardcount)
			{
				return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
			}
			if (5 < iAwardcount)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
			// Entries past the decoded count keep whatever they held before, so a reused instance
			// may still carry old data in slots iAwardcount through 4.
			for (int i = 0; i < iAwardcount; ++i)
			{
				iRet = astAwardinfo[i].unpack (ref srcBuf, cutVer); 
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return iRet;
				}
			}
		

			return iRet;
			}
		
		public TdrError.ErrorType load(ref byte [] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (null == buffer || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf (ref buffer, size);
			TdrError.ErrorType iRet = load (ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize ();
		
			return iRet;
		}

		/// <summary>
		/// Reads the count but does not range-check it or use it to limit the entry loop below.
		/// </summary>
		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
		{
			srcBuf.disableEndian();

			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (0 == cutVer || cutVer > CURRVERSION)
			{
				cutVer = CURRVERSION;
			}

			if (cutVer < BASEVERSION)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
		
			iRet = srcBuf.readInt32(ref iIndexmin);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
		
			iRet = srcBuf.readInt32(ref iIndexmax);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
		
			iRet = srcBuf.readInt32(ref iAwardcount);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
		
			// All five slots are read whatever iAwardcount says, so the input must hold 3 + 5×3 =
			// 18 Int32 values, 72 bytes. For example, a 36-byte buffer packed with count 2 runs
			// out during the third entry, and that read's error is returned.
			for (int i = 0; i < 5; ++i)
			{
				iRet = astAwardinfo[i].load(ref srcBuf, cutVer);
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return iRet;
				}
			}
		

			return iRet;
		}

		public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
			TdrVisualBuf destBuf = new TdrVisualBuf ();
			TdrError.ErrorType iRet = visualize (ref destBuf, indent, separator);
			buffer = destBuf.getVisualBuf ();
			return iRet;		
		}

		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIndexmin]", "{0:d}", new object[]{iIndexmin});
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
		
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIndexmax]", "{0:d}", new object[]{iIndexmax});
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
		
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iAwardcount]", "{0:d}", new object[]{iAwardcount});
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
		
			// The same 0..5 check as pack runs here, so an out-of-range count ends the dump after
			// the three scalar lines.
			if (0 > iAwardcount)
			{
				return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
			}
			if (5 < iAwardcount)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
			for (int i = 0; i < iAwardcount; ++i)
			{
				// A null slot is skipped without printing its index label.
				if (astAwardinfo[i] == null)
				{
					continue;
				}

				// Writes the [astAwardinfo] label for index i ahead of that entry's fields.
				iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astAwardinfo]", i, true);
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return iRet;
				}
					
				// A negative indent is passed down unchanged, so -1 stays -1 at every level. A
				// non-negative indent grows by one per nesting level, so 0 becomes 1 for the
				// entries.
				if (0 > indent)
				{
					iRet = astAwardinfo[i].visualize(ref destBuf, indent, separator);
				}
				else
				{
					iRet = astAwardinfo[i].visualize(ref destBuf, indent + 1, separator);
				}

				if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return iRet;
				}
			}
		
			return iRet;
		}
	
		/// <summary>
		/// Same length checks as the other records; after they pass, the wrapped overload always
		/// returns TDR_ERR_HAVE_NOT_SET_SIZEINFO without assigning sizeInfo.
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

		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
	}

}
