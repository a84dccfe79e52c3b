/*
 * Serializes an equipment configuration record of 19 signed 32-bit fields plus up to 8 nested
 * refine-cost entries, using the tsf4g_tdr_csharp buffer types. Each byte-array entry point
 * validates the array, wraps it in a TdrWriteBuf, TdrReadBuf or TdrVisualBuf and delegates to the
 * buffer overload, which does the field-by-field work. pack, unpack and visualize handle only the
 * first iIRefineNum entries and reject counts outside 0..8. load calls disableEndian on the read
 * buffer and always reads all 8 entries. Every method returns a TdrError code and stops at the
 * first failure, leaving partly written output or partly updated fields.
 */
using System;
using tsf4g_tdr_csharp;

namespace GameConfig
{
    public class ServerQMEquipConfig : tsf4g_csharp_interface
    {
        /// <summary>
        /// pack, unpack and load clamp cutver against these two values. With both at 1, a cutver of
        /// 0 or 5 becomes 1 and a cutver of 1 stays 1, so every call ends with cutver 1 and the
        /// too-small branch is never taken.
        /// </summary>
        public static readonly System.UInt32 BASEVERSION = 1;
        public static readonly System.UInt32 CURRVERSION = 1;
        /// <summary>
        /// Fields are written and read in declaration order, so moving, adding or removing one here
        /// without changing pack, unpack, load and visualize in the same way changes the binary
        /// layout.
        /// </summary>
        public System.Int32 iIEquipID;
        public System.Int32 iINameID;
        public System.Int32 iIQuality;
        public System.Int32 iISuitId;
        public System.Int32 iIEquipSubType;
        public System.Int32 iIBagType;
        public System.Int32 iIIsSpecialTrinket;
        public System.Int32 iICanStack;
        public System.Int32 iIMaxStack;
        public System.Int32 iIOnlyOne;
        public System.Int32 iICanSell;
        public System.Int32 iISellType;
        public System.Int32 iISellPrice;
        public System.Int32 iITarit;
        public System.Int32 iIStars;
        public System.Int32 iIDecomposeCoinType;
        public System.Int32 iIDecomposeCoinAmt;
        public System.Int32 iIShowTag;
        /// <summary>
        /// Number of astStSubRefine entries that pack, unpack and visualize process; those methods
        /// accept only 0..8, the array's fixed length.
        /// </summary>
        public System.Int32 iIRefineNum;
        /// <summary>
        /// Fixed at 8 elements by the constructor; load walks all 8, while the other methods stop
        /// at iIRefineNum.
        /// </summary>
        public SQMSubRefineCost[] astStSubRefine;

        public ServerQMEquipConfig()
        {
            // Every slot gets an instance so the nested pack, unpack, load and visualize calls can
            // run on any index up to 7 without first creating the object.
            this.astStSubRefine = new SQMSubRefineCost[8];
            {
                for (int i = 0; i < 8; ++i)
                    astStSubRefine[i] = new SQMSubRefineCost();
            }
        }

        /// <summary>
        /// Returns success without touching any field, so it does not reset a reused instance; the
        /// constructor is the only place that fills the array.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType nRet = TdrError.ErrorType.TDR_NO_ERROR;

            return nRet;
        }

        /// <summary>
        /// Byte-array form of pack: writes into at most size bytes of buffer and reports how many
        /// were used.
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutver)
        {
            // Rejects a null or empty array and a size larger than the array, before any buffer
            // object exists.
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;;
            }
            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);

            // All encoding happens in the TdrWriteBuf overload; this method only wraps and unwraps
            // the array.
            TdrError.ErrorType nRet = this.pack(ref destBuf, cutver);

            // usedSize and buffer are updated only on success; on an error usedSize keeps the
            // caller's value even though some bytes may already be written.
            if (nRet == TdrError.ErrorType.TDR_NO_ERROR)
            {
                // The caller's array reference is replaced with whatever getBeginPtr returns, so
                // callers should use the returned reference rather than a copy taken before the
                // call.
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }

            return nRet;
        }

        //pack this into destBuf
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutver)
        { 
            TdrError.ErrorType nRet = TdrError.ErrorType.TDR_NO_ERROR;

            // A cutver of 0 means the newest version; anything above CURRVERSION is also lowered
            // to it, so callers cannot request a layout newer than this class knows.
            if (cutver == 0 || cutver > CURRVERSION)
            {
                cutver = CURRVERSION;
            }

            if (cutver < BASEVERSION)
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;

            // Each field takes one writeInt32 call, and the first failing write ends the method
            // with that write's error code.
            nRet = destBuf.writeInt32(this.iIEquipID);
        
            if (nRet != TdrError.ErrorType.TDR_NO_ERROR)
                return nRet;
        
            nRet = destBuf.writeInt32(this.iINameID);
        
            if (nRet != TdrError.ErrorType.TDR_NO_ERROR)
                return nRet;
        
            nRet = destBuf.writeInt32(this.iIQuality);
        
            if (nRet != TdrError.ErrorType.TDR_NO_ERROR)
                return nRet;
        
            nRet = destBuf.writeInt32(this.iISuitId);
        
            if (nRet != TdrError.ErrorType.TDR_NO_ERROR)
                return nRet;
        
            nRet = destBuf.writeInt32(this.iIEquipSubType);
        
            if (nRet != TdrError.ErrorType.TDR_NO_ERROR)
                return nRet;
        
            nRet = destBuf.writeInt32(this.iIBagType);
        
            if (nRet != TdrError.ErrorType.TDR_NO_ERROR)
                return nRet;
        
            nRet = destBuf.writeInt32(this.iIIsSpecialTrinket);
        
            if (nRet != TdrError.ErrorType.TDR_NO_ERROR)
                return nRet;
        
            nRet = destBuf.writeInt32(this.iICanStack);
        
            if (nRet != TdrError.ErrorType.TDR_NO_ERROR)
                return nRet;
        
            nRet = destBuf.writeInt32(this.iIMaxStack);
        
            if (nRet != TdrError.ErrorType.TDR_NO_ERROR)
                return nRet;
        
            nRet = destBuf.writeInt32(this.iIOnlyOne);
        
            if (nRet != TdrError.ErrorType.TDR_NO_ERROR)
                return nRet;
        
            nRet = destBuf.writeInt32(this.iICanSell);
        
            if (nRet != TdrError.ErrorType.TDR_NO_ERROR)
                return nRet;
        
            nRet = destBuf.writeInt32(this.iISellType);
        
            if (nRet != TdrError.ErrorType.TDR_NO_ERROR)
                return nRet;
        
            nRet = destBuf.writeInt32(this.iISellPrice);
        
            if (nRet != TdrError.ErrorType.TDR_NO_ERROR)
                return nRet;
        
            nRet = destBuf.writeInt32(this.iITarit);
        
            if (nRet != TdrError.ErrorType.TDR_NO_ERROR)
                return nRet;
        
            nRet = destBuf.writeInt32(this.iIStars);
        
            if (nRet != TdrError.ErrorType.TDR_NO_ERROR)
                return nRet;
        
            nRet = destBuf.writeInt32(this.iIDecomposeCoinType);
        
            if (nRet != TdrError.ErrorType.TDR_NO_ERROR)
                return nRet;
        
            nRet = destBuf.writeInt32(this.iIDecomposeCoinAmt);
        
            if (nRet != TdrError.ErrorType.TDR_NO_ERROR)
                return nRet;
        
            nRet = destBuf.writeInt32(this.iIShowTag);
        
            if (nRet != TdrError.ErrorType.TDR_NO_ERROR)
                return nRet;
        
            // The count is written before it is checked, so on an out-of-range value the error is
            // returned after the count itself is already in destBuf.
            nRet = destBuf.writeInt32(this.iIRefineNum);
        
            if (nRet != TdrError.ErrorType.TDR_NO_ERROR)
                return nRet;    
            if (this.iIRefineNum < 0)
            {
                return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }
            // Guards the loop below against reading past the 8-element array; for example a count
            // of 9 fails here with TDR_ERR_REFER_SURPASS_COUNT.
            if (this.iIRefineNum > 8)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }

            // Only the first iIRefineNum entries go out: with iIRefineNum 3, the output holds the
            // 19 ints followed by entries 0, 1 and 2, and entries 3..7 are not written.
            for (int i = 0; i < this.iIRefineNum; ++i)
            {
                // Each entry receives the same clamped cutver as this record.
                nRet = this.astStSubRefine[i].pack(ref destBuf, cutver);

                if (nRet != TdrError.ErrorType.TDR_NO_ERROR)
                    return nRet;
            }

            return nRet;
        }

        //unpack
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutver )
        {
            // Same argument checks as pack; on rejection usedSize is left unchanged.
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER; ;
            }
            // The read buffer covers only the first size bytes of the array.
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType nRet = this.unpack(ref srcBuf, cutver);
            // usedSize is set even when unpack fails, so after an error it shows how far reading
            // got before the failure.
            usedSize = srcBuf.getUsedSize();
            return nRet;
        }

        //unpack this from srcBuf
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutver)
        {
            TdrError.ErrorType nRet = TdrError.ErrorType.TDR_NO_ERROR;    

            // Same version clamp as pack, so a record packed with cutver 0 unpacks with cutver 0
            // under the same layout.
            if (cutver == 0 || cutver > CURRVERSION)
            {
                cutver = CURRVERSION;
            }

            if (cutver < BASEVERSION)
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;


            // Fields are read in exactly pack's order and stored straight into this object, so a
            // failure partway leaves the earlier fields updated and the later ones holding their
            // old values.
            nRet = srcBuf.readInt32( ref this.iIEquipID );
            if (nRet != TdrError.ErrorType.TDR_NO_ERROR)
                return nRet;

            nRet = srcBuf.readInt32(ref this.iINameID );
            if (nRet != TdrError.ErrorType.TDR_NO_ERROR)
                return nRet;

            nRet = srcBuf.readInt32(ref this.iIQuality );
            if (nRet != TdrError.ErrorType.TDR_NO_ERROR)
                return nRet;

            nRet = srcBuf.readInt32(ref this.iISuitId );
            if (nRet != TdrError.ErrorType.TDR_NO_ERROR)
                return nRet;

            nRet = srcBuf.readInt32(ref this.iIEquipSubType );
            if (nRet != TdrError.ErrorType.TDR_NO_ERROR)
                return nRet;

            nRet = srcBuf.readInt32(ref this.iIBagType );
            if (nRet != TdrError.ErrorType.TDR_NO_ERROR)
                return nRet;

            nRet = srcBuf.readInt32(ref this.iIIsSpecialTrinket );
            if (nRet != TdrError.ErrorType.TDR_NO_ERROR)
                return nRet;

            nRet = srcBuf.readInt32(ref this.iICanStack );
            if (nRet != TdrError.ErrorType.TDR_NO_ERROR)
                return nRet;

            nRet = srcBuf.readInt32(ref this.iIMaxStack );
            if (nRet != TdrError.ErrorType.TDR_NO_ERROR)
                return nRet;

            nRet = srcBuf.readInt32(ref this.iIOnlyOne );
            if (nRet != TdrError.ErrorType.TDR_NO_ERROR)
                return nRet;

            nRet = srcBuf.readInt32(ref this.iICanSell );
            if (nRet != TdrError.ErrorType.TDR_NO_ERROR)
                return nRet;

            nRet = srcBuf.readInt32(ref this.iISellType );
            if (nRet != TdrError.ErrorType.TDR_NO_ERROR)
                return nRet;

            nRet = srcBuf.readInt32(ref this.iISellPrice );
            if (nRet != TdrError.ErrorType.TDR_NO_ERROR)
                return nRet;

            nRet = srcBuf.readInt32(ref this.iITarit );
            if (nRet != TdrError.ErrorType.TDR_NO_ERROR)
                return nRet;

            nRet = srcBuf.readInt32(ref this.iIStars );
            if (nRet != TdrError.ErrorType.TDR_NO_ERROR)
                return nRet;

            nRet = srcBuf.readInt32(ref this.iIDecomposeCoinType );
            if (nRet != TdrError.ErrorType.TDR_NO_ERROR)
                return nRet;

            nRet = srcBuf.readInt32(ref this.iIDecomposeCoinAmt );
            if (nRet != TdrError.ErrorType.TDR_NO_ERROR)
                return nRet;

            nRet = srcBuf.readInt32(ref this.iIShowTag );
            if (nRet != TdrError.ErrorType.TDR_NO_ERROR)
                return nRet;

            // The count is stored before it is validated, so after a range error iIRefineNum still
            // holds the rejected value.
            nRet = srcBuf.readInt32(ref this.iIRefineNum );
            if (nRet != TdrError.ErrorType.TDR_NO_ERROR)
                return nRet;    
            // A negative count returns TDR_ERR_MINUS_REFER_VALUE before any entry is read.
            if (this.iIRefineNum < 0)
            {
                return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }
            if (this.iIRefineNum > 8)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }

            // Entries at index iIRefineNum and above are not read and keep whatever they held
            // before this call.
            for( int i = 0; i < this.iIRefineNum; ++i )
            {
                nRet = this.astStSubRefine[i].unpack(ref srcBuf, cutver);

                if (nRet != TdrError.ErrorType.TDR_NO_ERROR)
                    return nRet;
            }

            return nRet;
        }

        //load this from buffer
        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutver)
        {
            // Same argument checks as the byte-array unpack, with the same unchanged usedSize on
            // rejection.
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER; ;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);


            TdrError.ErrorType nRet = this.load(ref srcBuf, cutver);
            // As in unpack, usedSize is reported whether or not load succeeded.
            usedSize = srcBuf.getUsedSize();
            return nRet;
        }

        //load this from srcBuf
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutver)
        {
            // Sets the read buffer through disableEndian before any read; unpack makes no such
            // call, so load and unpack are not interchangeable for the same bytes.
            srcBuf.disableEndian();

            TdrError.ErrorType nRet = TdrError.ErrorType.TDR_NO_ERROR;

            // Same cutver clamp as pack and unpack.
            if (cutver == 0 || cutver > CURRVERSION)
            {
                cutver = CURRVERSION;
            }

            if (cutver < BASEVERSION)
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;


            // The first 19 ints are read in the same order as in unpack, stopping at the first
            // failing read.
            nRet = srcBuf.readInt32( ref this.iIEquipID);
            if( nRet != TdrError.ErrorType.TDR_NO_ERROR)
                return nRet;


            nRet = srcBuf.readInt32(ref this.iINameID);
            if( nRet != TdrError.ErrorType.TDR_NO_ERROR)
                return nRet;


            nRet = srcBuf.readInt32(ref this.iIQuality);
            if( nRet != TdrError.ErrorType.TDR_NO_ERROR)
                return nRet;


            nRet = srcBuf.readInt32(ref this.iISuitId);
            if( nRet != TdrError.ErrorType.TDR_NO_ERROR)
                return nRet;


            nRet = srcBuf.readInt32(ref this.iIEquipSubType);
            if( nRet != TdrError.ErrorType.TDR_NO_ERROR)
                return nRet;


            nRet = srcBuf.readInt32(ref this.iIBagType);
            if( nRet != TdrError.ErrorType.TDR_NO_ERROR)
                return nRet;


            nRet = srcBuf.readInt32(ref this.iIIsSpecialTrinket);
            if( nRet != TdrError.ErrorType.TDR_NO_ERROR)
                return nRet;


            nRet = srcBuf.readInt32(ref this.iICanStack);
            if( nRet != TdrError.ErrorType.TDR_NO_ERROR)
                return nRet;


            nRet = srcBuf.readInt32(ref this.iIMaxStack);
            if( nRet != TdrError.ErrorType.TDR_NO_ERROR)
                return nRet;


            nRet = srcBuf.readInt32(ref this.iIOnlyOne);
            if( nRet != TdrError.ErrorType.TDR_NO_ERROR)
                return nRet;


            nRet = srcBuf.readInt32(ref this.iICanSell);
            if( nRet != TdrError.ErrorType.TDR_NO_ERROR)
                return nRet;


            nRet = srcBuf.readInt32(ref this.iISellType);
            if( nRet != TdrError.ErrorType.TDR_NO_ERROR)
                return nRet;


            nRet = srcBuf.readInt32(ref this.iISellPrice);
            if( nRet != TdrError.ErrorType.TDR_NO_ERROR)
                return nRet;


            nRet = srcBuf.readInt32(ref this.iITarit);
            if( nRet != TdrError.ErrorType.TDR_NO_ERROR)
                return nRet;


            nRet = srcBuf.readInt32(ref this.iIStars);
            if( nRet != TdrError.ErrorType.TDR_NO_ERROR)
                return nRet;


            nRet = srcBuf.readInt32(ref this.iIDecomposeCoinType);
            if( nRet != TdrError.ErrorType.TDR_NO_ERROR)
                return nRet;


            nRet = srcBuf.readInt32(ref this.iIDecomposeCoinAmt);
            if( nRet != TdrError.ErrorType.TDR_NO_ERROR)
                return nRet;


            nRet = srcBuf.readInt32(ref this.iIShowTag);
            if( nRet != TdrError.ErrorType.TDR_NO_ERROR)
                return nRet;


            // Unlike unpack, load does not range-check iIRefineNum, so any int32 value is kept and
            // no error is raised for it.
            nRet = srcBuf.readInt32(ref this.iIRefineNum);
            if( nRet != TdrError.ErrorType.TDR_NO_ERROR)
                return nRet;


            // All 8 entries are read whatever iIRefineNum says, so the input must hold eight
            // complete entries; for example with a count of 2, entries 2..7 are still read from
            // the input.
            for( int i = 0; i < 8; ++i )
            {
                // Each entry is read with its own load method, which receives the clamped cutver.
                nRet = this.astStSubRefine[i].load(ref srcBuf, cutver);

                if (nRet != TdrError.ErrorType.TDR_NO_ERROR)
                    return nRet;
            }

            return nRet;
        }

        //visualize this to buffer
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            // A fresh text buffer is built on every call; nothing from an earlier call carries
            // over.
            TdrVisualBuf destBuf = new TdrVisualBuf();

            TdrError.ErrorType nRet = this.visualize(ref destBuf, indent, separator);

            // buffer is assigned even when nRet is an error, so the caller gets whatever text was
            // produced up to the failure.
            buffer = destBuf.getVisualBuf();

            return nRet;
        }

        //visualize this to destBuf
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType nRet = TdrError.ErrorType.TDR_NO_ERROR;    

            // Each field is printed with its bracketed name as the label and a decimal format
            // string, in the same order as the binary layout.
            nRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIEquipID]", "{0:d}", this.iIEquipID);

            if (nRet != TdrError.ErrorType.TDR_NO_ERROR)
                return nRet;;

            nRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iINameID]", "{0:d}", this.iINameID);

            if (nRet != TdrError.ErrorType.TDR_NO_ERROR)
                return nRet;;

            nRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIQuality]", "{0:d}", this.iIQuality);

            if (nRet != TdrError.ErrorType.TDR_NO_ERROR)
                return nRet;;

            nRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iISuitId]", "{0:d}", this.iISuitId);

            if (nRet != TdrError.ErrorType.TDR_NO_ERROR)
                return nRet;;

            nRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIEquipSubType]", "{0:d}", this.iIEquipSubType);

            if (nRet != TdrError.ErrorType.TDR_NO_ERROR)
                return nRet;;

            nRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIBagType]", "{0:d}", this.iIBagType);

            if (nRet != TdrError.ErrorType.TDR_NO_ERROR)
                return nRet;;

            nRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIIsSpecialTrinket]", "{0:d}", this.iIIsSpecialTrinket);

            if (nRet != TdrError.ErrorType.TDR_NO_ERROR)
                return nRet;;

            nRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iICanStack]", "{0:d}", this.iICanStack);

            if (nRet != TdrError.ErrorType.TDR_NO_ERROR)
                return nRet;;

            nRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIMaxStack]", "{0:d}", this.iIMaxStack);

            if (nRet != TdrError.ErrorType.TDR_NO_ERROR)
                return nRet;;

            nRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIOnlyOne]", "{0:d}", this.iIOnlyOne);

            if (nRet != TdrError.ErrorType.TDR_NO_ERROR)
                return nRet;;

            nRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iICanSell]", "{0:d}", this.iICanSell);

            if (nRet != TdrError.ErrorType.TDR_NO_ERROR)
                return nRet;;

            nRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iISellType]", "{0:d}", this.iISellType);

            if (nRet != TdrError.ErrorType.TDR_NO_ERROR)
                return nRet;;

            nRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iISellPrice]", "{0:d}", this.iISellPrice);

            if (nRet != TdrError.ErrorType.TDR_NO_ERROR)
                return nRet;;

            nRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iITarit]", "{0:d}", this.iITarit);

            if (nRet != TdrError.ErrorType.TDR_NO_ERROR)
                return nRet;;

            nRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIStars]", "{0:d}", this.iIStars);

            if (nRet != TdrError.ErrorType.TDR_NO_ERROR)
                return nRet;;

            nRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIDecomposeCoinType]", "{0:d}", this.iIDecomposeCoinType);

            if (nRet != TdrError.ErrorType.TDR_NO_ERROR)
                return nRet;;

            nRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIDecomposeCoinAmt]", "{0:d}", this.iIDecomposeCoinAmt);

            if (nRet != TdrError.ErrorType.TDR_NO_ERROR)
                return nRet;;

            nRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIShowTag]", "{0:d}", this.iIShowTag);

            if (nRet != TdrError.ErrorType.TDR_NO_ERROR)
                return nRet;;

            nRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIRefineNum]", "{0:d}", this.iIRefineNum);

            // From here on, an error stops the output, so the text only ever contains a prefix of
            // the record.
            if (nRet != TdrError.ErrorType.TDR_NO_ERROR)
                return nRet;;
            // The count is printed before it is checked, so a bad count appears in the text before
            // the error code is returned.
            if (this.iIRefineNum < 0)
            {
                return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }
            if (this.iIRefineNum > 8)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            // Only the first iIRefineNum entries are printed, matching what pack would write.
            for( int i = 0; i < this.iIRefineNum; ++i)
            {
                // A null slot is skipped without a header line, so the printed indices can have
                // gaps.
                if (this.astStSubRefine[i] == null)
                    continue;
                // Prints an [astStSubRefine] header carrying the index i before the entry's own
                // fields.
                nRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astStSubRefine]", i, true);

                if (nRet != TdrError.ErrorType.TDR_NO_ERROR)
                    return nRet;
                // A negative indent is passed down unchanged to nested entries, while a zero or
                // positive indent is raised by one so entries print one level deeper than this
                // record.
                if (indent < 0)
                {
                    nRet = this.astStSubRefine[i].visualize(ref destBuf, indent, separator);
                }
                else
                {
                    nRet = this.astStSubRefine[i].visualize(ref destBuf, indent + 1, separator);
                }

                if (nRet != TdrError.ErrorType.TDR_NO_ERROR)
                    return nRet;
            }

            return nRet;
        }

        /// <summary>
        /// Wraps the first size bytes in a read buffer and returns whatever the TdrReadBuf overload
        /// reports; sizeInfo is changed only if that overload sets it.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref System.UInt32 sizeInfo)
        {
            // An empty array or a size larger than the array is rejected with
            // TDR_ERR_INVALID_BUFFER_PARAMETER.
            if (buffer.GetLength(0) == 0 || size  > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf( ref buffer, size);
            TdrError.ErrorType  nRet = this.getSizeInfo(srcBuf, ref sizeInfo);

            return nRet;
        }

        /// <summary>
        /// Returns TDR_ERR_HAVE_NOT_SET_SIZEINFO for any input without reading srcBuf, leaving
        /// sizeInfo as the caller passed it.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref System.UInt32 sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }
}
