/*
 * Serializes one VIP configuration record to and from TDR byte buffers and renders it as text; the
 * record is made of int fields and four fixed-capacity arrays of nested records. pack and unpack
 * walk the fields in one fixed order. For each array they write or read its count field and then
 * only that many nested entries, while load reads every array slot whatever its count says. The
 * byte[] overloads wrap the array in a TdrWriteBuf or TdrReadBuf and delegate to the buffer
 * overloads. Those overloads stop at the first non-success code and return it. Every path works on
 * the arrays allocated in the constructor and fills or reads those objects in place.
 */
using System;
using tsf4g_tdr_csharp;

namespace GameConfig
{
    /// <summary>
    /// Each int field takes one writeInt32 or readInt32 call on the wire. Each array is paired with
    /// the count field written just before it, and that count must stay within the array's
    /// capacity.
    /// </summary>
    public class QMVipConfig : tsf4g_csharp_interface
    {
        /// <summary>
        /// Lowest cutVer accepted; after normalization, pack, unpack and load reject any version
        /// below this with TDR_ERR_CUTVER_TOO_SMALL.
        /// </summary>
        public static readonly uint BASEVERSION =(uint)1;
        /// <summary>
        /// Highest version this layout knows; a requested cutVer of 0, or one above this, is
        /// replaced by this value before any field is touched.
        /// </summary>
        public static readonly uint CURRVERSION =(uint)1;
        /*   VIP等级*/
        public  int    iVip_level;
        /*   可以重置等级的次数*/
        public  int    iLevel_reset_count;
        /*   能购买体力的次数*/
        public  int    iBuy_energy_count;
        /*   考古能免费进行的次数*/
        public  int    iFree_archeology_count;
        /*   考古能付费进行的次数*/
        public  int    iPay_archeology_count;
        /*   炼金能免费进行的次数*/
        public  int    iFree_alchemy_count;
        /*   炼金能付费进行的次数*/
        public  int    iPay_alchemy_count;
        /*   重置VIP副本扫荡次数*/
        public  int    iMop_Up_Free_Times;
        /*   暴击等级*/
        public  int    iCrit_level;
        /// <summary>
        /// Five preallocated slots; iCrit_level, not the array length, decides how many entries
        /// pack, unpack and visualize handle, and it must lie in 0..5.
        /// </summary>
        public  QMStEquipProbability[]    astSt_equip_probability_list;
        /*   重置神秘商店的次数*/
        public  int    iMaxMoneyRefreshCount;
        /*   免费重置神秘商店的次数*/
        public  int    iMaxFreeRefreshCount;
        /*   购买限量物品的种类数目*/
        public  int    iCountOfLimitedItemKinds;
        /// <summary>
        /// 99 preallocated slots, paired with iCountOfLimitedItemKinds, which pack, unpack and
        /// visualize require to lie in 0..99.
        /// </summary>
        public  QMVipLimitBuyCountItem[]    astLimitBuyCountItemList;
        /*   竞技场免费挑战次数*/
        public  int    iFreePvpChallengeCount;
        /*   首次充值人民币数目*/
        public  int    iIRechargeAmt;
        /*   免费获取聚宝盆元宝次数*/
        public  int    iFreeGainTreasure;
        /*   工会膜拜次数*/
        public  int    iGuildWorshipCount;
        /*   VIP解锁功能显示文字列表长度*/
        public  int    iCountOfVipPrivilege;
        /// <summary>
        /// 20 preallocated slots, paired with iCountOfVipPrivilege, which must lie in 0..20.
        /// </summary>
        public  QMVipTextShow[]    astVipPrivilegeTextList;
        /*   头像框解锁类型*/
        public  int    iHeadImgBgType;
        /// <summary>
        /// Plain 32-bit value serialized between iHeadImgBgType and iFuncLimitBuyTotal; inserting a
        /// field near it shifts the position of every later value in the stream.
        /// </summary>
        public  int    iTrialFightCountBuyLimit;
        /*   可以設定限購的功能種類數*/
        public  int    iFuncLimitBuyTotal;
        /// <summary>
        /// 20 preallocated slots paired with iFuncLimitBuyTotal (0..20); this array is the last
        /// data in the layout.
        /// </summary>
        public  QMVipLimitBuyCountFunc[]    astFuncLimitBuyList;

        /// <summary>
        /// Fills every array slot with a fresh object. Because of this, the serializers can call
        /// pack, unpack, load or visualize on any index below capacity without creating entries
        /// first, and unpack and load overwrite these same objects.
        /// </summary>
        public QMVipConfig()
        {
            // The capacities 5, 99, 20 and 20 set here are repeated as literal bounds in pack,
            // unpack, load and visualize, so resizing an array means changing every matching
            // literal as well.
            astSt_equip_probability_list = new QMStEquipProbability[5];
            for ( int i1=0; i1<5; ++i1 )
            {
                astSt_equip_probability_list[i1] = new QMStEquipProbability();
            }
            astLimitBuyCountItemList = new QMVipLimitBuyCountItem[99];
            for ( int i1=0; i1<99; ++i1 )
            {
                astLimitBuyCountItemList[i1] = new QMVipLimitBuyCountItem();
            }
            astVipPrivilegeTextList = new QMVipTextShow[20];
            for ( int i1=0; i1<20; ++i1 )
            {
                astVipPrivilegeTextList[i1] = new QMVipTextShow();
            }
            astFuncLimitBuyList = new QMVipLimitBuyCountFunc[20];
            for ( int i1=0; i1<20; ++i1 )
            {
                astFuncLimitBuyList[i1] = new QMVipLimitBuyCountFunc();
            }
        }

        /// <summary>
        /// Returns TDR_NO_ERROR without touching any field; the values a new record holds come from
        /// the constructor and from C# zero-initialising the ints.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }

        /// <summary>
        /// Wraps the first size bytes in a TdrWriteBuf and packs into it. buffer and usedSize are
        /// updated only when packing succeeds, so after a failure usedSize keeps whatever value the
        /// caller passed in.
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            // Rejects a null or empty array, or a size larger than the array, e.g. size 64 with a
            // 32-byte array.
            if (null == buffer || 0 ==buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            // size, not the array length, is what the writer is given as its limit.
            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer,size);
            TdrError.ErrorType iRet = this.pack(ref destBuf,cutVer);
            if(TdrError.ErrorType.TDR_NO_ERROR == iRet)
            {
              // buffer is a ref parameter, so it is reassigned from the writer's getBeginPtr
              // before usedSize reports the bytes the writer used.
              buffer = destBuf.getBeginPtr();
              usedSize = destBuf.getUsedSize();
            }
            return iRet;
        }

        /// <summary>
        /// Writes the fields in declaration order, one writeInt32 per int. Each array goes out as
        /// its count followed by the first count entries, each packed through the entry's own pack
        /// with the same cutVer. For example, iCrit_level 2 writes the value 2 and then entries 0
        /// and 1, leaving entries 2 to 4 out of the output. The first non-success code is returned
        /// at once.
        /// </summary>
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            // Normalizes the version so that 0 means latest and any request above CURRVERSION is
            // lowered to it; with both constants at 1, an input of 0 becomes 1 and an input of 7
            // becomes 1.
            if((uint)0 == cutVer || QMVipConfig.CURRVERSION < cutVer)
            {
                cutVer = QMVipConfig.CURRVERSION;
            }

            // Nested pack calls below receive this normalized cutVer, not the caller's original
            // value.
            if(QMVipConfig.BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }



            // The order of these writes is the wire format; unpack and load read the same
            // sequence, so any reordering here has to be mirrored in both of them.
            iRet = destBuf.writeInt32(this.iVip_level);
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = destBuf.writeInt32(this.iLevel_reset_count);
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = destBuf.writeInt32(this.iBuy_energy_count);
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = destBuf.writeInt32(this.iFree_archeology_count);
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = destBuf.writeInt32(this.iPay_archeology_count);
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = destBuf.writeInt32(this.iFree_alchemy_count);
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = destBuf.writeInt32(this.iPay_alchemy_count);
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = destBuf.writeInt32(this.iMop_Up_Free_Times);
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = destBuf.writeInt32(this.iCrit_level);
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // The range check keeps the loop below inside the five slots. A negative count yields
            // TDR_ERR_MINUS_REFER_VALUE, and 6 or more yields TDR_ERR_REFER_SURPASS_COUNT.
            if (0 > this.iCrit_level)
            {
                return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }

            if (5< this.iCrit_level)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }

            // Only the first iCrit_level entries are packed; a count of 0 writes the count and no
            // entries at all.
            for (int i1 = 0; i1 < this.iCrit_level; ++i1)
            {
                iRet = this.astSt_equip_probability_list[i1].pack(ref destBuf,cutVer);
                if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }


            iRet = destBuf.writeInt32(this.iMaxMoneyRefreshCount);
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = destBuf.writeInt32(this.iMaxFreeRefreshCount);
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // Same count-then-entries pattern as the probability list, with a cap of 99 matching
            // the array allocated in the constructor.
            iRet = destBuf.writeInt32(this.iCountOfLimitedItemKinds);
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // For example, a count of 100 stops here with TDR_ERR_REFER_SURPASS_COUNT, while 99
            // goes on to pack every slot.
            if (0 > this.iCountOfLimitedItemKinds)
            {
                return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }

            if (99< this.iCountOfLimitedItemKinds)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }

            // For example, a count of 3 packs entries 0, 1 and 2 back to back; a reader learns how
            // many entries follow only from the count just written.
            for (int i1 = 0; i1 < this.iCountOfLimitedItemKinds; ++i1)
            {
                iRet = this.astLimitBuyCountItemList[i1].pack(ref destBuf,cutVer);
                if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }


            // Four plain ints sit between the limited-item list and the privilege text list.
            iRet = destBuf.writeInt32(this.iFreePvpChallengeCount);
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = destBuf.writeInt32(this.iIRechargeAmt);
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = destBuf.writeInt32(this.iFreeGainTreasure);
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = destBuf.writeInt32(this.iGuildWorshipCount);
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // Count for astVipPrivilegeTextList, checked against the 20-slot capacity before its
            // entries are packed.
            iRet = destBuf.writeInt32(this.iCountOfVipPrivilege);
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            if (0 > this.iCountOfVipPrivilege)
            {
                return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }

            if (20< this.iCountOfVipPrivilege)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }

            for (int i1 = 0; i1 < this.iCountOfVipPrivilege; ++i1)
            {
                iRet = this.astVipPrivilegeTextList[i1].pack(ref destBuf,cutVer);
                if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }


            // Two plain ints follow the privilege list and come before the last count field.
            iRet = destBuf.writeInt32(this.iHeadImgBgType);
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = destBuf.writeInt32(this.iTrialFightCountBuyLimit);
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // Last count field of the record; its cap of 20 matches astFuncLimitBuyList.
            iRet = destBuf.writeInt32(this.iFuncLimitBuyTotal);
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            if (0 > this.iFuncLimitBuyTotal)
            {
                return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }

            if (20< this.iFuncLimitBuyTotal)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }

            // These are the final bytes pack produces; nothing is written after the last counted
            // entry.
            for (int i1 = 0; i1 < this.iFuncLimitBuyTotal; ++i1)
            {
                iRet = this.astFuncLimitBuyList[i1].pack(ref destBuf,cutVer);
                if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }

            // Every failing step has already returned, so iRet is TDR_NO_ERROR here, including
            // when the last count is 0 and the loop never runs.
            return iRet;
        }

        /// <summary>
        /// Applies the same argument checks as the byte[] pack. usedSize is set whether or not the
        /// read succeeded, so after an error it reports the reader's used size at the point where
        /// reading stopped.
        /// </summary>
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (null == buffer || 0 ==buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            // The reader is bounded by size, the same way the writer is bounded in pack.
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
            TdrError.ErrorType iRet = this.unpack(ref srcBuf,cutVer);
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }

        /// <summary>
        /// Mirror of pack: reads each int in the same order, then each count and exactly that many
        /// entries through the entry's unpack. Fields are assigned as they are read, so a failure
        /// midway leaves earlier fields updated and later fields holding their previous values.
        /// </summary>
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if((uint)0 == cutVer || QMVipConfig.CURRVERSION < cutVer)
            {
                cutVer = QMVipConfig.CURRVERSION;
            }

            if(QMVipConfig.BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }



            // readInt32 writes straight into the field through ref, so the field changes even if a
            // later read fails.
            iRet = srcBuf.readInt32(ref this.iVip_level);
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref this.iLevel_reset_count);
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref this.iBuy_energy_count);
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref this.iFree_archeology_count);
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref this.iPay_archeology_count);
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref this.iFree_alchemy_count);
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref this.iPay_alchemy_count);
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref this.iMop_Up_Free_Times);
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref this.iCrit_level);
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // The count is already stored in iCrit_level when this check runs, so an out-of-range
            // value remains in the field after the error is returned.
            if (0 > this.iCrit_level)
            {
                return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }

            if (5< this.iCrit_level)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }

            // Slots at or beyond the count are not touched. For example, after unpacking a record
            // with 5 entries and then one with 2, slots 2 to 4 still hold the first record's
            // values.
            for (int i1 = 0; i1 < this.iCrit_level; ++i1)
            {
                iRet = this.astSt_equip_probability_list[i1].unpack(ref srcBuf,cutVer);
                if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }


            iRet = srcBuf.readInt32(ref this.iMaxMoneyRefreshCount);
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref this.iMaxFreeRefreshCount);
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref this.iCountOfLimitedItemKinds);
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            if (0 > this.iCountOfLimitedItemKinds)
            {
                return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }

            if (99< this.iCountOfLimitedItemKinds)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }

            // Reads exactly iCountOfLimitedItemKinds entries, so the count must match what was
            // written, or every field after this list is read from the wrong offset.
            for (int i1 = 0; i1 < this.iCountOfLimitedItemKinds; ++i1)
            {
                iRet = this.astLimitBuyCountItemList[i1].unpack(ref srcBuf,cutVer);
                if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }


            iRet = srcBuf.readInt32(ref this.iFreePvpChallengeCount);
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref this.iIRechargeAmt);
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref this.iFreeGainTreasure);
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref this.iGuildWorshipCount);
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // Privilege text count, range-checked to 0..20 just like in pack.
            iRet = srcBuf.readInt32(ref this.iCountOfVipPrivilege);
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            if (0 > this.iCountOfVipPrivilege)
            {
                return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }

            if (20< this.iCountOfVipPrivilege)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }

            for (int i1 = 0; i1 < this.iCountOfVipPrivilege; ++i1)
            {
                iRet = this.astVipPrivilegeTextList[i1].unpack(ref srcBuf,cutVer);
                if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }


            iRet = srcBuf.readInt32(ref this.iHeadImgBgType);
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref this.iTrialFightCountBuyLimit);
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // Last count read; its entries end the record.
            iRet = srcBuf.readInt32(ref this.iFuncLimitBuyTotal);
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            if (0 > this.iFuncLimitBuyTotal)
            {
                return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }

            if (20< this.iFuncLimitBuyTotal)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }

            for (int i1 = 0; i1 < this.iFuncLimitBuyTotal; ++i1)
            {
                iRet = this.astFuncLimitBuyList[i1].unpack(ref srcBuf,cutVer);
                if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }

            // Success means the whole record was consumed field by field; any bytes after it are
            // left unread, and the byte[] overload reports the consumed length through usedSize.
            return iRet;
        }

        /// <summary>
        /// Applies the same argument checks and sets usedSize the same way as the byte[] unpack,
        /// but delegates to load.
        /// </summary>
        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (null == buffer || 0 ==buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
            TdrError.ErrorType iRet = this.load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }

        /// <summary>
        /// Reads a fixed layout: every int in the same order as unpack, but each array in full
        /// through the entry's load, 5, 99, 20 and 20 entries, whatever the count fields hold. The
        /// count fields are stored without range checks, so after load a count may hold a value
        /// that a later pack or visualize rejects. load therefore consumes a different number of
        /// entries than unpack whenever a count is below capacity.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
       {
            // Called before any read; unpack makes no such call on its reader.
            srcBuf.disableEndian();
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if((uint)0 == cutVer || QMVipConfig.CURRVERSION < cutVer)
            {
                cutVer = QMVipConfig.CURRVERSION;
            }

            if(QMVipConfig.BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }




            iRet = srcBuf.readInt32(ref iVip_level);
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref iLevel_reset_count);
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref iBuy_energy_count);
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref iFree_archeology_count);
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref iPay_archeology_count);
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref iFree_alchemy_count);
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref iPay_alchemy_count);
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref iMop_Up_Free_Times);
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // Stored as read; unlike unpack, no 0..5 check follows.
            iRet = srcBuf.readInt32(ref iCrit_level);
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // Always five entries; an iCrit_level of 2 still makes load consume slots 0 through 4.
            for (int i1 = 0; i1 < 5; ++i1)
            {
                iRet = this.astSt_equip_probability_list[i1].load(ref srcBuf,cutVer);
                if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }


            iRet = srcBuf.readInt32(ref iMaxMoneyRefreshCount);
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref iMaxFreeRefreshCount);
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // Stored without a range check, unlike in unpack.
            iRet = srcBuf.readInt32(ref iCountOfLimitedItemKinds);
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // All 99 entries are loaded even when iCountOfLimitedItemKinds is smaller, e.g. 3.
            for (int i1 = 0; i1 < 99; ++i1)
            {
                iRet = this.astLimitBuyCountItemList[i1].load(ref srcBuf,cutVer);
                if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }


            iRet = srcBuf.readInt32(ref iFreePvpChallengeCount);
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref iIRechargeAmt);
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref iFreeGainTreasure);
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref iGuildWorshipCount);
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // Stored without a 0..20 check.
            iRet = srcBuf.readInt32(ref iCountOfVipPrivilege);
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // All 20 privilege text slots are loaded regardless of iCountOfVipPrivilege.
            for (int i1 = 0; i1 < 20; ++i1)
            {
                iRet = this.astVipPrivilegeTextList[i1].load(ref srcBuf,cutVer);
                if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }


            iRet = srcBuf.readInt32(ref iHeadImgBgType);
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref iTrialFightCountBuyLimit);
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // Stored without a 0..20 check before the final fixed-size array.
            iRet = srcBuf.readInt32(ref iFuncLimitBuyTotal);
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // All 20 slots are loaded regardless of iFuncLimitBuyTotal; after this loop the fixed
            // layout is complete.
            for (int i1 = 0; i1 < 20; ++i1)
            {
                iRet = this.astFuncLimitBuyList[i1].load(ref srcBuf,cutVer);
                if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }

            return iRet;
        }


        /// <summary>
        /// Builds the text in a fresh TdrVisualBuf and hands it back through buffer even when iRet
        /// is an error, so the string may end partway through the record.
        /// </summary>
        public TdrError.ErrorType visualize(ref String buffer, int indent, char separator)
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();
            TdrError.ErrorType iRet = this.visualize(ref destBuf, indent, separator);
            // Assigned unconditionally, unlike the buffer in the byte[] pack.
            buffer = destBuf.getVisualBuf();
            return iRet;
        }

        /// <summary>
        /// Prints each field with printVariable, using its bracketed name and a decimal format, in
        /// the same order as pack. For each array it prints only the first count entries. Count
        /// fields are range-checked as in pack, so a record whose count load left out of range
        /// fails here after that count has been printed.
        /// </summary>
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iVip_level]", "{0:d}", this.iVip_level);
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iLevel_reset_count]", "{0:d}", this.iLevel_reset_count);
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBuy_energy_count]", "{0:d}", this.iBuy_energy_count);
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iFree_archeology_count]", "{0:d}", this.iFree_archeology_count);
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iPay_archeology_count]", "{0:d}", this.iPay_archeology_count);
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iFree_alchemy_count]", "{0:d}", this.iFree_alchemy_count);
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iPay_alchemy_count]", "{0:d}", this.iPay_alchemy_count);
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iMop_Up_Free_Times]", "{0:d}", this.iMop_Up_Free_Times);
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iCrit_level]", "{0:d}", this.iCrit_level);
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // A count outside 0..5 ends the output here, so the fields after it are not printed.
            if (0 > this.iCrit_level)
            {
                return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }

            if (5< this.iCrit_level)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }

            // Only the first iCrit_level entries are shown, matching what pack would write.
            for (int i1 = 0; i1 < this.iCrit_level; ++i1)
            {
                // Slots are non-null after the constructor; a null slot is skipped with no header
                // or output but still uses up one iteration of the count.
                if (null != this.astSt_equip_probability_list[i1])
                {
                    // Header naming the array and the index i1, printed before the entry's own
                    // fields.
                    iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astSt_equip_probability_list]", i1, true);
                    if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
                    {
                        return iRet;
                    }
                       // A negative indent is passed down unchanged rather than incremented. For
                       // example, -1 stays -1 at every nesting level, while an indent of 2 becomes
                       // 3 for the entry's fields.
                       if (0 > indent) 
                    {
                        iRet = this.astSt_equip_probability_list[i1].visualize(ref destBuf, indent, separator);
                    } 
                    else 
                    {
                        iRet = this.astSt_equip_probability_list[i1].visualize(ref destBuf, indent+1, separator);
                    }
                    if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
                    {
                        return iRet;
                    }
                }
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iMaxMoneyRefreshCount]", "{0:d}", this.iMaxMoneyRefreshCount);
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iMaxFreeRefreshCount]", "{0:d}", this.iMaxFreeRefreshCount);
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iCountOfLimitedItemKinds]", "{0:d}", this.iCountOfLimitedItemKinds);
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            if (0 > this.iCountOfLimitedItemKinds)
            {
                return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }

            if (99< this.iCountOfLimitedItemKinds)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }

            // Shows the first iCountOfLimitedItemKinds of the 99 slots, using the same header and
            // indent rules as the probability list.
            for (int i1 = 0; i1 < this.iCountOfLimitedItemKinds; ++i1)
            {
                if (null != this.astLimitBuyCountItemList[i1])
                {
                    iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astLimitBuyCountItemList]", i1, true);
                    if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
                    {
                        return iRet;
                    }
                       if (0 > indent) 
                    {
                        iRet = this.astLimitBuyCountItemList[i1].visualize(ref destBuf, indent, separator);
                    } 
                    else 
                    {
                        iRet = this.astLimitBuyCountItemList[i1].visualize(ref destBuf, indent+1, separator);
                    }
                    if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
                    {
                        return iRet;
                    }
                }
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iFreePvpChallengeCount]", "{0:d}", this.iFreePvpChallengeCount);
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIRechargeAmt]", "{0:d}", this.iIRechargeAmt);
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iFreeGainTreasure]", "{0:d}", this.iFreeGainTreasure);
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iGuildWorshipCount]", "{0:d}", this.iGuildWorshipCount);
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iCountOfVipPrivilege]", "{0:d}", this.iCountOfVipPrivilege);
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            if (0 > this.iCountOfVipPrivilege)
            {
                return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }

            if (20< this.iCountOfVipPrivilege)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }

            // Shows the first iCountOfVipPrivilege entries, after the 0..20 check above.
            for (int i1 = 0; i1 < this.iCountOfVipPrivilege; ++i1)
            {
                if (null != this.astVipPrivilegeTextList[i1])
                {
                    iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astVipPrivilegeTextList]", i1, true);
                    if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
                    {
                        return iRet;
                    }
                       if (0 > indent) 
                    {
                        iRet = this.astVipPrivilegeTextList[i1].visualize(ref destBuf, indent, separator);
                    } 
                    else 
                    {
                        iRet = this.astVipPrivilegeTextList[i1].visualize(ref destBuf, indent+1, separator);
                    }
                    if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
                    {
                        return iRet;
                    }
                }
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iHeadImgBgType]", "{0:d}", this.iHeadImgBgType);
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iTrialFightCountBuyLimit]", "{0:d}", this.iTrialFightCountBuyLimit);
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iFuncLimitBuyTotal]", "{0:d}", this.iFuncLimitBuyTotal);
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            if (0 > this.iFuncLimitBuyTotal)
            {
                return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }

            if (20< this.iFuncLimitBuyTotal)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }

            // The last list printed; once it succeeds, iRet is TDR_NO_ERROR.
            for (int i1 = 0; i1 < this.iFuncLimitBuyTotal; ++i1)
            {
                if (null != this.astFuncLimitBuyList[i1])
                {
                    iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astFuncLimitBuyList]", i1, true);
                    if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
                    {
                        return iRet;
                    }
                       if (0 > indent) 
                    {
                        iRet = this.astFuncLimitBuyList[i1].visualize(ref destBuf, indent, separator);
                    } 
                    else 
                    {
                        iRet = this.astFuncLimitBuyList[i1].visualize(ref destBuf, indent+1, separator);
                    }
                    if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
                    {
                        return iRet;
                    }
                }
            }

            return iRet;
        }

        /// <summary>
        /// Wraps the first size bytes in a TdrReadBuf and returns whatever the TdrReadBuf overload
        /// returns.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref UInt32 sizeInfo)
        {
            // Rejects an empty array or a size larger than the array.
            if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
         TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
         TdrError.ErrorType iRet = this.getSizeInfo(srcBuf,ref sizeInfo);
         return iRet;
        }

        /// <summary>
        /// Returns TDR_ERR_HAVE_NOT_SET_SIZEINFO without reading srcBuf or assigning sizeInfo, so
        /// sizeInfo keeps the value the caller passed in, and the caller can get a record's length
        /// from usedSize of the byte[] unpack or load.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref UInt32 sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }
}
