/*
 * Three record types convert between their public fields and the TDR binary buffer format, and can
 * also print those fields as text. All three expose the same calls. The byte-array overloads of
 * pack, unpack and load check the array, wrap it in a TdrWriteBuf or TdrReadBuf, and hand off to
 * the buffer overloads. Those overloads normalize cutVer, then write or read the fields one at a
 * time in declaration order and stop at the first error code. The format carries no field names,
 * so the read order must match the write order exactly. QMTextMainConfig adds a length-prefixed,
 * zero-terminated string after its integer field.
 */
namespace GameConfig
{
    using tsf4g_tdr_csharp;
    
    
    /// <summary>
    /// A record of three 32-bit integers, serialized back to back in declaration order as 12 bytes,
    /// with no version-dependent fields.
    /// </summary>
    public class QMActivityBigLevelConfig : tsf4g_csharp_interface
    {
        
        /// <summary>
        /// BASEVERSION and CURRVERSION bound the accepted cutVer, and both are 1 here. The packing
        /// and reading methods clamp cutVer into this range before touching any data.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        
        public static readonly uint CURRVERSION = 1;
        
        public int iBigLevID;
        
        public int iScheduleID;
        
        public int iTipID;
        
        /// <summary>
        /// Does nothing and reports success. The fields keep their C# defaults, which are zero for
        /// the integers.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType t_Ret = TdrError.ErrorType.TDR_NO_ERROR;
            return t_Ret;
        }
        
        /// <summary>
        /// The array is rejected when it is null, empty, or shorter than the declared size. On
        /// success, buffer and usedSize are copied back from the writer. On failure usedSize is
        /// left untouched, so callers must check the result before trusting it.
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (((buffer == null) 
                        || ((buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType t_Ret = this.pack(ref destBuf, cutVer);
            if ((t_Ret == TdrError.ErrorType.TDR_NO_ERROR))
            {
                // The array is reassigned from the writer's begin pointer and not kept as passed
                // in. Callers should therefore use the returned reference.
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }
            return t_Ret;
        }
        
        /// <summary>
        /// Appends the three integers to destBuf at its current write position, so several records
        /// can be packed into one buffer in sequence.
        /// </summary>
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType t_Ret = TdrError.ErrorType.TDR_NO_ERROR;
            // A cutVer of 0 means "current", and any value above CURRVERSION is clamped down. For
            // example, cutVer 5 becomes 1, and cutVer 0 also becomes 1.
            if (((cutVer == 0) 
                        || (CURRVERSION < cutVer)))
            {
                cutVer = CURRVERSION;
            }
            if ((BASEVERSION > cutVer))
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            // If a later write fails, the integers already written stay in destBuf, and the method
            // returns that write's error.
            t_Ret = destBuf.writeInt32(this.iBigLevID);
            if ((t_Ret != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return t_Ret;
            }
            t_Ret = destBuf.writeInt32(this.iScheduleID);
            if ((t_Ret != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return t_Ret;
            }
            t_Ret = destBuf.writeInt32(this.iTipID);
            if ((t_Ret != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return t_Ret;
            }
            return t_Ret;
        }
        
        /// <summary>
        /// Unlike pack, usedSize is set even when reading fails. It then reports how far the reader
        /// got before the error.
        /// </summary>
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (((buffer == null) 
                        || ((buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType t_Ret = this.unpack(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return t_Ret;
        }
        
        /// <summary>
        /// Reads the fields in the same order pack writes them. If a read fails partway, the fields
        /// read before it have already been overwritten on this object.
        /// </summary>
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType t_Ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (((cutVer == 0) 
                        || (CURRVERSION < cutVer)))
            {
                cutVer = CURRVERSION;
            }
            if ((BASEVERSION > cutVer))
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            t_Ret = srcBuf.readInt32(ref this.iBigLevID);
            if ((t_Ret != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return t_Ret;
            }
            t_Ret = srcBuf.readInt32(ref this.iScheduleID);
            if ((t_Ret != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return t_Ret;
            }
            t_Ret = srcBuf.readInt32(ref this.iTipID);
            if ((t_Ret != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return t_Ret;
            }
            return t_Ret;
        }
        
        /// <summary>
        /// Validates the array and sets usedSize the same way unpack does, but routes through the
        /// load reader path.
        /// </summary>
        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (((buffer == null) 
                        || ((buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType t_Ret = this.load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return t_Ret;
        }
        
        /// <summary>
        /// Reads the same three-integer layout as unpack. The only difference is the disableEndian
        /// call on the reader before any field is read.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            // This call changes the state of the caller's reader, and it happens before the
            // version check. So the reader is changed even when the method then returns
            // TDR_ERR_CUTVER_TOO_SMALL.
            srcBuf.disableEndian();
            TdrError.ErrorType t_Ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (((cutVer == 0) 
                        || (CURRVERSION < cutVer)))
            {
                cutVer = CURRVERSION;
            }
            if ((BASEVERSION > cutVer))
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            t_Ret = srcBuf.readInt32(ref this.iBigLevID);
            if ((t_Ret != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return t_Ret;
            }
            t_Ret = srcBuf.readInt32(ref this.iScheduleID);
            if ((t_Ret != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return t_Ret;
            }
            t_Ret = srcBuf.readInt32(ref this.iTipID);
            if ((t_Ret != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return t_Ret;
            }
            return t_Ret;
        }
        
        /// <summary>
        /// Renders into a fresh TdrVisualBuf and copies the text out even when a field fails to
        /// print, so buffer may hold partial output.
        /// </summary>
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();
            TdrError.ErrorType t_Ret = visualize(ref destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();
            return t_Ret;
        }
        
        /// <summary>
        /// Appends one labelled line per field through TdrBufUtil.printVariable, with the given
        /// indent and separator. The "{0:d}" format prints each integer in decimal.
        /// </summary>
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType t_Ret = TdrError.ErrorType.TDR_NO_ERROR;
            t_Ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBigLevID]", "{0:d}", this.iBigLevID);
            if ((t_Ret != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return t_Ret;
            }
            t_Ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iScheduleID]", "{0:d}", this.iScheduleID);
            if ((t_Ret != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return t_Ret;
            }
            t_Ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iTipID]", "{0:d}", this.iTipID);
            if ((t_Ret != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return t_Ret;
            }
            return t_Ret;
        }
        
        // -------begin 变长数组和union适配器接口--------
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            // Checks the array's length against size before wrapping it. The result then comes
            // only from the reader overload below.
            if (((buffer.GetLength(0) == 0) || (size > buffer.GetLength(0))))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType t_Ret = this.getSizeInfo(srcBuf, ref sizeInfo);
            return t_Ret;
        }
        
        /// <summary>
        /// This record has no size field, so the method reports TDR_ERR_HAVE_NOT_SET_SIZEINFO and
        /// leaves sizeInfo unchanged.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }
    
    /// <summary>
    /// A record of four 32-bit integers, serialized back to back as 16 bytes. Its call family
    /// behaves like the three-integer record above.
    /// </summary>
    public class QMActBigLevRewardConfig : tsf4g_csharp_interface
    {
        
        public static readonly uint BASEVERSION = 1;
        
        public static readonly uint CURRVERSION = 1;
        
        /// <summary>
        /// The field name is used as written here and in the visualize label, so any rename must
        /// change both.
        /// </summary>
        public int iSamllLevID;
        
        public int iDamageRangeMin;
        
        public int iDamageRangeMax;
        
        public int iChestID;
        
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType t_Ret = TdrError.ErrorType.TDR_NO_ERROR;
            return t_Ret;
        }
        
        /// <summary>
        /// Same contract as the other record's array pack: it validates the array, delegates, and
        /// copies back buffer and usedSize only on success.
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (((buffer == null) 
                        || ((buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType t_Ret = this.pack(ref destBuf, cutVer);
            if ((t_Ret == TdrError.ErrorType.TDR_NO_ERROR))
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }
            return t_Ret;
        }
        
        /// <summary>
        /// Writes the four integers in declaration order after clamping cutVer. Readers depend on
        /// the same order, so the two must change together.
        /// </summary>
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType t_Ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (((cutVer == 0) 
                        || (CURRVERSION < cutVer)))
            {
                cutVer = CURRVERSION;
            }
            if ((BASEVERSION > cutVer))
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            // Each write is checked right away. The first failing write ends packing, with the
            // earlier integers already in destBuf.
            t_Ret = destBuf.writeInt32(this.iSamllLevID);
            if ((t_Ret != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return t_Ret;
            }
            t_Ret = destBuf.writeInt32(this.iDamageRangeMin);
            if ((t_Ret != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return t_Ret;
            }
            t_Ret = destBuf.writeInt32(this.iDamageRangeMax);
            if ((t_Ret != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return t_Ret;
            }
            t_Ret = destBuf.writeInt32(this.iChestID);
            if ((t_Ret != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return t_Ret;
            }
            return t_Ret;
        }
        
        /// <summary>
        /// usedSize is assigned whatever the result, reflecting how many bytes the reader consumed
        /// before success or failure.
        /// </summary>
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (((buffer == null) 
                        || ((buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType t_Ret = this.unpack(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return t_Ret;
        }
        
        /// <summary>
        /// The read order mirrors pack. A failure after the first read leaves this object with a
        /// mix of new and old field values.
        /// </summary>
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType t_Ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (((cutVer == 0) 
                        || (CURRVERSION < cutVer)))
            {
                cutVer = CURRVERSION;
            }
            if ((BASEVERSION > cutVer))
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            t_Ret = srcBuf.readInt32(ref this.iSamllLevID);
            if ((t_Ret != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return t_Ret;
            }
            t_Ret = srcBuf.readInt32(ref this.iDamageRangeMin);
            if ((t_Ret != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return t_Ret;
            }
            t_Ret = srcBuf.readInt32(ref this.iDamageRangeMax);
            if ((t_Ret != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return t_Ret;
            }
            t_Ret = srcBuf.readInt32(ref this.iChestID);
            if ((t_Ret != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return t_Ret;
            }
            return t_Ret;
        }
        
        /// <summary>
        /// Validates the array, runs the reader-based load, and reports the bytes consumed in
        /// usedSize.
        /// </summary>
        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (((buffer == null) 
                        || ((buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType t_Ret = this.load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return t_Ret;
        }
        
        /// <summary>
        /// Differs from unpack only by calling disableEndian on the reader before the version check
        /// and the four reads.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            srcBuf.disableEndian();
            TdrError.ErrorType t_Ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (((cutVer == 0) 
                        || (CURRVERSION < cutVer)))
            {
                cutVer = CURRVERSION;
            }
            if ((BASEVERSION > cutVer))
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            t_Ret = srcBuf.readInt32(ref this.iSamllLevID);
            if ((t_Ret != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return t_Ret;
            }
            t_Ret = srcBuf.readInt32(ref this.iDamageRangeMin);
            if ((t_Ret != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return t_Ret;
            }
            t_Ret = srcBuf.readInt32(ref this.iDamageRangeMax);
            if ((t_Ret != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return t_Ret;
            }
            t_Ret = srcBuf.readInt32(ref this.iChestID);
            if ((t_Ret != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return t_Ret;
            }
            return t_Ret;
        }
        
        /// <summary>
        /// Builds the text in a new TdrVisualBuf and returns it through buffer even if a print
        /// fails.
        /// </summary>
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();
            TdrError.ErrorType t_Ret = visualize(ref destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();
            return t_Ret;
        }
        
        /// <summary>
        /// Prints the four fields in declaration order, each as a bracketed label with a decimal
        /// value.
        /// </summary>
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType t_Ret = TdrError.ErrorType.TDR_NO_ERROR;
            t_Ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iSamllLevID]", "{0:d}", this.iSamllLevID);
            if ((t_Ret != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return t_Ret;
            }
            t_Ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iDamageRangeMin]", "{0:d}", this.iDamageRangeMin);
            if ((t_Ret != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return t_Ret;
            }
            t_Ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iDamageRangeMax]", "{0:d}", this.iDamageRangeMax);
            if ((t_Ret != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return t_Ret;
            }
            t_Ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iChestID]", "{0:d}", this.iChestID);
            if ((t_Ret != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return t_Ret;
            }
            return t_Ret;
        }
        
        // -------begin 变长数组和union适配器接口--------
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            if (((buffer.GetLength(0) == 0) || (size > buffer.GetLength(0))))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType t_Ret = this.getSizeInfo(srcBuf, ref sizeInfo);
            return t_Ret;
        }
        
        /// <summary>
        /// There is no size field in this record, so this reports TDR_ERR_HAVE_NOT_SET_SIZEINFO and
        /// never touches sizeInfo.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }
    
    /// <summary>
    /// A record holding an integer and a text byte array. In pack and unpack form, the text is
    /// stored as a 4-byte length followed by the bytes up to and including a single zero
    /// terminator.
    /// </summary>
    public class QMTextMainConfig : tsf4g_csharp_interface
    {
        
        public static readonly uint BASEVERSION = 1;
        
        public static readonly uint CURRVERSION = 1;
        
        public int iText_id;
        
        /// <summary>
        /// A fixed 1024-byte storage array that unpack and load read into in place. Its length
        /// bounds the string length that unpack accepts.
        /// </summary>
        public byte[] szText_string;
        
        public QMTextMainConfig()
        {
            // Allocates the array once per instance, so repeated unpacks reuse it, and bytes from
            // earlier contents can remain past the new terminator.
            this.szText_string = new byte[1024];
        }
        
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType t_Ret = TdrError.ErrorType.TDR_NO_ERROR;
            return t_Ret;
        }
        
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (((buffer == null) 
                        || ((buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType t_Ret = this.pack(ref destBuf, cutVer);
            if ((t_Ret == TdrError.ErrorType.TDR_NO_ERROR))
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }
            return t_Ret;
        }
        
        /// <summary>
        /// Writes iText_id first, then the string with a length prefix that is only known after the
        /// body is written. The prefix is therefore reserved first and patched afterwards.
        /// </summary>
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType t_Ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (((cutVer == 0) 
                        || (CURRVERSION < cutVer)))
            {
                cutVer = CURRVERSION;
            }
            if ((BASEVERSION > cutVer))
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            t_Ret = destBuf.writeInt32(this.iText_id);
            if ((t_Ret != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return t_Ret;
            }
            // Remembers where the 4-byte length prefix will sit, so it can be overwritten once the
            // body length is known.
            int l_cstrlen_size = destBuf.getUsedSize();
            // Skips 4 bytes as a placeholder for the length. Without this, the body would take the
            // prefix's place.
            t_Ret = destBuf.reserve(4);
            if ((t_Ret != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return t_Ret;
            }
            // The body starts here, and the prefix value is measured from this offset.
            int l_cstrlen_bodylen = destBuf.getUsedSize();
            // The string length is counted up to the first zero byte in the array. A count of 1024
            // or more leaves no room for the terminator within the 1024-byte field, so packing is
            // rejected.
            int l_str_act_size = TdrTypeUtil.cstrlen(this.szText_string);
            if ((l_str_act_size >= 1024)) {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
            // Writes only the counted bytes. The terminator is added separately below, so bytes
            // after the first zero in the array are never sent.
            t_Ret = destBuf.writeCString(this.szText_string, l_str_act_size);
            if ((t_Ret != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return t_Ret;
            }
            // Appends the zero terminator that unpack requires as the body's last byte.
            t_Ret = destBuf.writeUInt8(((byte)(0)));
            if ((t_Ret != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return t_Ret;
            }
            // Body length is the bytes written since the body start. For example, text "abc" gives
            // a cstrlen of 3, three bytes plus the terminator, so the length is 4. The whole
            // record is then 4 + 4 + 4 = 12 bytes.
            int l_cstrlen_len = (destBuf.getUsedSize() - l_cstrlen_bodylen);
            // Overwrites the placeholder at the remembered offset with the body length, leaving
            // the write position at the end of the body.
            t_Ret = destBuf.writeUInt32(((uint)(l_cstrlen_len)), l_cstrlen_size);
            if ((t_Ret != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return t_Ret;
            }
            return t_Ret;
        }
        
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (((buffer == null) 
                        || ((buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType t_Ret = this.unpack(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return t_Ret;
        }
        
        /// <summary>
        /// Reads iText_id and then the length-prefixed string. The length is checked against the
        /// input, the storage array and the terminator rule before the data is accepted.
        /// </summary>
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType t_Ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (((cutVer == 0) 
                        || (CURRVERSION < cutVer)))
            {
                cutVer = CURRVERSION;
            }
            if ((BASEVERSION > cutVer))
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            t_Ret = srcBuf.readInt32(ref this.iText_id);
            if ((t_Ret != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return t_Ret;
            }
            // The length prefix counts the body bytes including the terminator, as written by
            // pack.
            uint l_cstrlen_len = 0;
            t_Ret = srcBuf.readUInt32(ref l_cstrlen_len);
            if ((t_Ret != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return t_Ret;
            }
            // The claimed length must fit in the unread input. Checking before the read means a
            // bad prefix fails cleanly instead of reading past the data.
            if (((long)l_cstrlen_len > srcBuf.getLeftSize()))
            {
                return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            }
            // The body must also fit in szText_string, so a length above 1024 is refused before
            // any copy.
            if (((int)l_cstrlen_len > this.szText_string.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
            // A length of 0 would leave no terminator to check, and the terminator check below
            // indexes length minus 1, so zero is refused here.
            if ((1 > l_cstrlen_len))
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
            }
            // Copies exactly the prefixed number of bytes into the start of szText_string. Bytes
            // past that count keep their previous contents.
            t_Ret = srcBuf.readCString(ref this.szText_string, (int)l_cstrlen_len);
            if ((t_Ret != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return t_Ret;
            }
            // The last copied byte must be zero. This also ensures that counting up to the first
            // zero stops within the copied bytes and never reaches stale data further along the
            // array.
            if ((this.szText_string[(int)l_cstrlen_len - 1] != 0))
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            // Rejects bodies with an early zero. For example, a length of 4 with bytes a, 0, b, 0
            // gives a cstrlen of 1, so 1 + 1 = 2, which differs from 4 and is rejected.
            int l_str_size = (TdrTypeUtil.cstrlen(this.szText_string) + 1);
            if ((l_cstrlen_len != l_str_size))
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            return t_Ret;
        }
        
        /// <summary>
        /// Validates the array and wraps it, then reports the bytes consumed by the load path in
        /// usedSize, whatever the result.
        /// </summary>
        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (((buffer == null) 
                        || ((buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType t_Ret = this.load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return t_Ret;
        }
        
        /// <summary>
        /// Reads a layout different from pack: iText_id followed by a fixed 1024-byte text field
        /// with no length prefix. Data written by pack cannot be read with this method.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            srcBuf.disableEndian();
            TdrError.ErrorType t_Ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (((cutVer == 0) 
                        || (CURRVERSION < cutVer)))
            {
                cutVer = CURRVERSION;
            }
            if ((BASEVERSION > cutVer))
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            t_Ret = srcBuf.readInt32(ref this.iText_id);
            if ((t_Ret != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return t_Ret;
            }
            // The field width is fixed at the size of szText_string, so each load record takes 4 +
            // 1024 = 1028 bytes.
            int l_str_act_size = 1024;
            t_Ret = srcBuf.readCString(ref this.szText_string, l_str_act_size);
            if ((t_Ret != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return t_Ret;
            }
            return t_Ret;
        }
        
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();
            TdrError.ErrorType t_Ret = visualize(ref destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();
            return t_Ret;
        }
        
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType t_Ret = TdrError.ErrorType.TDR_NO_ERROR;
            t_Ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iText_id]", "{0:d}", this.iText_id);
            if ((t_Ret != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return t_Ret;
            }
            // The text goes through printString instead of printVariable, since it is a byte array
            // and not an integer.
            t_Ret = TdrBufUtil.printString(ref destBuf, indent, separator, "[szText_string]", this.szText_string);
            if ((t_Ret != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return t_Ret;
            }
            return t_Ret;
        }
        
        // -------begin 变长数组和union适配器接口--------
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            if (((buffer.GetLength(0) == 0) || (size > buffer.GetLength(0))))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType t_Ret = this.getSizeInfo(srcBuf, ref sizeInfo);
            return t_Ret;
        }
        
        /// <summary>
        /// No size field is defined for this record, so this returns TDR_ERR_HAVE_NOT_SET_SIZEINFO
        /// and leaves sizeInfo as it was.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }
}
