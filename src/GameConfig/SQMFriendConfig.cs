/*
 * Holds nine 32-bit integer limits. It moves them between TDR binary buffers and a readable text
 * dump. Each byte-array overload validates the array, wraps it in a TdrWriteBuf or TdrReadBuf and
 * calls the matching buffer overload. The buffer overloads normalize the version and then process
 * the nine fields strictly in declaration order, returning on the first error. Unpack and load
 * write straight into the public fields, so a failed read leaves the object partly updated.
 * Visualize prints the same fields in the same order as labelled decimal lines.
 */
namespace GameConfig
{
    using System;
    using tsf4g_tdr_csharp;
    public class SQMFriendConfig : tsf4g_csharp_interface
    {
        /// <summary>
        /// With both bounds at 1, every cutVer given to pack, unpack or load ends up as 1, so the
        /// version only gates the call and never selects which fields are handled.
        /// </summary>
        public static readonly uint BASEVERSION = 1;//BASEVERSION
        public static readonly uint CURRVERSION = 1;//CURRVERSION

        
        /// <summary>
        /// The nine fields below are serialized, deserialized and printed in exactly this order.
        /// Adding, removing or moving one means changing pack, unpack, load and visualize together,
        /// or the stored data shifts onto the wrong fields.
        /// </summary>
        public Int32 iISendEnergyNum;//好友赠送的活动力上限,对应iISendEnergyNum
        public Int32 iIMaxSendTimes;//每日可以赠送活动力的次数，对应iIMaxSendTimes
        public Int32 iIGetEnergyNum;//每次领取的活动力次数，对应iIGetEnergyNum
        public Int32 iIMaxGetTimes;//最大领取次数，对应iIMaxGetTimes
        public Int32 iIMaxFriendsNum;//小伙伴上限数，对应iIMaxFriendsNum
        public Int32 iIMaxEvtNum;//事件上限数，对应iIMaxEvtNum
        public Int32 iIAllCombatLimits;//总战报上限，对应iIAllCombatLimits
        public Int32 iIOneCombatLimits;//单个好友战报上限，对应iIOneCombatLimits
        public Int32 iICombatRecordNum;//每天战报上限.修改之前到小伙伴那边去，对应iICombatRecordNum

       
        public  SQMFriendConfig()
        {
        }
	
        /// <summary>
        /// Returns success without setting anything. A freshly built instance therefore keeps every
        /// limit at zero until unpack or load fills it.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            return ret;
        }
	
        public TdrError.ErrorType pack(ref Byte[] buffer, Int32 size, ref Int32 usedSize, UInt32 cutVer)
        {
            // Guards against a null or empty array and against a size past the array's end. A size
            // of zero or less is not caught here and goes straight to TdrWriteBuf.
            if (null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            // The write buffer works within the first size bytes of the caller's array.
            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size); 

            TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
            {
                // Both out values are replaced only when all nine writes succeed. If any write
                // fails, the caller's array reference and usedSize are left as passed in.
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }

            return iRet;
        }
	
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, UInt32 cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            // Normalizes cutVer: 0 or any value above CURRVERSION becomes CURRVERSION. For
            // example, 0 becomes 1 and 3 becomes 1.
            if (0 == cutVer || CURRVERSION < cutVer) cutVer = CURRVERSION;
            if (BASEVERSION > cutVer) return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;


            // Each write is checked before the next. If the buffer fails on the fourth field,
            // iIMaxGetTimes, the method returns that code and the last five fields are never
            // written.
            ret = destBuf.writeInt32(iISendEnergyNum); //iISendEnergyNum:好友赠送的活动力上限
            if (TdrError.ErrorType.TDR_NO_ERROR != ret) return ret;


            ret = destBuf.writeInt32(iIMaxSendTimes); //iIMaxSendTimes:每日可以赠送活动力的次数
            if (TdrError.ErrorType.TDR_NO_ERROR != ret) return ret;


            ret = destBuf.writeInt32(iIGetEnergyNum); //iIGetEnergyNum:每次领取的活动力次数
            if (TdrError.ErrorType.TDR_NO_ERROR != ret) return ret;


            ret = destBuf.writeInt32(iIMaxGetTimes); //iIMaxGetTimes:最大领取次数
            if (TdrError.ErrorType.TDR_NO_ERROR != ret) return ret;


            ret = destBuf.writeInt32(iIMaxFriendsNum); //iIMaxFriendsNum:小伙伴上限数
            if (TdrError.ErrorType.TDR_NO_ERROR != ret) return ret;


            ret = destBuf.writeInt32(iIMaxEvtNum); //iIMaxEvtNum:事件上限数
            if (TdrError.ErrorType.TDR_NO_ERROR != ret) return ret;


            ret = destBuf.writeInt32(iIAllCombatLimits); //iIAllCombatLimits:总战报上限
            if (TdrError.ErrorType.TDR_NO_ERROR != ret) return ret;


            ret = destBuf.writeInt32(iIOneCombatLimits); //iIOneCombatLimits:单个好友战报上限
            if (TdrError.ErrorType.TDR_NO_ERROR != ret) return ret;


            ret = destBuf.writeInt32(iICombatRecordNum); //iICombatRecordNum:每天战报上限
            if (TdrError.ErrorType.TDR_NO_ERROR != ret) return ret;


            // Reaching this point means all nine fields were written.
            return ret;
        }
	

        
        public TdrError.ErrorType unpack(ref Byte[] buffer, Int32 size, ref Int32 usedSize, UInt32 cutVer)
        {
            if (null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            // The read buffer covers only the first size bytes of the array.
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
            // usedSize is set after the inner call whether it succeeded or not, so a caller must
            // check the returned code before trusting the consumed length.
            usedSize = srcBuf.getUsedSize();

            return iRet;
        }
	
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, UInt32 cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            // Same clamping as pack, so unpack accepts any cutVer and reads the one current
            // layout.
            if (0 == cutVer || CURRVERSION < cutVer) cutVer = CURRVERSION;
            if (BASEVERSION > cutVer) return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;


            // Fields are filled in place as they are read. If the fifth read, iIMaxFriendsNum,
            // fails, the first four fields hold new values and the last five keep their previous
            // ones.
            ret = srcBuf.readInt32(ref iISendEnergyNum); //iISendEnergyNum:好友赠送的活动力上限
            if (TdrError.ErrorType.TDR_NO_ERROR != ret) return ret;


            ret = srcBuf.readInt32(ref iIMaxSendTimes); //iIMaxSendTimes:每日可以赠送活动力的次数
            if (TdrError.ErrorType.TDR_NO_ERROR != ret) return ret;


            ret = srcBuf.readInt32(ref iIGetEnergyNum); //iIGetEnergyNum:每次领取的活动力次数
            if (TdrError.ErrorType.TDR_NO_ERROR != ret) return ret;


            ret = srcBuf.readInt32(ref iIMaxGetTimes); //iIMaxGetTimes:最大领取次数
            if (TdrError.ErrorType.TDR_NO_ERROR != ret) return ret;


            ret = srcBuf.readInt32(ref iIMaxFriendsNum); //iIMaxFriendsNum:小伙伴上限数
            if (TdrError.ErrorType.TDR_NO_ERROR != ret) return ret;


            ret = srcBuf.readInt32(ref iIMaxEvtNum); //iIMaxEvtNum:事件上限数
            if (TdrError.ErrorType.TDR_NO_ERROR != ret) return ret;


            ret = srcBuf.readInt32(ref iIAllCombatLimits); //iIAllCombatLimits:总战报上限
            if (TdrError.ErrorType.TDR_NO_ERROR != ret) return ret;


            ret = srcBuf.readInt32(ref iIOneCombatLimits); //iIOneCombatLimits:单个好友战报上限
            if (TdrError.ErrorType.TDR_NO_ERROR != ret) return ret;


            ret = srcBuf.readInt32(ref iICombatRecordNum); //iICombatRecordNum:每天战报上限
            if (TdrError.ErrorType.TDR_NO_ERROR != ret) return ret;


            // All nine reads succeeded.
            return ret;
        }
	
        public TdrError.ErrorType load(ref Byte[] buffer, Int32 size, ref Int32 usedSize, UInt32 cutVer)
        {
            if (null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            // Built exactly as in unpack; only the buffer overload of load differs.
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();

            return iRet;
        }
	
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, UInt32 cutVer)
        {
            // Switching off endian handling is the only step that sets load apart from unpack. It
            // happens before the version check and the reads. Since srcBuf is passed by ref, the
            // change remains on the caller's buffer afterwards.
            srcBuf.disableEndian();
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (0 == cutVer || CURRVERSION < cutVer) cutVer = CURRVERSION;
            if (BASEVERSION > cutVer) return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;


            // From here on the read sequence and the partial-update behavior on failure match
            // unpack.
            ret = srcBuf.readInt32(ref iISendEnergyNum); //iISendEnergyNum:好友赠送的活动力上限
            if (TdrError.ErrorType.TDR_NO_ERROR != ret) return ret;


            ret = srcBuf.readInt32(ref iIMaxSendTimes); //iIMaxSendTimes:每日可以赠送活动力的次数
            if (TdrError.ErrorType.TDR_NO_ERROR != ret) return ret;


            ret = srcBuf.readInt32(ref iIGetEnergyNum); //iIGetEnergyNum:每次领取的活动力次数
            if (TdrError.ErrorType.TDR_NO_ERROR != ret) return ret;


            ret = srcBuf.readInt32(ref iIMaxGetTimes); //iIMaxGetTimes:最大领取次数
            if (TdrError.ErrorType.TDR_NO_ERROR != ret) return ret;


            ret = srcBuf.readInt32(ref iIMaxFriendsNum); //iIMaxFriendsNum:小伙伴上限数
            if (TdrError.ErrorType.TDR_NO_ERROR != ret) return ret;


            ret = srcBuf.readInt32(ref iIMaxEvtNum); //iIMaxEvtNum:事件上限数
            if (TdrError.ErrorType.TDR_NO_ERROR != ret) return ret;


            ret = srcBuf.readInt32(ref iIAllCombatLimits); //iIAllCombatLimits:总战报上限
            if (TdrError.ErrorType.TDR_NO_ERROR != ret) return ret;


            ret = srcBuf.readInt32(ref iIOneCombatLimits); //iIOneCombatLimits:单个好友战报上限
            if (TdrError.ErrorType.TDR_NO_ERROR != ret) return ret;


            ret = srcBuf.readInt32(ref iICombatRecordNum); //iICombatRecordNum:每天战报上限
            if (TdrError.ErrorType.TDR_NO_ERROR != ret) return ret;


            return ret;
        }

	
        public TdrError.ErrorType visualize(ref String buffer, Int32 indent, Char separator)
        {
            // A new visual buffer is used for each call, so the string result never includes text
            // from an earlier call.
            TdrVisualBuf destBuf = new TdrVisualBuf();
            TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
            // The collected text is returned even when a print failed partway, in which case it
            // stops at the failing field.
            buffer = destBuf.getVisualBuf();

            return iRet;
        }
	
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, Int32 indent, Char separator)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;


            // Each print uses the bracketed field name as its label and the format {0:d}, so
            // values appear as plain signed decimals.
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iISendEnergyNum]", "{0:d}", iISendEnergyNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret) return ret;


            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIMaxSendTimes]", "{0:d}", iIMaxSendTimes);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret) return ret;


            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIGetEnergyNum]", "{0:d}", iIGetEnergyNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret) return ret;


            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIMaxGetTimes]", "{0:d}", iIMaxGetTimes);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret) return ret;


            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIMaxFriendsNum]", "{0:d}", iIMaxFriendsNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret) return ret;


            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIMaxEvtNum]", "{0:d}", iIMaxEvtNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret) return ret;


            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIAllCombatLimits]", "{0:d}", iIAllCombatLimits);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret) return ret;


            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIOneCombatLimits]", "{0:d}", iIOneCombatLimits);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret) return ret;


            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iICombatRecordNum]", "{0:d}", iICombatRecordNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret) return ret;

            return ret;
        }
	
	#region SizeInfo
	
        public TdrError.ErrorType getSizeInfo(Byte[] buffer, Int32 size, ref UInt32 sizeInfo)
        {
            // Rejects an empty array or a size beyond its length before building the read buffer
            // and delegating.
            if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);

            return iRet;
        }
	
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref UInt32 sizeInfo)
        {

            // This type reports no size info. The call always returns
            // TDR_ERR_HAVE_NOT_SET_SIZEINFO and leaves sizeInfo as the caller passed it.
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
	
	#endregion
	
    }
}
