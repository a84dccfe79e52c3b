/*
 * Holds one hero attribute record as eight public ints and moves it between the object and either
 * a byte buffer or a text dump. Each byte[] entry point checks the array, wraps it in a
 * TdrWriteBuf, TdrReadBuf or TdrVisualBuf, and hands off to the overload that works on that
 * wrapper. The wrapper overloads for pack, unpack and load first clamp cutVer. Every wrapper
 * overload then handles the fields one by one in declaration order and returns at the first code
 * that is not TDR_NO_ERROR. load does the same reads as unpack but first turns off endian handling
 * on the read buffer. getSizeInfo only reports that this record carries no size field.
 */
using System;

using tsf4g_tdr_csharp;

using List_Index = System.Int32;

namespace GameConfig
{
    /// <summary>
    /// One hero attribute row of eight 32-bit ints. On the wire it is always 8 x 4 = 32 bytes, with
    /// no size header and no version-dependent fields.
    /// </summary>
    public class QMHeroAttrConfig : tsf4g_csharp_interface
    {
        /// <summary>
        /// Field order here is the wire order used by pack, unpack, load and visualize. Reordering
        /// fields must be mirrored in all four.
        /// </summary>
        public int iIHeroID = 0;
        /// <summary>
        /// Each remaining field takes the next 4-byte slot after iIHeroID. iIHeroProf sits at bytes
        /// 4-7, iIHeroLevel at 8-11, and so on up to iISameID at bytes 28-31.
        /// </summary>
        public int iIHeroProf = 0;
        public int iIHeroLevel = 0;
        public int iILvUpExp = 0;
        public int iINextID = 0;
        public int iIHeroPower = 0;
        public int iIPos = 0;
        public int iISameID = 0;
        /// <summary>
        /// The constructor does nothing itself. All eight fields start at 0 from their
        /// initialisers.
        /// </summary>
        public QMHeroAttrConfig()
        {
        }

        /// <summary>
        /// Both versions are 1. After clamping, cutVer is always 1, so the too-small check below
        /// can never fire at present.
        /// </summary>
        public static readonly UInt32 BASEVERSION = (UInt32)(1);
        /// <summary>
        /// CURRVERSION is what cutVer becomes when it is 0 or too high. If it were raised above
        /// BASEVERSION, a caller's smaller nonzero cutVer would reach the BASEVERSION check
        /// unchanged.
        /// </summary>
        public static readonly UInt32 CURRVERSION = (UInt32)(1);

        /// <summary>
        /// Nothing to initialise beyond the field defaults; this always succeeds.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            // No field is touched, so calling this after unpack or load does not reset the values
            // already read.
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }

        /// <summary>
        /// Rejects a null or empty buffer, or a size larger than the buffer. buffer and usedSize
        /// are updated only on success, so on failure usedSize keeps the caller's value.
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer , int size, ref int usedSize, UInt32 cutVer)
        {
            // size is compared with the array length but not with the 32 bytes a record needs. A
            // size below 32 passes this check, and any shortfall is left for the writes in the
            // overload below to report.
            if(null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0)) 
            { 
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER; 
            }
            
            // The wrapper is built over the caller's array with the caller's size. All eight
            // writes go through it, and its state supplies buffer and usedSize afterwards.
            TdrWriteBuf hsb = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType iRet = this.pack(ref  hsb, cutVer);

            if (TdrError.ErrorType.TDR_NO_ERROR == iRet) 
            {
                // On success usedSize takes the wrapper's count of written bytes. For one complete
                // record starting at the beginning, that count is 8 x 4 = 32.
                buffer = hsb.getBeginPtr();
                usedSize = hsb.getUsedSize();
            }

            return iRet;
        }


        
        /// <summary>
        /// A cutVer of 0 or one above CURRVERSION is treated as CURRVERSION. For example, 0 or 5
        /// both become 1.
        /// </summary>
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, UInt32 cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if(cutVer == 0 || CURRVERSION < cutVer) 
            {
                cutVer = CURRVERSION;
            }
            
            #region 版本判断
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            #endregion          
            
            #region 类型为 int 的成员 iIHeroID 的 Pack 处理
            // Writes are not undone when a later one fails. A pack that stops at, for example,
            // iINextID has already put the first four fields (16 bytes) into destBuf.
            iRet = destBuf.writeInt32(this.iIHeroID); 
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) { return iRet; }
            #endregion
            #region 类型为 int 的成员 iIHeroProf 的 Pack 处理
            iRet = destBuf.writeInt32(this.iIHeroProf); 
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) { return iRet; }
            #endregion
            #region 类型为 int 的成员 iIHeroLevel 的 Pack 处理
            iRet = destBuf.writeInt32(this.iIHeroLevel); 
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) { return iRet; }
            #endregion
            #region 类型为 int 的成员 iILvUpExp 的 Pack 处理
            iRet = destBuf.writeInt32(this.iILvUpExp); 
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) { return iRet; }
            #endregion
            #region 类型为 int 的成员 iINextID 的 Pack 处理
            iRet = destBuf.writeInt32(this.iINextID); 
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) { return iRet; }
            #endregion
            #region 类型为 int 的成员 iIHeroPower 的 Pack 处理
            iRet = destBuf.writeInt32(this.iIHeroPower); 
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) { return iRet; }
            #endregion
            #region 类型为 int 的成员 iIPos 的 Pack 处理
            iRet = destBuf.writeInt32(this.iIPos); 
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) { return iRet; }
            #endregion
            #region 类型为 int 的成员 iISameID 的 Pack 处理
            iRet = destBuf.writeInt32(this.iISameID); 
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) { return iRet; }
            #endregion

            // Control only gets here after all eight writes returned TDR_NO_ERROR, so iRet is
            // success.
            return iRet;
        }

        /// <summary>
        /// Unlike pack, usedSize is set even when reading fails, so it reports how far the read
        /// got.
        /// </summary>
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
            // A size of 0 with a non-empty array passes this check. Having no bytes to read is
            // then left to readInt32 in the overload.
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = this.unpack(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();

            return iRet;
        }



        /// <summary>
        /// Reads in exactly the order pack writes. On error, the fields read so far are already
        /// overwritten and the rest keep their old values.
        /// </summary>
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, UInt32 cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (cutVer == 0 || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            #region 版本判断
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            #endregion
            
            #region 类型为 int 的成员 iIHeroID 的 Unpack 处理
            // Each readInt32 stores straight into the field through ref. This is why a failure
            // part-way leaves the fields before it already overwritten. Offsets match pack:
            // iIHeroID from bytes 0-3 through iISameID from bytes 28-31.
            iRet = srcBuf.readInt32(ref this.iIHeroID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) { return iRet; }
            #endregion
            #region 类型为 int 的成员 iIHeroProf 的 Unpack 处理
            iRet = srcBuf.readInt32(ref this.iIHeroProf);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) { return iRet; }
            #endregion
            #region 类型为 int 的成员 iIHeroLevel 的 Unpack 处理
            iRet = srcBuf.readInt32(ref this.iIHeroLevel);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) { return iRet; }
            #endregion
            #region 类型为 int 的成员 iILvUpExp 的 Unpack 处理
            iRet = srcBuf.readInt32(ref this.iILvUpExp);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) { return iRet; }
            #endregion
            #region 类型为 int 的成员 iINextID 的 Unpack 处理
            iRet = srcBuf.readInt32(ref this.iINextID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) { return iRet; }
            #endregion
            #region 类型为 int 的成员 iIHeroPower 的 Unpack 处理
            iRet = srcBuf.readInt32(ref this.iIHeroPower);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) { return iRet; }
            #endregion
            #region 类型为 int 的成员 iIPos 的 Unpack 处理
            iRet = srcBuf.readInt32(ref this.iIPos);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) { return iRet; }
            #endregion
            #region 类型为 int 的成员 iISameID 的 Unpack 处理
            iRet = srcBuf.readInt32(ref this.iISameID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) { return iRet; }
            #endregion
            
            return iRet;
        }

        /// <summary>
        /// Same parameter checks as unpack. usedSize is set whether or not the read succeeds.
        /// </summary>
        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            // srcBuf is a local wrapper here, so the endian change made inside load does not
            // outlive this call.
            TdrError.ErrorType iRet = this.load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();

            return iRet;
        }
 


        /// <summary>
        /// Differs from unpack only by calling disableEndian on srcBuf before reading. Use it for
        /// data written without byte-order conversion.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, UInt32 cutVer)
        {
            // This runs before the cutVer handling. Any call, whatever it returns, leaves srcBuf
            // with endian handling turned off.
            srcBuf.disableEndian();
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (cutVer == 0 || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            #region 版本判断
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            #endregion
            
            #region 类型为 int 的成员 iIHeroID 的 Unpack 处理
            // From here the reads and their order match unpack exactly. A field added, removed or
            // moved must be changed in both methods and in pack.
            iRet = srcBuf.readInt32(ref this.iIHeroID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) { return iRet; }
            #endregion
            #region 类型为 int 的成员 iIHeroProf 的 Unpack 处理
            iRet = srcBuf.readInt32(ref this.iIHeroProf);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) { return iRet; }
            #endregion
            #region 类型为 int 的成员 iIHeroLevel 的 Unpack 处理
            iRet = srcBuf.readInt32(ref this.iIHeroLevel);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) { return iRet; }
            #endregion
            #region 类型为 int 的成员 iILvUpExp 的 Unpack 处理
            iRet = srcBuf.readInt32(ref this.iILvUpExp);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) { return iRet; }
            #endregion
            #region 类型为 int 的成员 iINextID 的 Unpack 处理
            iRet = srcBuf.readInt32(ref this.iINextID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) { return iRet; }
            #endregion
            #region 类型为 int 的成员 iIHeroPower 的 Unpack 处理
            iRet = srcBuf.readInt32(ref this.iIHeroPower);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) { return iRet; }
            #endregion
            #region 类型为 int 的成员 iIPos 的 Unpack 处理
            iRet = srcBuf.readInt32(ref this.iIPos);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) { return iRet; }
            #endregion
            #region 类型为 int 的成员 iISameID 的 Unpack 处理
            iRet = srcBuf.readInt32(ref this.iISameID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) { return iRet; }
            #endregion
            
            return iRet;
        }

        /// <summary>
        /// Always replaces buffer with the text gathered so far, even after an error.
        /// </summary>
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            // A fresh TdrVisualBuf is created on each call, so buffer is replaced by this record's
            // text rather than appended to.
            TdrVisualBuf hvb = new TdrVisualBuf();
            TdrError.ErrorType iRet = this.visualize(ref hvb, indent, separator);

            buffer = hvb.getVisualBuf();

            return iRet;
        }

        /// <summary>
        /// Emits one "[name]" line per field as a decimal int, in wire order.
        /// </summary>
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            #region 类型为 int 的成员 iIHeroID 的 VisualPrint 处理

            // indent and separator go unchanged to every field, so all eight entries share one
            // indent level.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, 
                                       "[iIHeroID]", "{0:d}", iIHeroID);
            // A failed print ends the dump here. The fields after it are missing from the text,
            // while the ones before it stay in destBuf.
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet) 
            {
                return iRet;
            }			

            #endregion
            #region 类型为 int 的成员 iIHeroProf 的 VisualPrint 处理

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, 
                                       "[iIHeroProf]", "{0:d}", iIHeroProf);
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet) 
            {
                return iRet;
            }			

            #endregion
            #region 类型为 int 的成员 iIHeroLevel 的 VisualPrint 处理

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, 
                                       "[iIHeroLevel]", "{0:d}", iIHeroLevel);
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet) 
            {
                return iRet;
            }			

            #endregion
            #region 类型为 int 的成员 iILvUpExp 的 VisualPrint 处理

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, 
                                       "[iILvUpExp]", "{0:d}", iILvUpExp);
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet) 
            {
                return iRet;
            }			

            #endregion
            #region 类型为 int 的成员 iINextID 的 VisualPrint 处理

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, 
                                       "[iINextID]", "{0:d}", iINextID);
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet) 
            {
                return iRet;
            }			

            #endregion
            #region 类型为 int 的成员 iIHeroPower 的 VisualPrint 处理

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, 
                                       "[iIHeroPower]", "{0:d}", iIHeroPower);
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet) 
            {
                return iRet;
            }			

            #endregion
            #region 类型为 int 的成员 iIPos 的 VisualPrint 处理

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, 
                                       "[iIPos]", "{0:d}", iIPos);
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet) 
            {
                return iRet;
            }			

            #endregion
            #region 类型为 int 的成员 iISameID 的 VisualPrint 处理

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, 
                                       "[iISameID]", "{0:d}", iISameID);
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet) 
            {
                return iRet;
            }			

            #endregion

            return iRet;
        }

        /// <summary>
        /// Validates the buffer the same way pack does, then defers to the overload below.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(byte[] buffer , int size, ref UInt32 sizeInfo)
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0)) 
            { 
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER; 
            }
            
            // The read wrapper is only passed on. The overload it goes to returns without reading
            // from it, so buffer's contents play no part in the result.
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
            return iRet;
        }


        
        /// <summary>
        /// No size field is defined for this record, so this always reports
        /// TDR_ERR_HAVE_NOT_SET_SIZEINFO and never writes sizeInfo.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref UInt32 sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;

        }
    }

}
