/*
 * Defines three records made only of signed 32-bit integers, and gives each one the same TDR
 * routines. pack writes the fields to a buffer in declaration order, unpack and load read them
 * back in that order, and visualize prints them as labelled text. Each byte-array overload checks
 * the buffer, wraps it in a TDR reader or writer, and hands off to the buffer overload. That
 * overload stops at the first failing field and returns its error. The last record adds a price
 * list of up to ten entries whose count field decides how many entries are packed, unpacked and
 * printed.
 */
namespace GameConfig
{
	using tsf4g_tdr_csharp;

	/// <summary>
	/// Record of three ints. Its packed form is always 12 bytes: iResulttype first, then
	/// iIItemType, then iIItemNum.
	/// </summary>
	public class SQMSingleAwardConfig : tsf4g_csharp_interface
	{
		/// <summary>
		/// BASEVERSION and CURRVERSION bound the accepted cutVer. Both are 1, so every cutVer the
		/// methods accept is folded to 1.
		/// </summary>
		public static readonly uint	BASEVERSION		=	1;
		public static readonly uint	CURRVERSION		=	1;

		public int	iResulttype;
		public int	iIItemType;
		public int	iIItemNum;


		/// <summary>
		/// Returns success without touching any field, so each int keeps its C# default of zero
		/// until unpack or load fills it.
		/// </summary>
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			return iRet;
		}


		/// <summary>
		/// Rejects a null or empty buffer, or a size larger than the array, before wrapping it.
		/// buffer and usedSize are written back only when every field packs, so on failure usedSize
		/// keeps the caller's old value.
		/// </summary>
		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (buffer == null || buffer.GetLength(0)  == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrWriteBuf outBuf = new TdrWriteBuf(ref buffer, size);
			TdrError.ErrorType iRet = pack(ref outBuf, cutVer);

			if ( iRet == TdrError.ErrorType.TDR_NO_ERROR )
			{
  				buffer = outBuf.getBeginPtr();
  				usedSize = outBuf.getUsedSize();
			}

			return iRet;
		}


		/// <summary>
		/// Writes the fields as 32-bit ints in declaration order and returns on the first write
		/// error, leaving earlier fields already in the buffer. unpack and load read in exactly
		/// this order, so reordering the writes breaks round trips.
		/// </summary>
		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			
			// A cutVer of 0 means the current version, and any value above CURRVERSION is clamped
			// down; for example, cutVer 5 becomes 1.
			if (0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			
			// With both bounds at 1, the folded cutVer is always 1, so this check only takes
			// effect if BASEVERSION is raised above CURRVERSION's floor.
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			
			{
				 iRet = destBuf.writeInt32(iResulttype);
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
					{
						return iRet;
					} 
			}
			{
				 iRet = destBuf.writeInt32(iIItemType);
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
					{
						return iRet;
					} 
			}
			{
				 iRet = destBuf.writeInt32(iIItemNum);
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
					{
						return iRet;
					} 
			}

			return iRet;
		}


		/// <summary>
		/// usedSize is set from the reader even when unpack fails, so it reports how far reading
		/// got before the error.
		/// </summary>
		public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer) 
		{
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
  
			TdrReadBuf inBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = unpack(ref inBuf, cutVer);
			usedSize = inBuf.getUsedSize();

			return iRet;
		}


		/// <summary>
		/// Reads the three ints in pack order. A read failure leaves the earlier fields overwritten
		/// and the later ones untouched.
		/// </summary>
		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			if ( 0 == cutVer || CURRVERSION < cutVer )
			{
				cutVer = CURRVERSION;
			}

			if ( BASEVERSION > cutVer )
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			{
				 iRet = srcBuf.readInt32(ref iResulttype);
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
					{
						return iRet;
					} 
			}

			{
				 iRet = srcBuf.readInt32(ref iIItemType);
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
					{
						return iRet;
					} 
			}

			{
				 iRet = srcBuf.readInt32(ref iIItemNum);
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
					{
						return iRet;
					} 
			}

			return iRet;
		}


	    /// <summary>
	    /// Same buffer checks as unpack, but it goes through load, so usedSize is likewise set
	    /// whether or not reading succeeds.
	    /// </summary>
	    public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	    {
	        if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
	        {
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
	        }

			TdrReadBuf inBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = load(ref inBuf, cutVer);
			usedSize = inBuf.getUsedSize();

	        return iRet;
	    }


	    public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
	    {
			// This call is the only difference from unpack: it switches off the reader's endian
			// handling before any field is read.
			srcBuf.disableEndian();

	        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

	        if (0 == cutVer || CURRVERSION < cutVer)
	        {
	            cutVer = CURRVERSION;
	        }

	        if (BASEVERSION > cutVer)
	        {
	            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
	        }

	        { 
	        	iRet = srcBuf.readInt32(ref iResulttype);
	        	if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	        	{
	        		return iRet;
	        	}
	        }
	        { 
	        	iRet = srcBuf.readInt32(ref iIItemType);
	        	if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	        	{
	        		return iRet;
	        	}
	        }
	        { 
	        	iRet = srcBuf.readInt32(ref iIItemNum);
	        	if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	        	{
	        		return iRet;
	        	}
	        }

	        return iRet;
	    }


		/// <summary>
		/// Builds the text in a fresh TdrVisualBuf and returns its contents even when a field fails
		/// to print, so buffer can hold a partial dump alongside an error code.
		/// </summary>
		public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
			TdrVisualBuf outBuf = new TdrVisualBuf();
			TdrError.ErrorType iRet = visualize(ref outBuf, indent, separator);
			buffer = outBuf.getVisualBuf();

			return iRet;
		}


		/// <summary>
		/// Prints each field as its bracketed name and decimal value, in the order pack uses, and
		/// stops at the first print error.
		/// </summary>
		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iResulttype]", "{0:d}",   iResulttype);

			if ( iRet != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return iRet;
			}

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIItemType]", "{0:d}",   iIItemType);

			if ( iRet != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return iRet;
			}

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIItemNum]", "{0:d}",   iIItemNum);

			if ( iRet != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return iRet;
			}

			return iRet;
		}


		/// <summary>
		/// Checks the length and size against the array, then hands off to the TdrReadBuf overload.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
			if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf tempReadBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = getSizeInfo(tempReadBuf, ref sizeInfo);

			return iRet;
		}


		/// <summary>
		/// This record defines no size-info field, so the call always returns
		/// TDR_ERR_HAVE_NOT_SET_SIZEINFO and leaves sizeInfo unchanged.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
	}


	/// <summary>
	/// Record of four ints whose packed form is 16 bytes, in the order iImin, iImax, iIforward,
	/// iIbehind. Its methods follow the same pattern as the three-int record above.
	/// </summary>
	public class SQMParamConfig : tsf4g_csharp_interface
	{
		public static readonly uint	BASEVERSION		=	1;
		public static readonly uint	CURRVERSION		=	1;

		public int	iImin;
		public int	iImax;
		public int	iIforward;
		public int	iIbehind;


		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			return iRet;
		}


		/// <summary>
		/// buffer and usedSize change only when all four fields pack without error.
		/// </summary>
		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (buffer == null || buffer.GetLength(0)  == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrWriteBuf outBuf = new TdrWriteBuf(ref buffer, size);
			TdrError.ErrorType iRet = pack(ref outBuf, cutVer);

			if ( iRet == TdrError.ErrorType.TDR_NO_ERROR )
			{
  				buffer = outBuf.getBeginPtr();
  				usedSize = outBuf.getUsedSize();
			}

			return iRet;
		}


		/// <summary>
		/// The order of these four writes defines the layout. For example, the values 1, 2, 3, 4
		/// occupy bytes 0-3, 4-7, 8-11 and 12-15, and unpack and load read them back in that
		/// sequence.
		/// </summary>
		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			
			// cutVer 0 or anything above 1 becomes 1, so the check below passes for every input.
			if (0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			
			{
				 iRet = destBuf.writeInt32(iImin);
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
					{
						return iRet;
					} 
			}
			{
				 iRet = destBuf.writeInt32(iImax);
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
					{
						return iRet;
					} 
			}
			{
				 iRet = destBuf.writeInt32(iIforward);
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
					{
						return iRet;
					} 
			}
			{
				 iRet = destBuf.writeInt32(iIbehind);
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
					{
						return iRet;
					} 
			}

			return iRet;
		}


		/// <summary>
		/// usedSize shows the bytes consumed even when unpack returns an error.
		/// </summary>
		public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer) 
		{
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
  
			TdrReadBuf inBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = unpack(ref inBuf, cutVer);
			usedSize = inBuf.getUsedSize();

			return iRet;
		}


		/// <summary>
		/// Reads the fields in pack order. An error midway leaves a mix of newly read and previous
		/// values.
		/// </summary>
		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			if ( 0 == cutVer || CURRVERSION < cutVer )
			{
				cutVer = CURRVERSION;
			}

			if ( BASEVERSION > cutVer )
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			{
				 iRet = srcBuf.readInt32(ref iImin);
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
					{
						return iRet;
					} 
			}

			{
				 iRet = srcBuf.readInt32(ref iImax);
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
					{
						return iRet;
					} 
			}

			{
				 iRet = srcBuf.readInt32(ref iIforward);
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
					{
						return iRet;
					} 
			}

			{
				 iRet = srcBuf.readInt32(ref iIbehind);
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
					{
						return iRet;
					} 
			}

			return iRet;
		}


	    public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	    {
	        if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
	        {
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
	        }

			TdrReadBuf inBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = load(ref inBuf, cutVer);
			usedSize = inBuf.getUsedSize();

	        return iRet;
	    }


	    /// <summary>
	    /// Turns off endian handling before reading, which is the only difference from unpack.
	    /// </summary>
	    public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
	    {
			srcBuf.disableEndian();

	        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

	        if (0 == cutVer || CURRVERSION < cutVer)
	        {
	            cutVer = CURRVERSION;
	        }

	        if (BASEVERSION > cutVer)
	        {
	            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
	        }

	        { 
	        	iRet = srcBuf.readInt32(ref iImin);
	        	if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	        	{
	        		return iRet;
	        	}
	        }
	        { 
	        	iRet = srcBuf.readInt32(ref iImax);
	        	if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	        	{
	        		return iRet;
	        	}
	        }
	        { 
	        	iRet = srcBuf.readInt32(ref iIforward);
	        	if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	        	{
	        		return iRet;
	        	}
	        }
	        { 
	        	iRet = srcBuf.readInt32(ref iIbehind);
	        	if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	        	{
	        		return iRet;
	        	}
	        }

	        return iRet;
	    }


		public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
			TdrVisualBuf outBuf = new TdrVisualBuf();
			TdrError.ErrorType iRet = visualize(ref outBuf, indent, separator);
			buffer = outBuf.getVisualBuf();

			return iRet;
		}


		/// <summary>
		/// Appends one labelled decimal entry per field, in declaration order.
		/// </summary>
		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iImin]", "{0:d}",   iImin);

			if ( iRet != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return iRet;
			}

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iImax]", "{0:d}",   iImax);

			if ( iRet != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return iRet;
			}

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIforward]", "{0:d}",   iIforward);

			if ( iRet != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return iRet;
			}

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIbehind]", "{0:d}",   iIbehind);

			if ( iRet != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return iRet;
			}

			return iRet;
		}


		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
			if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf tempReadBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = getSizeInfo(tempReadBuf, ref sizeInfo);

			return iRet;
		}


		/// <summary>
		/// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO; sizeInfo is never written.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
	}


	/// <summary>
	/// Record of nine ints followed by up to ten prices. iPricecount sets how many prices pack,
	/// unpack and visualize handle, while load always reads all ten slots.
	/// </summary>
	public class SQMWrestProbConfig : tsf4g_csharp_interface
	{
		public static readonly uint	BASEVERSION		=	1;
		public static readonly uint	CURRVERSION		=	1;

		public int	iChiptype;
		public int	iObjtype;
		public int	iProbability;
		public int	iQuality;
		public int	iWrestcd;
		public int	iWresttime;
		public int	iCosttype;
		public int	iCostnum;
		/// <summary>
		/// Number of meaningful entries in prices. pack, unpack and visualize return an error for
		/// values below 0 or above 10.
		/// </summary>
		public int	iPricecount;
		/// <summary>
		/// Fixed ten-slot array allocated with the object. The literal 10 in the count checks and
		/// in load matches this length, so they must change together.
		/// </summary>
		public int[] prices = new int[10];


		/// <summary>
		/// Leaves every field, including the prices array, at its current value.
		/// </summary>
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			return iRet;
		}


		/// <summary>
		/// On success, usedSize becomes the packed length; for example, 48 bytes for a count of 3.
		/// </summary>
		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (buffer == null || buffer.GetLength(0)  == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrWriteBuf outBuf = new TdrWriteBuf(ref buffer, size);
			TdrError.ErrorType iRet = pack(ref outBuf, cutVer);

			if ( iRet == TdrError.ErrorType.TDR_NO_ERROR )
			{
  				buffer = outBuf.getBeginPtr();
  				usedSize = outBuf.getUsedSize();
			}

			return iRet;
		}


		/// <summary>
		/// The packed size depends on iPricecount: 36 bytes for the nine leading ints plus 4 per
		/// price. A count of 3 gives 36 + 12 = 48 bytes.
		/// </summary>
		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			
			if (0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			
			{
				 iRet = destBuf.writeInt32(iChiptype);
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
					{
						return iRet;
					} 
			}
			{
				 iRet = destBuf.writeInt32(iObjtype);
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
					{
						return iRet;
					} 
			}
			{
				 iRet = destBuf.writeInt32(iProbability);
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
					{
						return iRet;
					} 
			}
			{
				 iRet = destBuf.writeInt32(iQuality);
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
					{
						return iRet;
					} 
			}
			{
				 iRet = destBuf.writeInt32(iWrestcd);
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
					{
						return iRet;
					} 
			}
			{
				 iRet = destBuf.writeInt32(iWresttime);
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
					{
						return iRet;
					} 
			}
			{
				 iRet = destBuf.writeInt32(iCosttype);
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
					{
						return iRet;
					} 
			}
			{
				 iRet = destBuf.writeInt32(iCostnum);
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
					{
						return iRet;
					} 
			}
			{
				iRet = destBuf.writeInt32(iPricecount);
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return iRet;
				} 
			}

			// The count is written before it is range-checked. A bad count is therefore already in
			// the buffer when the error returns, and the byte-array wrapper then leaves usedSize
			// unchanged.
			if (0 > iPricecount)
			{
				return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
			}

			if (10 < iPricecount)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}


			// Only the first iPricecount slots are written; the remaining slots of prices are not
			// sent.
			for (int i_ = 0; i_ < iPricecount; i_++)
			{
				iRet = destBuf.writeInt32(prices[i_]);
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return iRet;
				} 
			}


			return iRet;
		}


		/// <summary>
		/// usedSize is taken from the reader whether or not unpack succeeds.
		/// </summary>
		public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer) 
		{
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
  
			TdrReadBuf inBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = unpack(ref inBuf, cutVer);
			usedSize = inBuf.getUsedSize();

			return iRet;
		}


		/// <summary>
		/// Reads the scalars in pack order, then uses the just-read count to decide how many prices
		/// follow.
		/// </summary>
		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			if ( 0 == cutVer || CURRVERSION < cutVer )
			{
				cutVer = CURRVERSION;
			}

			if ( BASEVERSION > cutVer )
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			{
				 iRet = srcBuf.readInt32(ref iChiptype);
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
					{
						return iRet;
					} 
			}

			{
				 iRet = srcBuf.readInt32(ref iObjtype);
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
					{
						return iRet;
					} 
			}

			{
				 iRet = srcBuf.readInt32(ref iProbability);
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
					{
						return iRet;
					} 
			}

			{
				 iRet = srcBuf.readInt32(ref iQuality);
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
					{
						return iRet;
					} 
			}

			{
				 iRet = srcBuf.readInt32(ref iWrestcd);
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
					{
						return iRet;
					} 
			}

			{
				 iRet = srcBuf.readInt32(ref iWresttime);
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
					{
						return iRet;
					} 
			}

			{
				 iRet = srcBuf.readInt32(ref iCosttype);
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
					{
						return iRet;
					} 
			}

			{
				 iRet = srcBuf.readInt32(ref iCostnum);
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
					{
						return iRet;
					} 
			}

			{
				iRet = srcBuf.readInt32(ref iPricecount);
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return iRet;
				} 
			}

			// The check runs after the count is stored, so on this error iPricecount holds the
			// rejected value while prices keeps its old contents.
			if (0 > iPricecount)
			{
				return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
			}

			if (10 < iPricecount)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}

			// Fills slots 0 to count-1. For example, a count of 2 reads two ints into prices[0]
			// and prices[1], and prices[2] through prices[9] keep whatever they held.
			for (int i_ = 0; i_ < iPricecount; i_++)
			{
				iRet = srcBuf.readInt32(ref prices[i_]);
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return iRet;
				} 
			}

			return iRet;
		}


	    /// <summary>
	    /// For a successful load, usedSize comes out as 76, since load always reads the full fixed
	    /// layout.
	    /// </summary>
	    public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	    {
	        if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
	        {
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
	        }

			TdrReadBuf inBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = load(ref inBuf, cutVer);
			usedSize = inBuf.getUsedSize();

	        return iRet;
	    }


	    /// <summary>
	    /// Unlike unpack, load reads a fixed-size layout: nine ints, then all ten price slots, 76
	    /// bytes in total, whatever iPricecount says.
	    /// </summary>
	    public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
	    {
			srcBuf.disableEndian();

	        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

	        if (0 == cutVer || CURRVERSION < cutVer)
	        {
	            cutVer = CURRVERSION;
	        }

	        if (BASEVERSION > cutVer)
	        {
	            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
	        }

	        { 
	        	iRet = srcBuf.readInt32(ref iChiptype);
	        	if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	        	{
	        		return iRet;
	        	}
	        }
	        { 
	        	iRet = srcBuf.readInt32(ref iObjtype);
	        	if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	        	{
	        		return iRet;
	        	}
	        }
	        { 
	        	iRet = srcBuf.readInt32(ref iProbability);
	        	if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	        	{
	        		return iRet;
	        	}
	        }
	        { 
	        	iRet = srcBuf.readInt32(ref iQuality);
	        	if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	        	{
	        		return iRet;
	        	}
	        }
	        { 
	        	iRet = srcBuf.readInt32(ref iWrestcd);
	        	if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	        	{
	        		return iRet;
	        	}
	        }
	        { 
	        	iRet = srcBuf.readInt32(ref iWresttime);
	        	if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	        	{
	        		return iRet;
	        	}
	        }
	        { 
	        	iRet = srcBuf.readInt32(ref iCosttype);
	        	if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	        	{
	        		return iRet;
	        	}
	        }
	        { 
	        	iRet = srcBuf.readInt32(ref iCostnum);
	        	if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	        	{
	        		return iRet;
	        	}
	        }
	        { 
	        	iRet = srcBuf.readInt32(ref iPricecount);
	        	if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	        	{
	        		return iRet;
	        	}
	        }
	        // The loop bound is the array length, not iPricecount, and the count is stored as read
	        // without the 0 to 10 check that unpack applies.
	        for (int i_ = 0; i_ < 10; i_++)
	        {
	        	iRet = srcBuf.readInt32(ref prices[i_]);
	        	if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	        	{
	        		return iRet;
	        	}
	        }

	        return iRet;
	    }


		/// <summary>
		/// Returns the text built so far even if visualize stops on an error.
		/// </summary>
		public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
			TdrVisualBuf outBuf = new TdrVisualBuf();
			TdrError.ErrorType iRet = visualize(ref outBuf, indent, separator);
			buffer = outBuf.getVisualBuf();

			return iRet;
		}


		/// <summary>
		/// Prints the nine scalar fields, then checks the count before dumping prices, because the
		/// loop below indexes prices by that count.
		/// </summary>
		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iChiptype]", "{0:d}",   iChiptype);

			if ( iRet != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return iRet;
			}

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iObjtype]", "{0:d}",   iObjtype);

			if ( iRet != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return iRet;
			}

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iProbability]", "{0:d}",   iProbability);

			if ( iRet != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return iRet;
			}

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iQuality]", "{0:d}",   iQuality);

			if ( iRet != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return iRet;
			}

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iWrestcd]", "{0:d}",   iWrestcd);

			if ( iRet != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return iRet;
			}

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iWresttime]", "{0:d}",   iWresttime);

			if ( iRet != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return iRet;
			}

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iCosttype]", "{0:d}",   iCosttype);

			if ( iRet != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return iRet;
			}

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iCostnum]", "{0:d}",   iCostnum);

			if ( iRet != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return iRet;
			}

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iPricecount]", "{0:d}",   iPricecount);

			if ( iRet != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return iRet;
			}
			// A negative or over-ten count stops output here, after the count entry has already
			// been appended.
			if (0 > iPricecount)
			{
				return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
			}

			if (10 < iPricecount)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}

			// printArray writes the [prices] label together with the count; the loop below then
			// appends each value.
			iRet = TdrBufUtil.printArray(ref destBuf, indent, separator, "[prices]", iPricecount);

			if ( iRet != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return iRet;
			}


			// Each price is appended with the {0:d} format only, with no text between values, and
			// one separator after the loop ends the list. With a count of 0, only the label and
			// that separator appear.
			for (int i_ = 0; i_ < iPricecount; i_++)
			{
				iRet = destBuf.sprintf("{0:d}", prices[i_]);

				if ( iRet != TdrError.ErrorType.TDR_NO_ERROR )
				{
					return iRet;
				}
			}

				iRet = destBuf.sprintf("{0}", separator);

				if ( iRet != TdrError.ErrorType.TDR_NO_ERROR )
				{
					return iRet;
				}

			return iRet;
		}


		/// <summary>
		/// Checks the length and size against the array, then hands off to the overload below.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
			if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf tempReadBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = getSizeInfo(tempReadBuf, ref sizeInfo);

			return iRet;
		}


		/// <summary>
		/// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO without writing sizeInfo.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
	}

}
