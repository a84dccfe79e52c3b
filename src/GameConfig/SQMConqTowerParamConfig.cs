/*
 * Converts a flat record of eight signed 32-bit integers between byte arrays, TDR read and write
 * buffers and a text dump. Byte-array overloads check the array, wrap it in a TdrReadBuf or
 * TdrWriteBuf, and call the buffer overloads. Those overloads process the fields in declaration
 * order and return the first non-success code. load disables endian handling on the reader before
 * reading, while unpack keeps the reader's setting. There are no arrays or element counts, so a
 * complete encoding is eight four-byte values, 32 bytes.
 */
namespace GameConfig
{
    using tsf4g_tdr_csharp;

    /// <summary>
    /// iIspecialcount here is a plain value: unlike in the cross config record, nothing uses it as
    /// an element count or checks its range.
    /// </summary>
    public class SQMConqTowerParamConfig : tsf4g_csharp_interface
    {
        public SQMConqTowerParamConfig()
        {
        }

        /// <summary>
        /// Does nothing and always reports success; fields keep their values, which are 0 after the
        /// constructor.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            return TdrError.ErrorType.TDR_NO_ERROR;
        }

        /// <summary>
        /// Returns TDR_ERR_INVALID_BUFFER_PARAMETER for an empty array or a size past its end, and
        /// otherwise the buffer overload's answer. That answer is always
        /// TDR_ERR_HAVE_NOT_SET_SIZEINFO, so sizeInfo is never assigned.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            return ((buffer.GetLength(0) == 0) || (size > buffer.GetLength(0))) ? TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER : this.getSizeInfo(new TdrReadBuf(ref buffer, size), ref sizeInfo);
        }

        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }

        /// <summary>
        /// usedSize receives the reader's consumed count whether or not load succeeded; a complete
        /// read gives 32.
        /// </summary>
        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if ((buffer == null) || ((buffer.GetLength(0) == 0) || (size > buffer.GetLength(0))))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType ret = this.load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return ret;
        }

        /// <summary>
        /// Disables endian handling on the reader first, then treats a cutVer of 0 or above 1 as 1,
        /// this record's only version.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            srcBuf.disableEndian();
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if ((cutVer == 0) || ((uint) 1 < cutVer))
            {
                cutVer = (uint) 1;
            }
            if (1 > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            // Each read returns immediately on failure, so the fields after the failing one keep
            // their previous values.
            ret = srcBuf.readInt32(ref this.iIfreecount);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = srcBuf.readInt32(ref this.iIcount);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = srcBuf.readInt32(ref this.iIspecialcount);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = srcBuf.readInt32(ref this.iIsweeptime);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = srcBuf.readInt32(ref this.iIcosttype);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = srcBuf.readInt32(ref this.iIcostvalue);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = srcBuf.readInt32(ref this.iIlasttime);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = srcBuf.readInt32(ref this.iIGetEquipTimes);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            return ret;
        }

        /// <summary>
        /// On success, buffer is replaced by the writer's begin array and usedSize by the bytes
        /// written, 32 for this record. On failure, both are left as the caller passed them.
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if ((buffer == null) || ((buffer.GetLength(0) == 0) || (size > buffer.GetLength(0))))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType ret = this.pack(ref destBuf, cutVer);
            if (ret == TdrError.ErrorType.TDR_NO_ERROR)
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }
            return ret;
        }

        /// <summary>
        /// Writes all eight fields with no value checks, in the same order load and unpack read
        /// them.
        /// </summary>
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if ((cutVer == 0) || ((uint) 1 < cutVer))
            {
                cutVer = (uint) 1;
            }
            if (1 > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            ret = destBuf.writeInt32(this.iIfreecount);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = destBuf.writeInt32(this.iIcount);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = destBuf.writeInt32(this.iIspecialcount);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = destBuf.writeInt32(this.iIsweeptime);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = destBuf.writeInt32(this.iIcosttype);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = destBuf.writeInt32(this.iIcostvalue);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = destBuf.writeInt32(this.iIlasttime);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = destBuf.writeInt32(this.iIGetEquipTimes);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            return ret;
        }

        /// <summary>
        /// Uses the same argument checks and usedSize reporting as load; the buffer overload
        /// differs only in leaving the reader's endian setting alone.
        /// </summary>
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if ((buffer == null) || ((buffer.GetLength(0) == 0) || (size > buffer.GetLength(0))))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType ret = this.unpack(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return ret;
        }

        /// <summary>
        /// Reads the same fields in the same order as load and returns at the first failed read.
        /// </summary>
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if ((cutVer == 0) || ((uint) 1 < cutVer))
            {
                cutVer = (uint) 1;
            }
            if (1 > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            ret = srcBuf.readInt32(ref this.iIfreecount);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = srcBuf.readInt32(ref this.iIcount);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = srcBuf.readInt32(ref this.iIspecialcount);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = srcBuf.readInt32(ref this.iIsweeptime);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = srcBuf.readInt32(ref this.iIcosttype);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = srcBuf.readInt32(ref this.iIcostvalue);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = srcBuf.readInt32(ref this.iIlasttime);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = srcBuf.readInt32(ref this.iIGetEquipTimes);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            return ret;
        }

        /// <summary>
        /// The returned string holds whatever was printed before any failure, because the text is
        /// taken from the buffer regardless of the result.
        /// </summary>
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();
            TdrError.ErrorType ret = this.visualize(ref destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();
            return ret;
        }

        /// <summary>
        /// Each field becomes one decimal line labelled with its bracketed name, at the given
        /// indent and separator; printing stops at the first error.
        /// </summary>
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIfreecount]", "{0:d}", new object[] { this.iIfreecount });
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIcount]", "{0:d}", new object[] { this.iIcount });
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIspecialcount]", "{0:d}", new object[] { this.iIspecialcount });
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIsweeptime]", "{0:d}", new object[] { this.iIsweeptime });
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIcosttype]", "{0:d}", new object[] { this.iIcosttype });
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIcostvalue]", "{0:d}", new object[] { this.iIcostvalue });
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIlasttime]", "{0:d}", new object[] { this.iIlasttime });
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIGetEquipTimes]", "{0:d}", new object[] { this.iIGetEquipTimes });
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            return ret;
        }

        /// <summary>
        /// Both versions are 1, the value every cutVer is normalized to in load, pack and unpack.
        /// </summary>
        public static readonly uint BASEVERSION = 1;

        public static readonly uint CURRVERSION = 1;

        public int iIfreecount;
        public int iIcount;
        public int iIspecialcount;
        public int iIsweeptime;
        public int iIcosttype;
        public int iIcostvalue;

        public int iIlasttime;

        public int iIGetEquipTimes;

    }
}
