/*
 * Holds one jewelry configuration record and moves it between its public fields and TDR byte
 * buffers in two layouts. pack writes a compact layout that unpack reads back: the counted arrays
 * carry only as many elements as their counts say, and the icon string is prefixed with its byte
 * length. load reads a fixed layout instead, with every array slot present and the icon taking a
 * flat 128 bytes. visualize prints the same fields as labelled text. All four walk the fields in
 * one shared order, so a field added, moved or resized must be changed in each of them and in the
 * constructor's array sizes.
 */
using GameConfig;
using tsf4g_tdr_csharp;
//===================================================
//注意：该文件由TSF4G TDR工具根据tdr元数据自动生成。
//====================================================
namespace GameConfig
{
	//珠宝
	public class QMJewelryConfig: tsf4g_csharp_interface
	{
		/// <summary>
		/// pack, unpack and load clamp cutVer into BASEVERSION..CURRVERSION. With both at 1, an
		/// incoming 0, 1 or 5 always ends up as 1, so the cut-version-too-small branch is not
		/// reached with these values.
		/// </summary>
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;

		/// <summary>
		/// Every array slot is filled with a fresh object, so pack, unpack and load can index any
		/// slot up to capacity without a null check. The counts start at 0, so a new record packs
		/// no list elements until the counts are set.
		/// </summary>
		public QMJewelryConfig()
		{
			// The capacity of 8 matches the upper bound checked for iInit_attribute_count in pack,
			// unpack and visualize, and the fixed loop length in load.
			astInit_attribute_list = new AttributeItem[8];
			for(int i = 0; i < 8; i++)
			{
				astInit_attribute_list[i] = new AttributeItem();
			}
			// The capacity of 8 here matches the bound on iStrengthen_attribute_count used
			// throughout the class.
			astStrengthen_attribute_list = new StrengthenUnlockAttributeItem[8];
			for(int i = 0; i < 8; i++)
			{
				astStrengthen_attribute_list[i] = new StrengthenUnlockAttributeItem();
			}
			// The icon is a zero-terminated byte string in a fixed 128-byte field. pack refuses a
			// string of 128 or more characters, because the terminator must still fit inside the
			// field.
			szIcon = new byte[128];
			// The capacity of 5 matches the bound on iSource_count and the fixed loop of 5 in
			// load.
			astSource_item_list = new QMSourceItem[5];
			for(int i = 0; i < 5; i++)
			{
				astSource_item_list[i] = new QMSourceItem();
			}
		}

		/// <summary>
		/// construct does no work and returns success; the record keeps whatever the constructor
		/// and any earlier assignments left in it.
		/// </summary>
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			return ret;
		}

		///
		///自定义包装打包函数pack
		///
		///@param [in,out] buffer 存储的目标buffer，根据CycleFlag指定“尾部追加”或者“循环覆盖”的方式
		///@param [in] size 打包后的缓冲区大小
		///@param [out] usedSize 打包后的缓冲区字节数
		///@param [in] cutVer 版本裁剪信息
		///
		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			// The buffer is rejected when it is null or empty, or when size claims more bytes than
			// the array holds. A size smaller than the array is accepted.
			if(buffer == null || buffer.GetLength(0) == 0||size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
			TdrError.ErrorType ret = pack(ref destBuf, cutVer);
			if(ret== TdrError.ErrorType.TDR_NO_ERROR)
			{
				// buffer and usedSize are written back only when packing succeeds. On any error
				// the caller's usedSize is left as it was passed in.
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}
			return ret;
		}
		///
		///自定义包装打包函数pack
		///
		///@param [in,out] destBuf 存储的目标buffer，根据CycleFlag指定“尾部追加”或者“循环覆盖”的方式
		///@param [in] cutVer 版本裁剪信息
		///
		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			// Example: a cutVer of 0 or 5 becomes 1, and a cutVer of 1 stays 1. The clamped value
			// is then handed to every nested element's pack.
			if(cutVer == 0 || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			if(BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			// Each scalar is written as a 32-bit int in declaration order, and each write stops
			// the method on its first error. That order must match unpack and load byte for byte.
			ret = destBuf.writeInt32(iJewelry_id);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = destBuf.writeInt32(iName);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = destBuf.writeInt32(iJewelry_quality);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = destBuf.writeInt32(iSub_type);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = destBuf.writeInt32(iIs_special);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			// The count is written before it is range-checked. A bad count therefore returns an
			// error after its four bytes are already in destBuf.
			ret = destBuf.writeInt32(iInit_attribute_count);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			// The count must lie between 0 and 8. For example, a count of 9 returns
			// TDR_ERR_REFER_SURPASS_COUNT before any attribute is written.
			if(0 > iInit_attribute_count)
			{
				return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
			}
			if(8 < iInit_attribute_count)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
			int i = 0;
			// Only the first iInit_attribute_count slots are packed. Slots beyond the count are
			// not written, whatever they hold.
			for(i = 0; i < iInit_attribute_count; i++)
			{
				ret = astInit_attribute_list[i].pack(ref destBuf, cutVer);
				if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return ret;
				}
			}
			ret = destBuf.writeInt32(iGrow_attribute_type);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = destBuf.writeInt32(iGrow_attribute_value);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			// The strengthen list follows the same rule: the count is written first, then checked
			// against 0..8, then that many elements are packed.
			ret = destBuf.writeInt32(iStrengthen_attribute_count);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			if(0 > iStrengthen_attribute_count)
			{
				return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
			}
			if(8 < iStrengthen_attribute_count)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
			for(i = 0; i < iStrengthen_attribute_count; i++)
			{
				ret = astStrengthen_attribute_list[i].pack(ref destBuf, cutVer);
				if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return ret;
				}
			}
			// The icon is written as a 4-byte length followed by the string bytes. Since the
			// length is known only after the bytes are written, a uint placeholder is reserved
			// first at offset ilPos and filled in afterwards.
			int ilPos, iStrlen, iStrlenPos, iCurDataPos;
			ilPos = destBuf.getUsedSize();
			ret = destBuf.reserve(sizeof(uint));
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			iCurDataPos = destBuf.getUsedSize();
			// Checking against 128 leaves room for the terminator byte inside the field. For
			// example, a 127-character icon takes 128 bytes once the terminator is added and is
			// accepted, while 128 characters returns TDR_ERR_STR_LEN_TOO_BIG.
			iStrlen = TdrTypeUtil.cstrlen(szIcon);
			if(iStrlen >= 128)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}

			ret = destBuf.writeCString(szIcon, iStrlen);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			// The terminator is written explicitly, so the stored length counts it and unpack can
			// check that the last byte is zero.
			ret = destBuf.writeUInt8(0);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			// The length is measured as the bytes written since iCurDataPos, that is, the string
			// plus its terminator. For the icon "abc" this gives 3 + 1 = 4.
			iStrlen = destBuf.getUsedSize() - iCurDataPos;
			iStrlenPos = ilPos;
			// The position overload writes into the reserved placeholder at iStrlenPos. It
			// overwrites the reserved bytes in place and does not append at the end of the buffer.
			ret = destBuf.writeUInt32((uint)iStrlen, iStrlenPos);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = destBuf.writeInt32(iIs_stack);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = destBuf.writeInt32(iStack_count);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = destBuf.writeInt32(iIs_only);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = destBuf.writeInt32(iIs_sell);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = destBuf.writeInt32(iMoney_type);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = destBuf.writeInt32(iPrice_sale);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = destBuf.writeInt32(iAssign_mark);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = destBuf.writeInt32(iStars);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			// The source list uses a smaller bound: its count is written first, then checked
			// against 0..5, and only that many items are packed.
			ret = destBuf.writeInt32(iSource_count);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			if(0 > iSource_count)
			{
				return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
			}
			if(5 < iSource_count)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
			for(i = 0; i < iSource_count; i++)
			{
				ret = astSource_item_list[i].pack(ref destBuf, cutVer);
				if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return ret;
				}
			}
			ret = destBuf.writeInt32(iAtlas_num);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = destBuf.writeInt32(iJewelry_descripe);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return ret;
		}

		///
		///自定义包装解包函数unpack
		///
		///@param [in,out] buffer 需要解包的错误缓冲区
		///@param [in] size 解包的缓冲区大小
		///@param [out] usedSize 解包后的缓冲区尺寸
		///@param [in] cutVer 版本裁剪信息
		///
		public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			// Unlike pack, usedSize is set even when unpacking fails. It then reports how far
			// reading got before the error.
			if(buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType ret = unpack(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			return ret;
		}

		///
		///自定义包装解包函数unpack
		///
		///@param [in,out] srcBuf 需要解包的错误缓冲区
		///@param [in] cutVer 版本裁剪信息
		///
		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			// The same clamp as in pack is applied, so pack and unpack agree on the version handed
			// to nested elements.
			if(cutVer == 0 || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			if(BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			// Fields are overwritten as they are read. If an error occurs midway, the record is
			// left holding a mix of new and old values.
			ret = srcBuf.readInt32(ref iJewelry_id);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = srcBuf.readInt32(ref iName);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = srcBuf.readInt32(ref iJewelry_quality);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = srcBuf.readInt32(ref iSub_type);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = srcBuf.readInt32(ref iIs_special);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			// The count is range-checked only after it has been stored. A rejected count therefore
			// remains in the field once the error is returned.
			ret = srcBuf.readInt32(ref iInit_attribute_count);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			if(0 > iInit_attribute_count)
			{
				return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
			}
			if(8 < iInit_attribute_count)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}

			int i = 0;
			// Only the first count slots are refilled from the buffer. Higher slots keep whatever
			// they held before.
			for(i = 0; i < iInit_attribute_count; i++)
			{
				ret = astInit_attribute_list[i].unpack(ref srcBuf, cutVer);
				if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return ret;
				}
			}
			ret = srcBuf.readInt32(ref iGrow_attribute_type);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = srcBuf.readInt32(ref iGrow_attribute_value);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = srcBuf.readInt32(ref iStrengthen_attribute_count);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			if(0 > iStrengthen_attribute_count)
			{
				return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
			}
			if(8 < iStrengthen_attribute_count)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}

			for(i = 0; i < iStrengthen_attribute_count; i++)
			{
				ret = astStrengthen_attribute_list[i].unpack(ref srcBuf, cutVer);
				if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return ret;
				}
			}
			// The icon is read back as its 4-byte length, which includes the terminator, followed
			// by that many bytes. The checks ensure the length fits in the data that remains, fits
			// in the 128-byte field, and is at least 1 so a terminator exists.
			uint iStrLen = 0;
		
			ret = srcBuf.readUInt32(ref iStrLen);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			if(iStrLen > srcBuf.getLeftSize())
			{
				return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
			}
			if(iStrLen > szIcon.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
			if(iStrLen < 1)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
			}
			ret = srcBuf.readCString(ref szIcon, (int)iStrLen);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			// The last byte read must be the terminator written by pack. Any other value means the
			// stored length and the string disagree.
			if(szIcon[iStrLen - 1] != 0)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}
			// The length must also equal the string length plus one. This fails when an earlier
			// zero ends the string too soon: a stored length of 4 with the bytes "ab", zero, zero
			// gives cstrlen 2, so 2 + 1 = 3 does not match 4.
			int iCurLen = TdrTypeUtil.cstrlen(szIcon) + 1;
			if(iStrLen != iCurLen)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}
			ret = srcBuf.readInt32(ref iIs_stack);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = srcBuf.readInt32(ref iStack_count);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = srcBuf.readInt32(ref iIs_only);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = srcBuf.readInt32(ref iIs_sell);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = srcBuf.readInt32(ref iMoney_type);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = srcBuf.readInt32(ref iPrice_sale);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = srcBuf.readInt32(ref iAssign_mark);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = srcBuf.readInt32(ref iStars);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = srcBuf.readInt32(ref iSource_count);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			// The source count is checked against the same 0..5 bound that pack applies.
			if(0 > iSource_count)
			{
				return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
			}
			if(5 < iSource_count)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}

			for(i = 0; i < iSource_count; i++)
			{
				ret = astSource_item_list[i].unpack(ref srcBuf, cutVer);
				if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return ret;
				}
			}
			ret = srcBuf.readInt32(ref iAtlas_num);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = srcBuf.readInt32(ref iJewelry_descripe);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return ret;
		}

		/// <summary>
		/// usedSize is set whether or not loading succeeds, the same as in the unpack wrapper.
		/// </summary>
		public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if(buffer == null || buffer.GetLength(0) == 0||size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType ret = load(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			return ret;
		}
		
		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
		{
			// The buffer's byte-order handling is switched off before any read. Because srcBuf is
			// passed by ref, the change remains on the caller's buffer after return.
			srcBuf.disableEndian();
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if(cutVer == 0 || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			if(BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			ret = srcBuf.readInt32(ref iJewelry_id);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = srcBuf.readInt32(ref iName);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = srcBuf.readInt32(ref iJewelry_quality);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = srcBuf.readInt32(ref iSub_type);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = srcBuf.readInt32(ref iIs_special);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			// In load the counts are read but not range-checked. A negative or oversized count is
			// kept as read.
			ret = srcBuf.readInt32(ref iInit_attribute_count);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			int i = 0;
			// The fixed layout carries all 8 slots whatever the count says. A count of 2 still
			// consumes 8 AttributeItem loads, so the byte positions of later fields never depend
			// on the counts.
			for(i = 0; i < 8; i++)
			{
				ret = astInit_attribute_list[i].load(ref srcBuf, cutVer);
				if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return ret;
				}
			}
			ret = srcBuf.readInt32(ref iGrow_attribute_type);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = srcBuf.readInt32(ref iGrow_attribute_value);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = srcBuf.readInt32(ref iStrengthen_attribute_count);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			// All 8 strengthen slots are loaded, again independent of iStrengthen_attribute_count.
			for(i = 0; i < 8; i++)
			{
				ret = astStrengthen_attribute_list[i].load(ref srcBuf, cutVer);
				if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return ret;
				}
			}
			// The icon occupies a flat 128 bytes here. There is no length prefix, and unlike
			// unpack there is no terminator or length-conflict check.
			int iStrLen;
			iStrLen = 128;
			ret = srcBuf.readCString(ref szIcon, iStrLen);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = srcBuf.readInt32(ref iIs_stack);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = srcBuf.readInt32(ref iStack_count);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = srcBuf.readInt32(ref iIs_only);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = srcBuf.readInt32(ref iIs_sell);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = srcBuf.readInt32(ref iMoney_type);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = srcBuf.readInt32(ref iPrice_sale);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = srcBuf.readInt32(ref iAssign_mark);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = srcBuf.readInt32(ref iStars);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = srcBuf.readInt32(ref iSource_count);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			// All 5 source slots are loaded regardless of iSource_count.
			for(i = 0; i < 5; i++)
			{
				ret = astSource_item_list[i].load(ref srcBuf, cutVer);
				if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return ret;
				}
			}
			ret = srcBuf.readInt32(ref iAtlas_num);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = srcBuf.readInt32(ref iJewelry_descripe);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return ret;
		}

		/// <summary>
		/// A fresh text buffer is built on each call, and its text is returned through buffer even
		/// when visualizing fails partway.
		/// </summary>
		public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
			TdrVisualBuf destBuf = new TdrVisualBuf();
			TdrError.ErrorType ret = visualize(ref destBuf, indent, separator);
			buffer = destBuf.getVisualBuf();
			return ret;
		}
		
		
		
		/// <summary>
		/// One labelled line is printed per field, in the same order that pack uses. The counts are
		/// range-checked just as pack checks them, so a bad count stops output at that point with
		/// an error.
		/// </summary>
		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iJewelry_id]", "{0:d}", iJewelry_id);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iName]", "{0:d}", iName);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iJewelry_quality]", "{0:d}", iJewelry_quality);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iSub_type]", "{0:d}", iSub_type);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIs_special]", "{0:d}", iIs_special);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iInit_attribute_count]", "{0:d}", iInit_attribute_count);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			if(0 > iInit_attribute_count)
			{
				return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
			}
			if(8 < iInit_attribute_count)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}

			// Only the first count slots are printed, and null slots are skipped. Each element is
			// preceded by a header line that carries its index.
			for (int i=0;i< iInit_attribute_count; ++i)
			{
				if(astInit_attribute_list[i] == null)
				{
					continue;
				}
				ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astInit_attribute_list]", i, true);
				if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return ret;
				}
				// A negative indent is passed down unchanged. A non-negative indent is increased
				// by one, so nested elements print one level deeper.
				if(0 > indent)
				{
					ret = astInit_attribute_list[i].visualize(ref destBuf, indent, separator);
				}
				else
				{
					ret = astInit_attribute_list[i].visualize(ref destBuf, indent+1, separator);
				}
				if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return ret;
				}
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iGrow_attribute_type]", "{0:d}", iGrow_attribute_type);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iGrow_attribute_value]", "{0:d}", iGrow_attribute_value);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iStrengthen_attribute_count]", "{0:d}", iStrengthen_attribute_count);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			if(0 > iStrengthen_attribute_count)
			{
				return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
			}
			if(8 < iStrengthen_attribute_count)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}

			for (int i=0;i< iStrengthen_attribute_count; ++i)
			{
				if(astStrengthen_attribute_list[i] == null)
				{
					continue;
				}
				ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astStrengthen_attribute_list]", i, true);
				if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return ret;
				}
				if(0 > indent)
				{
					ret = astStrengthen_attribute_list[i].visualize(ref destBuf, indent, separator);
				}
				else
				{
					ret = astStrengthen_attribute_list[i].visualize(ref destBuf, indent+1, separator);
				}
				if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return ret;
				}
			}
			// The icon is printed as a string taken from the byte field, not as a number.
			ret = TdrBufUtil.printString(ref destBuf, indent, separator, "[szIcon]", szIcon);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIs_stack]", "{0:d}", iIs_stack);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iStack_count]", "{0:d}", iStack_count);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIs_only]", "{0:d}", iIs_only);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIs_sell]", "{0:d}", iIs_sell);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iMoney_type]", "{0:d}", iMoney_type);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iPrice_sale]", "{0:d}", iPrice_sale);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iAssign_mark]", "{0:d}", iAssign_mark);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iStars]", "{0:d}", iStars);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iSource_count]", "{0:d}", iSource_count);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			if(0 > iSource_count)
			{
				return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
			}
			if(5 < iSource_count)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}

			// The source items are printed the same way, bounded by iSource_count in 0..5.
			for (int i=0;i< iSource_count; ++i)
			{
				if(astSource_item_list[i] == null)
				{
					continue;
				}
				ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astSource_item_list]", i, true);
				if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return ret;
				}
				if(0 > indent)
				{
					ret = astSource_item_list[i].visualize(ref destBuf, indent, separator);
				}
				else
				{
					ret = astSource_item_list[i].visualize(ref destBuf, indent+1, separator);
				}
				if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return ret;
				}
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iAtlas_num]", "{0:d}", iAtlas_num);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iJewelry_descripe]", "{0:d}", iJewelry_descripe);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return ret;
		}

		/// <summary>
		/// The buffer is validated the same way as in pack before being wrapped. Since the inner
		/// overload returns one fixed code, this method returns either the invalid-buffer code or
		/// TDR_ERR_HAVE_NOT_SET_SIZEINFO.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
			if(buffer == null || buffer.GetLength(0) == 0||size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType ret = getSizeInfo(srcBuf, ref sizeInfo);
			return ret;
		}
			
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			// The code returned here is always TDR_ERR_HAVE_NOT_SET_SIZEINFO, and sizeInfo is left
			// unchanged.
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}

		public int iJewelry_id;    /*  珠宝id  */ 
		public int iName;    /*  珠宝名称  */ 
		public int iJewelry_quality;    /*  珠宝等级  */ 
		public int iSub_type;    /*  珠宝部分  */ 
		public int iIs_special;    /*  是否是天珠：0非天珠1天珠  */ 
		/// <summary>
		/// For pack, unpack and visualize this counts the valid entries at the front of
		/// astInit_attribute_list and must lie between 0 and 8.
		/// </summary>
		public int iInit_attribute_count;    /*  初始属性个数  */ 
		public AttributeItem[] astInit_attribute_list;    /*  初始属性  */ 
		public int iGrow_attribute_type;    /*  装备成长属于类型  */ 
		public int iGrow_attribute_value;    /*  装备成长属性数值  */ 
		/// <summary>
		/// This counts the valid entries at the front of astStrengthen_attribute_list and must lie
		/// between 0 and 8.
		/// </summary>
		public int iStrengthen_attribute_count;    /*  强化后解锁属性个数  */ 
		public StrengthenUnlockAttributeItem[] astStrengthen_attribute_list;    /*  强化后解锁属性  */ 
		/// <summary>
		/// The byte array is allocated by the constructor at 128 bytes. unpack and load read into
		/// it, so replacing it with a shorter array changes the length checks in unpack.
		/// </summary>
		public byte[] szIcon;    /*  珠宝icon  */ 
		public int iIs_stack;    /*  是否可堆叠  */ 
		public int iStack_count;    /*  堆叠最大数量  */ 
		public int iIs_only;    /*  是否唯一  */ 
		public int iIs_sell;    /*  是否可出售  */ 
		public int iMoney_type;    /*  出售消耗货币类型  */ 
		public int iPrice_sale;    /*  出售所得单价  */ 
		public int iAssign_mark;    /*  是否标记(闪烁)  */ 
		public int iStars;    /*  前面的星星数量  */ 
		/// <summary>
		/// This counts the valid entries at the front of astSource_item_list and must lie between 0
		/// and 5.
		/// </summary>
		public int iSource_count;    /*  获取途径  */ 
		public QMSourceItem[] astSource_item_list;    /*  获取途径  */ 
		public int iAtlas_num;    /*  图集编号  */ 
		public int iJewelry_descripe;    /*  装备描述  */ 
	}
}
