/*
 * Serializes a record of up to ten QMPosyExtraAttribute entries, with a count of how many are in
 * use, through the tsf4g TDR buffer types. The constructor fills all ten slots up front. As a
 * result, pack, unpack and visualize index the array directly and touch only the first
 * iAttributecount entries, while load walks all ten. Each byte-array overload checks the buffer,
 * wraps it in a TdrWriteBuf or TdrReadBuf, and passes it to the buffer overload. The buffer
 * overload clamps cutVer, then writes or reads the count, then calls each element's own routine.
 * Every step returns a TdrError code, and the first non-success code ends the call.
 */
using tsf4g_tdr_csharp;

namespace GameConfig
{
    public class QMPosyExtraConfig : tsf4g_csharp_interface
    {
        /// <summary>
        /// Number of leading astAttributes entries that pack, unpack and visualize process; those
        /// three methods return an error for values below 0 or above 10.
        /// </summary>
        public int iAttributecount;
        public QMPosyExtraAttribute[] astAttributes;
        public QMPosyExtraConfig()
        {
            // Ten slots are allocated and filled once here. unpack and load write into these
            // existing objects rather than creating new ones, so the element loops rely on the
            // array keeping ten non-null entries.
            astAttributes = new QMPosyExtraAttribute[10];
            for (int i = 0; i < 10; i++)
            {
                (astAttributes[i]) = new QMPosyExtraAttribute();
            }
        }
        /// <summary>
        /// Both versions are 1, so the buffer overloads clamp every cutVer to 1; for example, 0
        /// becomes 1 and 7 becomes 1.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
        #region function
        public TdrError.ErrorType construct()
        {

            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            // A null or empty buffer, or a size larger than the array, returns an error before
            // anything is written and leaves usedSize as it was.
            if (buffer == null || buffer.GetLength(0) == 0 || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType iRet = this.pack(ref destBuf, cutVer);

            if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
            {
                // buffer and usedSize are updated only on success; after a failed pack the
                // caller's usedSize keeps its previous value.
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }

            return iRet;
        }

        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            // A cutVer of 0 means the current version, and a value newer than CURRVERSION is
            // lowered to it.
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            // The count is written before its range is checked, so when the two checks below
            // return an error the count is already in destBuf.
            iRet = destBuf.writeInt32(iAttributecount);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            if (0 > (iAttributecount))
            {
                return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }

            if (10 < (iAttributecount))
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }

            // Only the first iAttributecount elements are written; for example, a count of 3
            // writes the count and then elements 0, 1 and 2, each through its own pack.
            for (int i = 0; i < iAttributecount; i++)
            {
                iRet = (astAttributes)[i].pack(ref destBuf, cutVer);

                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }

            }

            return iRet;
        }

        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (buffer == null || buffer.GetLength(0) == 0 || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = this.unpack(ref srcBuf, cutVer);
            // usedSize is set even when unpack returns an error, giving the read buffer's used
            // size at the point where reading stopped.
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }

        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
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

            // The count is stored in the field before it is validated, so a rejected value stays
            // in iAttributecount after the error returns.
            iRet = srcBuf.readInt32(ref iAttributecount);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            if (0 > (iAttributecount))
            {
                return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }

            if (10 < (iAttributecount))
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }

            for (int i = 0; i < iAttributecount; i++)
            {

                // Each element reads from the same srcBuf in turn, continuing from where the
                // previous element's unpack stopped.
                iRet = (astAttributes)[i].unpack(ref srcBuf, cutVer);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
            return iRet;
        }

        public TdrError.ErrorType load(
                                    ref byte[] buffer,
                                    int size,
                                    ref int usedSize,
                                    uint cutVer)
        {
            if (buffer == null || buffer.GetLength(0) == 0 || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = this.load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }

        public TdrError.ErrorType load(
                                    ref TdrReadBuf srcBuf,
                                    uint cutVer)
        {
            // Unlike unpack, load calls disableEndian on the source buffer before reading
            // anything.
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
            int iLocalIndex0;

            iRet = srcBuf.readInt32(ref iAttributecount);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // load reads all ten slots whatever the count says, so its input must hold ten
            // elements after the count, while unpack reads only iAttributecount of them.
            for (iLocalIndex0 = 0; iLocalIndex0 < 10; iLocalIndex0++)
            {
                iRet = (astAttributes)[iLocalIndex0].load(ref srcBuf, cutVer);

                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }

            }
            return iRet;
        }

        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();

            TdrError.ErrorType iRet = this.visualize(ref destBuf, indent, separator);

            buffer = destBuf.getVisualBuf();

            return iRet;
        }

        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            // The count is printed before the range checks, so an out-of-range count still appears
            // in the text ahead of the error.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iAttributecount]", "{0:d}", new object[] { iAttributecount });

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            if (0 > (iAttributecount))
            {
                return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }

            if (10 < (iAttributecount))
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }

            for (int i = 0; i < iAttributecount; i++)
            {
                // A slot a caller has set to null is skipped, and its label is not printed.
                if (null == (astAttributes)[i])
                {
                    continue;
                }

                iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astAttributes]", i, true);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
                // A negative indent is passed through unchanged; otherwise each element prints one
                // level deeper, so indent 2 gives its fields indent 3.
                if (0 > indent)
                {
                    iRet = (astAttributes)[i].visualize(ref destBuf, indent, separator);
                }
                else
                {
                    iRet = (astAttributes)[i].visualize(ref destBuf, (indent + 1), separator);
                }
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }

            }
            return iRet;
        }
        #endregion
        #region 变长数组接口
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            if (buffer.GetLength(0) == 0 || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
            return iRet;
        }
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            // This type defines no size information, so this overload always returns this error.
            // The byte-array overload returns the same error once its buffer check passes, and
            // sizeInfo is never assigned.
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
        #endregion
    }

}
