/*
 * Holds one record of seventeen int fields, an iLevel followed by four groups of four values, and
 * moves it between memory, a byte buffer and readable text through the tsf4g TDR buffer types.
 * Each byte-array overload validates the array, wraps it in a TdrWriteBuf or TdrReadBuf, and hands
 * off to the buffer overload of the same name. pack writes the fields in declaration order, and
 * unpack and load read them back in that order. visualize prints them one per line. Each method
 * returns the first non-success code it meets, leaving whatever was already written or read in
 * place.
 */
using tsf4g_tdr_csharp;

namespace GameConfig
{
    /// <summary>
    /// All state is the seventeen public int fields, with no nested records, so packing, reading
    /// and printing each touch exactly these fields and nothing else.
    /// </summary>
    public class QMEquipmentStrengthenConfig : tsf4g_csharp_interface
    {
        /// <summary>
        /// iLevel is written and read first, ahead of the colour groups. The id in each trailing
        /// comment equals the field's position in the byte layout. With seventeen fields declared
        /// at size 4, a full record spans 17 × 4 = 68 bytes.
        /// </summary>
        public int iLevel;	/* id=0, type=TDR_TYPE_INT, size=4 */
        /// <summary>
        /// The groups run White, Green, Blue, Purple, each in weapon, head, coat, cape order.
        /// Inserting a field in the middle shifts every later field in any buffer written before
        /// the change.
        /// </summary>
        public int iWhite_weapon;	/* id=1, type=TDR_TYPE_INT, size=4 */
        public int iWhite_head;	/* id=2, type=TDR_TYPE_INT, size=4 */
        public int iWhite_coat;	/* id=3, type=TDR_TYPE_INT, size=4 */
        public int iWhite_cape;	/* id=4, type=TDR_TYPE_INT, size=4 */
        public int iGreen_weapon;	/* id=5, type=TDR_TYPE_INT, size=4 */
        public int iGreen_head;	/* id=6, type=TDR_TYPE_INT, size=4 */
        public int iGreen_coat;	/* id=7, type=TDR_TYPE_INT, size=4 */
        public int iGreen_cape;	/* id=8, type=TDR_TYPE_INT, size=4 */
        public int iBlue_weapon;	/* id=9, type=TDR_TYPE_INT, size=4 */
        public int iBlue_head;	/* id=10, type=TDR_TYPE_INT, size=4 */
        public int iBlue_coat;	/* id=11, type=TDR_TYPE_INT, size=4 */
        public int iBlue_cape;	/* id=12, type=TDR_TYPE_INT, size=4 */
        public int iPurple_weapon;	/* id=13, type=TDR_TYPE_INT, size=4 */
        public int iPurple_head;	/* id=14, type=TDR_TYPE_INT, size=4 */
        public int iPurple_coat;	/* id=15, type=TDR_TYPE_INT, size=4 */
        public int iPurple_cape;	/* id=16, type=TDR_TYPE_INT, size=4 */


        /// <summary>
        /// With both constants at 1 there is a single layout, so every cutVer passed to the methods
        /// below is settled to 1 and no field is version-gated.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;

        /// <summary>
        /// Leaves all seventeen fields at 0 until a read fills them.
        /// </summary>
        public QMEquipmentStrengthenConfig()
        {
        }


        /// <summary>
        /// Does not touch the fields and always returns TDR_NO_ERROR, so calling it on a used
        /// instance keeps its old values.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            return iRet;
        }


        /// <summary>
        /// Serializes into a caller-supplied array. Only a successful pack updates the buffer
        /// reference and usedSize, which is 68 when all seventeen four-byte fields fit.
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            // Guards against a null array, a zero-length array, or a size beyond the array's
            // length. For example, size 100 on a 68-byte array fails here without writing.
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);

            TdrError.ErrorType iRet = pack(ref destBuf, cutVer);

            if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
            {
                // The caller's array variable is replaced by the writer's begin pointer, so code
                // holding another reference to the original array should read from the returned
                // buffer instead.
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }

            return iRet;
        }


        /// <summary>
        /// Writes every field as Int32 in declaration order and returns at the first failed write.
        /// Earlier fields may already be in the buffer at that point, but usedSize is not reported
        /// to the caller in that case.
        /// </summary>
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf,  uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            // Maps a cutVer of 0, or anything above CURRVERSION, to CURRVERSION. For example, 0
            // becomes 1, 5 becomes 1, and 1 is kept.
            if (cutVer == 0 || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }


            // After the clamp, cutVer is at least 1, equal to BASEVERSION, so this returns
            // TDR_ERR_CUTVER_TOO_SMALL only if the constants are changed to make BASEVERSION the
            // larger one.
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }



            // The sequence of writes below fixes the byte layout; unpack and load must read in
            // exactly this order.
            iRet = destBuf.writeInt32(iLevel);

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }



            iRet = destBuf.writeInt32(iWhite_weapon);

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }



            iRet = destBuf.writeInt32(iWhite_head);

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }



            iRet = destBuf.writeInt32(iWhite_coat);

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }



            iRet = destBuf.writeInt32(iWhite_cape);

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }



            iRet = destBuf.writeInt32(iGreen_weapon);

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }



            iRet = destBuf.writeInt32(iGreen_head);

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }



            iRet = destBuf.writeInt32(iGreen_coat);

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }



            iRet = destBuf.writeInt32(iGreen_cape);

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }



            iRet = destBuf.writeInt32(iBlue_weapon);

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }



            iRet = destBuf.writeInt32(iBlue_head);

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }



            iRet = destBuf.writeInt32(iBlue_coat);

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }



            iRet = destBuf.writeInt32(iBlue_cape);

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }



            iRet = destBuf.writeInt32(iPurple_weapon);

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }



            iRet = destBuf.writeInt32(iPurple_head);

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }



            iRet = destBuf.writeInt32(iPurple_coat);

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }



            iRet = destBuf.writeInt32(iPurple_cape);

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }



            // Only reached when all seventeen writes succeeded.
            return iRet;
        }



        /// <summary>
        /// Validates the array like pack does, then reads through a new reader. usedSize is
        /// assigned even when the read fails, showing where the reader stopped.
        /// </summary>
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);

            usedSize = srcBuf.getUsedSize();

            return iRet;
        }


        /// <summary>
        /// Reads seventeen Int32 values straight into this instance in pack's order. A failure
        /// partway, say at iBlue_weapon, leaves iLevel through iGreen_cape already overwritten and
        /// iBlue_weapon onward unchanged, so the instance can mix two records.
        /// </summary>
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf,  uint cutVer)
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



            iRet = srcBuf.readInt32(ref iLevel);

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }



            iRet = srcBuf.readInt32(ref iWhite_weapon);

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }



            iRet = srcBuf.readInt32(ref iWhite_head);

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }



            iRet = srcBuf.readInt32(ref iWhite_coat);

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }



            iRet = srcBuf.readInt32(ref iWhite_cape);

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }



            iRet = srcBuf.readInt32(ref iGreen_weapon);

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }



            iRet = srcBuf.readInt32(ref iGreen_head);

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }



            iRet = srcBuf.readInt32(ref iGreen_coat);

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }



            iRet = srcBuf.readInt32(ref iGreen_cape);

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }



            iRet = srcBuf.readInt32(ref iBlue_weapon);

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }



            iRet = srcBuf.readInt32(ref iBlue_head);

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }



            iRet = srcBuf.readInt32(ref iBlue_coat);

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }



            iRet = srcBuf.readInt32(ref iBlue_cape);

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }



            iRet = srcBuf.readInt32(ref iPurple_weapon);

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }



            iRet = srcBuf.readInt32(ref iPurple_head);

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }



            iRet = srcBuf.readInt32(ref iPurple_coat);

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }



            iRet = srcBuf.readInt32(ref iPurple_cape);

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }



            // All seventeen reads succeeded when execution gets here.
            return iRet;
        }

        /// <summary>
        /// Mirrors the byte-array unpack, with the same checks and the same unconditional usedSize
        /// assignment, but calls load.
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
        /// Reads the same fields in the same order as unpack, after first calling disableEndian on
        /// the reader. That call is the one step that differs from unpack, and it stays in effect
        /// on a reader the caller passed in.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf,  uint cutVer)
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



            iRet = srcBuf.readInt32(ref iLevel);

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }



            iRet = srcBuf.readInt32(ref iWhite_weapon);

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }



            iRet = srcBuf.readInt32(ref iWhite_head);

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }



            iRet = srcBuf.readInt32(ref iWhite_coat);

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }



            iRet = srcBuf.readInt32(ref iWhite_cape);

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }



            iRet = srcBuf.readInt32(ref iGreen_weapon);

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }



            iRet = srcBuf.readInt32(ref iGreen_head);

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }



            iRet = srcBuf.readInt32(ref iGreen_coat);

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }



            iRet = srcBuf.readInt32(ref iGreen_cape);

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }



            iRet = srcBuf.readInt32(ref iBlue_weapon);

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }



            iRet = srcBuf.readInt32(ref iBlue_head);

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }



            iRet = srcBuf.readInt32(ref iBlue_coat);

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }



            iRet = srcBuf.readInt32(ref iBlue_cape);

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }



            iRet = srcBuf.readInt32(ref iPurple_weapon);

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }



            iRet = srcBuf.readInt32(ref iPurple_head);

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }



            iRet = srcBuf.readInt32(ref iPurple_coat);

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }



            iRet = srcBuf.readInt32(ref iPurple_cape);

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }



            return iRet;
        }


        /// <summary>
        /// Creates a new TdrVisualBuf on every call and assigns its text to buffer even when iRet
        /// is an error, so the string then ends at the last field that printed.
        /// </summary>
        public TdrError.ErrorType visualize(ref string buffer, int indent,  char separator)
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();
            TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();
            return iRet;
        }

        /// <summary>
        /// Emits one line per field through printVariable, labelled with the bracketed field name
        /// and formatted as a decimal integer with {0:d}, in the same order as the byte layout. It
        /// returns at the first failed line.
        /// </summary>
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent,  char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;


            // indent and separator are passed unchanged to every line, so all seventeen lines
            // share the same indentation and separator.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iLevel]",  "{0:d}", iLevel );
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) 
            {
                return iRet;
            } 
            

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iWhite_weapon]",  "{0:d}", iWhite_weapon );
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) 
            {
                return iRet;
            } 
            

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iWhite_head]",  "{0:d}", iWhite_head );
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) 
            {
                return iRet;
            } 
            

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iWhite_coat]",  "{0:d}", iWhite_coat );
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) 
            {
                return iRet;
            } 
            

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iWhite_cape]",  "{0:d}", iWhite_cape );
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) 
            {
                return iRet;
            } 
            

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iGreen_weapon]",  "{0:d}", iGreen_weapon );
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) 
            {
                return iRet;
            } 
            

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iGreen_head]",  "{0:d}", iGreen_head );
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) 
            {
                return iRet;
            } 
            

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iGreen_coat]",  "{0:d}", iGreen_coat );
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) 
            {
                return iRet;
            } 
            

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iGreen_cape]",  "{0:d}", iGreen_cape );
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) 
            {
                return iRet;
            } 
            

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBlue_weapon]",  "{0:d}", iBlue_weapon );
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) 
            {
                return iRet;
            } 
            

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBlue_head]",  "{0:d}", iBlue_head );
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) 
            {
                return iRet;
            } 
            

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBlue_coat]",  "{0:d}", iBlue_coat );
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) 
            {
                return iRet;
            } 
            

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBlue_cape]",  "{0:d}", iBlue_cape );
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) 
            {
                return iRet;
            } 
            

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iPurple_weapon]",  "{0:d}", iPurple_weapon );
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) 
            {
                return iRet;
            } 
            

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iPurple_head]",  "{0:d}", iPurple_head );
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) 
            {
                return iRet;
            } 
            

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iPurple_coat]",  "{0:d}", iPurple_coat );
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) 
            {
                return iRet;
            } 
            

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iPurple_cape]",  "{0:d}", iPurple_cape );
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) 
            {
                return iRet;
            } 
            

            return iRet;
        }

        /// <summary>
        /// Checks the array, then defers to the reader overload. Its result is therefore either
        /// TDR_ERR_INVALID_BUFFER_PARAMETER or TDR_ERR_HAVE_NOT_SET_SIZEINFO.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {

            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf( ref buffer, size );

            TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);

            return iRet;
        }

        /// <summary>
        /// Ignores srcBuf, leaves sizeInfo unwritten, and always returns
        /// TDR_ERR_HAVE_NOT_SET_SIZEINFO, so callers cannot get a record length from here.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO ;
        }

    }
}
