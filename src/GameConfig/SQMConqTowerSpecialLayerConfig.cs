/*
 * Serialises a record of four Int32 values to and from TDR buffers and can print it as text. The
 * byte[] methods check the array, wrap it in a reader or writer, and delegate to the overloads
 * that take a buffer. Those overloads cap cutVer and then handle iIspecialid, iIspeciallv,
 * iIcrossid and iIawardid strictly in that order. load and unpack parse identical bytes and differ
 * only in that load calls disableEndian on the reader. Errors come back as TdrError values, and
 * processing halts at the first failure.
 */
namespace GameConfig
{
    using tdr_error = tsf4g_tdr_csharp.TdrError;
    using tdr_buf_util = tsf4g_tdr_csharp;

    public class SQMConqTowerSpecialLayerConfig : tsf4g_csharp_interface
    {
        /// <summary>
        /// Declaration order is alphabetical, but the serialised order is iIspecialid, iIspeciallv,
        /// iIcrossid, iIawardid; load, pack, unpack and visualize must all keep that same order.
        /// </summary>
        public int iIawardid;
        public int iIcrossid;
        public int iIspecialid;
        public int iIspeciallv;
        /// <summary>
        /// Because both versions are 1, every cutVer that gets past normalisation is exactly 1.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;

        /// <summary>
        /// Leaves all four fields untouched and always reports success.
        /// </summary>
        public tdr_error.ErrorType construct()
        {
            tdr_error.ErrorType ret = tdr_error.ErrorType.TDR_NO_ERROR;
            return ret;
        }

        /// <summary>
        /// Validates only length and size before building a reader; the result comes entirely from
        /// the reader overload below.
        /// </summary>
        public tdr_error.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            if ((buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
            {
                return tdr_error.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            tdr_buf_util.TdrReadBuf srcBuf = new tdr_buf_util.TdrReadBuf(ref buffer, size);
            return this.getSizeInfo(srcBuf, ref sizeInfo);
        }

        /// <summary>
        /// Unconditionally returns TDR_ERR_HAVE_NOT_SET_SIZEINFO; sizeInfo is never assigned.
        /// </summary>
        public tdr_error.ErrorType getSizeInfo(tdr_buf_util.TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return tdr_error.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }

        /// <summary>
        /// After decoding, usedSize is taken from the reader even if the decode returned an error.
        /// </summary>
        public tdr_error.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if ((buffer == null) || ((buffer.GetLength(0) == 0) || (size > buffer.GetLength(0))))
            {
                return tdr_error.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            tdr_buf_util.TdrReadBuf srcBuf = new tdr_buf_util.TdrReadBuf(ref buffer, size);
            tdr_error.ErrorType ret = this.load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return ret;
        }

        public tdr_error.ErrorType load(ref tdr_buf_util.TdrReadBuf srcBuf, uint cutVer)
        {
            // Sets the reader before anything is read; unpack has no matching call, which is the
            // only difference between the two decoders.
            srcBuf.disableEndian();
            tdr_error.ErrorType ret = tdr_error.ErrorType.TDR_NO_ERROR;
            // Example: cutVer 3 is above CURRVERSION and becomes 1, and cutVer 0 also becomes 1,
            // so neither reaches the TDR_ERR_CUTVER_TOO_SMALL return.
            if ((cutVer == 0) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return tdr_error.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            // If a later read fails, the fields already assigned keep their new values while the
            // rest keep their old ones; nothing is rolled back.
            ret = srcBuf.readInt32(ref this.iIspecialid);
            if (ret != tdr_error.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = srcBuf.readInt32(ref this.iIspeciallv);
            if (ret != tdr_error.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = srcBuf.readInt32(ref this.iIcrossid);
            if (ret != tdr_error.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = srcBuf.readInt32(ref this.iIawardid);
            if (ret != tdr_error.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            return ret;
        }

        /// <summary>
        /// The array is checked first; on a successful pack the caller gets back both the writer's
        /// begin pointer and the used size, and on failure neither ref argument changes.
        /// </summary>
        public tdr_error.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if ((buffer == null) || ((buffer.GetLength(0) == 0) || (size > buffer.GetLength(0))))
            {
                return tdr_error.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            tdr_buf_util.TdrWriteBuf destBuf = new tdr_buf_util.TdrWriteBuf(ref buffer, size);
            tdr_error.ErrorType ret = this.pack(ref destBuf, cutVer);
            if (ret == tdr_error.ErrorType.TDR_NO_ERROR)
            {
                // The caller's reference is replaced with the writer's getBeginPtr() result.
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }
            return ret;
        }

        public tdr_error.ErrorType pack(ref tdr_buf_util.TdrWriteBuf destBuf, uint cutVer)
        {
            tdr_error.ErrorType ret = tdr_error.ErrorType.TDR_NO_ERROR;
            if ((cutVer == 0) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return tdr_error.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            // Writes in the same order the decoders read, iIspeciallv right after iIspecialid, so
            // the bytes round-trip through unpack into the same fields.
            ret = destBuf.writeInt32(this.iIspecialid);
            if (ret != tdr_error.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = destBuf.writeInt32(this.iIspeciallv);
            if (ret != tdr_error.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = destBuf.writeInt32(this.iIcrossid);
            if (ret != tdr_error.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = destBuf.writeInt32(this.iIawardid);
            if (ret != tdr_error.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            return ret;
        }

        /// <summary>
        /// Same argument checks as load; usedSize is assigned from the reader whatever the result.
        /// </summary>
        public tdr_error.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if ((buffer == null) || ((buffer.GetLength(0) == 0) || (size > buffer.GetLength(0))))
            {
                return tdr_error.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            tdr_buf_util.TdrReadBuf srcBuf = new tdr_buf_util.TdrReadBuf(ref buffer, size);
            tdr_error.ErrorType ret = this.unpack(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return ret;
        }

        /// <summary>
        /// Parses the four fields in the same order as load, but without changing the reader's
        /// endian setting.
        /// </summary>
        public tdr_error.ErrorType unpack(ref tdr_buf_util.TdrReadBuf srcBuf, uint cutVer)
        {
            tdr_error.ErrorType ret = tdr_error.ErrorType.TDR_NO_ERROR;
            if ((cutVer == 0) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return tdr_error.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            ret = srcBuf.readInt32(ref this.iIspecialid);
            if (ret != tdr_error.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = srcBuf.readInt32(ref this.iIspeciallv);
            if (ret != tdr_error.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = srcBuf.readInt32(ref this.iIcrossid);
            if (ret != tdr_error.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = srcBuf.readInt32(ref this.iIawardid);
            if (ret != tdr_error.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            return ret;
        }

        /// <summary>
        /// The output string is assigned unconditionally, so when an entry fails to print it holds
        /// only what was written before the error.
        /// </summary>
        public tdr_error.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            tdr_buf_util.TdrVisualBuf destBuf = new tdr_buf_util.TdrVisualBuf();
            tdr_error.ErrorType ret = this.visualize(ref destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();
            return ret;
        }

        public tdr_error.ErrorType visualize(ref tdr_buf_util.TdrVisualBuf destBuf, int indent, char separator)
        {
            tdr_error.ErrorType ret = tdr_error.ErrorType.TDR_NO_ERROR;
            // Prints one labelled decimal entry per field in serialised order and stops at the
            // first entry that fails.
            ret = tdr_buf_util.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIspecialid]", "{0:d}", new object[] { this.iIspecialid });
            if (ret != tdr_error.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = tdr_buf_util.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIspeciallv]", "{0:d}", new object[] { this.iIspeciallv });
            if (ret != tdr_error.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = tdr_buf_util.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIcrossid]", "{0:d}", new object[] { this.iIcrossid });
            if (ret != tdr_error.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = tdr_buf_util.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIawardid]", "{0:d}", new object[] { this.iIawardid });
            if (ret != tdr_error.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            return ret;
        }
    }
}
