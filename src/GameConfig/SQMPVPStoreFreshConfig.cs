/*
 * Holds the PVP store refresh settings: five Int32 header fields followed by up to 20
 * PVPStorePrice entries of three Int32 each, with iIcount giving how many entries are used. Both
 * classes follow the TDR pattern of byte-array wrappers that check the buffer and delegate to
 * buffer-based overloads. The outer pack, unpack, load and visualize call the matching method on
 * each PVPStorePrice with the same buffer and cutVer, so entries follow the header directly in one
 * stream. pack, unpack and visualize handle only the first iIcount entries after checking that it
 * lies in 0..20, while load always reads all 20.
 */
namespace GameConfig
{
	/// <summary>
	/// PVP商店刷新价格
	/// </summary>
	public class PVPStorePrice : tsf4g_csharp_interface
	{
		/// <summary>
		/// Both bounds are 1, so the cutVer clamp in every method leaves cutVer at 1 and
		/// TDR_ERR_CUTVER_TOO_SMALL is never returned with these values.
		/// </summary>
		public static readonly uint BASEVERSION=1;
		public static readonly uint CURRVERSION=1;
		/// <summary>
		/// These three fields are packed, read and printed in this order, and each entry takes 12
		/// bytes in binary form, four per Int32.
		/// </summary>
		public int iMin;
		public int iMax;
		public int iIprice;
		/// <summary>
		/// Reports success without touching iMin, iMax or iIprice.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType construct()
		{
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
			return iRet;
		}

		/// <summary>
		/// Checks the array and packs through a TdrWriteBuf of size bytes. buffer and usedSize are
		/// set only on success, and a null or empty array, or one shorter than size, returns
		/// TDR_ERR_INVALID_BUFFER_PARAMETER.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0)) 
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer,size);
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.pack(ref destBuf, cutVer);
			if (iRet == tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) 
			{ 
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}

			return iRet;
		}

		/// <summary>
		/// SQMPVPStoreFreshConfig.pack calls this once per used entry with its own writer, so the
		/// three values land right after the previous entry with no length prefix or separator.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, uint cutVer)
		{
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
			if (0 == cutVer || CURRVERSION < cutVer) 
			{
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer) 
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			iRet = destBuf.writeInt32(this.iMin);
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) 
			{
				return iRet;
			}

			iRet = destBuf.writeInt32(this.iMax);
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) 
			{
				return iRet;
			}

			iRet = destBuf.writeInt32(this.iIprice);
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) 
			{
				return iRet;
			}

			return iRet;
		}

		/// <summary>
		/// usedSize is set from the reader even when unpack fails, giving the bytes consumed before
		/// the error.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0)) 
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.unpack(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			return iRet;
		}

		/// <summary>
		/// Reads iMin, iMax and iIprice in the order pack wrote them. A failed read returns at once
		/// and leaves the later fields with their earlier values.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
		{
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
			if (0 == cutVer || CURRVERSION < cutVer) 
			{
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			iRet = srcBuf.readInt32(ref this.iMin);
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) 
			{
				return iRet;
			}

			iRet = srcBuf.readInt32(ref this.iMax);
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) 
			{
				return iRet;
			}

			iRet = srcBuf.readInt32(ref this.iIprice);
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) 
			{
				return iRet;
			}

			return iRet;
		}

		/// <summary>
		/// Uses the same buffer checks and usedSize handling as the unpack wrapper, but delegates
		/// to load.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0)) 
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.load(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			return iRet;
		}

		public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
		{
			// The outer load calls this for each of its 20 entries, so disableEndian is called on
			// the shared reader once per entry, as well as once before the header. Apart from this
			// call the method matches unpack.
			srcBuf.disableEndian();
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
			if (0 == cutVer || CURRVERSION < cutVer) 
			{
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer) 
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			iRet = srcBuf.readInt32(ref this.iMin);
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) 
			{
				return iRet;
			}

			iRet = srcBuf.readInt32(ref this.iMax);
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) 
			{
				return iRet;
			}

			iRet = srcBuf.readInt32(ref this.iIprice);
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) 
			{
				return iRet;
			}

			return iRet;
		}

		/// <summary>
		/// Assigns the text gathered so far to buffer even if printing fails midway.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
			tsf4g_tdr_csharp.TdrVisualBuf destBuf = new tsf4g_tdr_csharp.TdrVisualBuf();
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.visualize(ref destBuf,indent,separator);
			buffer = destBuf.getVisualBuf();
			return iRet;
		}

		/// <summary>
		/// Prints the three fields as bracket-labelled decimal values at the given indent. The
		/// outer visualize raises indent by one before calling this, so entries nest under their
		/// index line.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator)
		{
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
			iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf,indent,separator,"[iMin]","{0:d}",this.iMin);
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) 
			{
				return iRet;
			}

			iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf,indent,separator,"[iMax]","{0:d}",this.iMax);
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) 
			{
				return iRet;
			}

			iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf,indent,separator,"[iIprice]","{0:d}",this.iIprice);
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) 
			{
				return iRet;
			}

			return iRet;
		}

		/// <summary>
		/// Once the buffer checks pass, this always ends in TDR_ERR_HAVE_NOT_SET_SIZEINFO with
		/// sizeInfo unchanged.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
			if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.getSizeInfo(srcBuf, ref sizeInfo);
			return iRet;
		}

		public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
	}

}
namespace GameConfig
{
	/// <summary>
	/// PVP商店刷新配置
	/// </summary>
	public class SQMPVPStoreFreshConfig : tsf4g_csharp_interface
	{
		/// <summary>
		/// Both bounds are 1, so cutVer becomes 1 in every method and is passed on as 1 to each
		/// PVPStorePrice call.
		/// </summary>
		public static readonly uint BASEVERSION=1;
		public static readonly uint CURRVERSION=1;
		/// <summary>
		/// The five header fields are read and written in declaration order, 20 bytes in all.
		/// iIcount comes last, so the count comes just before the entries it governs.
		/// </summary>
		public int iIpvpcd;
		public int iIpvpclearcdcosttype;
		public int iIpvpclearcdcostamt;
		public int iPricetype;
		public int iIcount;
		/// <summary>
		/// Fixed store of 20 entries. Only indices below iIcount are packed, unpacked or printed,
		/// and slots beyond it keep whatever they held.
		/// </summary>
		public PVPStorePrice[] astPro;
		/// <summary>
		/// Fills all 20 slots with new PVPStorePrice objects so that pack, unpack and load can call
		/// into any index up to 19 without a null check. The length 20 must match the upper bound
		/// tested against iIcount and the fixed loop in load, so changing one means changing all
		/// three.
		/// </summary>
		public SQMPVPStoreFreshConfig()
		{
			this.astPro = new PVPStorePrice[20];
			for (int i = 0; i < 20; i++) 
			{
				this.astPro[i] = new PVPStorePrice();
			}

		}

		public tsf4g_tdr_csharp.TdrError.ErrorType construct()
		{
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
			return iRet;
		}

		/// <summary>
		/// On success buffer and usedSize are updated from the writer, and on failure usedSize
		/// keeps the caller's value. For example, with iIcount 3 the packed size is 20 header bytes
		/// plus 3 × 12, giving 56.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0)) 
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer,size);
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.pack(ref destBuf, cutVer);
			if (iRet == tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) 
			{ 
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}

			return iRet;
		}

		/// <summary>
		/// Writes the header, checks the count, then packs each used entry into the same writer
		/// with the same cutVer.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, uint cutVer)
		{
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
			if (0 == cutVer || CURRVERSION < cutVer) 
			{
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer) 
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			iRet = destBuf.writeInt32(this.iIpvpcd);
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) 
			{
				return iRet;
			}

			iRet = destBuf.writeInt32(this.iIpvpclearcdcosttype);
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) 
			{
				return iRet;
			}

			iRet = destBuf.writeInt32(this.iIpvpclearcdcostamt);
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) 
			{
				return iRet;
			}

			iRet = destBuf.writeInt32(this.iPricetype);
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) 
			{
				return iRet;
			}

			iRet = destBuf.writeInt32(this.iIcount);
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) 
			{
				return iRet;
			}

			// The count is checked only after it has been written, so a negative or oversized
			// iIcount leaves the header bytes in destBuf before the error returns. A count of 0
			// passes both checks and packs the 20-byte header alone.
			if (0 > this.iIcount) 
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
			}

			// With iIcount 21 this returns TDR_ERR_REFER_SURPASS_COUNT, while 20 is allowed and
			// uses every slot of astPro.
			if (20 < this.iIcount) 
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}

			// Entries are packed in index order, and the loop returns the code of the first entry
			// that fails.
			for (int i = 0; i < this.iIcount; i++) 
			{
				iRet = this.astPro[i].pack(ref destBuf, cutVer);
				if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) 
				{
					return iRet;
				}
			}


			return iRet;
		}

		/// <summary>
		/// usedSize is set even when unpack fails, so the caller can see how far reading got.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0)) 
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.unpack(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			return iRet;
		}

		/// <summary>
		/// Reads the header and then iIcount entries, mirroring pack byte for byte.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
		{
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
			if (0 == cutVer || CURRVERSION < cutVer) 
			{
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			iRet = srcBuf.readInt32(ref this.iIpvpcd);
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) 
			{
				return iRet;
			}

			iRet = srcBuf.readInt32(ref this.iIpvpclearcdcosttype);
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) 
			{
				return iRet;
			}

			iRet = srcBuf.readInt32(ref this.iIpvpclearcdcostamt);
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) 
			{
				return iRet;
			}

			iRet = srcBuf.readInt32(ref this.iPricetype);
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) 
			{
				return iRet;
			}

			iRet = srcBuf.readInt32(ref this.iIcount);
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) 
			{
				return iRet;
			}

			// iIcount already holds the value read from the buffer when these checks run, so after
			// either error return the object keeps that out-of-range count. Checking before the
			// loop keeps every index within the 20 slots of astPro.
			if (0 > this.iIcount) 
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
			}

			if (20 < this.iIcount) 
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}

			// Only entries 0 to iIcount-1 are overwritten; with iIcount 2, slots 2 to 19 keep
			// their previous values.
			for (int i = 0; i < this.iIcount; i++) 
			{
				iRet = this.astPro[i].unpack(ref srcBuf, cutVer);
				if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) 
				{
					return iRet;
				}
			}


			return iRet;
		}

		/// <summary>
		/// Uses the same buffer checks and usedSize handling as the unpack wrapper, but delegates
		/// to load.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0)) 
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.load(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			return iRet;
		}

		/// <summary>
		/// Reads the same header as unpack, then a fixed block of 20 entries, so a successful load
		/// consumes 20 + 20 × 12 = 260 bytes.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
		{
			srcBuf.disableEndian();
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
			if (0 == cutVer || CURRVERSION < cutVer) 
			{
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer) 
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			iRet = srcBuf.readInt32(ref this.iIpvpcd);
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) 
			{
				return iRet;
			}

			iRet = srcBuf.readInt32(ref this.iIpvpclearcdcosttype);
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) 
			{
				return iRet;
			}

			iRet = srcBuf.readInt32(ref this.iIpvpclearcdcostamt);
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) 
			{
				return iRet;
			}

			iRet = srcBuf.readInt32(ref this.iPricetype);
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) 
			{
				return iRet;
			}

			iRet = srcBuf.readInt32(ref this.iIcount);
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) 
			{
				return iRet;
			}

			// The loop bound is the constant 20, so iIcount plays no part in how many entries are
			// read here.
			for (int i = 0; i < 20; i++) 
			{
				iRet = this.astPro[i].load(ref srcBuf, cutVer);
				if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) 
				{
					return iRet;
				}
			}


			return iRet;
		}

		/// <summary>
		/// Assigns whatever text was gathered to buffer, even if printing stops early.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
			tsf4g_tdr_csharp.TdrVisualBuf destBuf = new tsf4g_tdr_csharp.TdrVisualBuf();
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.visualize(ref destBuf,indent,separator);
			buffer = destBuf.getVisualBuf();
			return iRet;
		}

		/// <summary>
		/// Prints the header fields, then, for each used entry, an index line followed by that
		/// entry's fields one level deeper.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator)
		{
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
			iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf,indent,separator,"[iIpvpcd]","{0:d}",this.iIpvpcd);
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) 
			{
				return iRet;
			}

			iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf,indent,separator,"[iIpvpclearcdcosttype]","{0:d}",this.iIpvpclearcdcosttype);
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) 
			{
				return iRet;
			}

			iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf,indent,separator,"[iIpvpclearcdcostamt]","{0:d}",this.iIpvpclearcdcostamt);
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) 
			{
				return iRet;
			}

			iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf,indent,separator,"[iPricetype]","{0:d}",this.iPricetype);
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) 
			{
				return iRet;
			}

			iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf,indent,separator,"[iIcount]","{0:d}",this.iIcount);
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) 
			{
				return iRet;
			}

			// These are the same 0..20 bounds as in pack and unpack. They are checked after
			// iIcount has been printed, so an out-of-range count still appears in the text before
			// the error returns.
			if (0 > this.iIcount) 
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
			}

			if (20 < this.iIcount) 
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}

			for (int i = 0; i < this.iIcount; i++) 
			{
				// astPro and its elements are public and can be replaced by callers, so a null
				// slot is skipped without printing its index line.
				if (null != this.astPro[i])
				{ 
					// Prints the [astPro] label with index i just before that entry's own fields.
					iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astPro]",i,true);
					if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) 
					{
						return iRet;
					}

					// A negative indent is passed on unchanged, so nesting is added only when
					// indent is zero or more; for example, indent 2 prints the entry at 3.
					if (0 > indent)
					{
						iRet = this.astPro[i].visualize(ref destBuf, indent, separator);
					}
					else
					{
						iRet = this.astPro[i].visualize(ref destBuf, (indent+1), separator);
					}
					if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) 
					{
						return iRet;
					}
				}
			}


			return iRet;
		}

		/// <summary>
		/// Once the buffer checks pass, this always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and
		/// leaves sizeInfo as it was.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
			if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.getSizeInfo(srcBuf, ref sizeInfo);
			return iRet;
		}

		/// <summary>
		/// Returns the error without reading srcBuf or writing sizeInfo.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
	}

}
