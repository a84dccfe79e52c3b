/*
 * Holds one configuration record of nine Int32 fields plus a fixed 20-slot Int32 array, and
 * converts it to and from a TDR byte buffer and into readable text. The ninth field,
 * iLackChipsAmount, is the element count of the array. pack, unpack and visualize check that it
 * lies in 0..20 and touch only that many elements, while load reads all 20 slots with no check.
 * Each byte[] overload wraps the array in a TDR buffer object and delegates to the buffer
 * overload, which stops at the first non-success error code.
 */
using tsf4g_tdr_csharp;

namespace GameConfig
{
    public class QMSnatchConfig : tsf4g_csharp_interface
    {
        public int iSnatchType;
        public int iTargetType;
        public int iSnatchRate;
        public int iRateTextId;
        public int iCOMPOSE_CD_DURATION;
        public int iCLEAR_COMPOSE_CD_COST_AREA;
        public int iCLEAR_COMPOSE_CD_COST_TYPE;
        public int iCLEAR_COMPOSE_CD_COST_AMOUNT;
        /// <summary>
        /// Serves as the element count for PrestoComposeCostInfos in pack, unpack and visualize, so
        /// its valid range there is 0 to 20; load reads it but does not use it to bound the array.
        /// </summary>
        public int iLackChipsAmount;
        /// <summary>
        /// Gets 20 slots in the constructor, and the bound checks and the fixed loop in load all
        /// assume that length, so resizing it means changing each of them.
        /// </summary>
        public int[] PrestoComposeCostInfos;

        		/// <summary>
        		/// Both versions are 1, so the cutVer normalisation in each method always leaves
        		/// cutVer at 1 and the CUTVER_TOO_SMALL branch does not fire with these values.
        		/// </summary>
        		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
        
       
        public QMSnatchConfig()
        {
				// The array exists from construction, so unpack and load can read straight into
				// its slots by ref without allocating.
				PrestoComposeCostInfos = new int[20]; 
        }
		/// <summary>
		/// Does no initialisation: the constructor has already allocated the array and every scalar
		/// field keeps its default of zero.
		/// </summary>
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

			return ret;
		}
		
		
        /// <summary>
        /// Rejects a null or empty buffer or a size larger than the array, then serialises through
        /// a TdrWriteBuf. buffer and usedSize are updated only when packing succeeds, so on error
        /// the caller's usedSize keeps its earlier value.
        /// </summary>
        public TdrError.ErrorType pack( 
            ref byte[] buffer, 
            int size,
            ref int usedSize,
            uint cutVer)
        {
            if (buffer == null || 
                buffer.GetLength(0) == 0 ||
                size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrWriteBuf tempWriteBuf = new TdrWriteBuf(ref buffer,size);
            TdrError.ErrorType ret = this.pack(ref tempWriteBuf,cutVer);
            if(ret == TdrError.ErrorType.TDR_NO_ERROR)
            {
                buffer = tempWriteBuf.getBeginPtr();
                usedSize = tempWriteBuf.getUsedSize();
            }
            return ret;
        }

        /// <summary>
        /// Writes the nine fields in declaration order, then the first iLackChipsAmount array
        /// elements. With iLackChipsAmount = 3, for example, the output is 9 + 3 = 12 Int32 values,
        /// and unpack must read them in the same order.
        /// </summary>
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf,uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
	
            // A cutVer of 0, or one above CURRVERSION, means use the current version; cutVer 5,
            // for example, becomes 1.
            if (cutVer == 0 || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
	
            ret = destBuf.writeInt32(this.iSnatchType);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = destBuf.writeInt32(this.iTargetType);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = destBuf.writeInt32(this.iSnatchRate);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = destBuf.writeInt32(this.iRateTextId);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = destBuf.writeInt32(this.iCOMPOSE_CD_DURATION);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = destBuf.writeInt32(this.iCLEAR_COMPOSE_CD_COST_AREA);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = destBuf.writeInt32(this.iCLEAR_COMPOSE_CD_COST_TYPE);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = destBuf.writeInt32(this.iCLEAR_COMPOSE_CD_COST_AMOUNT);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = destBuf.writeInt32(this.iLackChipsAmount);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            // The count has already been written when these checks run, so a failure leaves nine
            // values in destBuf. The range check keeps the loop inside the 20-slot array; a count
            // of 21 would otherwise index past its end.
            if(0 > this.iLackChipsAmount)
            {
                return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }
			
			if(20 < this.iLackChipsAmount)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
			
            for(int i0=0;i0<this.iLackChipsAmount;++i0)
            {
                ret = destBuf.writeInt32(this.PrestoComposeCostInfos[i0]);
                if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return ret;
                }
            }

            return ret;
        }

        /// <summary>
        /// Makes the same buffer checks as pack, but usedSize is assigned from the read buffer
        /// whether or not unpacking succeeds.
        /// </summary>
        public TdrError.ErrorType unpack(
            ref byte[] buffer, 
            int size,
            ref int usedSize,
            uint cutVer)
        {
            if (buffer == null || 
                buffer.GetLength(0) == 0||
                size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf tempReadBuf = new TdrReadBuf(ref buffer,size);
            TdrError.ErrorType ret = this.unpack(ref tempReadBuf,cutVer);
            usedSize = tempReadBuf.getUsedSize();
            return ret;
        }

        /// <summary>
        /// Reads the layout written by pack. Fields are assigned as they are read, so a failure
        /// part-way leaves the earlier fields overwritten and the later ones unchanged.
        /// </summary>
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf,uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
	
            if (cutVer == 0 || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
	
            ret = srcBuf.readInt32(ref this.iSnatchType);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = srcBuf.readInt32(ref this.iTargetType);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = srcBuf.readInt32(ref this.iSnatchRate);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = srcBuf.readInt32(ref this.iRateTextId);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = srcBuf.readInt32(ref this.iCOMPOSE_CD_DURATION);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = srcBuf.readInt32(ref this.iCLEAR_COMPOSE_CD_COST_AREA);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = srcBuf.readInt32(ref this.iCLEAR_COMPOSE_CD_COST_TYPE);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = srcBuf.readInt32(ref this.iCLEAR_COMPOSE_CD_COST_AMOUNT);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = srcBuf.readInt32(ref this.iLackChipsAmount);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            // The count comes from the input, so it is validated before it drives the loop. Slots
            // from iLackChipsAmount up to 19 are not read and keep whatever values the object held
            // before.
            if(0 > this.iLackChipsAmount)
            {
                return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }
			
			if(20 < this.iLackChipsAmount)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
			for(int i0=0;i0<this.iLackChipsAmount;++i0)
            {
                ret = srcBuf.readInt32(ref this.PrestoComposeCostInfos[i0]);
                if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return ret;
                }
            }

            return ret;
        }

        /// <summary>
        /// Has the same wrapper shape and checks as the byte[] unpack, but delegates to load.
        /// </summary>
        public TdrError.ErrorType load(
            ref byte[] buffer, 
            int size,
            ref int usedSize,
            uint cutVer)
        {
            if (buffer == null || 
                buffer.GetLength(0) == 0||
                size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf tempReadBuf = new TdrReadBuf(ref buffer,size);
            TdrError.ErrorType ret = this.load(ref tempReadBuf,cutVer);
            usedSize = tempReadBuf.getUsedSize();
            return ret;
        }

        /// <summary>
        /// Unlike unpack, this calls disableEndian on the source buffer first and expects a fixed
        /// layout. That layout is the nine fields followed by all 20 array slots, 29 Int32 values
        /// in total, whatever iLackChipsAmount holds.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf,uint cutVer)
        {
            srcBuf.disableEndian();
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
	
            if (cutVer == 0 || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
	
            ret = srcBuf.readInt32(ref this.iSnatchType);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = srcBuf.readInt32(ref this.iTargetType);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = srcBuf.readInt32(ref this.iSnatchRate);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = srcBuf.readInt32(ref this.iRateTextId);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = srcBuf.readInt32(ref this.iCOMPOSE_CD_DURATION);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = srcBuf.readInt32(ref this.iCLEAR_COMPOSE_CD_COST_AREA);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = srcBuf.readInt32(ref this.iCLEAR_COMPOSE_CD_COST_TYPE);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = srcBuf.readInt32(ref this.iCLEAR_COMPOSE_CD_COST_AMOUNT);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = srcBuf.readInt32(ref this.iLackChipsAmount);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
			
			// The loop is bounded by the array length of 20, not by the count, so no range check
			// is made here; a negative or oversized count is stored as read.
			for(int i0=0;i0<20;++i0)
            {
                ret = srcBuf.readInt32(ref this.PrestoComposeCostInfos[i0]);
                if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return ret;
                }
            }

            return ret;
        }

        /// <summary>
        /// Renders into a fresh TdrVisualBuf and assigns its text to buffer even when an error
        /// stops rendering, so the caller may get partial output.
        /// </summary>
        public TdrError.ErrorType visualize(
            ref string buffer,
            int indent,
            char separator
            )
        {
            TdrVisualBuf tempWriteBuf = new TdrVisualBuf();
            TdrError.ErrorType ret = this.visualize(ref tempWriteBuf, indent, separator);
            buffer = tempWriteBuf.getVisualBuf();
            return ret;
        }

        /// <summary>
        /// Prints each scalar field by bracketed name and decimal value. It then prints the array
        /// header with the count, each of the first iLackChipsAmount elements and a final
        /// separator.
        /// </summary>
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf,int indent,char separator)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iSnatchType]", "{0:d}", this.iSnatchType); 
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iTargetType]", "{0:d}", this.iTargetType); 
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iSnatchRate]", "{0:d}", this.iSnatchRate); 
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iRateTextId]", "{0:d}", this.iRateTextId); 
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iCOMPOSE_CD_DURATION]", "{0:d}", this.iCOMPOSE_CD_DURATION); 
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iCLEAR_COMPOSE_CD_COST_AREA]", "{0:d}", this.iCLEAR_COMPOSE_CD_COST_AREA); 
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iCLEAR_COMPOSE_CD_COST_TYPE]", "{0:d}", this.iCLEAR_COMPOSE_CD_COST_TYPE); 
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iCLEAR_COMPOSE_CD_COST_AMOUNT]", "{0:d}", this.iCLEAR_COMPOSE_CD_COST_AMOUNT); 
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iLackChipsAmount]", "{0:d}", this.iLackChipsAmount); 
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            // These checks run after the count has been printed, so an out-of-range count still
            // appears in the output before the error is returned.
            if(0 > this.iLackChipsAmount)
            {
                return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }
			
			if(20 < this.iLackChipsAmount)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
			
            ret = TdrBufUtil.printArray(ref destBuf, indent, separator, "[PrestoComposeCostInfos]", this.iLackChipsAmount); 
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
	
            for(int i0=0;i0<this.iLackChipsAmount;++i0)
            {
                ret = destBuf.sprintf("{0:d}", this.PrestoComposeCostInfos[i0]);
                if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return ret;
                }
            }

            // The element format strings carry no separator, so this closes the array output with
            // one.
            ret = destBuf.sprintf("{0}", separator);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            return ret;
        }

        /// <summary>
        /// Checks the buffer length against size; whenever those checks pass, the result is
        /// TDR_ERR_HAVE_NOT_SET_SIZEINFO from the overload below.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
        	
            if (buffer.GetLength(0) == 0 || 
                size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
        
            TdrReadBuf tempReadBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType ret = this.getSizeInfo(tempReadBuf, ref sizeInfo);
            return ret;
        }
     
        /// <summary>
        /// Reports that no size information is defined for this record and leaves sizeInfo
        /// unchanged.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {

            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }
}
