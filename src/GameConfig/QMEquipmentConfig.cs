/*
 * Holds one equipment configuration record and converts it to and from bytes through the
 * tsf4g_tdr_csharp buffer types. pack and unpack use a length-checked layout in which each string
 * carries a four-byte size prefix and the source list carries only iSource_count entries. load
 * reads a fixed-width layout instead: 128 bytes per string and all five source slots. visualize
 * renders the record as labelled text. Every method stops at the first non-success TdrError code
 * and returns it unchanged, so a failed call can leave the buffer or fields partly written.
 */
namespace GameConfig
{
    using tsf4g_tdr_csharp;
    
    
    /// <summary>
    /// The methods after the fields all follow one field order, and the constructor must run first
    /// so that the string arrays and the five source slots exist before any read or write.
    /// </summary>
    public class QMEquipmentConfig : tsf4g_csharp_interface
    {
        
        /// <summary>
        /// The integer fields go to the wire in declaration order, but the two strings and the
        /// source list are placed between them. pack, unpack, load and visualize must all keep that
        /// order, or records become misaligned.
        /// </summary>
        public int iEquipment_id;
        
        public int iName;
        
        public int iEquip_quality;
        
        public int iSuit_id;
        
        public int iSub_type;
        
        public int iInit_attack;
        
        public int iInit_hp;
        
        public int iInit_phy_defense;
        
        public int iInit_magic_defense;
        
        public int iGrow_attack;
        
        public int iGrow_hp;
        
        public int iGrow_phy_defense;
        
        public int iGrow_magic_defense;
        
        /// <summary>
        /// Zero-terminated byte string in a 128-byte array. pack accepts at most 127 bytes before
        /// the terminator, and unpack accepts a stored size of at most 128 bytes, terminator
        /// included.
        /// </summary>
        public byte[] szIcon;
        
        public int iShow_id;
        
        /// <summary>
        /// Zero-terminated byte string with the same 128-byte limits and the same handling as
        /// szIcon.
        /// </summary>
        public byte[] szTrigger_effect;
        
        public int iIs_stack;
        
        public int iStack_count;
        
        public int iIs_only;
        
        public int iIs_sell;
        
        public int iMoney_type;
        
        public int iPrice_sale;
        
        public int iAssign_mark;
        
        public int iStars;
        
        /// <summary>
        /// Number of valid entries in astSource_item_list. pack, unpack and visualize reject values
        /// below 0 or above 5, and load reads it without any range check.
        /// </summary>
        public int iSource_count;
        
        /// <summary>
        /// Always five preallocated slots. Only the first iSource_count of them are packed,
        /// unpacked or shown, and load fills all five.
        /// </summary>
        public QMSourceItem[] astSource_item_list;
        
        public int iAltas_num;
        
        public int iEquip_descripe;
        
        /// <summary>
        /// Allocates both 128-byte string arrays and five QMSourceItem objects. unpack measures
        /// string sizes against GetLength(0), so the arrays must exist before it runs.
        /// </summary>
        public QMEquipmentConfig()
        {
            this.szIcon = new byte[128];
            this.szTrigger_effect = new byte[128];
            // The array length of 5 matches the upper bound checked against iSource_count and the
            // fixed loop count in load. These must change together.
            this.astSource_item_list = new QMSourceItem[5];
            for (int i = 0; (i < 5); i = (i + 1))
            {
                this.astSource_item_list[i] = new QMSourceItem();
            }
        }
        
        /// <summary>
        /// Lowest schema version this type accepts. After cutVer is normalised, any value below
        /// this makes pack, unpack and load fail.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        
        /// <summary>
        /// Version that replaces a cutVer of 0 or one above the current version. Both constants are
        /// 1, so cutVer 0, 1 or 7 all end up as 1.
        /// </summary>
        public static readonly uint CURRVERSION = 1;
        
        /// <summary>
        /// Does no initialisation and always returns TDR_NO_ERROR. Field defaults come from the
        /// constructor instead.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;
            return _error;
        }
        
        /// <summary>
        /// Packs into a caller byte array. buffer and usedSize are assigned only when packing
        /// succeeds, so on failure the caller's usedSize keeps its old value.
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            // Rejects a null array, an empty array, or a size larger than the array. For example,
            // size 300 with a 256-byte array returns TDR_ERR_INVALID_BUFFER_PARAMETER before any
            // bytes are written.
            if (((buffer == null) 
                        || ((buffer.GetLength(0) == 0) 
                        || (size > buffer.GetLength(0)))))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            // The write buffer is limited to the first size bytes of the caller array.
            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType _error = this.pack(ref destBuf, cutVer);
            if ((_error == TdrError.ErrorType.TDR_NO_ERROR))
            {
                // The array reference is taken back from the write buffer, so after a successful
                // call the caller sees the array the writer ended with.
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }
            return _error;
        }
        
        /// <summary>
        /// Writes every field in wire order, starting at the write buffer's current position. A
        /// nested call continues in the same buffer, which lets items in the source list share it.
        /// </summary>
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;
            // A cutVer of 0 means the latest version, and a request newer than CURRVERSION is also
            // reduced to CURRVERSION.
            if (((cutVer == 0) 
                        || (CURRVERSION < cutVer)))
            {
                cutVer = CURRVERSION;
            }
            // With both constants set to 1, normalisation always gives 1, so this branch is
            // reached only if BASEVERSION is raised.
            if ((BASEVERSION > cutVer))
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            // Each write is checked at once. The first failure, for example running out of space,
            // ends packing with that error and leaves the bytes already written in place.
            _error = destBuf.writeInt32(this.iEquipment_id);
            if ((_error != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return _error;
            }
            _error = destBuf.writeInt32(this.iName);
            if ((_error != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return _error;
            }
            _error = destBuf.writeInt32(this.iEquip_quality);
            if ((_error != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return _error;
            }
            _error = destBuf.writeInt32(this.iSuit_id);
            if ((_error != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return _error;
            }
            _error = destBuf.writeInt32(this.iSub_type);
            if ((_error != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return _error;
            }
            _error = destBuf.writeInt32(this.iInit_attack);
            if ((_error != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return _error;
            }
            _error = destBuf.writeInt32(this.iInit_hp);
            if ((_error != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return _error;
            }
            _error = destBuf.writeInt32(this.iInit_phy_defense);
            if ((_error != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return _error;
            }
            _error = destBuf.writeInt32(this.iInit_magic_defense);
            if ((_error != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return _error;
            }
            _error = destBuf.writeInt32(this.iGrow_attack);
            if ((_error != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return _error;
            }
            _error = destBuf.writeInt32(this.iGrow_hp);
            if ((_error != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return _error;
            }
            _error = destBuf.writeInt32(this.iGrow_phy_defense);
            if ((_error != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return _error;
            }
            _error = destBuf.writeInt32(this.iGrow_magic_defense);
            if ((_error != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return _error;
            }
            // Records where the four-byte size prefix for szIcon begins, so the real size can be
            // written there after the string.
            int szIcon_i = destBuf.getUsedSize();
            // Skips four bytes for the size prefix. The string's length is not known in wire terms
            // until the string and its terminator are written.
            _error = destBuf.reserve(4);
            if ((_error != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return _error;
            }
            // Start of the string body. The final size is measured from here, so the prefix itself
            // is not counted.
            int szIcon_iRefSize = destBuf.getUsedSize();
            // Counts bytes before the first zero in szIcon. That count is the number of content
            // bytes sent, and the rest of the 128-byte array is never written.
            int szIcon_iCapbaility = TdrTypeUtil.cstrlen(this.szIcon);
            // A count of 128 means no terminator was found within the array, and 127 is the
            // largest length that fits. Either case is refused before anything further is written.
            if ((szIcon_iCapbaility >= 128))
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
            // Writes only the content bytes. The terminator follows separately, so the wire string
            // always ends in exactly one zero.
            _error = destBuf.writeCString(this.szIcon, szIcon_iCapbaility);
            if ((_error != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return _error;
            }
            // Appends the terminating zero, which unpack requires as the string's last byte.
            _error = destBuf.writeUInt8(0);
            if ((_error != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return _error;
            }
            // Wire size covers content plus terminator. For an icon holding "abc", cstrlen gives
            // 3, four bytes are written, and the size is 4.
            int szIcon_iActualSize = (destBuf.getUsedSize() - szIcon_iRefSize);
            // Back-fills the reserved prefix at the recorded offset without moving the write
            // position, so writing continues after the string.
            _error = destBuf.writeUInt32(((uint)(szIcon_iActualSize)), szIcon_i);
            if ((_error != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return _error;
            }
            _error = destBuf.writeInt32(this.iShow_id);
            if ((_error != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return _error;
            }
            // szTrigger_effect uses the same reserve, write and back-fill steps as szIcon, with
            // its own offsets.
            int szTrigger_effect_i = destBuf.getUsedSize();
            _error = destBuf.reserve(4);
            if ((_error != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return _error;
            }
            int szTrigger_effect_iRefSize = destBuf.getUsedSize();
            int szTrigger_effect_iCapbaility = TdrTypeUtil.cstrlen(this.szTrigger_effect);
            if ((szTrigger_effect_iCapbaility >= 128))
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
            _error = destBuf.writeCString(this.szTrigger_effect, szTrigger_effect_iCapbaility);
            if ((_error != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return _error;
            }
            _error = destBuf.writeUInt8(0);
            if ((_error != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return _error;
            }
            int szTrigger_effect_iActualSize = (destBuf.getUsedSize() - szTrigger_effect_iRefSize);
            _error = destBuf.writeUInt32(((uint)(szTrigger_effect_iActualSize)), szTrigger_effect_i);
            if ((_error != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return _error;
            }
            _error = destBuf.writeInt32(this.iIs_stack);
            if ((_error != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return _error;
            }
            _error = destBuf.writeInt32(this.iStack_count);
            if ((_error != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return _error;
            }
            _error = destBuf.writeInt32(this.iIs_only);
            if ((_error != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return _error;
            }
            _error = destBuf.writeInt32(this.iIs_sell);
            if ((_error != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return _error;
            }
            _error = destBuf.writeInt32(this.iMoney_type);
            if ((_error != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return _error;
            }
            _error = destBuf.writeInt32(this.iPrice_sale);
            if ((_error != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return _error;
            }
            _error = destBuf.writeInt32(this.iAssign_mark);
            if ((_error != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return _error;
            }
            _error = destBuf.writeInt32(this.iStars);
            if ((_error != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return _error;
            }
            // The count is written before it is validated. On a bad count the error is returned
            // after these four bytes are already in the buffer.
            _error = destBuf.writeInt32(this.iSource_count);
            if ((_error != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return _error;
            }
            // A negative count is refused, so the loop below never runs with a meaningless bound.
            if ((0 > this.iSource_count))
            {
                return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }
            // A count above 5 would index past the five-slot array, so it is refused.
            if ((5 < this.iSource_count))
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            // Only the first iSource_count items go to the wire. For a count of 2, slots 0 and 1
            // are packed and slots 2 to 4 are left out.
            for (int i = 0; (i < this.iSource_count); i = (i + 1))
            {
                _error = this.astSource_item_list[i].pack(ref destBuf, cutVer);
                if ((_error != TdrError.ErrorType.TDR_NO_ERROR))
                {
                    return _error;
                }
            }
            // The last two integers follow the variable-length list, so where they sit depends on
            // how many items were packed.
            _error = destBuf.writeInt32(this.iAltas_num);
            if ((_error != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return _error;
            }
            _error = destBuf.writeInt32(this.iEquip_descripe);
            if ((_error != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return _error;
            }
            return _error;
        }
        
        /// <summary>
        /// Unpacks from a caller byte array. Unlike pack, usedSize is set even when unpacking
        /// fails, and then it shows how far reading got.
        /// </summary>
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (((buffer == null) 
                        || ((buffer.GetLength(0) == 0) 
                        || (size > buffer.GetLength(0)))))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType _error = this.unpack(ref srcBuf, cutVer);
            // Reports the bytes consumed from the start of the array, whatever error is returned.
            usedSize = srcBuf.getUsedSize();
            return _error;
        }
        
        /// <summary>
        /// Reads fields in the order pack writes them and overwrites this object's fields as it
        /// goes. A failure partway leaves the earlier fields updated and the later ones unchanged.
        /// </summary>
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;
            if (((cutVer == 0) 
                        || (CURRVERSION < cutVer)))
            {
                cutVer = CURRVERSION;
            }
            if ((BASEVERSION > cutVer))
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            // Each read is checked, and any failure, such as a short buffer, stops unpacking at
            // once.
            _error = srcBuf.readInt32(ref this.iEquipment_id);
            if ((_error != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return _error;
            }
            _error = srcBuf.readInt32(ref this.iName);
            if ((_error != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return _error;
            }
            _error = srcBuf.readInt32(ref this.iEquip_quality);
            if ((_error != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return _error;
            }
            _error = srcBuf.readInt32(ref this.iSuit_id);
            if ((_error != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return _error;
            }
            _error = srcBuf.readInt32(ref this.iSub_type);
            if ((_error != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return _error;
            }
            _error = srcBuf.readInt32(ref this.iInit_attack);
            if ((_error != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return _error;
            }
            _error = srcBuf.readInt32(ref this.iInit_hp);
            if ((_error != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return _error;
            }
            _error = srcBuf.readInt32(ref this.iInit_phy_defense);
            if ((_error != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return _error;
            }
            _error = srcBuf.readInt32(ref this.iInit_magic_defense);
            if ((_error != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return _error;
            }
            _error = srcBuf.readInt32(ref this.iGrow_attack);
            if ((_error != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return _error;
            }
            _error = srcBuf.readInt32(ref this.iGrow_hp);
            if ((_error != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return _error;
            }
            _error = srcBuf.readInt32(ref this.iGrow_phy_defense);
            if ((_error != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return _error;
            }
            _error = srcBuf.readInt32(ref this.iGrow_magic_defense);
            if ((_error != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return _error;
            }
            // Reads the szIcon size prefix that pack back-filled. It counts the content bytes plus
            // one terminator.
            uint szIcon_iRefBufLen = 0;
            _error = srcBuf.readUInt32(ref szIcon_iRefBufLen);
            if ((_error != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return _error;
            }
            else if (((int)(szIcon_iRefBufLen) > srcBuf.getLeftSize()))
            {
                // A size larger than the remaining input is refused before any string bytes are
                // read.
                return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            }
            else if (((int)(szIcon_iRefBufLen) > this.szIcon.GetLength(0)))
            {
                // A size over 128 would overflow the fixed array, so it is refused.
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
            else if ((1 > szIcon_iRefBufLen))
            {
                // A size of 0 leaves no room for the terminator that the next checks need, so it
                // is refused.
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
            }
            // Copies exactly the prefixed number of bytes into the start of szIcon. Bytes past
            // that point keep whatever they held before.
            _error = srcBuf.readCString(ref this.szIcon, ((int)(szIcon_iRefBufLen)));
            if ((_error != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return _error;
            }
            // The last copied byte must be zero. For size 4 the bytes "abcd" fail here, while
            // "abc" followed by a zero passes.
            if ((this.szIcon[(((int)(szIcon_iRefBufLen)) 
                        - 1)] != 0))
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            // The first zero must be the last byte. For size 4 the bytes "ab", zero, zero give a
            // length of 2 plus 1, which is 3, so the size does not match and the string is
            // refused.
            int szIcon_iRefBufLenCmp2 = (TdrTypeUtil.cstrlen(this.szIcon) + 1);
            if ((szIcon_iRefBufLen != szIcon_iRefBufLenCmp2))
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            _error = srcBuf.readInt32(ref this.iShow_id);
            if ((_error != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return _error;
            }
            // szTrigger_effect goes through the same prefix, bounds, terminator and length-match
            // checks as szIcon.
            uint szTrigger_effect_iRefBufLen = 0;
            _error = srcBuf.readUInt32(ref szTrigger_effect_iRefBufLen);
            if ((_error != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return _error;
            }
            else if (((int)(szTrigger_effect_iRefBufLen) > srcBuf.getLeftSize()))
            {
                return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            }
            else if (((int)(szTrigger_effect_iRefBufLen) > this.szTrigger_effect.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
            else if ((1 > szTrigger_effect_iRefBufLen))
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
            }
            _error = srcBuf.readCString(ref this.szTrigger_effect, ((int)(szTrigger_effect_iRefBufLen)));
            if ((_error != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return _error;
            }
            if ((this.szTrigger_effect[(((int)(szTrigger_effect_iRefBufLen)) 
                        - 1)] != 0))
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            int szTrigger_effect_iRefBufLenCmp2 = (TdrTypeUtil.cstrlen(this.szTrigger_effect) + 1);
            if ((szTrigger_effect_iRefBufLen != szTrigger_effect_iRefBufLenCmp2))
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            _error = srcBuf.readInt32(ref this.iIs_stack);
            if ((_error != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return _error;
            }
            _error = srcBuf.readInt32(ref this.iStack_count);
            if ((_error != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return _error;
            }
            _error = srcBuf.readInt32(ref this.iIs_only);
            if ((_error != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return _error;
            }
            _error = srcBuf.readInt32(ref this.iIs_sell);
            if ((_error != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return _error;
            }
            _error = srcBuf.readInt32(ref this.iMoney_type);
            if ((_error != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return _error;
            }
            _error = srcBuf.readInt32(ref this.iPrice_sale);
            if ((_error != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return _error;
            }
            _error = srcBuf.readInt32(ref this.iAssign_mark);
            if ((_error != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return _error;
            }
            _error = srcBuf.readInt32(ref this.iStars);
            if ((_error != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return _error;
            }
            // The count is stored in the field before it is validated, so a bad count stays in
            // iSource_count after the error returns.
            _error = srcBuf.readInt32(ref this.iSource_count);
            if ((_error != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return _error;
            }
            // Applies the same 0 to 5 range as pack, so the loop never steps outside the five
            // slots.
            if ((0 > this.iSource_count))
            {
                return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }
            if ((5 < this.iSource_count))
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            // Fills only the first iSource_count slots. The remaining slots keep their earlier
            // contents.
            for (int i = 0; (i < this.iSource_count); i = (i + 1))
            {
                _error = this.astSource_item_list[i].unpack(ref srcBuf, cutVer);
                if ((_error != TdrError.ErrorType.TDR_NO_ERROR))
                {
                    return _error;
                }
            }
            _error = srcBuf.readInt32(ref this.iAltas_num);
            if ((_error != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return _error;
            }
            _error = srcBuf.readInt32(ref this.iEquip_descripe);
            if ((_error != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return _error;
            }
            return _error;
        }
        
        /// <summary>
        /// Loads from a caller byte array using the fixed-width layout. It checks the array the
        /// same way unpack does and sets usedSize even when loading fails.
        /// </summary>
        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (((buffer == null) 
                        || ((buffer.GetLength(0) == 0) 
                        || (size > buffer.GetLength(0)))))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType _error = this.load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return _error;
        }
        
        /// <summary>
        /// Reads the fixed-width layout. There are no size prefixes, each string takes 128 bytes,
        /// and all five source slots are read. This layout differs from the one pack writes.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            // Called on the read buffer before any field is read, so every integer read below is
            // affected by this buffer setting.
            srcBuf.disableEndian();
            TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;
            if (((cutVer == 0) 
                        || (CURRVERSION < cutVer)))
            {
                cutVer = CURRVERSION;
            }
            if ((BASEVERSION > cutVer))
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            _error = srcBuf.readInt32(ref this.iEquipment_id);
            if ((_error != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return _error;
            }
            _error = srcBuf.readInt32(ref this.iName);
            if ((_error != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return _error;
            }
            _error = srcBuf.readInt32(ref this.iEquip_quality);
            if ((_error != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return _error;
            }
            _error = srcBuf.readInt32(ref this.iSuit_id);
            if ((_error != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return _error;
            }
            _error = srcBuf.readInt32(ref this.iSub_type);
            if ((_error != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return _error;
            }
            _error = srcBuf.readInt32(ref this.iInit_attack);
            if ((_error != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return _error;
            }
            _error = srcBuf.readInt32(ref this.iInit_hp);
            if ((_error != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return _error;
            }
            _error = srcBuf.readInt32(ref this.iInit_phy_defense);
            if ((_error != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return _error;
            }
            _error = srcBuf.readInt32(ref this.iInit_magic_defense);
            if ((_error != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return _error;
            }
            _error = srcBuf.readInt32(ref this.iGrow_attack);
            if ((_error != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return _error;
            }
            _error = srcBuf.readInt32(ref this.iGrow_hp);
            if ((_error != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return _error;
            }
            _error = srcBuf.readInt32(ref this.iGrow_phy_defense);
            if ((_error != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return _error;
            }
            _error = srcBuf.readInt32(ref this.iGrow_magic_defense);
            if ((_error != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return _error;
            }
            // A string always takes 128 bytes in this layout, the same as the array size, whatever
            // its content length.
            int szIcon_Num = 128;
            // Unlike unpack, there is no terminator check or length-match check here. The full 128
            // bytes are copied as they are.
            _error = srcBuf.readCString(ref this.szIcon, szIcon_Num);
            if ((_error != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return _error;
            }
            _error = srcBuf.readInt32(ref this.iShow_id);
            if ((_error != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return _error;
            }
            // Same fixed 128-byte width as szIcon.
            int szTrigger_effect_Num = 128;
            _error = srcBuf.readCString(ref this.szTrigger_effect, szTrigger_effect_Num);
            if ((_error != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return _error;
            }
            _error = srcBuf.readInt32(ref this.iIs_stack);
            if ((_error != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return _error;
            }
            _error = srcBuf.readInt32(ref this.iStack_count);
            if ((_error != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return _error;
            }
            _error = srcBuf.readInt32(ref this.iIs_only);
            if ((_error != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return _error;
            }
            _error = srcBuf.readInt32(ref this.iIs_sell);
            if ((_error != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return _error;
            }
            _error = srcBuf.readInt32(ref this.iMoney_type);
            if ((_error != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return _error;
            }
            _error = srcBuf.readInt32(ref this.iPrice_sale);
            if ((_error != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return _error;
            }
            _error = srcBuf.readInt32(ref this.iAssign_mark);
            if ((_error != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return _error;
            }
            _error = srcBuf.readInt32(ref this.iStars);
            if ((_error != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return _error;
            }
            // The count is read but not range-checked, and it does not control the loop below.
            _error = srcBuf.readInt32(ref this.iSource_count);
            if ((_error != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return _error;
            }
            // Always loads five source items, whatever iSource_count holds. The layout therefore
            // has a fixed size, and the last two integers always sit after five items.
            for (int i = 0; (i < 5); i = (i + 1))
            {
                _error = this.astSource_item_list[i].load(ref srcBuf, cutVer);
                if ((_error != TdrError.ErrorType.TDR_NO_ERROR))
                {
                    return _error;
                }
            }
            _error = srcBuf.readInt32(ref this.iAltas_num);
            if ((_error != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return _error;
            }
            _error = srcBuf.readInt32(ref this.iEquip_descripe);
            if ((_error != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return _error;
            }
            return _error;
        }
        
        /// <summary>
        /// Renders into a new text buffer and returns the text through buffer. buffer is assigned
        /// even when an error stops rendering partway, so it can hold partial output.
        /// </summary>
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();
            TdrError.ErrorType _error = this.visualize(ref destBuf, indent, separator);
            // Whatever text was produced before any failure is returned.
            buffer = destBuf.getVisualBuf();
            return _error;
        }
        
        /// <summary>
        /// Writes one labelled line per field through TdrBufUtil, in wire order, using the given
        /// indent and separator.
        /// </summary>
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;
            // Integer fields use the "{0:d}" format, so values print as plain decimal numbers.
            _error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iEquipment_id]", "{0:d}", this.iEquipment_id);
            if ((_error != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return _error;
            }
            _error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iName]", "{0:d}", this.iName);
            if ((_error != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return _error;
            }
            _error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iEquip_quality]", "{0:d}", this.iEquip_quality);
            if ((_error != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return _error;
            }
            _error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iSuit_id]", "{0:d}", this.iSuit_id);
            if ((_error != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return _error;
            }
            _error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iSub_type]", "{0:d}", this.iSub_type);
            if ((_error != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return _error;
            }
            _error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iInit_attack]", "{0:d}", this.iInit_attack);
            if ((_error != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return _error;
            }
            _error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iInit_hp]", "{0:d}", this.iInit_hp);
            if ((_error != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return _error;
            }
            _error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iInit_phy_defense]", "{0:d}", this.iInit_phy_defense);
            if ((_error != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return _error;
            }
            _error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iInit_magic_defense]", "{0:d}", this.iInit_magic_defense);
            if ((_error != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return _error;
            }
            _error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iGrow_attack]", "{0:d}", this.iGrow_attack);
            if ((_error != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return _error;
            }
            _error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iGrow_hp]", "{0:d}", this.iGrow_hp);
            if ((_error != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return _error;
            }
            _error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iGrow_phy_defense]", "{0:d}", this.iGrow_phy_defense);
            if ((_error != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return _error;
            }
            _error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iGrow_magic_defense]", "{0:d}", this.iGrow_magic_defense);
            if ((_error != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return _error;
            }
            // Strings are printed from the byte arrays through printString. How the bytes become
            // text is left to that helper.
            _error = TdrBufUtil.printString(ref destBuf, indent, separator, "[szIcon]", this.szIcon);
            if ((_error != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return _error;
            }
            _error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iShow_id]", "{0:d}", this.iShow_id);
            if ((_error != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return _error;
            }
            _error = TdrBufUtil.printString(ref destBuf, indent, separator, "[szTrigger_effect]", this.szTrigger_effect);
            if ((_error != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return _error;
            }
            _error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIs_stack]", "{0:d}", this.iIs_stack);
            if ((_error != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return _error;
            }
            _error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iStack_count]", "{0:d}", this.iStack_count);
            if ((_error != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return _error;
            }
            _error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIs_only]", "{0:d}", this.iIs_only);
            if ((_error != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return _error;
            }
            _error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIs_sell]", "{0:d}", this.iIs_sell);
            if ((_error != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return _error;
            }
            _error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iMoney_type]", "{0:d}", this.iMoney_type);
            if ((_error != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return _error;
            }
            _error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iPrice_sale]", "{0:d}", this.iPrice_sale);
            if ((_error != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return _error;
            }
            _error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iAssign_mark]", "{0:d}", this.iAssign_mark);
            if ((_error != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return _error;
            }
            _error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iStars]", "{0:d}", this.iStars);
            if ((_error != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return _error;
            }
            // The count is printed before it is validated, so an out-of-range value still appears
            // in the output before the error returns.
            _error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iSource_count]", "{0:d}", this.iSource_count);
            if ((_error != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return _error;
            }
            // Applies the same 0 to 5 range as pack and unpack, so item indexing stays within the
            // five slots.
            if ((0 > this.iSource_count))
            {
                return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }
            if ((5 < this.iSource_count))
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            // Shows only the first iSource_count items, each under an indexed heading.
            for (int i = 0; (i < this.iSource_count); i = (i + 1))
            {
                // A null slot is skipped silently, with no heading printed.
                if ((this.astSource_item_list[i] != null))
                {
                    _error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astSource_item_list]", i, true);
                    if ((_error != TdrError.ErrorType.TDR_NO_ERROR))
                    {
                        return _error;
                    }
                    // A negative indent is passed to the item unchanged. Otherwise the item is
                    // indented one level deeper, so indent 2 gives its lines indent 3.
                    if ((0 > indent))
                    {
                        _error = this.astSource_item_list[i].visualize(ref destBuf, indent, separator);
                    }
                    else
                    {
                        _error = this.astSource_item_list[i].visualize(ref destBuf, (indent + 1), separator);
                    }
                    if ((_error != TdrError.ErrorType.TDR_NO_ERROR))
                    {
                        return _error;
                    }
                }
            }
            _error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iAltas_num]", "{0:d}", this.iAltas_num);
            if ((_error != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return _error;
            }
            _error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iEquip_descripe]", "{0:d}", this.iEquip_descripe);
            if ((_error != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return _error;
            }
            return _error;
        }
        
        /// <summary>
        /// Checks the array for being empty or shorter than size, then hands a read buffer to the
        /// overload below. Its result is therefore the same no matter what the array contains.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            if (((buffer.GetLength(0) == 0) 
                        || (size > buffer.GetLength(0))))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType _error = this.getSizeInfo(srcBuf, ref sizeInfo);
            return _error;
        }
        
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            // This type defines no size-information field, so the query always fails with
            // TDR_ERR_HAVE_NOT_SET_SIZEINFO and sizeInfo is never assigned.
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }
}
