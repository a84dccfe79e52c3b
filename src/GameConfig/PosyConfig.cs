/*
 * Serializes two kinds of game configuration records to and from flat byte buffers, and renders
 * them as indented text. Each class has the same paired surface: a byte-array wrapper validates
 * the buffer, wraps it in a TdrWriteBuf, TdrReadBuf or TdrVisualBuf, and delegates to an overload
 * that walks the fields in one fixed order. SQMPosyParamConfig carries seven Int32 fields followed
 * by a counted run of UpgradePosyPrice entries, which packs, unpacks and visualizes through their
 * own methods. SQMPosyLevelConfig holds five Int32 fields. Writers and readers must keep the same
 * field order, because the byte stream carries no field tags.
 */
namespace GameConfig
{
	using tsf4g_tdr_csharp;
	
	/// <summary>
	/// Parameter record whose wire layout is seven Int32 values followed by iUpgradeposycount
	/// nested price entries, drawn from a fixed array of ten.
	/// </summary>
	public class SQMPosyParamConfig : tsf4g_csharp_interface
	{
		/// <summary>
		/// Fills all ten slots up front, so pack, unpack and load can index any slot below ten
		/// without a null check.
		/// </summary>
		public SQMPosyParamConfig ()
		{
			astUpgradeposyprices = new UpgradePosyPrice[10];
			for( int i=0; i<10; ++i )
			{
				astUpgradeposyprices[i] = new UpgradePosyPrice();
			}
		}
	
		public int iInitlv;
		public int iComposemaxlv;
		public int iPosymaxlv;
		public int iComposecount;
		public int iDiamondlv;
		public int iUpgradeposycosttype;
		/// <summary>
		/// Number of leading astUpgradeposyprices entries that pack, unpack and visualize process;
		/// those methods reject values below 0 or above 10.
		/// </summary>
		public int iUpgradeposycount;
		/// <summary>
		/// Fixed ten-slot storage; only the first iUpgradeposycount slots go on the wire through
		/// pack and unpack.
		/// </summary>
		public GameConfig.UpgradePosyPrice[] astUpgradeposyprices;

		
		/// <summary>
		/// Both bounds are 1, so the version clamp in every method below turns any cutVer into 1.
		/// </summary>
		public  static readonly uint BASEVERSION = 1;
		public  static readonly uint CURRVERSION = 1;
	
		/// <summary>
		/// Returns success and leaves every field as it is, including the ten preallocated price
		/// entries.
		/// </summary>
		public  TdrError.ErrorType construct()
		{
			TdrError.ErrorType terrRet = TdrError.ErrorType.TDR_NO_ERROR;
			return terrRet;
		}
	
		/// <summary>
		/// Byte-array entry point for packing; on failure, buffer and usedSize keep the values the
		/// caller passed in.
		/// </summary>
		public  TdrError.ErrorType pack(ref byte[] buffer, int size, 
													ref int usedSize, uint cutVer)
		{
			// Rejects a null or empty array, and a size larger than the array, before any
			// TdrWriteBuf is built over it.
			if (buffer == null || (buffer.GetLength(0)==0) || size > buffer.GetLength(0)) 
			{ 
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
	
			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
			TdrError.ErrorType terrRet = this.pack(ref destBuf, cutVer);
	
			// On success, buffer is reassigned from the writer, and usedSize reports how many
			// bytes pack wrote.
			if ( TdrError.ErrorType.TDR_NO_ERROR == terrRet)
			{
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}
	
			return terrRet;
		}
	
		/// <summary>
		/// Writes the seven Int32 fields, then the counted price entries, returning at the first
		/// error from the writer or a nested pack.
		/// </summary>
		public  TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType terrRet = TdrError.ErrorType.TDR_NO_ERROR;
	
			// A cutVer of 0 means the current version, and anything above CURRVERSION is lowered
			// to it; for example, 0 → 1 and 5 → 1.
			if ( 0 == cutVer || cutVer > CURRVERSION ) 
			{
				cutVer = CURRVERSION;
			}
			
			if ( cutVer < BASEVERSION) 
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			
			// This order (iInitlv through iUpgradeposycount) is the wire layout, and it must match
			// unpack and load exactly; the scalar part is 7 × 4 = 28 bytes.
			terrRet = destBuf.writeInt32(this.iInitlv);
			if ( TdrError.ErrorType.TDR_NO_ERROR != terrRet)
			{
				return terrRet;
			}
			
			terrRet = destBuf.writeInt32(this.iComposemaxlv);
			if ( TdrError.ErrorType.TDR_NO_ERROR != terrRet)
			{
				return terrRet;
			}
			
			terrRet = destBuf.writeInt32(this.iPosymaxlv);
			if ( TdrError.ErrorType.TDR_NO_ERROR != terrRet)
			{
				return terrRet;
			}
			
			terrRet = destBuf.writeInt32(this.iComposecount);
			if ( TdrError.ErrorType.TDR_NO_ERROR != terrRet)
			{
				return terrRet;
			}
			
			terrRet = destBuf.writeInt32(this.iDiamondlv);
			if ( TdrError.ErrorType.TDR_NO_ERROR != terrRet)
			{
				return terrRet;
			}
			
			terrRet = destBuf.writeInt32(this.iUpgradeposycosttype);
			if ( TdrError.ErrorType.TDR_NO_ERROR != terrRet)
			{
				return terrRet;
			}
			
			terrRet = destBuf.writeInt32(this.iUpgradeposycount);
			if ( TdrError.ErrorType.TDR_NO_ERROR != terrRet)
			{
				return terrRet;
			}
			
			// The count is already in the stream at this point; these checks keep the loop below
			// inside the ten-slot array, so a count of 11 returns TDR_ERR_REFER_SURPASS_COUNT.
			if(0 > this.iUpgradeposycount)
			{
				return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
			}
			
			if(10 < this.iUpgradeposycount)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
		
			// With a count of 3, only slots 0–2 are packed, and slots 3–9 contribute no bytes.
			for( int i=0; i<iUpgradeposycount; ++i )
			{
				terrRet = astUpgradeposyprices[i].pack(ref destBuf, cutVer);
				if ( TdrError.ErrorType.TDR_NO_ERROR != terrRet)
				{
					return terrRet;
				}
			}
			
			return terrRet;
		}
	
		
		/// <summary>
		/// usedSize is set whatever the result, so after a failure it reports how far the reader
		/// got.
		/// </summary>
		public  TdrError.ErrorType unpack(ref byte[] buffer, int size, 
												ref int usedSize, uint cutVer)
		{
			if (null == buffer || (buffer.GetLength(0)==0) || size > buffer.GetLength(0)) 
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
	
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType terrRet = this.unpack(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
	
			return terrRet;
		}
	
		/// <summary>
		/// Mirror of pack: reads the same seven Int32 fields in the same order into this object,
		/// then the counted entries.
		/// </summary>
		public  TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType terrRet = TdrError.ErrorType.TDR_NO_ERROR;
	
			//获取当前版本
			if (0 == cutVer || cutVer > CURRVERSION)
			{
				cutVer = CURRVERSION;
			}
			if (cutVer < BASEVERSION)
			{
				return	TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			
			// Fields read before a failure stay overwritten, so a partial read leaves the object
			// mixing new and old values.
			terrRet = srcBuf.readInt32(ref this.iInitlv);
			if (TdrError.ErrorType.TDR_NO_ERROR != terrRet)
			{
				return terrRet;
			}
			
			terrRet = srcBuf.readInt32(ref this.iComposemaxlv);
			if (TdrError.ErrorType.TDR_NO_ERROR != terrRet)
			{
				return terrRet;
			}
			
			terrRet = srcBuf.readInt32(ref this.iPosymaxlv);
			if (TdrError.ErrorType.TDR_NO_ERROR != terrRet)
			{
				return terrRet;
			}
			
			terrRet = srcBuf.readInt32(ref this.iComposecount);
			if (TdrError.ErrorType.TDR_NO_ERROR != terrRet)
			{
				return terrRet;
			}
			
			terrRet = srcBuf.readInt32(ref this.iDiamondlv);
			if (TdrError.ErrorType.TDR_NO_ERROR != terrRet)
			{
				return terrRet;
			}
			
			terrRet = srcBuf.readInt32(ref this.iUpgradeposycosttype);
			if (TdrError.ErrorType.TDR_NO_ERROR != terrRet)
			{
				return terrRet;
			}
			
			terrRet = srcBuf.readInt32(ref this.iUpgradeposycount);
			if (TdrError.ErrorType.TDR_NO_ERROR != terrRet)
			{
				return terrRet;
			}
			
			// A count read from the stream is checked only after it has been stored in
			// iUpgradeposycount, so a rejected value remains in the field.
			if(0 > this.iUpgradeposycount)
			{
				return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
			}
			
			if(10 < this.iUpgradeposycount)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
		
			// Slots from iUpgradeposycount up to 9 are not touched and keep whatever they held
			// before the call.
			for( int i=0; i<iUpgradeposycount; ++i )
			{
				terrRet = astUpgradeposyprices[i].unpack(ref srcBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != terrRet)
				{
					return terrRet;
				}
			}
			
			return terrRet;
		}
		
		/// <summary>
		/// Same buffer validation and usedSize reporting as the unpack wrapper, but it delegates to
		/// load.
		/// </summary>
		public  TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (null == buffer || (buffer.GetLength(0)==0) || size > buffer.GetLength(0)) 
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType terrRet = this.load(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
		
			return terrRet;
		}
		
		/// <summary>
		/// Differs from unpack by calling disableEndian on the reader first, by leaving the count
		/// unchecked, and by reading entries for all ten slots.
		/// </summary>
		public  TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
		{
			srcBuf.disableEndian();
			TdrError.ErrorType terrRet = TdrError.ErrorType.TDR_NO_ERROR;
	
			///获取当前版本
			if (0 == cutVer || cutVer > CURRVERSION)
			{
				cutVer = CURRVERSION;
			}
			
			if (cutVer < BASEVERSION)
			{
				return	TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			
			terrRet = srcBuf.readInt32(ref this.iInitlv);
			if (TdrError.ErrorType.TDR_NO_ERROR != terrRet)
			{
				return terrRet;
			}
			
			terrRet = srcBuf.readInt32(ref this.iComposemaxlv);
			if (TdrError.ErrorType.TDR_NO_ERROR != terrRet)
			{
				return terrRet;
			}
			
			terrRet = srcBuf.readInt32(ref this.iPosymaxlv);
			if (TdrError.ErrorType.TDR_NO_ERROR != terrRet)
			{
				return terrRet;
			}
			
			terrRet = srcBuf.readInt32(ref this.iComposecount);
			if (TdrError.ErrorType.TDR_NO_ERROR != terrRet)
			{
				return terrRet;
			}
			
			terrRet = srcBuf.readInt32(ref this.iDiamondlv);
			if (TdrError.ErrorType.TDR_NO_ERROR != terrRet)
			{
				return terrRet;
			}
			
			terrRet = srcBuf.readInt32(ref this.iUpgradeposycosttype);
			if (TdrError.ErrorType.TDR_NO_ERROR != terrRet)
			{
				return terrRet;
			}
			
			// iUpgradeposycount is stored here but not range-checked, and the loop below does not
			// depend on it.
			terrRet = srcBuf.readInt32(ref this.iUpgradeposycount);
			if (TdrError.ErrorType.TDR_NO_ERROR != terrRet)
			{
				return terrRet;
			}
		
			// Always loads ten nested entries, so the stream must hold all ten whatever count it
			// declares.
			for(int i = 0; i<10;i++)
			{
				terrRet = astUpgradeposyprices[i].load(ref srcBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != terrRet)
				{
					return terrRet;
				}
			}
			
			return terrRet;
		}
	
	
		/// <summary>
		/// Builds a fresh TdrVisualBuf and returns its text through buffer, even when rendering
		/// stopped early on an error.
		/// </summary>
		public  TdrError.ErrorType visualize(ref string buffer, int indent,char separator)
		{
			TdrVisualBuf destBuf = new TdrVisualBuf();
			TdrError.ErrorType terrRet = this.visualize(ref destBuf, indent, separator);
			buffer = destBuf.getVisualBuf();
			return terrRet;
		}
	
		/// <summary>
		/// Prints each scalar with a "[name]" label and a "{0:d}" format, then each counted price
		/// entry under an indexed label.
		/// </summary>
		public  TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType terrRet = TdrError.ErrorType.TDR_NO_ERROR;
	
			terrRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iInitlv]", "{0:d}", iInitlv);
		
			if (TdrError.ErrorType.TDR_NO_ERROR != terrRet)
			{
				return terrRet;
			}
		
			terrRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iComposemaxlv]", "{0:d}", iComposemaxlv);
		
			if (TdrError.ErrorType.TDR_NO_ERROR != terrRet)
			{
				return terrRet;
			}
		
			terrRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iPosymaxlv]", "{0:d}", iPosymaxlv);
		
			if (TdrError.ErrorType.TDR_NO_ERROR != terrRet)
			{
				return terrRet;
			}
		
			terrRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iComposecount]", "{0:d}", iComposecount);
		
			if (TdrError.ErrorType.TDR_NO_ERROR != terrRet)
			{
				return terrRet;
			}
		
			terrRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iDiamondlv]", "{0:d}", iDiamondlv);
		
			if (TdrError.ErrorType.TDR_NO_ERROR != terrRet)
			{
				return terrRet;
			}
		
			terrRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iUpgradeposycosttype]", "{0:d}", iUpgradeposycosttype);
		
			if (TdrError.ErrorType.TDR_NO_ERROR != terrRet)
			{
				return terrRet;
			}
		
			terrRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iUpgradeposycount]", "{0:d}", iUpgradeposycount);
		
			if (TdrError.ErrorType.TDR_NO_ERROR != terrRet)
			{
				return terrRet;
			}
		
			// Same 0–10 rule as pack, so an out-of-range count stops rendering after the scalars
			// have already been printed.
			if(0 > this.iUpgradeposycount)
			{
				return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
			}
			
			if(10 < this.iUpgradeposycount)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
		
			for (int i = 0; i < iUpgradeposycount; i ++)
			{
				// Null slots inside the counted range are skipped silently, with no label printed
				// for them.
				if (null == astUpgradeposyprices[i])
				{
					continue;
				}
	
				terrRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astUpgradeposyprices]", i, true);
			
				if (TdrError.ErrorType.TDR_NO_ERROR != terrRet)
				{
					return terrRet;
				}
			
				
				// A negative indent is passed to nested entries unchanged, while a non-negative
				// one grows by one level; for example, 2 → 3 and -1 → -1.
				if ( 0 > indent)
				{
					terrRet = astUpgradeposyprices[i].visualize(ref destBuf, indent, separator);
				}
				else
				{
					terrRet = astUpgradeposyprices[i].visualize(ref destBuf, indent+1, separator);
				}
			
				if (TdrError.ErrorType.TDR_NO_ERROR != terrRet)
				{
					return terrRet;
				}
			}
		
			
			return terrRet;
		}

		/// <summary>
		/// Validates the array length and size, then delegates; the result always comes from the
		/// overload below.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
			if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER; }

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

			TdrError.ErrorType terrRet = this.getSizeInfo(srcBuf, ref sizeInfo);

			return terrRet;
		}

		/// <summary>
		/// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and leaves sizeInfo unchanged.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}




	}	/* SQMPosyParamConfig */
	
	/// <summary>
	/// Per-level record of five Int32 fields, with no nested entries and no counts, so its packed
	/// form is always 5 × 4 = 20 bytes.
	/// </summary>
	public class SQMPosyLevelConfig : tsf4g_csharp_interface
	{
		public SQMPosyLevelConfig ()
		{
		}
	
		public int iPosylv;
		public int iComposecosttype;
		public int iComposeprice;
		public int iChangecosttype;
		public int iChangeprice;

		
		public  static readonly uint BASEVERSION = 1;
		public  static readonly uint CURRVERSION = 1;
	
		public  TdrError.ErrorType construct()
		{
			TdrError.ErrorType terrRet = TdrError.ErrorType.TDR_NO_ERROR;
			return terrRet;
		}
	
		/// <summary>
		/// Buffer and usedSize change only when the inner pack succeeds, as in SQMPosyParamConfig.
		/// </summary>
		public  TdrError.ErrorType pack(ref byte[] buffer, int size, 
													ref int usedSize, uint cutVer)
		{
			if (buffer == null || (buffer.GetLength(0)==0) || size > buffer.GetLength(0)) 
			{ 
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
	
			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
			TdrError.ErrorType terrRet = this.pack(ref destBuf, cutVer);
	
			if ( TdrError.ErrorType.TDR_NO_ERROR == terrRet)
			{
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}
	
			return terrRet;
		}
	
		/// <summary>
		/// Writes iPosylv, iComposecosttype, iComposeprice, iChangecosttype and iChangeprice in
		/// that order, after the same version clamp to 1.
		/// </summary>
		public  TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType terrRet = TdrError.ErrorType.TDR_NO_ERROR;
	
			if ( 0 == cutVer || cutVer > CURRVERSION ) 
			{
				cutVer = CURRVERSION;
			}
			
			if ( cutVer < BASEVERSION) 
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			
			terrRet = destBuf.writeInt32(this.iPosylv);
			if ( TdrError.ErrorType.TDR_NO_ERROR != terrRet)
			{
				return terrRet;
			}
			
			terrRet = destBuf.writeInt32(this.iComposecosttype);
			if ( TdrError.ErrorType.TDR_NO_ERROR != terrRet)
			{
				return terrRet;
			}
			
			terrRet = destBuf.writeInt32(this.iComposeprice);
			if ( TdrError.ErrorType.TDR_NO_ERROR != terrRet)
			{
				return terrRet;
			}
			
			terrRet = destBuf.writeInt32(this.iChangecosttype);
			if ( TdrError.ErrorType.TDR_NO_ERROR != terrRet)
			{
				return terrRet;
			}
			
			terrRet = destBuf.writeInt32(this.iChangeprice);
			if ( TdrError.ErrorType.TDR_NO_ERROR != terrRet)
			{
				return terrRet;
			}
			
			return terrRet;
		}
	
		
		/// <summary>
		/// usedSize is reported even when unpacking fails partway.
		/// </summary>
		public  TdrError.ErrorType unpack(ref byte[] buffer, int size, 
												ref int usedSize, uint cutVer)
		{
			if (null == buffer || (buffer.GetLength(0)==0) || size > buffer.GetLength(0)) 
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
	
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType terrRet = this.unpack(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
	
			return terrRet;
		}
	
		/// <summary>
		/// Reads the five fields in pack's order; any field read before a failure keeps its new
		/// value.
		/// </summary>
		public  TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType terrRet = TdrError.ErrorType.TDR_NO_ERROR;
	
			//获取当前版本
			if (0 == cutVer || cutVer > CURRVERSION)
			{
				cutVer = CURRVERSION;
			}
			if (cutVer < BASEVERSION)
			{
				return	TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			
			terrRet = srcBuf.readInt32(ref this.iPosylv);
			if (TdrError.ErrorType.TDR_NO_ERROR != terrRet)
			{
				return terrRet;
			}
			
			terrRet = srcBuf.readInt32(ref this.iComposecosttype);
			if (TdrError.ErrorType.TDR_NO_ERROR != terrRet)
			{
				return terrRet;
			}
			
			terrRet = srcBuf.readInt32(ref this.iComposeprice);
			if (TdrError.ErrorType.TDR_NO_ERROR != terrRet)
			{
				return terrRet;
			}
			
			terrRet = srcBuf.readInt32(ref this.iChangecosttype);
			if (TdrError.ErrorType.TDR_NO_ERROR != terrRet)
			{
				return terrRet;
			}
			
			terrRet = srcBuf.readInt32(ref this.iChangeprice);
			if (TdrError.ErrorType.TDR_NO_ERROR != terrRet)
			{
				return terrRet;
			}
			
			return terrRet;
		}
		
		/// <summary>
		/// Validates the buffer and delegates to load, reporting the bytes consumed.
		/// </summary>
		public  TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (null == buffer || (buffer.GetLength(0)==0) || size > buffer.GetLength(0)) 
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType terrRet = this.load(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
		
			return terrRet;
		}
		
		/// <summary>
		/// Same five reads as unpack, preceded by disableEndian on the reader.
		/// </summary>
		public  TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
		{
			srcBuf.disableEndian();
			TdrError.ErrorType terrRet = TdrError.ErrorType.TDR_NO_ERROR;
	
			///获取当前版本
			if (0 == cutVer || cutVer > CURRVERSION)
			{
				cutVer = CURRVERSION;
			}
			
			if (cutVer < BASEVERSION)
			{
				return	TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			
			terrRet = srcBuf.readInt32(ref this.iPosylv);
			if (TdrError.ErrorType.TDR_NO_ERROR != terrRet)
			{
				return terrRet;
			}
			
			terrRet = srcBuf.readInt32(ref this.iComposecosttype);
			if (TdrError.ErrorType.TDR_NO_ERROR != terrRet)
			{
				return terrRet;
			}
			
			terrRet = srcBuf.readInt32(ref this.iComposeprice);
			if (TdrError.ErrorType.TDR_NO_ERROR != terrRet)
			{
				return terrRet;
			}
			
			terrRet = srcBuf.readInt32(ref this.iChangecosttype);
			if (TdrError.ErrorType.TDR_NO_ERROR != terrRet)
			{
				return terrRet;
			}
			
			terrRet = srcBuf.readInt32(ref this.iChangeprice);
			if (TdrError.ErrorType.TDR_NO_ERROR != terrRet)
			{
				return terrRet;
			}
		
			return terrRet;
		}
	
	
		public  TdrError.ErrorType visualize(ref string buffer, int indent,char separator)
		{
			TdrVisualBuf destBuf = new TdrVisualBuf();
			TdrError.ErrorType terrRet = this.visualize(ref destBuf, indent, separator);
			buffer = destBuf.getVisualBuf();
			return terrRet;
		}
	
		/// <summary>
		/// Prints the five fields in wire order, each under its bracketed name, and stops at the
		/// first printing error.
		/// </summary>
		public  TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType terrRet = TdrError.ErrorType.TDR_NO_ERROR;
	
			terrRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iPosylv]", "{0:d}", iPosylv);
		
			if (TdrError.ErrorType.TDR_NO_ERROR != terrRet)
			{
				return terrRet;
			}
		
			terrRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iComposecosttype]", "{0:d}", iComposecosttype);
		
			if (TdrError.ErrorType.TDR_NO_ERROR != terrRet)
			{
				return terrRet;
			}
		
			terrRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iComposeprice]", "{0:d}", iComposeprice);
		
			if (TdrError.ErrorType.TDR_NO_ERROR != terrRet)
			{
				return terrRet;
			}
		
			terrRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iChangecosttype]", "{0:d}", iChangecosttype);
		
			if (TdrError.ErrorType.TDR_NO_ERROR != terrRet)
			{
				return terrRet;
			}
		
			terrRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iChangeprice]", "{0:d}", iChangeprice);
		
			if (TdrError.ErrorType.TDR_NO_ERROR != terrRet)
			{
				return terrRet;
			}
		
			
			return terrRet;
		}

		/// <summary>
		/// Rejects an empty array or an oversized size, then delegates.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
			if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER; }

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

			TdrError.ErrorType terrRet = this.getSizeInfo(srcBuf, ref sizeInfo);

			return terrRet;
		}

		/// <summary>
		/// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and leaves sizeInfo unchanged.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}




	}	/* SQMPosyLevelConfig */
}
