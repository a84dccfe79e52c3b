/*
 * Holds one loading-tip record of two ints and converts it between fields, TDR byte buffers and
 * readable text. The byte-array overloads check the array and size, wrap it in a TdrReadBuf or
 * TdrWriteBuf, call the buffer overload and then report the used byte count. load and unpack read
 * the same two fields in the same order, and pack writes them in that order. The only instance
 * state is the two fields, which load and unpack write into and pack and visualize read.
 */
namespace GameConfig
{
    /// <summary>
    /// Loading tip row: a text id and a weight. Two 32-bit ints with no strings, so load, pack and
    /// unpack all use the same 8-byte layout.
    /// </summary>
    public class QMLoadingSceneTipsConfig : tsf4g_csharp_interface
    {
        /// <summary>
        /// First int32 of the record, read and written before iRate; changing the order in one
        /// method alone would make it disagree with the others.
        /// </summary>
        public int iTextId;
        /// <summary>
        /// Second int32 of the record, following iTextId; no range is checked here, so any int
        /// value is written and read back as is.
        /// </summary>
        public int iRate;

        /// <summary>
        /// Lowest accepted cut version; a cutVer that is still below this after clamping returns
        /// TDR_ERR_CUTVER_TOO_SMALL before any field is touched.
        /// </summary>
        public static readonly uint BASEVERSION = 1;

        /// <summary>
        /// Upper clamp for cutVer: for example cutVer 5 becomes 1, and cutVer 0 also becomes 1, so
        /// both then pass the BASEVERSION check.
        /// </summary>
        public static readonly uint CURRVERSION = 1;

        /// <summary>
        /// Only reports success; the fields keep whatever values they already hold, which is 0 for
        /// a new instance.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType construct()
        {
            tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            return ret;
        }

        /// <summary>
        /// Dereferences buffer without a null check, unlike the other wrappers.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType ret;
            // Rejects an empty array or a size larger than the array; a size of 0 or below is not
            // rejected here and goes on to the read buffer.
            if ((buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            // The request goes to the TdrReadBuf overload, whose result is returned unchanged.
            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
            ret = this.getSizeInfo(srcBuf, ref sizeInfo);
            return ret;
        }

        /// <summary>
        /// Size info is never set; callers always get TDR_ERR_HAVE_NOT_SET_SIZEINFO.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }

        /// <summary>
        /// usedSize is set even when reading fails partway.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType ret;
            if ((buffer == null) || (buffer.GetLength(0) == 0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            // Only size, not the full array length, is given to the read buffer, so a caller can
            // pass a larger array and read from its start.
            if (size > buffer.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
            ret = this.load(ref srcBuf, cutVer);
            // Holds the count reported by the read buffer after the two readInt32 calls; callers
            // should check ret before relying on it.
            usedSize = srcBuf.getUsedSize();
            return ret;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType ret;
            // Endian swapping is turned off only here, so table files are read in native order
            // while unpack keeps the library default.
            srcBuf.disableEndian();
            // Version normalization below runs after disableEndian, so the endian setting changes
            // even when the version check fails.
            ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            // 0 or a value above CURRVERSION means current; with both versions at 1 the
            // lower-bound check cannot trigger.
            if ((cutVer == 0) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            // A failed read of iTextId returns at once, so iRate is not read in that case.
            ret = srcBuf.readInt32(ref this.iTextId);
            if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = srcBuf.readInt32(ref this.iRate);
            if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            return ret;
        }

        /// <summary>
        /// buffer and usedSize change only on success; buffer may then refer to the write buffer's
        /// array.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType ret;
            if ((buffer == null) || (buffer.GetLength(0) == 0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            if (size > buffer.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            // The write buffer is built over the caller's array with size as its limit, so size
            // must leave room for both ints.
            tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);
            ret = this.pack(ref destBuf, cutVer);
            // On failure the caller's buffer reference and usedSize are left as they were passed
            // in.
            if (ret == tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }
            return ret;
        }

        /// <summary>
        /// Writes iTextId then iRate; unpack and load must read in the same order.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, uint cutVer)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType ret;
            ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            // Same clamping as load and unpack, so all three accept exactly the same cutVer
            // values.
            if ((cutVer == 0) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            // A failed write of iTextId returns before iRate is written.
            ret = destBuf.writeInt32(this.iTextId);
            if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = destBuf.writeInt32(this.iRate);
            if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            return ret;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType ret;
            if ((buffer == null) || (buffer.GetLength(0) == 0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            if (size > buffer.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
            // Read order matches pack: iTextId, then iRate.
            ret = this.unpack(ref srcBuf, cutVer);
            // usedSize is copied whatever ret is, in contrast to pack, which copies it only on
            // success.
            usedSize = srcBuf.getUsedSize();
            return ret;
        }

        /// <summary>
        /// No length fields, so the only failures are version or a buffer shorter than 8 bytes.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType ret;
            ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            // Version handling matches load; unlike load, no disableEndian call is made, so the
            // read buffer's own endian setting applies.
            if ((cutVer == 0) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            // Reads into the instance fields; a failure on the second read returns after iTextId
            // has been read.
            ret = srcBuf.readInt32(ref this.iTextId);
            if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = srcBuf.readInt32(ref this.iRate);
            if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            return ret;
        }

        /// <summary>
        /// buffer is assigned even if printing stops early.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            // A new visual buffer is made for each call, so text from earlier calls is never
            // carried over.
            tsf4g_tdr_csharp.TdrVisualBuf destBuf = new tsf4g_tdr_csharp.TdrVisualBuf();
            tsf4g_tdr_csharp.TdrError.ErrorType ret = this.visualize(ref destBuf, indent, separator);
            // The string is taken from the visual buffer after the nested call returns, whether
            // that call succeeded or not.
            buffer = destBuf.getVisualBuf();
            return ret;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType ret;
            ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            // Each field is printed with its bracketed label and the decimal format "{0:d}";
            // indent and separator are passed unchanged to both lines.
            ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iTextId]", "{0:d}", new object[]{ this.iTextId });
            if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            // Reached only when the iTextId line was printed without error.
            ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iRate]", "{0:d}", new object[]{ this.iRate });
            if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            return ret;
        }
    }
}
