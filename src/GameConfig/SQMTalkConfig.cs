/*
 * Moves a record of six Int32 values between this object and TDR buffers and provides a text dump.
 * Each byte[] method checks the array, wraps it in a TdrReadBuf or TdrWriteBuf, and calls the
 * matching buffer overload. That overload caps cutVer and then processes iIchannal, iIfreecount,
 * iIcostid, iIcost, iIspacetime and iInum in that order. load and unpack read the same layout;
 * only load calls disableEndian first. Results are TdrError codes, and every sequence ends at the
 * first failing step.
 */
namespace GameConfig
{
    using tdr_error = tsf4g_tdr_csharp.TdrError;
    using tdr_buf_util = tsf4g_tdr_csharp;

    public class SQMTalkConfig : tsf4g_csharp_interface
    {
        /// <summary>
        /// The fields are declared alphabetically, but the serialised order is iIchannal,
        /// iIfreecount, iIcostid, iIcost, iIspacetime, iInum; iIcost follows iIcostid on the wire,
        /// and all four serialisation methods depend on that order.
        /// </summary>
        public int iIchannal;
        public int iIcost;
        public int iIcostid;
        public int iIfreecount;
        public int iInum;
        public int iIspacetime;
        /// <summary>
        /// With BASEVERSION and CURRVERSION both 1, every accepted cutVer is normalised to 1.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;

        /// <summary>
        /// Returns TDR_NO_ERROR without assigning anything; a new instance keeps all six fields at
        /// zero.
        /// </summary>
        public tdr_error.ErrorType construct()
        {
            tdr_error.ErrorType ret = tdr_error.ErrorType.TDR_NO_ERROR;
            return ret;
        }

        /// <summary>
        /// Returns TDR_ERR_INVALID_BUFFER_PARAMETER for an empty array or an oversized size;
        /// otherwise the answer comes from the reader overload.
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
        /// Always answers TDR_ERR_HAVE_NOT_SET_SIZEINFO and never writes sizeInfo, whatever the
        /// input.
        /// </summary>
        public tdr_error.ErrorType getSizeInfo(tdr_buf_util.TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return tdr_error.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }

        /// <summary>
        /// usedSize is updated from the reader whether or not load succeeded, so callers must check
        /// the return code before trusting it as a full record length.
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
            // The endian switch applies to this load path only; calling unpack on the same bytes
            // skips it.
            srcBuf.disableEndian();
            tdr_error.ErrorType ret = tdr_error.ErrorType.TDR_NO_ERROR;
            // Trace: cutVer 0 becomes 1 and cutVer 4 is capped to 1, so the following BASEVERSION
            // check compares 1 with 1 and passes.
            if ((cutVer == 0) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return tdr_error.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            // Reads go straight into the fields, so a failure at, say, iIcost leaves iIchannal,
            // iIfreecount and iIcostid already overwritten while iIspacetime and iInum keep their
            // old values.
            ret = srcBuf.readInt32(ref this.iIchannal);
            if (ret != tdr_error.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = srcBuf.readInt32(ref this.iIfreecount);
            if (ret != tdr_error.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = srcBuf.readInt32(ref this.iIcostid);
            if (ret != tdr_error.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = srcBuf.readInt32(ref this.iIcost);
            if (ret != tdr_error.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = srcBuf.readInt32(ref this.iIspacetime);
            if (ret != tdr_error.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            // Only when this sixth read succeeds does the object hold a complete record from the
            // buffer.
            ret = srcBuf.readInt32(ref this.iInum);
            if (ret != tdr_error.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            return ret;
        }

        /// <summary>
        /// On failure, buffer and usedSize are left untouched; they are updated only after all six
        /// writes succeed.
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
                // buffer is replaced by the writer's getBeginPtr() result, and usedSize gives the
                // number of bytes the caller should treat as written.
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
            // Written in the same sequence the decoders read; inserting, removing or reordering a
            // write here without changing load, unpack and visualize breaks round-tripping.
            ret = destBuf.writeInt32(this.iIchannal);
            if (ret != tdr_error.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = destBuf.writeInt32(this.iIfreecount);
            if (ret != tdr_error.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = destBuf.writeInt32(this.iIcostid);
            if (ret != tdr_error.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = destBuf.writeInt32(this.iIcost);
            if (ret != tdr_error.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = destBuf.writeInt32(this.iIspacetime);
            if (ret != tdr_error.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = destBuf.writeInt32(this.iInum);
            if (ret != tdr_error.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            return ret;
        }

        /// <summary>
        /// Validates like load, and usedSize is still assigned from the reader when decoding stops
        /// early.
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
        /// Same field sequence and the same partial-update behaviour as load; the only difference
        /// is that the reader's endian setting is left as it is.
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
            ret = srcBuf.readInt32(ref this.iIchannal);
            if (ret != tdr_error.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = srcBuf.readInt32(ref this.iIfreecount);
            if (ret != tdr_error.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = srcBuf.readInt32(ref this.iIcostid);
            if (ret != tdr_error.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = srcBuf.readInt32(ref this.iIcost);
            if (ret != tdr_error.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = srcBuf.readInt32(ref this.iIspacetime);
            if (ret != tdr_error.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = srcBuf.readInt32(ref this.iInum);
            if (ret != tdr_error.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            return ret;
        }

        /// <summary>
        /// A fresh visual buffer is used each time, and its text is copied to buffer even when
        /// printing failed part way.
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
            // Each field gets a line labelled with its name in brackets and formatted as a decimal
            // integer with "{0:d}", following the serialised order.
            ret = tdr_buf_util.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIchannal]", "{0:d}", new object[] { this.iIchannal });
            if (ret != tdr_error.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = tdr_buf_util.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIfreecount]", "{0:d}", new object[] { this.iIfreecount });
            if (ret != tdr_error.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = tdr_buf_util.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIcostid]", "{0:d}", new object[] { this.iIcostid });
            if (ret != tdr_error.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = tdr_buf_util.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIcost]", "{0:d}", new object[] { this.iIcost });
            if (ret != tdr_error.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = tdr_buf_util.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIspacetime]", "{0:d}", new object[] { this.iIspacetime });
            if (ret != tdr_error.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            // iInum is printed last, matching its position in the serialised layout.
            ret = tdr_buf_util.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iInum]", "{0:d}", new object[] { this.iInum });
            if (ret != tdr_error.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            return ret;
        }
    }
}
