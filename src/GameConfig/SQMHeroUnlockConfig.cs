/*
 * Holds one hero unlock record as eleven public ints and converts it to and from a byte buffer, or
 * renders it as text. The byte[] entry points of pack, unpack, load and getSizeInfo each check the
 * array and wrap it in a TdrWriteBuf or TdrReadBuf before calling the overload that takes the
 * wrapper. visualize does the same with a new TdrVisualBuf. The wrapper overloads for pack, unpack
 * and load clamp cutVer first. Every wrapper overload then steps through the fields in declaration
 * order and returns at the first code other than TDR_NO_ERROR. load is unpack preceded by
 * disableEndian on the read buffer.
 */
using System;

using tsf4g_tdr_csharp;

using List_Index = System.Int32;

namespace GameConfig
{
    /// <summary>
    /// One hero unlock row of eleven 32-bit ints. On the wire it is always 11 x 4 = 44 bytes, with
    /// no size header and no version-dependent fields.
    /// </summary>
    public class SQMHeroUnlockConfig : tsf4g_csharp_interface
    {
        /// <summary>
        /// Declaration order is the wire order for pack, unpack, load and visualize. Adding or
        /// moving a field means changing all four in step.
        /// </summary>
        public int iIHeroID = 0;
        /// <summary>
        /// The name is used as spelled. The dump label "[iIQuelity]" follows it, so renaming
        /// changes the text output.
        /// </summary>
        public int iIQuelity = 0;
        /// <summary>
        /// Every field below follows iIQuelity (bytes 4-7) in a 4-byte slot of its own: iIProfType
        /// at 8-11 and iINameId at 12-15, up to iIShowTag at bytes 40-43.
        /// </summary>
        public int iIProfType = 0;
        public int iINameId = 0;
        public int iIstepupmax = 0;
        public int iItrait = 0;
        public int iIInitStar = 0;
        public int iIMaxStar = 0;
        public int iIGetResType = 0;
        public int iIGetResAmt = 0;
        public int iIShowTag = 0;
        /// <summary>
        /// Nothing runs here. The eleven fields are already 0 from their initialisers before the
        /// body starts.
        /// </summary>
        public SQMHeroUnlockConfig()
        {
        }

        /// <summary>
        /// Both versions are 1. Any cutVer clamps to 1, so TDR_ERR_CUTVER_TOO_SMALL cannot
        /// currently be returned.
        /// </summary>
        public static readonly UInt32 BASEVERSION = (UInt32)(1);
        /// <summary>
        /// cutVer is pulled down to CURRVERSION when it is 0 or larger. With both versions at 1,
        /// every cutVer ends as 1 before the BASEVERSION test.
        /// </summary>
        public static readonly UInt32 CURRVERSION = (UInt32)(1);

        /// <summary>
        /// Field defaults already give zeros; this always returns TDR_NO_ERROR.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            // Because no field is touched, this cannot serve to clear values left by an earlier
            // unpack or load.
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }

        /// <summary>
        /// Fails with TDR_ERR_INVALID_BUFFER_PARAMETER for a null or empty buffer, or when size
        /// exceeds its length. buffer and usedSize change only on success.
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer , int size, ref int usedSize, UInt32 cutVer)
        {
            // size is checked only against the array length, not against the 44 bytes one record
            // needs. For example, size 40 on a 64-byte array passes, and running out of room is
            // left to the writes below.
            if(null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0)) 
            { 
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER; 
            }
            
            TdrWriteBuf hsb = new TdrWriteBuf(ref buffer, size);
            // pack fills this wrapper. On any failure the caller's buffer variable is not
            // reassigned, although the writes made before the failure went through the wrapper.
            TdrError.ErrorType iRet = this.pack(ref  hsb, cutVer);

            if (TdrError.ErrorType.TDR_NO_ERROR == iRet) 
            {
                // buffer is set from the wrapper's start and usedSize from its written count.
                // Packing one whole record from the start gives 11 x 4 = 44.
                buffer = hsb.getBeginPtr();
                usedSize = hsb.getUsedSize();
            }

            return iRet;
        }


        
        /// <summary>
        /// cutVer 0 means "current", and values above CURRVERSION are lowered to it. For example, 7
        /// becomes 1.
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
            // Each write runs only if the one before it succeeded. A failure at iIInitStar, for
            // example, leaves the first six fields (24 bytes) already written to destBuf, with no
            // rollback.
            iRet = destBuf.writeInt32(this.iIHeroID); 
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) { return iRet; }
            #endregion
            #region 类型为 int 的成员 iIQuelity 的 Pack 处理
            iRet = destBuf.writeInt32(this.iIQuelity); 
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) { return iRet; }
            #endregion
            #region 类型为 int 的成员 iIProfType 的 Pack 处理
            iRet = destBuf.writeInt32(this.iIProfType); 
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) { return iRet; }
            #endregion
            #region 类型为 int 的成员 iINameId 的 Pack 处理
            iRet = destBuf.writeInt32(this.iINameId); 
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) { return iRet; }
            #endregion
            #region 类型为 int 的成员 iIstepupmax 的 Pack 处理
            iRet = destBuf.writeInt32(this.iIstepupmax); 
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) { return iRet; }
            #endregion
            #region 类型为 int 的成员 iItrait 的 Pack 处理
            iRet = destBuf.writeInt32(this.iItrait); 
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) { return iRet; }
            #endregion
            #region 类型为 int 的成员 iIInitStar 的 Pack 处理
            iRet = destBuf.writeInt32(this.iIInitStar); 
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) { return iRet; }
            #endregion
            #region 类型为 int 的成员 iIMaxStar 的 Pack 处理
            iRet = destBuf.writeInt32(this.iIMaxStar); 
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) { return iRet; }
            #endregion
            #region 类型为 int 的成员 iIGetResType 的 Pack 处理
            iRet = destBuf.writeInt32(this.iIGetResType); 
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) { return iRet; }
            #endregion
            #region 类型为 int 的成员 iIGetResAmt 的 Pack 处理
            iRet = destBuf.writeInt32(this.iIGetResAmt); 
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) { return iRet; }
            #endregion
            #region 类型为 int 的成员 iIShowTag 的 Pack 处理
            iRet = destBuf.writeInt32(this.iIShowTag); 
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) { return iRet; }
            #endregion

            // Reaching this line means all eleven writes succeeded, so the result is TDR_NO_ERROR.
            return iRet;
        }

        /// <summary>
        /// usedSize is assigned regardless of the result, so after a failure it shows the bytes
        /// consumed before the error.
        /// </summary>
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
            // A zero size on a non-empty array is accepted here. Reading with no bytes available
            // is left to readInt32 in the overload.
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = this.unpack(ref srcBuf, cutVer);
            // The wrapper's used count is copied out on success and failure alike. A full
            // successful read from the start gives 44.
            usedSize = srcBuf.getUsedSize();

            return iRet;
        }



        /// <summary>
        /// Mirrors pack field for field. A failed read leaves earlier fields updated and later ones
        /// unchanged, so the object may mix old and new values.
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
            // readInt32 stores through ref directly into each field, which is how a mid-way
            // failure leaves earlier fields changed. Offsets mirror pack: iIHeroID from bytes 0-3
            // through iIShowTag from bytes 40-43.
            iRet = srcBuf.readInt32(ref this.iIHeroID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) { return iRet; }
            #endregion
            #region 类型为 int 的成员 iIQuelity 的 Unpack 处理
            iRet = srcBuf.readInt32(ref this.iIQuelity);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) { return iRet; }
            #endregion
            #region 类型为 int 的成员 iIProfType 的 Unpack 处理
            iRet = srcBuf.readInt32(ref this.iIProfType);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) { return iRet; }
            #endregion
            #region 类型为 int 的成员 iINameId 的 Unpack 处理
            iRet = srcBuf.readInt32(ref this.iINameId);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) { return iRet; }
            #endregion
            #region 类型为 int 的成员 iIstepupmax 的 Unpack 处理
            iRet = srcBuf.readInt32(ref this.iIstepupmax);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) { return iRet; }
            #endregion
            #region 类型为 int 的成员 iItrait 的 Unpack 处理
            iRet = srcBuf.readInt32(ref this.iItrait);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) { return iRet; }
            #endregion
            #region 类型为 int 的成员 iIInitStar 的 Unpack 处理
            iRet = srcBuf.readInt32(ref this.iIInitStar);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) { return iRet; }
            #endregion
            #region 类型为 int 的成员 iIMaxStar 的 Unpack 处理
            iRet = srcBuf.readInt32(ref this.iIMaxStar);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) { return iRet; }
            #endregion
            #region 类型为 int 的成员 iIGetResType 的 Unpack 处理
            iRet = srcBuf.readInt32(ref this.iIGetResType);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) { return iRet; }
            #endregion
            #region 类型为 int 的成员 iIGetResAmt 的 Unpack 处理
            iRet = srcBuf.readInt32(ref this.iIGetResAmt);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) { return iRet; }
            #endregion
            #region 类型为 int 的成员 iIShowTag 的 Unpack 处理
            iRet = srcBuf.readInt32(ref this.iIShowTag);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) { return iRet; }
            #endregion
            
            // All eleven reads succeeded if control gets here.
            return iRet;
        }

        /// <summary>
        /// Same checks and usedSize behaviour as unpack, but routes to load.
        /// </summary>
        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            // The wrapper passed to load is local to this method. The endian change load makes on
            // it is therefore discarded when this call returns.
            TdrError.ErrorType iRet = this.load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();

            return iRet;
        }
 


        /// <summary>
        /// disableEndian is called on the caller's buffer before any read. That setting stays on
        /// srcBuf after this returns, which matters if the buffer is reused.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, UInt32 cutVer)
        {
            // This happens ahead of the cutVer handling. Any call, whatever it returns, leaves
            // srcBuf with endian handling turned off.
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
            // The reads below are the same calls in the same order as unpack. pack, unpack, load
            // and visualize must all agree on the field sequence.
            iRet = srcBuf.readInt32(ref this.iIHeroID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) { return iRet; }
            #endregion
            #region 类型为 int 的成员 iIQuelity 的 Unpack 处理
            iRet = srcBuf.readInt32(ref this.iIQuelity);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) { return iRet; }
            #endregion
            #region 类型为 int 的成员 iIProfType 的 Unpack 处理
            iRet = srcBuf.readInt32(ref this.iIProfType);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) { return iRet; }
            #endregion
            #region 类型为 int 的成员 iINameId 的 Unpack 处理
            iRet = srcBuf.readInt32(ref this.iINameId);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) { return iRet; }
            #endregion
            #region 类型为 int 的成员 iIstepupmax 的 Unpack 处理
            iRet = srcBuf.readInt32(ref this.iIstepupmax);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) { return iRet; }
            #endregion
            #region 类型为 int 的成员 iItrait 的 Unpack 处理
            iRet = srcBuf.readInt32(ref this.iItrait);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) { return iRet; }
            #endregion
            #region 类型为 int 的成员 iIInitStar 的 Unpack 处理
            iRet = srcBuf.readInt32(ref this.iIInitStar);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) { return iRet; }
            #endregion
            #region 类型为 int 的成员 iIMaxStar 的 Unpack 处理
            iRet = srcBuf.readInt32(ref this.iIMaxStar);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) { return iRet; }
            #endregion
            #region 类型为 int 的成员 iIGetResType 的 Unpack 处理
            iRet = srcBuf.readInt32(ref this.iIGetResType);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) { return iRet; }
            #endregion
            #region 类型为 int 的成员 iIGetResAmt 的 Unpack 处理
            iRet = srcBuf.readInt32(ref this.iIGetResAmt);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) { return iRet; }
            #endregion
            #region 类型为 int 的成员 iIShowTag 的 Unpack 处理
            iRet = srcBuf.readInt32(ref this.iIShowTag);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) { return iRet; }
            #endregion
            
            return iRet;
        }

        /// <summary>
        /// buffer receives the text even if a field fails to print, so it may be partial.
        /// </summary>
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            // Each call starts from an empty TdrVisualBuf, so buffer ends up holding only this
            // record's text, never text from a previous call.
            TdrVisualBuf hvb = new TdrVisualBuf();
            TdrError.ErrorType iRet = this.visualize(ref hvb, indent, separator);

            buffer = hvb.getVisualBuf();

            return iRet;
        }

        /// <summary>
        /// One "[name]" entry per field in wire order, each formatted with {0:d}.
        /// </summary>
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            #region 类型为 int 的成员 iIHeroID 的 VisualPrint 处理

            // Every field is printed with the same indent and separator, so the eleven entries
            // line up at one level.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, 
                                       "[iIHeroID]", "{0:d}", iIHeroID);
            // Printing stops at the first failure. Fields after it are absent from the text, while
            // the ones before it remain in destBuf.
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet) 
            {
                return iRet;
            }			

            #endregion
            #region 类型为 int 的成员 iIQuelity 的 VisualPrint 处理

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, 
                                       "[iIQuelity]", "{0:d}", iIQuelity);
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet) 
            {
                return iRet;
            }			

            #endregion
            #region 类型为 int 的成员 iIProfType 的 VisualPrint 处理

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, 
                                       "[iIProfType]", "{0:d}", iIProfType);
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet) 
            {
                return iRet;
            }			

            #endregion
            #region 类型为 int 的成员 iINameId 的 VisualPrint 处理

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, 
                                       "[iINameId]", "{0:d}", iINameId);
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet) 
            {
                return iRet;
            }			

            #endregion
            #region 类型为 int 的成员 iIstepupmax 的 VisualPrint 处理

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, 
                                       "[iIstepupmax]", "{0:d}", iIstepupmax);
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet) 
            {
                return iRet;
            }			

            #endregion
            #region 类型为 int 的成员 iItrait 的 VisualPrint 处理

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, 
                                       "[iItrait]", "{0:d}", iItrait);
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet) 
            {
                return iRet;
            }			

            #endregion
            #region 类型为 int 的成员 iIInitStar 的 VisualPrint 处理

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, 
                                       "[iIInitStar]", "{0:d}", iIInitStar);
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet) 
            {
                return iRet;
            }			

            #endregion
            #region 类型为 int 的成员 iIMaxStar 的 VisualPrint 处理

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, 
                                       "[iIMaxStar]", "{0:d}", iIMaxStar);
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet) 
            {
                return iRet;
            }			

            #endregion
            #region 类型为 int 的成员 iIGetResType 的 VisualPrint 处理

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, 
                                       "[iIGetResType]", "{0:d}", iIGetResType);
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet) 
            {
                return iRet;
            }			

            #endregion
            #region 类型为 int 的成员 iIGetResAmt 的 VisualPrint 处理

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, 
                                       "[iIGetResAmt]", "{0:d}", iIGetResAmt);
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet) 
            {
                return iRet;
            }			

            #endregion
            #region 类型为 int 的成员 iIShowTag 的 VisualPrint 处理

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, 
                                       "[iIShowTag]", "{0:d}", iIShowTag);
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet) 
            {
                return iRet;
            }			

            #endregion

            // All eleven entries have been added to destBuf when control gets here.
            return iRet;
        }

        /// <summary>
        /// Checks the buffer like the other entry points, then defers to the overload below.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(byte[] buffer , int size, ref UInt32 sizeInfo)
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0)) 
            { 
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER; 
            }
            
            // The wrapper built here is handed on only. The overload ignores it, so the buffer's
            // contents cannot change the result.
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
            return iRet;
        }


        
        /// <summary>
        /// This record has no size-info field, so the result is always
        /// TDR_ERR_HAVE_NOT_SET_SIZEINFO and sizeInfo is left untouched.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref UInt32 sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;

        }
    }

}
