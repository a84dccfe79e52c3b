/*
 * Copies three Int32 values between this object and TDR byte buffers, and can also print them as
 * text. The byte[] entry points check the array, wrap it in a TdrReadBuf or TdrWriteBuf, and hand
 * off to the buffer overloads. Those overloads settle cutVer, then read or write iIbuycount,
 * iIcosttype and iIcostvalue in that fixed order. load and unpack decode the same layout, but only
 * load calls disableEndian first. Every step reports a TdrError code, and each method stops at the
 * first code that is not TDR_NO_ERROR.
 */
namespace GameConfig
{
    using tdr_error = tsf4g_tdr_csharp.TdrError;
    using tdr_buf_util = tsf4g_tdr_csharp;

    public class SQMConqTowerCostConfig : tsf4g_csharp_interface
    {
        /// <summary>
        /// The fields are declared alphabetically, but load, pack, unpack and visualize all use the
        /// order iIbuycount, iIcosttype, iIcostvalue; changing that order in one method but not the
        /// others shifts every later value into the wrong field.
        /// </summary>
        public int iIbuycount;
        public int iIcostvalue;
        public int iIcosttype;
        /// <summary>
        /// Both constants are 1, so the cutVer normalisation in load, pack and unpack always ends
        /// at 1.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;

        /// <summary>
        /// Does no initialisation, so all three fields keep their current values (zero on a new
        /// instance).
        /// </summary>
        public tdr_error.ErrorType construct()
        {
            tdr_error.ErrorType ret = tdr_error.ErrorType.TDR_NO_ERROR;
            return ret;
        }

        /// <summary>
        /// Rejects an empty array or a size larger than the array, then wraps the array in a reader
        /// and returns whatever the reader overload reports.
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
        /// Ignores its arguments and always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO without touching
        /// sizeInfo, so a caller cannot get a record size from here.
        /// </summary>
        public tdr_error.ErrorType getSizeInfo(tdr_buf_util.TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return tdr_error.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }

        /// <summary>
        /// usedSize is copied from the reader whether or not decoding succeeded, so after a failure
        /// it shows only what was consumed before the error.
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
            // Only load changes the reader this way; unpack reads the same three fields without
            // this call.
            srcBuf.disableEndian();
            tdr_error.ErrorType ret = tdr_error.ErrorType.TDR_NO_ERROR;
            // Worked cases: cutVer 0 becomes 1, cutVer 7 is capped to 1, and cutVer 1 stays 1;
            // after capping, a value below BASEVERSION is the only case that is rejected.
            if ((cutVer == 0) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return tdr_error.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            // Each read writes straight into a field and returns on the first failure; fields read
            // earlier are not restored, so the object can be left half updated.
            ret = srcBuf.readInt32(ref this.iIbuycount);
            if (ret != tdr_error.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = srcBuf.readInt32(ref this.iIcosttype);
            if (ret != tdr_error.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = srcBuf.readInt32(ref this.iIcostvalue);
            if (ret != tdr_error.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            return ret;
        }

        /// <summary>
        /// Unlike load, buffer and usedSize change only on success; after any error the caller's
        /// array reference and usedSize keep their old values.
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
                // buffer is reassigned to whatever the writer's getBeginPtr() returns, rather than
                // kept as the array that was passed in.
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
            // Writes iIcosttype before iIcostvalue, the same order load and unpack read, so a
            // packed record decodes back into the same fields.
            ret = destBuf.writeInt32(this.iIbuycount);
            if (ret != tdr_error.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = destBuf.writeInt32(this.iIcosttype);
            if (ret != tdr_error.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = destBuf.writeInt32(this.iIcostvalue);
            if (ret != tdr_error.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            return ret;
        }

        /// <summary>
        /// Checks the array the same way as load and also sets usedSize from the reader even when
        /// decoding fails.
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
        /// Decodes exactly as load does, except that it leaves the reader's endian setting as the
        /// caller configured it.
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
            ret = srcBuf.readInt32(ref this.iIbuycount);
            if (ret != tdr_error.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = srcBuf.readInt32(ref this.iIcosttype);
            if (ret != tdr_error.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = srcBuf.readInt32(ref this.iIcostvalue);
            if (ret != tdr_error.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            return ret;
        }

        /// <summary>
        /// Creates a new visual buffer on every call and assigns its text to buffer even when an
        /// error is returned, so a failed call can still produce part of the output.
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
            // Each entry is labelled with the field name in brackets and formatted with "{0:d}", a
            // decimal integer, in the same order the fields are serialised.
            ret = tdr_buf_util.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIbuycount]", "{0:d}", new object[] { this.iIbuycount });
            if (ret != tdr_error.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = tdr_buf_util.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIcosttype]", "{0:d}", new object[] { this.iIcosttype });
            if (ret != tdr_error.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = tdr_buf_util.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIcostvalue]", "{0:d}", new object[] { this.iIcostvalue });
            if (ret != tdr_error.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            return ret;
        }
    }
}
