/*
 * Holds a record of a function type, a function parameter and up to ten price-area entries, and
 * converts it to and from bytes and to labeled text. The byte-array pack, unpack and load
 * overloads check the array, wrap it in a TDR write or read buffer and delegate to the buffer
 * overloads. Those overloads normalize cutVer, then handle iFuncType, iFuncParam and
 * iPriceAreasCount in that order, and only then the entries. pack and unpack touch only the first
 * iPriceAreasCount entries, after checking that the count lies in 0..10, while load reads all ten
 * slots whatever the count. visualize prints the same fields and recurses into each entry one
 * indent deeper.
 */
using System;

namespace GameConfig
{
    public class QMFuncBuyConfig : tsf4g_csharp_interface
    {
        /// <summary>
        /// Every buffer overload replaces a cutVer of zero, or one above CURRVERSION, with
        /// CURRVERSION and rejects one below BASEVERSION. With both set to 1, a cutVer of 0, 1 or 7
        /// all end up as 1.
        /// </summary>
        public static readonly UInt32 BASEVERSION = 1;
        public static readonly UInt32 CURRVERSION = 1;


        /// <summary>
        /// Returns TDR_NO_ERROR without touching any field, since the constructor already allocates
        /// the entry array.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType construct()
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }


        public Int32 iFuncType;
        public Int32 iFuncParam;
        /// <summary>
        /// Number of leading astPriceAreasList slots that pack, unpack and visualize use. Those
        /// methods return an error unless it lies in 0..10, while load ignores it when reading
        /// entries.
        /// </summary>
        public Int32 iPriceAreasCount;
        public QMStorePriceAreaConfig[] astPriceAreasList;
        /// <summary>
        /// Allocates exactly ten entries and fills every slot, matching the count limit of 10, so
        /// the serializers can call into any slot below 10 without a null check.
        /// </summary>
        public QMFuncBuyConfig()
        {
            astPriceAreasList = new QMStorePriceAreaConfig[10];
            for (Int32 i = 0; i < 10; ++i)
            {
                astPriceAreasList[i] = new QMStorePriceAreaConfig();
            }
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType pack(
            ref byte[] buffer, Int32 size, ref Int32 usedSize, UInt32 cutVer)
        {
            // The null test comes first so GetLength is never reached on a null array. size may be
            // smaller than the array but not larger.
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);

            tsf4g_tdr_csharp.TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
            if (iRet == tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                // Only on success are buffer reassigned from the writer and usedSize set to the
                // bytes written. On an error this method assigns neither.
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }

            return iRet;
        }


        public tsf4g_tdr_csharp.TdrError.ErrorType pack(
            ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, UInt32 cutVer)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

            // The normalized cutVer is passed into every entry's pack below, so it governs the
            // nested records too.
            if (cutVer == 0 || cutVer > QMFuncBuyConfig.CURRVERSION)
            {
                cutVer = QMFuncBuyConfig.CURRVERSION;
            }

            if (cutVer < QMFuncBuyConfig.BASEVERSION)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            iRet = destBuf.writeInt32(iFuncType);
            if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            iRet = destBuf.writeInt32(iFuncParam);
            if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            iRet = destBuf.writeInt32(iPriceAreasCount);
            if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            // The count is range-checked only after all three integers have been written, so a
            // count of 11 or -1 leaves those integers in destBuf and then returns an error.
            if (iPriceAreasCount < 0)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }

            if (iPriceAreasCount > 10)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }

            // Entries go out back to back in slot order. With a count of 3, slots 0 to 2 are
            // written and slots 3 to 9 are skipped.
            for (Int32 i = 0; i < iPriceAreasCount; ++i)
            {
                iRet = astPriceAreasList[i].pack(ref destBuf, cutVer);
                if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return iRet;
                }

            }

            return iRet;
        }


        public tsf4g_tdr_csharp.TdrError.ErrorType unpack(
            ref byte[] buffer, Int32 size, ref Int32 usedSize, UInt32 cutVer)
        {
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);

            tsf4g_tdr_csharp.TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
            // usedSize is set whether or not unpacking succeeded, so on an error it shows how far
            // the reader got.
            usedSize = srcBuf.getUsedSize();

            return iRet;
        }


        public tsf4g_tdr_csharp.TdrError.ErrorType unpack(
            ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, UInt32 cutVer)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

            if (cutVer == 0 || cutVer > QMFuncBuyConfig.CURRVERSION)
            {
                cutVer = QMFuncBuyConfig.CURRVERSION;
            }

            if (cutVer < QMFuncBuyConfig.BASEVERSION)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            // Fields are read in the order pack writes them. Each value lands in its field before
            // the next read, so a failure part-way leaves the earlier fields updated.
            iRet = srcBuf.readInt32(ref iFuncType);
            if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref iFuncParam);
            if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref iPriceAreasCount);
            if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            // The count is already stored when these checks run, so after an out-of-range error
            // iPriceAreasCount holds the rejected value.
            if (iPriceAreasCount < 0)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }

            if (iPriceAreasCount > 10)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }

            for (Int32 i = 0; i < iPriceAreasCount; ++i)
            {
                // Slots at or above the count are not read and keep whatever they held before this
                // call.
                iRet = astPriceAreasList[i].unpack(ref srcBuf, cutVer);
                if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return iRet;
                }

            }

            return iRet;
        }


        public tsf4g_tdr_csharp.TdrError.ErrorType load(
            ref byte[] buffer, Int32 size, ref Int32 usedSize, UInt32 cutVer)
        {
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);

            tsf4g_tdr_csharp.TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();

            return iRet;
        }


        public tsf4g_tdr_csharp.TdrError.ErrorType load(
            ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, UInt32 cutVer)
        {
            // disableEndian is called on the reader before any read, and the same reader is then
            // passed to every entry's load below.
            srcBuf.disableEndian();
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

            if (cutVer == 0 || cutVer > QMFuncBuyConfig.CURRVERSION)
            {
                cutVer = QMFuncBuyConfig.CURRVERSION;
            }

            if (cutVer < QMFuncBuyConfig.BASEVERSION)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            iRet = srcBuf.readInt32(ref iFuncType);
            if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref iFuncParam);
            if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            // Unlike unpack, load stores the count without checking its range.
            iRet = srcBuf.readInt32(ref iPriceAreasCount);
            if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            // All ten slots are read regardless of iPriceAreasCount, so the data must hold ten
            // entries. A stored count of 2 still consumes ten entries.
            for (Int32 i = 0; i < 10; ++i)
            {
                iRet = astPriceAreasList[i].load(ref srcBuf, cutVer);
                if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return iRet;
                }

            }

            return iRet;
        }


        public tsf4g_tdr_csharp.TdrError.ErrorType visualize(
            ref string buffer, Int32 indent, char separator)
        {
            tsf4g_tdr_csharp.TdrVisualBuf destBuf = new tsf4g_tdr_csharp.TdrVisualBuf();

            tsf4g_tdr_csharp.TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
            // buffer receives whatever text was produced, even when an error cut the output short.
            buffer = destBuf.getVisualBuf();

            return iRet;
        }




        public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref
            tsf4g_tdr_csharp.TdrVisualBuf destBuf, Int32 indent, char separator)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            // Each scalar is printed under its bracketed name with the decimal format "{0:d}", and
            // the first failing print stops the method.
            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iFuncType]",
                "{0:d}", iFuncType);
            if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iFuncParam]",
                "{0:d}", iFuncParam);
            if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iPriceAreasCount]",
                "{0:d}", iPriceAreasCount);
            if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            // These are the same 0..10 checks as in pack, run after the count itself has been
            // printed.
            if (iPriceAreasCount < 0)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }

            if (iPriceAreasCount > 10)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }

            for (Int32 i = 0; i < iPriceAreasCount; ++i)
            {
                // The constructor fills every slot, so this only skips a slot that was set to null
                // afterwards.
                if (astPriceAreasList[i] == null)
                {
                    continue;
                }

                // Prints the array name together with index i before the entry's own fields.
                iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astPriceAreasList]",
                    i, true);
                if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return iRet;
                }

                // A negative indent is passed through as is, while a non-negative one grows by one
                // for the nested entry. Indent 2 prints entries at 3, and indent -1 stays -1.
                if (indent < 0)
                {
                    iRet = astPriceAreasList[i].visualize(ref destBuf, indent, separator);
                }
                else
                {
                    iRet = astPriceAreasList[i].visualize(ref destBuf, indent + 1, separator);
                }
                if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return iRet;
                }

            }

            return iRet;
        }



        public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(
            byte[] buffer, Int32 size, ref UInt32 sizeInfo)
        {
            // buffer must not be null here, because only an empty array or a size beyond its
            // length is rejected.
            if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);

            tsf4g_tdr_csharp.TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);

            return iRet;
        }


        public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(
            tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref UInt32 sizeInfo)
        {

            // Returns TDR_ERR_HAVE_NOT_SET_SIZEINFO without reading srcBuf or assigning sizeInfo,
            // so the byte-array overload yields the same code once its checks pass.
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }



    }
}
