/*
 * Holds one monster attribute record and converts it to and from bytes and text through the
 * tsf4g_tdr_csharp runtime. pack writes every scalar in declaration order. Each string goes out as
 * a 4-byte length followed by its NUL-terminated bytes, and each of the five nested arrays as a
 * count followed by only that many elements. unpack reads that same layout back into the fields
 * and rejects any length or count that does not fit. load reads a different, fixed layout in which
 * each string takes a full 128 bytes and every array slot is read whatever its count says.
 * visualize renders the fields as labelled text, and each byte[] overload checks and wraps the
 * caller's buffer before delegating to its buffer-object overload.
 */
using tsf4g_tdr_csharp;

namespace GameConfig
{
	/// <summary>
	/// The record has fixed capacity. Its string buffers and element arrays are sized once in the
	/// constructor, and each iTotal_ field says how many leading slots of its array pack, unpack
	/// and visualize treat as meaningful.
	/// </summary>
	public class QMMonsterAttributeConfig : tsf4g_csharp_interface
	{
		/// <summary>
		/// Allocates every buffer at full capacity and fills every array slot with a new element.
		/// This lets pack, unpack, load and visualize index any slot up to its capacity without
		/// creating objects.
		/// </summary>
		public QMMonsterAttributeConfig()
		{
			// All five string buffers share the 128-byte capacity. pack's limit of 127 text bytes,
			// unpack's size check against GetLength(0) and load's fixed 128-byte reads all depend
			// on this length.
			szNick = new byte[128];
			szBirth_effect = new byte[128];
			szModel = new byte[128];
			szAi_script = new byte[128];
			szIcon = new byte[128];
			// Capacity 5 is the upper bound that pack, unpack and visualize enforce on
			// iTotal_normal_attack, and it is the number of slots load always reads.
			astNormal_attacks = new QMNormalAttack[5];
			{
				for (int i = 0; i < 5; ++i)
				{
					astNormal_attacks[i] = new QMNormalAttack();
				}
			}
			// Capacity 5 pairs with iTotal_auto_attack in the same way as the normal-attack array
			// above.
			astAuto_attacks = new QMAutoAttack[5];
			{
				for (int i = 0; i < 5; ++i)
				{
					astAuto_attacks[i] = new QMAutoAttack();
				}
			}
			// The skill array and both drop arrays have capacity 10, which is the bound checked
			// for their counts and the slot count load reads.
			astSkills = new QMMonsterSkill[10];
			{
				for (int i = 0; i < 10; ++i)
				{
					astSkills[i] = new QMMonsterSkill();
				}
			}
			astRandom_drops = new QMRandomDrop[10];
			{
				for (int i = 0; i < 10; ++i)
				{
					astRandom_drops[i] = new QMRandomDrop();
				}
			}
			astBoss_drops = new QMBossDrop[10];
			{
				for (int i = 0; i < 10; ++i)
				{
					astBoss_drops[i] = new QMBossDrop();
				}
			}
		}
		
		public int iSoldier_id;
		public int iAttributeIndexId;
		/// <summary>
		/// A NUL-terminated byte string. Its text ends at the first zero byte, which is the length
		/// TdrTypeUtil.cstrlen measures when pack and unpack check it.
		/// </summary>
		public byte[] szNick;
		public int iName_id;
		public int iNick_id;
		public int iRace;
		public int iLevel;
		public byte[] szBirth_effect;
		public int iOutput_type;
		public int iSearch_range;
		public int iAttack_range_x;
		public int iAttack_type;
		public int iAttack_range_y;
		public float fAttack_gap;
		public float fHp_multiple;
		public float fHpTimes;
		public float fAttackTimes;
		public float fPhysiczalviNiaseTimes;
		public float fMagicDefenseTimes;
		public int iAttack_rate;
		public int iMove_speed;
		public int iFight_power;
		public float fAttack_factor;
		public float fDefense_factor;
		public float fDestroy_factor;
		public float fFloat_factor_top;
		public float fFloat_factor_bottom;
		public float fLucky_factor;
		public float fReserve_factor;
		public int iNormal_skill_id;
		public byte[] szModel;
		public int iMonster_type;
		public int iBase_ai;
		public byte[] szAi_script;
		public byte[] szIcon;
		public int iCrit_attack_id;
		/// <summary>
		/// The number of leading astNormal_attacks entries that pack, unpack and visualize process.
		/// Those methods fail on values outside 0 to 5. load stores whatever value it reads here
		/// but still reads all five slots.
		/// </summary>
		public int iTotal_normal_attack;
		public QMNormalAttack[] astNormal_attacks;
		/// <summary>
		/// The count of used astAuto_attacks slots, with the same 0 to 5 rule as
		/// iTotal_normal_attack.
		/// </summary>
		public int iTotal_auto_attack;
		public QMAutoAttack[] astAuto_attacks;
		/// <summary>
		/// The count of used astSkills slots. pack, unpack and visualize accept only 0 to 10.
		/// </summary>
		public int iTotal_skill;
		public QMMonsterSkill[] astSkills;
		/// <summary>
		/// The count of used astRandom_drops slots, also limited to 0 to 10.
		/// </summary>
		public int iTotal_random_drop;
		public QMRandomDrop[] astRandom_drops;
		/// <summary>
		/// The count of used astBoss_drops slots, also limited to 0 to 10.
		/// </summary>
		public int iTotal_boss_drop;
		public QMBossDrop[] astBoss_drops;
		
		/// <summary>
		/// The lowest accepted cut version. Because CURRVERSION is also 1, every cutVer handed to
		/// pack, unpack or load ends up as 1: both 0 and 7 are replaced by 1, and 1 stays as it is.
		/// </summary>
		public static readonly uint BASEVERSION = 1;
		/// <summary>
		/// The highest version. A requested cutVer of 0 or above this value is replaced by it
		/// before any field is processed.
		/// </summary>
		public static readonly uint CURRVERSION = 1;
		#region Method of tsf4g_tdr_csharp.tsf4g_csharp_interface
		
		
		/// <summary>
		/// Does no work and always reports success. The field defaults come from the constructor.
		/// </summary>
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			return ret;
		}
		
		
		/// <summary>
		/// Rejects a null or empty buffer, or a size larger than the array, and then wraps the
		/// first size bytes in a TdrWriteBuf. buffer and usedSize are updated only when the inner
		/// pack succeeds, so after an error usedSize still holds the caller's value.
		/// </summary>
		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
			TdrError.ErrorType ret = this.pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR == ret)
			{
				// Hands the write buffer's start array back through the ref parameter, together
				// with the number of bytes it used.
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}
			return ret;
		}
		
		
		/// <summary>
		/// Writes the fields in exactly the order unpack reads them, so any change of order, width
		/// or encoding here has to be mirrored there. load and visualize follow the same field
		/// sequence. The first failing step returns its error, and any bytes already written stay
		/// in the buffer.
		/// </summary>
		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			// Version clamp: a cutVer of 0 means the current version, and anything newer is
			// lowered to the current version. The same clamp is also passed on to every nested
			// element's pack.
			if ((0 == cutVer) || (CURRVERSION < cutVer))
			{
				cutVer = CURRVERSION;
			}
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			ret = destBuf.writeInt32(iSoldier_id);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = destBuf.writeInt32(iAttributeIndexId);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			// Each string is length-prefixed. The code saves the offset of the 4-byte length slot,
			// reserves it, writes the text and its terminator, and then writes the real length
			// back into the saved slot.
			int iCurUsedSizeSzNick = destBuf.getUsedSize();
			ret = destBuf.reserve(4);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			// This offset is taken after the reserve, so the stored length counts only the string
			// bytes and not the 4-byte prefix.
			int iBeginCntSzNick = destBuf.getUsedSize();
			int iLenSzNick = TdrTypeUtil.cstrlen(szNick);
			// The longest accepted text is 127 bytes, so text plus terminator fits the 128 bytes
			// unpack allows. At a length of 128 or more the method stops with
			// TDR_ERR_STR_LEN_TOO_BIG, leaving the reserved slot unfilled.
			if (iLenSzNick >= 128)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
			ret = destBuf.writeCString(szNick, iLenSzNick);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			// Appends the zero byte that unpack requires as the last byte of the string, since
			// writeCString is given only the text length.
			ret = destBuf.writeUInt8(0);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			// Worked example: the text "abc" gives a cstrlen of 3, so 3 text bytes plus the
			// terminator are written and the value 4 goes into the prefix.
			int iUsedSizeSzNick = destBuf.getUsedSize() - iBeginCntSzNick;
			// The offset overload overwrites the reserved slot instead of appending, so the bytes
			// after the string are not disturbed.
			ret = destBuf.writeUInt32((uint)(iUsedSizeSzNick), iCurUsedSizeSzNick);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = destBuf.writeInt32(iName_id);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = destBuf.writeInt32(iNick_id);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = destBuf.writeInt32(iRace);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = destBuf.writeInt32(iLevel);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			// szBirth_effect uses the same reserve, write and back-patch sequence as szNick, with
			// the same 127-byte text limit.
			int iCurUsedSizeSzBirth_effect = destBuf.getUsedSize();
			ret = destBuf.reserve(4);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			int iBeginCntSzBirth_effect = destBuf.getUsedSize();
			int iLenSzBirth_effect = TdrTypeUtil.cstrlen(szBirth_effect);
			if (iLenSzBirth_effect >= 128)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
			ret = destBuf.writeCString(szBirth_effect, iLenSzBirth_effect);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = destBuf.writeUInt8(0);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			// As with szNick, the length is measured from the end of the reserved slot and
			// includes the terminator.
			int iUsedSizeSzBirth_effect = destBuf.getUsedSize() - iBeginCntSzBirth_effect;
			ret = destBuf.writeUInt32((uint)(iUsedSizeSzBirth_effect), iCurUsedSizeSzBirth_effect);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = destBuf.writeInt32(iOutput_type);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = destBuf.writeInt32(iSearch_range);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = destBuf.writeInt32(iAttack_range_x);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = destBuf.writeInt32(iAttack_type);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = destBuf.writeInt32(iAttack_range_y);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			// Floats are written with writeFloat between the integer fields, in the same position
			// unpack and load read them with readFloat.
			ret = destBuf.writeFloat(fAttack_gap);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = destBuf.writeFloat(fHp_multiple);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = destBuf.writeFloat(fHpTimes);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = destBuf.writeFloat(fAttackTimes);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = destBuf.writeFloat(fPhysiczalviNiaseTimes);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = destBuf.writeFloat(fMagicDefenseTimes);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = destBuf.writeInt32(iAttack_rate);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = destBuf.writeInt32(iMove_speed);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = destBuf.writeInt32(iFight_power);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = destBuf.writeFloat(fAttack_factor);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = destBuf.writeFloat(fDefense_factor);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = destBuf.writeFloat(fDestroy_factor);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = destBuf.writeFloat(fFloat_factor_top);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = destBuf.writeFloat(fFloat_factor_bottom);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = destBuf.writeFloat(fLucky_factor);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = destBuf.writeFloat(fReserve_factor);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = destBuf.writeInt32(iNormal_skill_id);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			// szModel follows the same length-prefixed string sequence.
			int iCurUsedSizeSzModel = destBuf.getUsedSize();
			ret = destBuf.reserve(4);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			int iBeginCntSzModel = destBuf.getUsedSize();
			int iLenSzModel = TdrTypeUtil.cstrlen(szModel);
			if (iLenSzModel >= 128)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
			ret = destBuf.writeCString(szModel, iLenSzModel);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = destBuf.writeUInt8(0);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			int iUsedSizeSzModel = destBuf.getUsedSize() - iBeginCntSzModel;
			ret = destBuf.writeUInt32((uint)(iUsedSizeSzModel), iCurUsedSizeSzModel);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = destBuf.writeInt32(iMonster_type);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = destBuf.writeInt32(iBase_ai);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			// szAi_script follows the same length-prefixed string sequence.
			int iCurUsedSizeSzAi_script = destBuf.getUsedSize();
			ret = destBuf.reserve(4);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			int iBeginCntSzAi_script = destBuf.getUsedSize();
			int iLenSzAi_script = TdrTypeUtil.cstrlen(szAi_script);
			if (iLenSzAi_script >= 128)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
			ret = destBuf.writeCString(szAi_script, iLenSzAi_script);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = destBuf.writeUInt8(0);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			int iUsedSizeSzAi_script = destBuf.getUsedSize() - iBeginCntSzAi_script;
			ret = destBuf.writeUInt32((uint)(iUsedSizeSzAi_script), iCurUsedSizeSzAi_script);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			// szIcon follows the same length-prefixed string sequence, and it is the last string
			// in the record.
			int iCurUsedSizeSzIcon = destBuf.getUsedSize();
			ret = destBuf.reserve(4);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			int iBeginCntSzIcon = destBuf.getUsedSize();
			int iLenSzIcon = TdrTypeUtil.cstrlen(szIcon);
			if (iLenSzIcon >= 128)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
			ret = destBuf.writeCString(szIcon, iLenSzIcon);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = destBuf.writeUInt8(0);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			int iUsedSizeSzIcon = destBuf.getUsedSize() - iBeginCntSzIcon;
			ret = destBuf.writeUInt32((uint)(iUsedSizeSzIcon), iCurUsedSizeSzIcon);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = destBuf.writeInt32(iCrit_attack_id);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			// The count is written before it is range-checked. A negative or oversized count
			// therefore fails only after its 4 bytes are already in the buffer.
			ret = destBuf.writeInt32(iTotal_normal_attack);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			// A negative count is refused with TDR_ERR_MINUS_REFER_VALUE, before any element is
			// touched.
			if (0 > iTotal_normal_attack)
			{
				return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
			}
			// A count above the capacity of 5 would index past astNormal_attacks, so it is refused
			// with TDR_ERR_REFER_SURPASS_COUNT.
			if (5 < iTotal_normal_attack)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
			// Only the first iTotal_normal_attack elements are serialised and later slots are left
			// out of the stream. This is why unpack has to read the count before the elements.
			// With a count of 2, slots 0 and 1 are written and slots 2 to 4 are skipped.
			for (int i=0; i<iTotal_normal_attack; ++i)
			{
				// Each element packs itself into the same write buffer, using the already clamped
				// cutVer.
				ret = astNormal_attacks[i].pack(ref destBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
			}
			// The auto-attack list repeats the pattern: count, range check against 5, then only
			// the counted elements.
			ret = destBuf.writeInt32(iTotal_auto_attack);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			if (0 > iTotal_auto_attack)
			{
				return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
			}
			if (5 < iTotal_auto_attack)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
			for (int i=0; i<iTotal_auto_attack; ++i)
			{
				ret = astAuto_attacks[i].pack(ref destBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
			}
			// The skill list uses the same count-first pattern with a bound of 10.
			ret = destBuf.writeInt32(iTotal_skill);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			if (0 > iTotal_skill)
			{
				return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
			}
			if (10 < iTotal_skill)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
			for (int i=0; i<iTotal_skill; ++i)
			{
				ret = astSkills[i].pack(ref destBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
			}
			// The random-drop list uses the same pattern with a bound of 10.
			ret = destBuf.writeInt32(iTotal_random_drop);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			if (0 > iTotal_random_drop)
			{
				return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
			}
			if (10 < iTotal_random_drop)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
			for (int i=0; i<iTotal_random_drop; ++i)
			{
				ret = astRandom_drops[i].pack(ref destBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
			}
			// The boss-drop list is the last block in the stream, with a bound of 10.
			ret = destBuf.writeInt32(iTotal_boss_drop);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			if (0 > iTotal_boss_drop)
			{
				return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
			}
			if (10 < iTotal_boss_drop)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
			for (int i=0; i<iTotal_boss_drop; ++i)
			{
				ret = astBoss_drops[i].pack(ref destBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
			}
			// Reaching this line means every step succeeded, so ret holds TDR_NO_ERROR.
			return ret;
		}
		
		
		/// <summary>
		/// Applies the same buffer checks as pack. Unlike pack, usedSize is set from the read
		/// buffer even when unpacking fails, so it shows how far reading got.
		/// </summary>
		public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType ret = this.unpack(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			return ret;
		}
		
		
		/// <summary>
		/// Reads the layout pack produces and overwrites this object's fields in place. On an
		/// error, the fields read so far keep their new values and the rest keep their earlier
		/// ones.
		/// </summary>
		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			// Uses the same version clamp as pack, so reader and writer agree on the version.
			if ((0 == cutVer) || (CURRVERSION < cutVer))
			{
				cutVer = CURRVERSION;
			}
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			ret = srcBuf.readInt32(ref iSoldier_id);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = srcBuf.readInt32(ref iAttributeIndexId);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			// The prefix holds the string's byte count including its terminator, as pack stored
			// it.
			uint unSzNickSize = 0;
			ret = srcBuf.readUInt32(ref unSzNickSize);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			// Refuses a prefix that claims more bytes than remain in the source, before any string
			// bytes are read.
			if ((int)unSzNickSize > srcBuf.getLeftSize())
			{
				return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
			}
			// Refuses a prefix above the 128-byte buffer, so readCString is never asked to put
			// more than szNick can hold.
			if ((int)unSzNickSize > szNick.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
			// Refuses a zero prefix, because a string written by pack always has at least its
			// terminator, for example a prefix of 1 for empty text.
			if (1 > unSzNickSize)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
			}
			ret = srcBuf.readCString(ref szNick, (int)unSzNickSize);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			// The last byte read must be the terminator that pack appended. Otherwise the result
			// is TDR_ERR_STR_LEN_CONFLICT.
			if (0 != szNick[(int)unSzNickSize - 1])
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}
			// cstrlen stops at the first zero, so this check catches an embedded NUL. A prefix of
			// 4 with the bytes "ab", 0, 0 gives a cstrlen of 2, plus 1 makes 3, which differs from
			// 4 and fails with TDR_ERR_STR_LEN_CONFLICT.
			int iSzNickLen = TdrTypeUtil.cstrlen(szNick) + 1;
			if (unSzNickSize != iSzNickLen)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}
			ret = srcBuf.readInt32(ref iName_id);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = srcBuf.readInt32(ref iNick_id);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = srcBuf.readInt32(ref iRace);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = srcBuf.readInt32(ref iLevel);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			// szBirth_effect goes through the same five checks as szNick: remaining bytes,
			// capacity, minimum of 1, trailing zero and length consistency.
			uint unSzBirth_effectSize = 0;
			ret = srcBuf.readUInt32(ref unSzBirth_effectSize);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			if ((int)unSzBirth_effectSize > srcBuf.getLeftSize())
			{
				return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
			}
			if ((int)unSzBirth_effectSize > szBirth_effect.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
			if (1 > unSzBirth_effectSize)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
			}
			ret = srcBuf.readCString(ref szBirth_effect, (int)unSzBirth_effectSize);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			if (0 != szBirth_effect[(int)unSzBirth_effectSize - 1])
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}
			int iSzBirth_effectLen = TdrTypeUtil.cstrlen(szBirth_effect) + 1;
			if (unSzBirth_effectSize != iSzBirth_effectLen)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}
			ret = srcBuf.readInt32(ref iOutput_type);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = srcBuf.readInt32(ref iSearch_range);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = srcBuf.readInt32(ref iAttack_range_x);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = srcBuf.readInt32(ref iAttack_type);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = srcBuf.readInt32(ref iAttack_range_y);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = srcBuf.readFloat(ref fAttack_gap);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = srcBuf.readFloat(ref fHp_multiple);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = srcBuf.readFloat(ref fHpTimes);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = srcBuf.readFloat(ref fAttackTimes);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = srcBuf.readFloat(ref fPhysiczalviNiaseTimes);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = srcBuf.readFloat(ref fMagicDefenseTimes);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = srcBuf.readInt32(ref iAttack_rate);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = srcBuf.readInt32(ref iMove_speed);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = srcBuf.readInt32(ref iFight_power);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = srcBuf.readFloat(ref fAttack_factor);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = srcBuf.readFloat(ref fDefense_factor);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = srcBuf.readFloat(ref fDestroy_factor);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = srcBuf.readFloat(ref fFloat_factor_top);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = srcBuf.readFloat(ref fFloat_factor_bottom);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = srcBuf.readFloat(ref fLucky_factor);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = srcBuf.readFloat(ref fReserve_factor);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = srcBuf.readInt32(ref iNormal_skill_id);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			// szModel gets the same prefix and consistency checks.
			uint unSzModelSize = 0;
			ret = srcBuf.readUInt32(ref unSzModelSize);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			if ((int)unSzModelSize > srcBuf.getLeftSize())
			{
				return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
			}
			if ((int)unSzModelSize > szModel.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
			if (1 > unSzModelSize)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
			}
			ret = srcBuf.readCString(ref szModel, (int)unSzModelSize);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			if (0 != szModel[(int)unSzModelSize - 1])
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}
			int iSzModelLen = TdrTypeUtil.cstrlen(szModel) + 1;
			if (unSzModelSize != iSzModelLen)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}
			ret = srcBuf.readInt32(ref iMonster_type);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = srcBuf.readInt32(ref iBase_ai);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			// szAi_script gets the same prefix and consistency checks.
			uint unSzAi_scriptSize = 0;
			ret = srcBuf.readUInt32(ref unSzAi_scriptSize);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			if ((int)unSzAi_scriptSize > srcBuf.getLeftSize())
			{
				return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
			}
			if ((int)unSzAi_scriptSize > szAi_script.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
			if (1 > unSzAi_scriptSize)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
			}
			ret = srcBuf.readCString(ref szAi_script, (int)unSzAi_scriptSize);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			if (0 != szAi_script[(int)unSzAi_scriptSize - 1])
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}
			int iSzAi_scriptLen = TdrTypeUtil.cstrlen(szAi_script) + 1;
			if (unSzAi_scriptSize != iSzAi_scriptLen)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}
			// szIcon gets the same prefix and consistency checks, and it is the last string read.
			uint unSzIconSize = 0;
			ret = srcBuf.readUInt32(ref unSzIconSize);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			if ((int)unSzIconSize > srcBuf.getLeftSize())
			{
				return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
			}
			if ((int)unSzIconSize > szIcon.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
			if (1 > unSzIconSize)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
			}
			ret = srcBuf.readCString(ref szIcon, (int)unSzIconSize);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			if (0 != szIcon[(int)unSzIconSize - 1])
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}
			int iSzIconLen = TdrTypeUtil.cstrlen(szIcon) + 1;
			if (unSzIconSize != iSzIconLen)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}
			ret = srcBuf.readInt32(ref iCrit_attack_id);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			// The count is read and range-checked before any element, and then exactly that many
			// elements are unpacked. Slots past the count are not touched, so they can still hold
			// data from an earlier unpack or load.
			ret = srcBuf.readInt32(ref iTotal_normal_attack);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			// The same negative and over-capacity refusals as in pack apply, here to a value that
			// comes from the stream.
			if (0 > iTotal_normal_attack)
			{
				return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
			}
			if (5 < iTotal_normal_attack)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
			for (int i=0; i<iTotal_normal_attack; ++i)
			{
				// Each element reads its own part of the stream from the same read buffer, so
				// elements must be read in slot order.
				ret = astNormal_attacks[i].unpack(ref srcBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
			}
			// The auto-attack count is read and bounded to 5 before its elements.
			ret = srcBuf.readInt32(ref iTotal_auto_attack);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			if (0 > iTotal_auto_attack)
			{
				return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
			}
			if (5 < iTotal_auto_attack)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
			for (int i=0; i<iTotal_auto_attack; ++i)
			{
				ret = astAuto_attacks[i].unpack(ref srcBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
			}
			// The skill count is read and bounded to 10 before its elements.
			ret = srcBuf.readInt32(ref iTotal_skill);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			if (0 > iTotal_skill)
			{
				return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
			}
			if (10 < iTotal_skill)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
			for (int i=0; i<iTotal_skill; ++i)
			{
				ret = astSkills[i].unpack(ref srcBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
			}
			// The random-drop count is read and bounded to 10.
			ret = srcBuf.readInt32(ref iTotal_random_drop);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			if (0 > iTotal_random_drop)
			{
				return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
			}
			if (10 < iTotal_random_drop)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
			for (int i=0; i<iTotal_random_drop; ++i)
			{
				ret = astRandom_drops[i].unpack(ref srcBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
			}
			// The boss-drop count is read and bounded to 10, and then the last elements of the
			// record are read.
			ret = srcBuf.readInt32(ref iTotal_boss_drop);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			if (0 > iTotal_boss_drop)
			{
				return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
			}
			if (10 < iTotal_boss_drop)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
			for (int i=0; i<iTotal_boss_drop; ++i)
			{
				ret = astBoss_drops[i].unpack(ref srcBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
			}
			// Success means the whole record was read. Any bytes after it in the buffer are left
			// for the caller, and usedSize in the wrapper shows where reading stopped.
			return ret;
		}
		
		
		/// <summary>
		/// Applies the same buffer checks and the same usedSize behaviour as the byte[] unpack, but
		/// delegates to load.
		/// </summary>
		public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType ret = this.load(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			return ret;
		}
		
		
		/// <summary>
		/// Reads a fixed layout with the same field order as unpack. Strings have no length prefix,
		/// and every array slot is read at full capacity, so the position of each string and slot
		/// does not depend on the data.
		/// </summary>
		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
		{
			// Called on the buffer before any read, so each read this method makes runs in the
			// mode it sets. unpack never makes this call.
			srcBuf.disableEndian();
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			// Applies the same version clamp as pack and unpack.
			if ((0 == cutVer) || (CURRVERSION < cutVer))
			{
				cutVer = CURRVERSION;
			}
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			ret = srcBuf.readInt32(ref iSoldier_id);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = srcBuf.readInt32(ref iAttributeIndexId);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			// Reads a full 128 bytes into szNick. No length prefix, trailing-zero check or
			// length-consistency check is applied here, unlike in unpack.
			int byteNumSzNick = 128;
			ret = srcBuf.readCString(ref szNick, byteNumSzNick);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = srcBuf.readInt32(ref iName_id);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = srcBuf.readInt32(ref iNick_id);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = srcBuf.readInt32(ref iRace);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = srcBuf.readInt32(ref iLevel);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			// szBirth_effect also takes a full 128 bytes in this layout.
			int byteNumSzBirth_effect = 128;
			ret = srcBuf.readCString(ref szBirth_effect, byteNumSzBirth_effect);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = srcBuf.readInt32(ref iOutput_type);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = srcBuf.readInt32(ref iSearch_range);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = srcBuf.readInt32(ref iAttack_range_x);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = srcBuf.readInt32(ref iAttack_type);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = srcBuf.readInt32(ref iAttack_range_y);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = srcBuf.readFloat(ref fAttack_gap);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = srcBuf.readFloat(ref fHp_multiple);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = srcBuf.readFloat(ref fHpTimes);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = srcBuf.readFloat(ref fAttackTimes);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = srcBuf.readFloat(ref fPhysiczalviNiaseTimes);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = srcBuf.readFloat(ref fMagicDefenseTimes);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = srcBuf.readInt32(ref iAttack_rate);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = srcBuf.readInt32(ref iMove_speed);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = srcBuf.readInt32(ref iFight_power);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = srcBuf.readFloat(ref fAttack_factor);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = srcBuf.readFloat(ref fDefense_factor);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = srcBuf.readFloat(ref fDestroy_factor);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = srcBuf.readFloat(ref fFloat_factor_top);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = srcBuf.readFloat(ref fFloat_factor_bottom);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = srcBuf.readFloat(ref fLucky_factor);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = srcBuf.readFloat(ref fReserve_factor);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = srcBuf.readInt32(ref iNormal_skill_id);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			// szModel takes a full 128 bytes.
			int byteNumSzModel = 128;
			ret = srcBuf.readCString(ref szModel, byteNumSzModel);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = srcBuf.readInt32(ref iMonster_type);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = srcBuf.readInt32(ref iBase_ai);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			// szAi_script takes a full 128 bytes.
			int byteNumSzAi_script = 128;
			ret = srcBuf.readCString(ref szAi_script, byteNumSzAi_script);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			// szIcon takes a full 128 bytes, which is the last fixed-width string.
			int byteNumSzIcon = 128;
			ret = srcBuf.readCString(ref szIcon, byteNumSzIcon);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = srcBuf.readInt32(ref iCrit_attack_id);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			// The count is stored as read and is not range-checked. It does not control the loop
			// below.
			ret = srcBuf.readInt32(ref iTotal_normal_attack);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			// Always loads five elements, whatever iTotal_normal_attack holds, because this layout
			// stores every slot.
			for (int i=0; i<5; ++i)
			{
				ret = astNormal_attacks[i].load(ref srcBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
			}
			ret = srcBuf.readInt32(ref iTotal_auto_attack);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			// All five auto-attack slots are read, again independent of the count.
			for (int i=0; i<5; ++i)
			{
				ret = astAuto_attacks[i].load(ref srcBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
			}
			ret = srcBuf.readInt32(ref iTotal_skill);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			// Ten slots are read for skills, and the two drop loops below also read ten each.
			for (int i=0; i<10; ++i)
			{
				ret = astSkills[i].load(ref srcBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
			}
			ret = srcBuf.readInt32(ref iTotal_random_drop);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			for (int i=0; i<10; ++i)
			{
				ret = astRandom_drops[i].load(ref srcBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
			}
			ret = srcBuf.readInt32(ref iTotal_boss_drop);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			for (int i=0; i<10; ++i)
			{
				ret = astBoss_drops[i].load(ref srcBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
			}
			// Success means every fixed-size field and every slot was read.
			return ret;
		}
		
		
		/// <summary>
		/// Renders into a new TdrVisualBuf and assigns its text to buffer even when rendering
		/// stopped on an error, so the caller may receive partial text.
		/// </summary>
		public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
			TdrVisualBuf destBuf = new TdrVisualBuf();
			TdrError.ErrorType ret = this.visualize(ref destBuf, indent, separator);
			buffer = destBuf.getVisualBuf();
			return ret;
		}
		
		
		/// <summary>
		/// Prints each field in the serialised order as a labelled entry. Integers use the {0:d}
		/// format, floats use {0:g}, and byte strings go through printString. indent and separator
		/// are passed through to TdrBufUtil for layout.
		/// </summary>
		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iSoldier_id]", "{0:d}", iSoldier_id);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iAttributeIndexId]", "{0:d}", iAttributeIndexId);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			// Byte strings are printed with printString from the whole buffer rather than through
			// a format string.
			ret = TdrBufUtil.printString(ref destBuf, indent, separator, "[szNick]", szNick);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iName_id]", "{0:d}", iName_id);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iNick_id]", "{0:d}", iNick_id);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iRace]", "{0:d}", iRace);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iLevel]", "{0:d}", iLevel);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = TdrBufUtil.printString(ref destBuf, indent, separator, "[szBirth_effect]", szBirth_effect);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iOutput_type]", "{0:d}", iOutput_type);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iSearch_range]", "{0:d}", iSearch_range);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iAttack_range_x]", "{0:d}", iAttack_range_x);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iAttack_type]", "{0:d}", iAttack_type);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iAttack_range_y]", "{0:d}", iAttack_range_y);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[fAttack_gap]", "{0:g}", fAttack_gap);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[fHp_multiple]", "{0:g}", fHp_multiple);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[fHpTimes]", "{0:g}", fHpTimes);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[fAttackTimes]", "{0:g}", fAttackTimes);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[fPhysiczalviNiaseTimes]", "{0:g}", fPhysiczalviNiaseTimes);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[fMagicDefenseTimes]", "{0:g}", fMagicDefenseTimes);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iAttack_rate]", "{0:d}", iAttack_rate);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iMove_speed]", "{0:d}", iMove_speed);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iFight_power]", "{0:d}", iFight_power);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[fAttack_factor]", "{0:g}", fAttack_factor);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[fDefense_factor]", "{0:g}", fDefense_factor);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[fDestroy_factor]", "{0:g}", fDestroy_factor);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[fFloat_factor_top]", "{0:g}", fFloat_factor_top);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[fFloat_factor_bottom]", "{0:g}", fFloat_factor_bottom);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[fLucky_factor]", "{0:g}", fLucky_factor);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[fReserve_factor]", "{0:g}", fReserve_factor);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iNormal_skill_id]", "{0:d}", iNormal_skill_id);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = TdrBufUtil.printString(ref destBuf, indent, separator, "[szModel]", szModel);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iMonster_type]", "{0:d}", iMonster_type);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBase_ai]", "{0:d}", iBase_ai);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = TdrBufUtil.printString(ref destBuf, indent, separator, "[szAi_script]", szAi_script);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = TdrBufUtil.printString(ref destBuf, indent, separator, "[szIcon]", szIcon);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iCrit_attack_id]", "{0:d}", iCrit_attack_id);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			// The count is printed first. An out-of-range count then ends the dump with an error,
			// after the count itself has already been printed.
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iTotal_normal_attack]", "{0:d}", iTotal_normal_attack);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			// Uses the same bounds as pack, so visualize never indexes past the array.
			if (0 > iTotal_normal_attack)
			{
				return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
			}
			if (5 < iTotal_normal_attack)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
			for(int i=0; i<iTotal_normal_attack; ++i)
			{
				// Null slots are skipped. The constructor fills every slot, so this applies only
				// after an element has been replaced with null.
				if ( null == astNormal_attacks[i] )
				{
					continue;
				}
				// Prints an index header for element i before that element's own fields.
				ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astNormal_attacks]", i, true);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
				// A negative indent is passed down unchanged, and otherwise nested elements go one
				// level deeper. For example, indent 2 prints element fields at 3, while -1 stays
				// -1.
				if (indent < 0)
				{
					ret = astNormal_attacks[i].visualize(ref destBuf, indent, separator);
				}
				else
				{
					ret = astNormal_attacks[i].visualize(ref destBuf, indent+1, separator);
				}
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
			}
			// The auto-attack dump repeats the same pattern: count, 0 to 5 bounds, then an indexed
			// header and nested fields per element.
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iTotal_auto_attack]", "{0:d}", iTotal_auto_attack);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			if (0 > iTotal_auto_attack)
			{
				return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
			}
			if (5 < iTotal_auto_attack)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
			for(int i=0; i<iTotal_auto_attack; ++i)
			{
				if ( null == astAuto_attacks[i] )
				{
					continue;
				}
				ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astAuto_attacks]", i, true);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
				if (indent < 0)
				{
					ret = astAuto_attacks[i].visualize(ref destBuf, indent, separator);
				}
				else
				{
					ret = astAuto_attacks[i].visualize(ref destBuf, indent+1, separator);
				}
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
			}
			// The skill dump uses the same pattern with a bound of 10.
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iTotal_skill]", "{0:d}", iTotal_skill);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			if (0 > iTotal_skill)
			{
				return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
			}
			if (10 < iTotal_skill)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
			for(int i=0; i<iTotal_skill; ++i)
			{
				if ( null == astSkills[i] )
				{
					continue;
				}
				ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astSkills]", i, true);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
				if (indent < 0)
				{
					ret = astSkills[i].visualize(ref destBuf, indent, separator);
				}
				else
				{
					ret = astSkills[i].visualize(ref destBuf, indent+1, separator);
				}
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
			}
			// The random-drop dump uses the same pattern with a bound of 10.
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iTotal_random_drop]", "{0:d}", iTotal_random_drop);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			if (0 > iTotal_random_drop)
			{
				return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
			}
			if (10 < iTotal_random_drop)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
			for(int i=0; i<iTotal_random_drop; ++i)
			{
				if ( null == astRandom_drops[i] )
				{
					continue;
				}
				ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astRandom_drops]", i, true);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
				if (indent < 0)
				{
					ret = astRandom_drops[i].visualize(ref destBuf, indent, separator);
				}
				else
				{
					ret = astRandom_drops[i].visualize(ref destBuf, indent+1, separator);
				}
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
			}
			// The boss-drop dump is the last block, with a bound of 10.
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iTotal_boss_drop]", "{0:d}", iTotal_boss_drop);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			if (0 > iTotal_boss_drop)
			{
				return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
			}
			if (10 < iTotal_boss_drop)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
			for(int i=0; i<iTotal_boss_drop; ++i)
			{
				if ( null == astBoss_drops[i] )
				{
					continue;
				}
				ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astBoss_drops]", i, true);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
				if (indent < 0)
				{
					ret = astBoss_drops[i].visualize(ref destBuf, indent, separator);
				}
				else
				{
					ret = astBoss_drops[i].visualize(ref destBuf, indent+1, separator);
				}
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
			}
			// Success means every field and every counted, non-null element was printed.
			return ret;
		}
		
		
		/// <summary>
		/// Checks that buffer is non-empty and holds at least size bytes, wraps it and delegates.
		/// The result is whatever the buffer-object overload returns.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
			if((0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType ret = this.getSizeInfo(srcBuf, ref sizeInfo);
			return ret;
		}
		
		
		/// <summary>
		/// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and leaves sizeInfo unchanged, so no size
		/// for this record can be obtained through this method.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
		#endregion
	}
}
