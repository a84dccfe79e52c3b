/*
 * Holds one record of sixteen int fields and moves it between memory, a byte buffer and readable
 * text through the tsf4g TDR buffer types. The byte-array overloads of pack, unpack, load and
 * getSizeInfo check the array, wrap it in a TdrWriteBuf or TdrReadBuf, and delegate to the buffer
 * overload of the same name. pack writes the fields in declaration order, and unpack and load read
 * them back in that same order, so both sides must agree on the field sequence. Every step stops
 * at the first non-success code and returns it unchanged, so a failed read can leave some fields
 * new and the rest as they were.
 */
using tsf4g_tdr_csharp;

namespace GameConfig
{
    /// <summary>
    /// A record of plain int fields with no references or collections, so the fields themselves are
    /// the whole state that is written, read and printed.
    /// </summary>
    public class QMEquipmentRefineConfig : tsf4g_csharp_interface
    {
        /// <summary>
        /// The id in each trailing comment matches the position in which pack, unpack, load and
        /// visualize handle the field. Adding, removing or reordering a field means changing all
        /// four methods in the same way, or old buffers will be read into the wrong fields. Each
        /// field is declared with size 4, so a full record covers 16 × 4 = 64 bytes.
        /// </summary>
        public int iEquip_quality;	/* id=0, type=TDR_TYPE_INT, size=4 */
        public int iSub_type;	/* id=1, type=TDR_TYPE_INT, size=4 */
        public int iRefineLevel;	/* id=2, type=TDR_TYPE_INT, size=4 */
        public int iConsumeGoldCount;	/* id=3, type=TDR_TYPE_INT, size=4 */
        public int iConsume_prop_id;	/* id=4, type=TDR_TYPE_INT, size=4 */
        public int iConsume_prop_count;	/* id=5, type=TDR_TYPE_INT, size=4 */
        public int iConsume_Equip_count;	/* id=6, type=TDR_TYPE_INT, size=4 */
        public int iLevelLimit;	/* id=7, type=TDR_TYPE_INT, size=4 */
        public int iHp;	/* id=8, type=TDR_TYPE_INT, size=4 */
        public int iAttack;	/* id=9, type=TDR_TYPE_INT, size=4 */
        public int iPhysiczalviNiase;	/* id=10, type=TDR_TYPE_INT, size=4 */
        public int iMagicDefense;	/* id=11, type=TDR_TYPE_INT, size=4 */
        public int iHit;	/* id=12, type=TDR_TYPE_INT, size=4 */
        public int iDodge;	/* id=13, type=TDR_TYPE_INT, size=4 */
        public int iCrit;	/* id=14, type=TDR_TYPE_INT, size=4 */
        public int iCritDefense;	/* id=15, type=TDR_TYPE_INT, size=4 */

        /// <summary>
        /// Both versions are 1, so every version check below settles cutVer to 1 and no field is
        /// skipped by version.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;

        /// <summary>
        /// Sets nothing, so every field starts at the int default of 0 until unpack or load fills
        /// it.
        /// </summary>
        public QMEquipmentRefineConfig()
        {
        }


        /// <summary>
        /// Leaves the fields untouched and always reports TDR_NO_ERROR; it does not reset a reused
        /// instance to zeros.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            return iRet;
        }


        /// <summary>
        /// Serializes into a caller array. usedSize and the buffer reference are changed only on
        /// success, so a caller that checks the return code will not see a partly written length.
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            // Rejects a null array, an empty array, or a size larger than the array; for example a
            // 10-byte array with size 64 returns TDR_ERR_INVALID_BUFFER_PARAMETER before anything
            // is written.
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);

            TdrError.ErrorType iRet = pack(ref destBuf, cutVer);

            if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
            {
                // buffer is reassigned from the writer's begin pointer, so after a successful call
                // the caller's variable holds whatever array the writer reports. usedSize tells
                // how many bytes of it are valid.
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }

            return iRet;
        }


        /// <summary>
        /// Writes the sixteen fields as Int32 values in declaration order. It returns at the first
        /// write that does not report TDR_NO_ERROR, so any fields before that one may already be in
        /// the buffer.
        /// </summary>
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            // A cutVer of 0, or one above CURRVERSION, is treated as CURRVERSION. For example, 0
            // and 7 both become 1, and 1 stays 1.
            if (cutVer == 0 || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }


            // Because cutVer is at least CURRVERSION's value after the step above, and both
            // constants are 1, this branch is reached only if BASEVERSION is later raised above
            // CURRVERSION.
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }



            // From here on the order of writes defines the layout that unpack and load expect.
            iRet = destBuf.writeInt32(iEquip_quality);

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }



            iRet = destBuf.writeInt32(iSub_type);

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }



            iRet = destBuf.writeInt32(iRefineLevel);

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }



            iRet = destBuf.writeInt32(iConsumeGoldCount);

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }



            iRet = destBuf.writeInt32(iConsume_prop_id);

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }



            iRet = destBuf.writeInt32(iConsume_prop_count);

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }



            iRet = destBuf.writeInt32(iConsume_Equip_count);

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }



            iRet = destBuf.writeInt32(iLevelLimit);

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }



            iRet = destBuf.writeInt32(iHp);

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }



            iRet = destBuf.writeInt32(iAttack);

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }



            iRet = destBuf.writeInt32(iPhysiczalviNiase);

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }



            iRet = destBuf.writeInt32(iMagicDefense);

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }



            iRet = destBuf.writeInt32(iHit);

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }



            iRet = destBuf.writeInt32(iDodge);

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }



            iRet = destBuf.writeInt32(iCrit);

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }



            iRet = destBuf.writeInt32(iCritDefense);

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }



            // Reached only when all sixteen writes succeeded, so iRet is TDR_NO_ERROR here.
            return iRet;
        }



        /// <summary>
        /// Deserializes from a caller array after the same null, empty and size checks as pack.
        /// Unlike pack, it sets usedSize from the reader whether or not the read succeeded.
        /// </summary>
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);

            // On failure this reports how far the reader had got, which a caller can use to find
            // where the bad data starts.
            usedSize = srcBuf.getUsedSize();

            return iRet;
        }


        /// <summary>
        /// Reads the sixteen fields in the same order pack wrote them, directly into this instance.
        /// If, for example, the fifth read fails, the first four fields already hold new values,
        /// and iConsume_prop_count and later fields keep their old ones.
        /// </summary>
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (cutVer == 0 || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }


            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }



            iRet = srcBuf.readInt32(ref iEquip_quality);

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }



            iRet = srcBuf.readInt32(ref iSub_type);

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }



            iRet = srcBuf.readInt32(ref iRefineLevel);

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }



            iRet = srcBuf.readInt32(ref iConsumeGoldCount);

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }



            iRet = srcBuf.readInt32(ref iConsume_prop_id);

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }



            iRet = srcBuf.readInt32(ref iConsume_prop_count);

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }



            iRet = srcBuf.readInt32(ref iConsume_Equip_count);

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }



            iRet = srcBuf.readInt32(ref iLevelLimit);

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }



            iRet = srcBuf.readInt32(ref iHp);

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }



            iRet = srcBuf.readInt32(ref iAttack);

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }



            iRet = srcBuf.readInt32(ref iPhysiczalviNiase);

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }



            iRet = srcBuf.readInt32(ref iMagicDefense);

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }



            iRet = srcBuf.readInt32(ref iHit);

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }



            iRet = srcBuf.readInt32(ref iDodge);

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }



            iRet = srcBuf.readInt32(ref iCrit);

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }



            iRet = srcBuf.readInt32(ref iCritDefense);

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }



            return iRet;
        }

        /// <summary>
        /// Same checks and usedSize handling as the byte-array unpack, but routes to load instead.
        /// </summary>
        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType iRet = load(ref srcBuf, cutVer);

            usedSize = srcBuf.getUsedSize();

            return iRet;
        }


        /// <summary>
        /// Reads the same sixteen fields in the same order as unpack. The only difference is the
        /// disableEndian call on the reader first, which changes that reader's state for any later
        /// use by the caller too.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            srcBuf.disableEndian();

            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (cutVer == 0 || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }


            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }



            iRet = srcBuf.readInt32(ref iEquip_quality);

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }



            iRet = srcBuf.readInt32(ref iSub_type);

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }



            iRet = srcBuf.readInt32(ref iRefineLevel);

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }



            iRet = srcBuf.readInt32(ref iConsumeGoldCount);

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }



            iRet = srcBuf.readInt32(ref iConsume_prop_id);

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }



            iRet = srcBuf.readInt32(ref iConsume_prop_count);

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }



            iRet = srcBuf.readInt32(ref iConsume_Equip_count);

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }



            iRet = srcBuf.readInt32(ref iLevelLimit);

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }



            iRet = srcBuf.readInt32(ref iHp);

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }



            iRet = srcBuf.readInt32(ref iAttack);

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }



            iRet = srcBuf.readInt32(ref iPhysiczalviNiase);

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }



            iRet = srcBuf.readInt32(ref iMagicDefense);

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }



            iRet = srcBuf.readInt32(ref iHit);

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }



            iRet = srcBuf.readInt32(ref iDodge);

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }



            iRet = srcBuf.readInt32(ref iCrit);

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }



            iRet = srcBuf.readInt32(ref iCritDefense);

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }



            return iRet;
        }


        /// <summary>
        /// Builds a fresh TdrVisualBuf for each call and copies its text into buffer even when an
        /// error is returned, so a failed call still yields the lines printed before the failing
        /// field.
        /// </summary>
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();
            TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();
            return iRet;
        }

        /// <summary>
        /// Prints one line per field through printVariable, labelled with the bracketed field name
        /// and formatted as decimal with {0:d}, in the same field order as pack. It stops at the
        /// first line that fails.
        /// </summary>
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;


            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iEquip_quality]", "{0:d}", iEquip_quality);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }


            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iSub_type]", "{0:d}", iSub_type);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }


            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iRefineLevel]", "{0:d}", iRefineLevel);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }


            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iConsumeGoldCount]", "{0:d}", iConsumeGoldCount);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }


            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iConsume_prop_id]", "{0:d}", iConsume_prop_id);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }


            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iConsume_prop_count]", "{0:d}", iConsume_prop_count);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }


            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iConsume_Equip_count]", "{0:d}", iConsume_Equip_count);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }


            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iLevelLimit]", "{0:d}", iLevelLimit);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }


            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iHp]", "{0:d}", iHp);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }


            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iAttack]", "{0:d}", iAttack);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }


            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iPhysiczalviNiase]", "{0:d}", iPhysiczalviNiase);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }


            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iMagicDefense]", "{0:d}", iMagicDefense);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }


            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iHit]", "{0:d}", iHit);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }


            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iDodge]", "{0:d}", iDodge);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }


            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iCrit]", "{0:d}", iCrit);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }


            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iCritDefense]", "{0:d}", iCritDefense);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }


            return iRet;
        }

        /// <summary>
        /// Checks the array like the other byte-array overloads, then delegates. So the only
        /// possible results are TDR_ERR_INVALID_BUFFER_PARAMETER or what the reader overload
        /// returns.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {

            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);

            return iRet;
        }

        /// <summary>
        /// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and never writes sizeInfo, so the caller's
        /// value is left as it was.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }

    }
}
