/*
 * Holds one record and moves it between memory and a byte buffer through the tsf4g TDR library.
 * The record has two Int32 ids, two float delays, up to five QMBehaviorParam entries, up to eight
 * QMIntroNextId entries and iFollowAudio. pack writes the fields in one fixed order, and unpack
 * reads them back in that order, with the two child arrays sized by iTotalParam and
 * iNextStepIdCount. load reads the same order but always walks all five and all eight slots. Each
 * byte-array overload wraps the array in a TDR buffer and calls the buffer overload, which drives
 * the children on that same buffer so their data lands inline; visualize prints the record as
 * labelled text.
 */
using System;

namespace GameConfig
{
    public class QMGameIntroConfig : tsf4g_csharp_interface
    {
        /// <summary>
        /// Version window for cutVer: pack, unpack and load clamp cutVer to CURRVERSION and reject
        /// anything below BASEVERSION; both are 1 here.
        /// </summary>
        public static readonly UInt32 BASEVERSION = 1;
        public static readonly UInt32 CURRVERSION = 1;
    
        public Int32 iStepId;
        public Int32 iType;
        public float fStartDelay;
        /// <summary>
        /// Number of used astBehaviorParam slots; pack, unpack and visualize reject a value below 0
        /// or above 5, which is the array length.
        /// </summary>
        public Int32 iTotalParam;
        /// <summary>
        /// Always five preallocated entries from the constructor; only the first iTotalParam of
        /// them are packed, unpacked or printed, while load walks all five.
        /// </summary>
        public QMBehaviorParam[] astBehaviorParam;
        public float fEndDelay;
        /// <summary>
        /// Number of used astNextStepIdList slots, checked against the range 0 to 8 in the same way
        /// as iTotalParam.
        /// </summary>
        public Int32 iNextStepIdCount;
        /// <summary>
        /// Always eight preallocated entries; the same count rules as astBehaviorParam apply, bound
        /// by iNextStepIdCount.
        /// </summary>
        public QMIntroNextId[] astNextStepIdList;
        public Int32 iFollowAudio;
    
        public QMGameIntroConfig()
        {
                int i;
    
    
            // Fills both arrays with fresh instances so every slot can be packed, read into or
            // loaded without a null check; the sizes 5 and 8 must match the limits tested in pack,
            // unpack and visualize.
            astBehaviorParam = new QMBehaviorParam[5];
                    for (i = 0; i < 5; ++i)
                    {
                astBehaviorParam[i] = new QMBehaviorParam();
                    }
                astNextStepIdList = new QMIntroNextId[8];
                    for (i = 0; i < 8; ++i)
                    {
                astNextStepIdList[i] = new QMIntroNextId();
                    }
        }
    
        /// <summary>
        /// Leaves every field as it is and reports success; the constructor has already built the
        /// arrays.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType construct()
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
    
            return iRet;
        }
    
        /// <summary>
        /// Byte-array entry point for pack: rejects a null or empty array or a size larger than the
        /// array, then packs through a TdrWriteBuf over the first size bytes.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType pack (ref Byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
               {
                    return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
               }
            tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);
    
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
    
            // Only on success are buffer and usedSize handed back; on any error both keep the
            // values the caller passed.
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == iRet)
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }
    
            return iRet;
        }
        
        /// <summary>
        /// Writes the fields in declaration order and stops at the first error from destBuf or a
        /// child; the read side in unpack and load must follow the same order field by field.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType pack (ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, UInt32 cutVer)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
    
            // Normalises cutVer: 0 means current, and anything newer than CURRVERSION is cut down
            // to it. Example: 0 and 7 both become 1, which equals BASEVERSION and passes the next
            // test.
            if (0 == cutVer || QMGameIntroConfig.CURRVERSION < cutVer)
            {
                cutVer = QMGameIntroConfig.CURRVERSION;
            }
            if (QMGameIntroConfig.BASEVERSION > cutVer)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            iRet = destBuf.writeInt32(iStepId);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = destBuf.writeInt32(iType);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = destBuf.writeFloat(fStartDelay);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            // The count is written before its range test, so a failure below leaves the count
            // already in destBuf.
            iRet = destBuf.writeInt32(iTotalParam);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            if (0 > iTotalParam)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }
            // The upper bound equals the length of astBehaviorParam, which keeps the loop index
            // inside the array.
            if (5 < iTotalParam)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            // Each child packs itself into the same destBuf with the same cutVer, so its bytes
            // follow the count directly. Example: iTotalParam 2 writes slots 0 and 1 and skips
            // slots 2 to 4.
            for (int i0 = 0; i0 < iTotalParam; ++i0)
            {
                iRet = astBehaviorParam[i0].pack(ref destBuf, cutVer);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
            iRet = destBuf.writeFloat(fEndDelay);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = destBuf.writeInt32(iNextStepIdCount);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            if (0 > iNextStepIdCount)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }
            // Eight is the length of astNextStepIdList, so this test keeps the loop index in
            // range.
            if (8 < iNextStepIdCount)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            for (int i0 = 0; i0 < iNextStepIdCount; ++i0)
            {
                iRet = astNextStepIdList[i0].pack(ref destBuf, cutVer);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
            // This is the last field; the record ends here with no length prefix or trailer.
            iRet = destBuf.writeInt32(iFollowAudio);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
    
            return iRet;
        }
    
        /// <summary>
        /// Byte-array entry point for unpack. Unlike pack, it sets usedSize even when unpack fails,
        /// so usedSize then shows how far reading got.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType unpack (ref Byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
               {
                    return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
               }
            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
    
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }
    
        /// <summary>
        /// Reads the fields back in the order pack wrote them and stores each one straight into
        /// this object. On an error, the fields read so far keep their new values and the rest keep
        /// their old ones.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType unpack (ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, UInt32 cutVer)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
    
            if (0 == cutVer || QMGameIntroConfig.CURRVERSION < cutVer)
            {
                cutVer = QMGameIntroConfig.CURRVERSION;
            }
            if (QMGameIntroConfig.BASEVERSION > cutVer)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            iRet = srcBuf.readInt32(ref iStepId);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                    return iRet;
            }
            iRet = srcBuf.readInt32(ref iType);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                    return iRet;
            }
            iRet = srcBuf.readFloat(ref fStartDelay);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                    return iRet;
            }
            iRet = srcBuf.readInt32(ref iTotalParam);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                    return iRet;
            }
            // The count is already stored in iTotalParam when this test fails, so a rejected
            // record leaves an out-of-range count in the object.
            if (0 > iTotalParam)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }
            if (5 < iTotalParam)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            // Only the first iTotalParam slots are overwritten; slots past the count keep whatever
            // they held before.
            for (int i0 = 0; i0 < iTotalParam; ++i0)
            {
                iRet = astBehaviorParam[i0].unpack(ref srcBuf, cutVer);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
            iRet = srcBuf.readFloat(ref fEndDelay);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                    return iRet;
            }
            iRet = srcBuf.readInt32(ref iNextStepIdCount);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                    return iRet;
            }
            if (0 > iNextStepIdCount)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }
            if (8 < iNextStepIdCount)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            // Example: iNextStepIdCount 3 reads into slots 0 to 2 and leaves slots 3 to 7 as they
            // were.
            for (int i0 = 0; i0 < iNextStepIdCount; ++i0)
            {
                iRet = astNextStepIdList[i0].unpack(ref srcBuf, cutVer);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
            iRet = srcBuf.readInt32(ref iFollowAudio);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                    return iRet;
            }
    
            return iRet;
        }
    
        /// <summary>
        /// Byte-array entry point for load; like unpack's wrapper, it reports usedSize whether or
        /// not load succeeds.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType load (ref Byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
               {
                    return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
               }
            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
                tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            iRet = load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }
        
        /// <summary>
        /// Reads the same field order as unpack, but the array loops are bound to 5 and 8 instead
        /// of the counts, and the counts get no range tests.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType load (ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, UInt32 cutVer)
        {
            // Called before any read here, and again at the start of each child load, which
            // receives the same srcBuf.
            srcBuf.disableEndian();
    
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
    
                int i0;
    
            if (0 == cutVer || QMGameIntroConfig.CURRVERSION < cutVer)
            {
                cutVer = QMGameIntroConfig.CURRVERSION;
            }
            if (QMGameIntroConfig.BASEVERSION > cutVer)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            iRet = srcBuf.readInt32(ref iStepId);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                    return iRet;
            }
            iRet = srcBuf.readInt32(ref iType);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                    return iRet;
            }
            iRet = srcBuf.readFloat(ref fStartDelay);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                    return iRet;
            }
            iRet = srcBuf.readInt32(ref iTotalParam);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                    return iRet;
            }
                // Walks all five slots whatever iTotalParam holds, so the bytes load consumes do
                // not depend on the count. Example: iTotalParam 2 still reads five QMBehaviorParam
                // records.
                for (i0 = 0; i0 < 5; ++i0)
                {
                    iRet = astBehaviorParam[i0].load(ref srcBuf, cutVer);
                    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                    {
                        return iRet;
                    }
                }
            iRet = srcBuf.readFloat(ref fEndDelay);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                    return iRet;
            }
            iRet = srcBuf.readInt32(ref iNextStepIdCount);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                    return iRet;
            }
                // Likewise reads all eight QMIntroNextId records regardless of iNextStepIdCount.
                for (i0 = 0; i0 < 8; ++i0)
                {
                    iRet = astNextStepIdList[i0].load(ref srcBuf, cutVer);
                    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                    {
                        return iRet;
                    }
                }
            iRet = srcBuf.readInt32(ref iFollowAudio);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                    return iRet;
            }
    
            return iRet;
        }
    
        /// <summary>
        /// Prints into a new TdrVisualBuf and returns its text through buffer, even when an error
        /// stopped printing part way.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            tsf4g_tdr_csharp.TdrVisualBuf destBuf = new tsf4g_tdr_csharp.TdrVisualBuf();
    
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
    
            buffer = destBuf.getVisualBuf();
            return iRet;
        }
    
        /// <summary>
        /// Prints one labelled line per scalar field. For each used array slot it prints an index
        /// line followed by the child's own fields, all in the same order as pack.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
                int i0;
            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iStepId]", "{0:d}", iStepId);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iType]", "{0:d}", iType);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[fStartDelay]", "{0:g}", fStartDelay);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iTotalParam]", "{0:d}", iTotalParam);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            // Uses the same count limits as pack; an out-of-range count ends printing right after
            // the count line.
            if (0 > iTotalParam)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }
            if (5 < iTotalParam)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
                for(i0=0; i0 < iTotalParam; ++i0)
                {
                    // A slot set to null from outside is skipped rather than printed.
                    if (null == astBehaviorParam[i0])
                    {
                        continue;
                    }
                    iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astBehaviorParam]", i0, true);
                    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                    {
                        return iRet;
                    }
                    // A negative indent is passed to the child unchanged; otherwise the child is
                    // printed one level deeper.
                    if (0 > indent)
                    {
                        iRet = astBehaviorParam[i0].visualize(ref destBuf, indent, separator);
                    }
                    else
                    {
                        iRet = astBehaviorParam[i0].visualize(ref destBuf, indent+1,separator);
                    }
                    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                    {
                        return iRet;
                    }
                }
            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[fEndDelay]", "{0:g}", fEndDelay);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iNextStepIdCount]", "{0:d}", iNextStepIdCount);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            if (0 > iNextStepIdCount)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }
            if (8 < iNextStepIdCount)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
                for(i0=0; i0 < iNextStepIdCount; ++i0)
                {
                    if (null == astNextStepIdList[i0])
                    {
                        continue;
                    }
                    iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astNextStepIdList]", i0, true);
                    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                    {
                        return iRet;
                    }
                    if (0 > indent)
                    {
                        iRet = astNextStepIdList[i0].visualize(ref destBuf, indent, separator);
                    }
                    else
                    {
                        iRet = astNextStepIdList[i0].visualize(ref destBuf, indent+1,separator);
                    }
                    if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
                    {
                        return iRet;
                    }
                }
            iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iFollowAudio]", "{0:d}", iFollowAudio);
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
    
            return iRet;
        }
    
        /// <summary>
        /// Checks the array length against size, then defers to the overload below, which does not
        /// read the buffer.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(Byte[] buffer, int size, ref UInt32 sizeInfo)
        {
            if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
            return iRet;
    
        }
    
        /// <summary>
        /// Returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and leaves sizeInfo unchanged.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref UInt32 sizeInfo)
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }
}
