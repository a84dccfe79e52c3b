/*
 * Holds one skill configuration record and converts it between an object, a TDR binary buffer and
 * readable text. The byte-array overloads of pack, unpack, load and getSizeInfo check the caller's
 * array, wrap it in a TdrWriteBuf or TdrReadBuf and pass it to the matching buffer overload. The
 * buffer overloads walk the fields in one fixed order. pack and unpack share a layout in which
 * each string carries a 4-byte length and each of the four nested arrays is preceded by its count,
 * with only that many elements stored. load instead reads every string as a 128-byte block and all
 * five elements of each array, while visualize prints the fields in pack's order under their
 * names.
 */
namespace GameConfig
{
using System;
using tsf4g_tdr_csharp;

/// <summary>
/// Fields are public and are changed in place. pack only reads them, while unpack and load
/// overwrite them one at a time as they decode. A decode that fails partway therefore leaves the
/// fields before the failing one holding new values and the rest holding their old ones.
/// </summary>
public class QMSkillConfig : tsf4g_csharp_interface
{
	/// <summary>
	/// Allocates every string buffer at 128 bytes and fills each five-slot array with a fresh
	/// element. The pack, unpack and load loops can then call methods on any slot from 0 to 4
	/// without meeting null. New C# byte arrays are zero-filled, so each string starts out empty.
	/// </summary>
	public QMSkillConfig()
	{
		// This 128 matches the string limits used later. pack accepts at most 127 bytes of text
		// plus the terminator, unpack rejects a length prefix larger than the array, and load asks
		// readCString for 128 bytes per string.
		szIcon_name = new byte[(int)128];
		szCast_action = new byte[(int)128];
		szSkill_effect_name = new byte[(int)128];
		szSkill_effect_param = new byte[(int)128];
		// Five is the capacity that pack, unpack and visualize check each iTotal_ count against,
		// and the number of elements load reads for each array.
		astDirect_outputs = new QMSkillDirectOutput[5];
		for( int i=0;i < (int)5;i++ )
		{
			astDirect_outputs[i] = new QMSkillDirectOutput();
		}
		astSkill_buff_ids = new QMSkillBuff[5];
		for( int i=0;i < (int)5;i++ )
		{
			astSkill_buff_ids[i] = new QMSkillBuff();
		}
		astSkill_traps = new QMSkillTrap[5];
		for( int i=0;i < (int)5;i++ )
		{
			astSkill_traps[i] = new QMSkillTrap();
		}
		astRelated_skills = new QMRelatedSkill[5];
		for( int i=0;i < (int)5;i++ )
		{
			astRelated_skills[i] = new QMRelatedSkill();
		}
		szTrigger_effect = new byte[(int)128];
	}
	/// <summary>
	/// Both version constants are 1, so the cutVer clamping in pack, unpack and load turns any
	/// requested version into 1. For example, cutVer 0 becomes 1 and cutVer 3 becomes 1.
	/// </summary>
	public static readonly uint BASEVERSION = (uint)1;
	public static readonly uint CURRVERSION = (uint)1;
/// <summary>
/// Does no work beyond what the constructor did: it leaves every field as it is and reports
/// TDR_NO_ERROR.
/// </summary>
public TdrError.ErrorType construct ()
{
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		return ret;
}



/// <summary>
/// Rejects a null or empty array, or a size larger than the array, before anything is written. size
/// caps how many bytes the write buffer may use, so a record that does not fit fails inside the
/// buffer overload. buffer and usedSize change only when the whole record packs without error; a
/// failed call leaves usedSize at the value the caller passed in.
/// </summary>
public TdrError.ErrorType pack(ref byte[] buffer /*in,out*/, int size /*in*/,
								ref int  usedSize /*in,out*/, uint cutVer /* in[optional]*/)
{
	if (null == buffer || (int)0 == buffer.GetLength(0) || size > buffer.GetLength(0))
	{
		return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
	}

	// destBuf starts empty. getUsedSize then counts every byte written after this point, including
	// the reserved length slots and the bytes of nested elements.
	TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);

	// A cutVer of 0 is passed through unchanged here; the buffer overload replaces it with
	// CURRVERSION.
	TdrError.ErrorType ret = pack(ref destBuf, cutVer);
	if (TdrError.ErrorType.TDR_NO_ERROR == ret)
	{
	    // Hands back the array the write buffer ended up with, which the caller should read
	    // together with usedSize.
	    buffer = destBuf.getBeginPtr();
		usedSize = destBuf.getUsedSize();
	}
	
	return ret;
	
}



/// <summary>
/// Writes the fields in exactly the order unpack reads them, so any reordering, added field or
/// changed width must be mirrored in unpack. Each step returns the first error code it gets. After
/// a failure destBuf holds a partial record, and its used size covers only what was written.
/// </summary>
public TdrError.ErrorType pack( ref TdrWriteBuf destBuf, uint cutVer)
{
	TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

	// A cutVer of 0 means "use the current version", and a value above CURRVERSION is clamped down
	// to it. The check is made on the parameter copy, so the caller's value does not change.
	if (cutVer == 0 || (uint)QMSkillConfig.CURRVERSION < cutVer)
	{
		cutVer = (uint)QMSkillConfig.CURRVERSION;
	}

	// The lower bound is checked after clamping, so a 0 passed in has already become CURRVERSION
	// by this point.
	if (QMSkillConfig.BASEVERSION > cutVer)
	{
		return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
	}
	
	/*Inline struct/union pack*/

	ret = destBuf.writeInt32(this.iSkill_id);
	if (TdrError.ErrorType.TDR_NO_ERROR != ret)
	{
		return ret;
	}
	ret = destBuf.writeInt32(this.iSkill_name_id);
	if (TdrError.ErrorType.TDR_NO_ERROR != ret)
	{
		return ret;
	}
	ret = destBuf.writeInt32(this.iSkill_detail_id);
	if (TdrError.ErrorType.TDR_NO_ERROR != ret)
	{
		return ret;
	}
	ret = destBuf.writeInt32(this.iSkill_next_detail_id);
	if (TdrError.ErrorType.TDR_NO_ERROR != ret)
	{
		return ret;
	}
	
	// iBeginPos records where the 4-byte length slot starts and iSize where the string bytes
	// start. Both are reassigned for each of the five strings below.
	int iBeginPos;
	int iSize;

	iBeginPos =  destBuf.getUsedSize ();
	
	// Reserving the slot first lets the string be written before its length is known. The slot is
	// filled in afterwards with writeUInt32 at iBeginPos.
	ret = destBuf.reserve (sizeof(uint));
	if (TdrError.ErrorType.TDR_NO_ERROR != ret)
	{
		return ret;
	}
	iSize = destBuf.getUsedSize ();
	
	{
			// cstrlen counts bytes up to the first zero, so anything after an embedded terminator
			// in the 128-byte array is not encoded. A count of 128 or more leaves no room for the
			// terminator within the 128 bytes unpack accepts, so it fails here before any string
			// bytes are written.
			int iStrLength = TdrTypeUtil.cstrlen  (this.szIcon_name );
			if (iStrLength >= 128)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
			// Only the counted bytes are written here. The zero byte is appended in a separate
			// write so that the stored length includes it.
			ret = destBuf.writeCString( this.szIcon_name, iStrLength );
			
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
		
			/* write '\0' */
			ret = destBuf.writeUInt8((byte)'\0');
			if (TdrError.ErrorType.TDR_NO_ERROR !=ret)
			{
				return ret;
			}
	}
	
	/* Set the actual size */
	int iActualSize = destBuf.getUsedSize () - iSize;
	// The patched length is the number of bytes written since the slot: the string plus its
	// terminator. For example, "abc" gives cstrlen 3, 4 bytes written and 4 stored at iBeginPos.
	// unpack rejects a length that breaks this rule.
	ret = destBuf.writeUInt32( (uint)iActualSize,iBeginPos);
	if ( TdrError.ErrorType.TDR_NO_ERROR != ret)
	{
		return ret;
	}
				
	// Plain integers follow with no framing of their own. Their byte order is left to TdrWriteBuf,
	// so the decoder must read the same widths in the same sequence.
	ret = destBuf.writeInt32(this.iSkill_type);
	if (TdrError.ErrorType.TDR_NO_ERROR != ret)
	{
		return ret;
	}
	ret = destBuf.writeInt32(this.iSkill_condition_id);
	if (TdrError.ErrorType.TDR_NO_ERROR != ret)
	{
		return ret;
	}
	ret = destBuf.writeInt32(this.iPassive_skill_subtype);
	if (TdrError.ErrorType.TDR_NO_ERROR != ret)
	{
		return ret;
	}
	ret = destBuf.writeInt32(this.iSkill_group_id);
	if (TdrError.ErrorType.TDR_NO_ERROR != ret)
	{
		return ret;
	}
	// fCd_time goes through writeFloat. Changing its type means changing readFloat in both unpack
	// and load.
	ret = destBuf.writeFloat(this.fCd_time);
	if (TdrError.ErrorType.TDR_NO_ERROR != ret)
	{
		return ret;
	}
	ret = destBuf.writeInt32(this.iLevel);
	if (TdrError.ErrorType.TDR_NO_ERROR != ret)
	{
		return ret;
	}
	ret = destBuf.writeInt32(this.iLevelup_cost);
	if (TdrError.ErrorType.TDR_NO_ERROR != ret)
	{
		return ret;
	}
	ret = destBuf.writeInt32(this.iLevelup_cost_type);
	if (TdrError.ErrorType.TDR_NO_ERROR != ret)
	{
		return ret;
	}
	ret = destBuf.writeInt32(this.iNext_level_id);
	if (TdrError.ErrorType.TDR_NO_ERROR != ret)
	{
		return ret;
	}
	ret = destBuf.writeInt32(this.iCast_condition);
	if (TdrError.ErrorType.TDR_NO_ERROR != ret)
	{
		return ret;
	}
	ret = destBuf.writeInt32(this.iTarget_pos_type);
	if (TdrError.ErrorType.TDR_NO_ERROR != ret)
	{
		return ret;
	}
	ret = destBuf.writeInt32(this.iTarget_pos_x);
	if (TdrError.ErrorType.TDR_NO_ERROR != ret)
	{
		return ret;
	}
	ret = destBuf.writeInt32(this.iTarget_pos_y);
	if (TdrError.ErrorType.TDR_NO_ERROR != ret)
	{
		return ret;
	}
	ret = destBuf.writeInt32(this.iCast_distance_x);
	if (TdrError.ErrorType.TDR_NO_ERROR != ret)
	{
		return ret;
	}
	ret = destBuf.writeInt32(this.iCast_distance_y);
	if (TdrError.ErrorType.TDR_NO_ERROR != ret)
	{
		return ret;
	}
	
	// The second length-prefixed string goes through the same reserve, write, terminate and
	// back-patch steps as szIcon_name.
	iBeginPos =  destBuf.getUsedSize ();
	
	ret = destBuf.reserve (sizeof(uint));
	if (TdrError.ErrorType.TDR_NO_ERROR != ret)
	{
		return ret;
	}
	iSize = destBuf.getUsedSize ();
	
	{
			int iStrLength = TdrTypeUtil.cstrlen  (this.szCast_action );
			if (iStrLength >= 128)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
			ret = destBuf.writeCString( this.szCast_action, iStrLength );
			
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
		
			/* write '\0' */
			ret = destBuf.writeUInt8((byte)'\0');
			if (TdrError.ErrorType.TDR_NO_ERROR !=ret)
			{
				return ret;
			}
	}
	
	/* Set the actual size */
	iActualSize = destBuf.getUsedSize () - iSize;
	ret = destBuf.writeUInt32( (uint)iActualSize,iBeginPos);
	if ( TdrError.ErrorType.TDR_NO_ERROR != ret)
	{
		return ret;
	}
				
	ret = destBuf.writeInt32(this.iCast_Audio);
	if (TdrError.ErrorType.TDR_NO_ERROR != ret)
	{
		return ret;
	}
	ret = destBuf.writeInt32(this.iDuration_Audio);
	if (TdrError.ErrorType.TDR_NO_ERROR != ret)
	{
		return ret;
	}
	// Second float field, written with writeFloat, which unpack and load match with readFloat.
	ret = destBuf.writeFloat(this.fCast_duration);
	if (TdrError.ErrorType.TDR_NO_ERROR != ret)
	{
		return ret;
	}
	ret = destBuf.writeInt32(this.iSkill_effect_type);
	if (TdrError.ErrorType.TDR_NO_ERROR != ret)
	{
		return ret;
	}
	
	// szSkill_effect_name uses the same framed string encoding; the 127-byte text limit applies to
	// each string separately.
	iBeginPos =  destBuf.getUsedSize ();
	
	ret = destBuf.reserve (sizeof(uint));
	if (TdrError.ErrorType.TDR_NO_ERROR != ret)
	{
		return ret;
	}
	iSize = destBuf.getUsedSize ();
	
	{
			int iStrLength = TdrTypeUtil.cstrlen  (this.szSkill_effect_name );
			if (iStrLength >= 128)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
			ret = destBuf.writeCString( this.szSkill_effect_name, iStrLength );
			
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
		
			/* write '\0' */
			ret = destBuf.writeUInt8((byte)'\0');
			if (TdrError.ErrorType.TDR_NO_ERROR !=ret)
			{
				return ret;
			}
	}
	
	/* Set the actual size */
	iActualSize = destBuf.getUsedSize () - iSize;
	ret = destBuf.writeUInt32( (uint)iActualSize,iBeginPos);
	if ( TdrError.ErrorType.TDR_NO_ERROR != ret)
	{
		return ret;
	}
				
	// szSkill_effect_param reuses iBeginPos and iSize. They must be refreshed here, because the
	// values from the previous string point to an earlier slot.
	iBeginPos =  destBuf.getUsedSize ();
	
	ret = destBuf.reserve (sizeof(uint));
	if (TdrError.ErrorType.TDR_NO_ERROR != ret)
	{
		return ret;
	}
	iSize = destBuf.getUsedSize ();
	
	{
			int iStrLength = TdrTypeUtil.cstrlen  (this.szSkill_effect_param );
			if (iStrLength >= 128)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
			ret = destBuf.writeCString( this.szSkill_effect_param, iStrLength );
			
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
		
			/* write '\0' */
			ret = destBuf.writeUInt8((byte)'\0');
			if (TdrError.ErrorType.TDR_NO_ERROR !=ret)
			{
				return ret;
			}
	}
	
	/* Set the actual size */
	iActualSize = destBuf.getUsedSize () - iSize;
	ret = destBuf.writeUInt32( (uint)iActualSize,iBeginPos);
	if ( TdrError.ErrorType.TDR_NO_ERROR != ret)
	{
		return ret;
	}
				
	ret = destBuf.writeInt32(this.iCast_target_type);
	if (TdrError.ErrorType.TDR_NO_ERROR != ret)
	{
		return ret;
	}
	ret = destBuf.writeInt32(this.iAttack_shape);
	if (TdrError.ErrorType.TDR_NO_ERROR != ret)
	{
		return ret;
	}
	ret = destBuf.writeInt32(this.iAttack_shape_size);
	if (TdrError.ErrorType.TDR_NO_ERROR != ret)
	{
		return ret;
	}
	ret = destBuf.writeInt32(this.iShake_rate);
	if (TdrError.ErrorType.TDR_NO_ERROR != ret)
	{
		return ret;
	}
	// The count is written before it is validated. A count outside 0..5 therefore leaves its four
	// bytes in destBuf when the error is returned.
	ret = destBuf.writeInt32(this.iTotal_direct_output);
	if (TdrError.ErrorType.TDR_NO_ERROR != ret)
	{
		return ret;
	}
	// Counts must lie in 0..5 because only five elements exist. A count of 6 returns
	// TDR_ERR_REFER_SURPASS_COUNT and -1 returns TDR_ERR_MINUS_REFER_VALUE.
	if (0 > this.iTotal_direct_output)
	{
		return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
	}
	if (5 < this.iTotal_direct_output)
	{
		return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
	}
	// Only the first iTotal_direct_output elements are encoded, each through its own pack into the
	// same destBuf with the clamped cutVer. With a count of 2, slots 2 to 4 are not written and
	// unpack will read back just two.
	for( int i = 0;i < this.iTotal_direct_output;i++ )
	{
		ret = astDirect_outputs[i].pack( ref destBuf, cutVer);
		if (TdrError.ErrorType.TDR_NO_ERROR != ret)
		{
			return ret;
		}
	}
	// Same count-then-validate rule as the direct outputs, bounded by the five astSkill_buff_ids
	// slots.
	ret = destBuf.writeInt32(this.iTotal_buff);
	if (TdrError.ErrorType.TDR_NO_ERROR != ret)
	{
		return ret;
	}
	if (0 > this.iTotal_buff)
	{
		return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
	}
	if (5 < this.iTotal_buff)
	{
		return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
	}
	for( int i = 0;i < this.iTotal_buff;i++ )
	{
		ret = astSkill_buff_ids[i].pack( ref destBuf, cutVer);
		if (TdrError.ErrorType.TDR_NO_ERROR != ret)
		{
			return ret;
		}
	}
	// Trap count: written first, then checked against 0..5, then that many astSkill_traps entries
	// are packed.
	ret = destBuf.writeInt32(this.iTotal_trap);
	if (TdrError.ErrorType.TDR_NO_ERROR != ret)
	{
		return ret;
	}
	if (0 > this.iTotal_trap)
	{
		return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
	}
	if (5 < this.iTotal_trap)
	{
		return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
	}
	for( int i = 0;i < this.iTotal_trap;i++ )
	{
		ret = astSkill_traps[i].pack( ref destBuf, cutVer);
		if (TdrError.ErrorType.TDR_NO_ERROR != ret)
		{
			return ret;
		}
	}
	// The related-skill count follows the same rule; its elements are the last nested records
	// before the final string.
	ret = destBuf.writeInt32(this.iTotal_related_skill);
	if (TdrError.ErrorType.TDR_NO_ERROR != ret)
	{
		return ret;
	}
	if (0 > this.iTotal_related_skill)
	{
		return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
	}
	if (5 < this.iTotal_related_skill)
	{
		return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
	}
	for( int i = 0;i < this.iTotal_related_skill;i++ )
	{
		ret = astRelated_skills[i].pack( ref destBuf, cutVer);
		if (TdrError.ErrorType.TDR_NO_ERROR != ret)
		{
			return ret;
		}
	}
	
	// szTrigger_effect is the last field, so its back-patched length is the final write of the
	// record.
	iBeginPos =  destBuf.getUsedSize ();
	
	ret = destBuf.reserve (sizeof(uint));
	if (TdrError.ErrorType.TDR_NO_ERROR != ret)
	{
		return ret;
	}
	iSize = destBuf.getUsedSize ();
	
	{
			int iStrLength = TdrTypeUtil.cstrlen  (this.szTrigger_effect );
			if (iStrLength >= 128)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
			ret = destBuf.writeCString( this.szTrigger_effect, iStrLength );
			
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
		
			/* write '\0' */
			ret = destBuf.writeUInt8((byte)'\0');
			if (TdrError.ErrorType.TDR_NO_ERROR !=ret)
			{
				return ret;
			}
	}
	
	/* Set the actual size */
	iActualSize = destBuf.getUsedSize () - iSize;
	ret = destBuf.writeUInt32( (uint)iActualSize,iBeginPos);
	if ( TdrError.ErrorType.TDR_NO_ERROR != ret)
	{
		return ret;
	}
				
	// Reaching this line means every write succeeded, so ret holds TDR_NO_ERROR.
	return ret;
}


/// <summary>
/// Uses the same buffer validation as pack. Unlike pack, it sets usedSize even when decoding fails,
/// giving the offset where reading stopped, so a caller can see how far decoding got.
/// </summary>
public TdrError.ErrorType unpack(ref byte[] buffer /*in*/, int size /*in*/,
							ref int usedSize /*in,out*/, uint cutVer/* in[optional]*/)
{
	if (null == buffer || (int)0 == buffer.GetLength(0) || size > buffer.GetLength(0))
	{
		return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
	}

	// The read buffer is limited to size bytes, so the getLeftSize checks in the string steps
	// measure against size rather than the whole array.
	TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

	TdrError.ErrorType ret = unpack(ref srcBuf, cutVer);

	usedSize = srcBuf.getUsedSize();
	
	return ret;
}

/// <summary>
/// Reads fields into this object in pack's order and validates each string and count as it goes.
/// Array slots beyond a decoded count keep whatever they held before the call, so stale elements
/// can remain in memory past the new count.
/// </summary>
public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
{
	TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

	if (cutVer == 0 || (uint)QMSkillConfig.CURRVERSION < cutVer)
	{
		cutVer = (uint)QMSkillConfig.CURRVERSION;
	}

	if (QMSkillConfig.BASEVERSION > cutVer)
	{
		return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
	}
		/*Inline struct/union unpack*/

	ret = srcBuf.readInt32(ref this.iSkill_id ); 
	if (TdrError.ErrorType.TDR_NO_ERROR != ret)
	{
		return ret;
	}	
	ret = srcBuf.readInt32(ref this.iSkill_name_id ); 
	if (TdrError.ErrorType.TDR_NO_ERROR != ret)
	{
		return ret;
	}	
	ret = srcBuf.readInt32(ref this.iSkill_detail_id ); 
	if (TdrError.ErrorType.TDR_NO_ERROR != ret)
	{
		return ret;
	}	
	ret = srcBuf.readInt32(ref this.iSkill_next_detail_id ); 
	if (TdrError.ErrorType.TDR_NO_ERROR != ret)
	{
		return ret;
	}	
	{
		// Each string starts with the 4-byte length pack back-patched, and that length includes
		// the terminator.
		uint iUsedSize = 0;
		
		ret = srcBuf.readUInt32(ref iUsedSize);
		if (TdrError.ErrorType.TDR_NO_ERROR != ret)
		{
			return ret;
		}
		
		// The length is compared with the bytes remaining before anything is copied. A corrupt,
		// very large length therefore fails with TDR_ERR_SHORT_BUF_FOR_READ instead of reading
		// beyond size.
		if ( iUsedSize > srcBuf.getLeftSize())
		{
			return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
		}

		// Because the length counts the terminator, it may equal the 128-byte array length but not
		// exceed it.
		if (iUsedSize > this.szIcon_name.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
		}

		// A length of 0 would leave no room for a terminator and is rejected. An empty string is
		// encoded as length 1, holding only the zero byte.
		if (iUsedSize < sizeof(byte))
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
		}
		
		ret = srcBuf.readCString(ref this.szIcon_name,(int)iUsedSize);
		if (TdrError.ErrorType.TDR_NO_ERROR !=ret)
		{
			return ret;
		}
		
		// The last byte read must be the terminator; for a length of 4, the byte at index 3 is
		// checked.
		if (szIcon_name[iUsedSize - 1] != '\0')
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
		}

		// cstrlen plus one must equal the length, which rejects an embedded zero. For example,
		// length 4 holding a, b, 0, 0 gives cstrlen 2, and 3 against 4 returns
		// TDR_ERR_STR_LEN_CONFLICT.
		int iUsedSizeExt = TdrTypeUtil.cstrlen  (this.szIcon_name ) + 1;
		if (iUsedSize != iUsedSizeExt)
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
		}

	}

	// Scalars have no per-field tags, so decoding them correctly depends entirely on matching
	// pack's order and widths.
	ret = srcBuf.readInt32(ref this.iSkill_type ); 
	if (TdrError.ErrorType.TDR_NO_ERROR != ret)
	{
		return ret;
	}	
	ret = srcBuf.readInt32(ref this.iSkill_condition_id ); 
	if (TdrError.ErrorType.TDR_NO_ERROR != ret)
	{
		return ret;
	}	
	ret = srcBuf.readInt32(ref this.iPassive_skill_subtype ); 
	if (TdrError.ErrorType.TDR_NO_ERROR != ret)
	{
		return ret;
	}	
	ret = srcBuf.readInt32(ref this.iSkill_group_id ); 
	if (TdrError.ErrorType.TDR_NO_ERROR != ret)
	{
		return ret;
	}	
	ret = srcBuf.readFloat(ref this.fCd_time ); 
	if (TdrError.ErrorType.TDR_NO_ERROR != ret)
	{
		return ret;
	}	
	ret = srcBuf.readInt32(ref this.iLevel ); 
	if (TdrError.ErrorType.TDR_NO_ERROR != ret)
	{
		return ret;
	}	
	ret = srcBuf.readInt32(ref this.iLevelup_cost ); 
	if (TdrError.ErrorType.TDR_NO_ERROR != ret)
	{
		return ret;
	}	
	ret = srcBuf.readInt32(ref this.iLevelup_cost_type ); 
	if (TdrError.ErrorType.TDR_NO_ERROR != ret)
	{
		return ret;
	}	
	ret = srcBuf.readInt32(ref this.iNext_level_id ); 
	if (TdrError.ErrorType.TDR_NO_ERROR != ret)
	{
		return ret;
	}	
	ret = srcBuf.readInt32(ref this.iCast_condition ); 
	if (TdrError.ErrorType.TDR_NO_ERROR != ret)
	{
		return ret;
	}	
	ret = srcBuf.readInt32(ref this.iTarget_pos_type ); 
	if (TdrError.ErrorType.TDR_NO_ERROR != ret)
	{
		return ret;
	}	
	ret = srcBuf.readInt32(ref this.iTarget_pos_x ); 
	if (TdrError.ErrorType.TDR_NO_ERROR != ret)
	{
		return ret;
	}	
	ret = srcBuf.readInt32(ref this.iTarget_pos_y ); 
	if (TdrError.ErrorType.TDR_NO_ERROR != ret)
	{
		return ret;
	}	
	ret = srcBuf.readInt32(ref this.iCast_distance_x ); 
	if (TdrError.ErrorType.TDR_NO_ERROR != ret)
	{
		return ret;
	}	
	ret = srcBuf.readInt32(ref this.iCast_distance_y ); 
	if (TdrError.ErrorType.TDR_NO_ERROR != ret)
	{
		return ret;
	}	
	{
		// szCast_action gets the same length, space, size, terminator and embedded-zero checks as
		// szIcon_name.
		uint iUsedSize = 0;
		
		ret = srcBuf.readUInt32(ref iUsedSize);
		if (TdrError.ErrorType.TDR_NO_ERROR != ret)
		{
			return ret;
		}
		
		if ( iUsedSize > srcBuf.getLeftSize())
		{
			return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
		}

		if (iUsedSize > this.szCast_action.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
		}

		if (iUsedSize < sizeof(byte))
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
		}
		
		ret = srcBuf.readCString(ref this.szCast_action,(int)iUsedSize);
		if (TdrError.ErrorType.TDR_NO_ERROR !=ret)
		{
			return ret;
		}
		
		if (szCast_action[iUsedSize - 1] != '\0')
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
		}

		int iUsedSizeExt = TdrTypeUtil.cstrlen  (this.szCast_action ) + 1;
		if (iUsedSize != iUsedSizeExt)
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
		}

	}

	ret = srcBuf.readInt32(ref this.iCast_Audio ); 
	if (TdrError.ErrorType.TDR_NO_ERROR != ret)
	{
		return ret;
	}	
	ret = srcBuf.readInt32(ref this.iDuration_Audio ); 
	if (TdrError.ErrorType.TDR_NO_ERROR != ret)
	{
		return ret;
	}	
	// Read as a float to match pack's writeFloat; reading it as an integer would misplace no bytes
	// but would corrupt the value.
	ret = srcBuf.readFloat(ref this.fCast_duration ); 
	if (TdrError.ErrorType.TDR_NO_ERROR != ret)
	{
		return ret;
	}	
	ret = srcBuf.readInt32(ref this.iSkill_effect_type ); 
	if (TdrError.ErrorType.TDR_NO_ERROR != ret)
	{
		return ret;
	}	
	{
		// szSkill_effect_name is checked the same way as the other framed strings.
		uint iUsedSize = 0;
		
		ret = srcBuf.readUInt32(ref iUsedSize);
		if (TdrError.ErrorType.TDR_NO_ERROR != ret)
		{
			return ret;
		}
		
		if ( iUsedSize > srcBuf.getLeftSize())
		{
			return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
		}

		if (iUsedSize > this.szSkill_effect_name.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
		}

		if (iUsedSize < sizeof(byte))
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
		}
		
		ret = srcBuf.readCString(ref this.szSkill_effect_name,(int)iUsedSize);
		if (TdrError.ErrorType.TDR_NO_ERROR !=ret)
		{
			return ret;
		}
		
		if (szSkill_effect_name[iUsedSize - 1] != '\0')
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
		}

		int iUsedSizeExt = TdrTypeUtil.cstrlen  (this.szSkill_effect_name ) + 1;
		if (iUsedSize != iUsedSizeExt)
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
		}

	}

	{
		// szSkill_effect_param follows directly after the previous string, with no scalar between
		// them.
		uint iUsedSize = 0;
		
		ret = srcBuf.readUInt32(ref iUsedSize);
		if (TdrError.ErrorType.TDR_NO_ERROR != ret)
		{
			return ret;
		}
		
		if ( iUsedSize > srcBuf.getLeftSize())
		{
			return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
		}

		if (iUsedSize > this.szSkill_effect_param.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
		}

		if (iUsedSize < sizeof(byte))
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
		}
		
		ret = srcBuf.readCString(ref this.szSkill_effect_param,(int)iUsedSize);
		if (TdrError.ErrorType.TDR_NO_ERROR !=ret)
		{
			return ret;
		}
		
		if (szSkill_effect_param[iUsedSize - 1] != '\0')
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
		}

		int iUsedSizeExt = TdrTypeUtil.cstrlen  (this.szSkill_effect_param ) + 1;
		if (iUsedSize != iUsedSizeExt)
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
		}

	}

	ret = srcBuf.readInt32(ref this.iCast_target_type ); 
	if (TdrError.ErrorType.TDR_NO_ERROR != ret)
	{
		return ret;
	}	
	ret = srcBuf.readInt32(ref this.iAttack_shape ); 
	if (TdrError.ErrorType.TDR_NO_ERROR != ret)
	{
		return ret;
	}	
	ret = srcBuf.readInt32(ref this.iAttack_shape_size ); 
	if (TdrError.ErrorType.TDR_NO_ERROR != ret)
	{
		return ret;
	}	
	ret = srcBuf.readInt32(ref this.iShake_rate ); 
	if (TdrError.ErrorType.TDR_NO_ERROR != ret)
	{
		return ret;
	}	
	// The count is stored in the field before it is range-checked. A rejected value such as 7
	// therefore stays in iTotal_direct_output after the error return.
	ret = srcBuf.readInt32(ref this.iTotal_direct_output ); 
	if (TdrError.ErrorType.TDR_NO_ERROR != ret)
	{
		return ret;
	}	
	if (0 > this.iTotal_direct_output)
	{
		return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
	}
	if (5 < this.iTotal_direct_output)
	{
		return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
	}
	// Each present element decodes itself from the same srcBuf. With a count of 0 the loop is
	// skipped, and the next four bytes are read as iTotal_buff.
	for( int i = 0;i < this.iTotal_direct_output;i++ )
	{
		ret = astDirect_outputs[i].unpack( ref srcBuf, cutVer );
		if (TdrError.ErrorType.TDR_NO_ERROR != ret)
		{
			return ret;
		}
	}
	// Buff count: stored, checked against 0..5, then that many astSkill_buff_ids entries are
	// unpacked.
	ret = srcBuf.readInt32(ref this.iTotal_buff ); 
	if (TdrError.ErrorType.TDR_NO_ERROR != ret)
	{
		return ret;
	}	
	if (0 > this.iTotal_buff)
	{
		return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
	}
	if (5 < this.iTotal_buff)
	{
		return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
	}
	for( int i = 0;i < this.iTotal_buff;i++ )
	{
		ret = astSkill_buff_ids[i].unpack( ref srcBuf, cutVer );
		if (TdrError.ErrorType.TDR_NO_ERROR != ret)
		{
			return ret;
		}
	}
	// The trap count is decoded and bounded in the same way as the other counts.
	ret = srcBuf.readInt32(ref this.iTotal_trap ); 
	if (TdrError.ErrorType.TDR_NO_ERROR != ret)
	{
		return ret;
	}	
	if (0 > this.iTotal_trap)
	{
		return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
	}
	if (5 < this.iTotal_trap)
	{
		return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
	}
	for( int i = 0;i < this.iTotal_trap;i++ )
	{
		ret = astSkill_traps[i].unpack( ref srcBuf, cutVer );
		if (TdrError.ErrorType.TDR_NO_ERROR != ret)
		{
			return ret;
		}
	}
	// Related-skill count, the last count field. Its elements precede the final string.
	ret = srcBuf.readInt32(ref this.iTotal_related_skill ); 
	if (TdrError.ErrorType.TDR_NO_ERROR != ret)
	{
		return ret;
	}	
	if (0 > this.iTotal_related_skill)
	{
		return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
	}
	if (5 < this.iTotal_related_skill)
	{
		return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
	}
	for( int i = 0;i < this.iTotal_related_skill;i++ )
	{
		ret = astRelated_skills[i].unpack( ref srcBuf, cutVer );
		if (TdrError.ErrorType.TDR_NO_ERROR != ret)
		{
			return ret;
		}
	}
	{
		// szTrigger_effect closes the record. After it, srcBuf's used size is the full encoded
		// length that the byte-array overload reports.
		uint iUsedSize = 0;
		
		ret = srcBuf.readUInt32(ref iUsedSize);
		if (TdrError.ErrorType.TDR_NO_ERROR != ret)
		{
			return ret;
		}
		
		if ( iUsedSize > srcBuf.getLeftSize())
		{
			return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
		}

		if (iUsedSize > this.szTrigger_effect.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
		}

		if (iUsedSize < sizeof(byte))
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
		}
		
		ret = srcBuf.readCString(ref this.szTrigger_effect,(int)iUsedSize);
		if (TdrError.ErrorType.TDR_NO_ERROR !=ret)
		{
			return ret;
		}
		
		if (szTrigger_effect[iUsedSize - 1] != '\0')
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
		}

		int iUsedSizeExt = TdrTypeUtil.cstrlen  (this.szTrigger_effect ) + 1;
		if (iUsedSize != iUsedSizeExt)
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
		}

	}

	// ret is TDR_NO_ERROR here, because every failing step has already returned.
	return ret;
}


/// <summary>
/// Validates and wraps the buffer as unpack does, and sets usedSize whatever the result. The buffer
/// overload expects a different layout from the one pack writes.
/// </summary>
public TdrError.ErrorType load(ref byte[] buffer /*in*/, int size /*in*/,
							ref int usedSize /*in,out*/, uint cutVer/* in[optional]*/)

{
	if (null == buffer || (int)0 == buffer.GetLength(0) || size > buffer.GetLength(0))
	{
		return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
	}

	TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

	TdrError.ErrorType ret = load(ref  srcBuf, cutVer);

	usedSize = srcBuf.getUsedSize();
	
	return ret;
}

/* memory layout as writen */
public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
{
	// Byte-order handling on srcBuf is switched off before any field is read, and load does not
	// switch it back before returning.
	srcBuf.disableEndian();
	
	TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

	if (cutVer == 0 || (uint)QMSkillConfig.CURRVERSION < cutVer)
	{
		cutVer = (uint)QMSkillConfig.CURRVERSION;
	}

	if (QMSkillConfig.BASEVERSION > cutVer)
	{
		return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
	}
		// Scalars are read in the same order as in pack, but the strings and arrays between them
		// are read differently.
		ret = srcBuf.readInt32(ref this.iSkill_id); 
		if (TdrError.ErrorType.TDR_NO_ERROR != ret)
		{
			return ret;
		}

		ret = srcBuf.readInt32(ref this.iSkill_name_id); 
		if (TdrError.ErrorType.TDR_NO_ERROR != ret)
		{
			return ret;
		}

		ret = srcBuf.readInt32(ref this.iSkill_detail_id); 
		if (TdrError.ErrorType.TDR_NO_ERROR != ret)
		{
			return ret;
		}

		ret = srcBuf.readInt32(ref this.iSkill_next_detail_id); 
		if (TdrError.ErrorType.TDR_NO_ERROR != ret)
		{
			return ret;
		}

		// readCString is asked for the full 128 bytes. No length prefix is read first, and none of
		// unpack's length or terminator checks are applied.
		int strSzIconName =(int)128;
		ret = srcBuf.readCString(ref this.szIcon_name, strSzIconName);
		if (TdrError.ErrorType.TDR_NO_ERROR != ret)
		{
			return ret;
		}

		ret = srcBuf.readInt32(ref this.iSkill_type); 
		if (TdrError.ErrorType.TDR_NO_ERROR != ret)
		{
			return ret;
		}

		ret = srcBuf.readInt32(ref this.iSkill_condition_id); 
		if (TdrError.ErrorType.TDR_NO_ERROR != ret)
		{
			return ret;
		}

		ret = srcBuf.readInt32(ref this.iPassive_skill_subtype); 
		if (TdrError.ErrorType.TDR_NO_ERROR != ret)
		{
			return ret;
		}

		ret = srcBuf.readInt32(ref this.iSkill_group_id); 
		if (TdrError.ErrorType.TDR_NO_ERROR != ret)
		{
			return ret;
		}

		ret = srcBuf.readFloat(ref this.fCd_time); 
		if (TdrError.ErrorType.TDR_NO_ERROR != ret)
		{
			return ret;
		}

		ret = srcBuf.readInt32(ref this.iLevel); 
		if (TdrError.ErrorType.TDR_NO_ERROR != ret)
		{
			return ret;
		}

		ret = srcBuf.readInt32(ref this.iLevelup_cost); 
		if (TdrError.ErrorType.TDR_NO_ERROR != ret)
		{
			return ret;
		}

		ret = srcBuf.readInt32(ref this.iLevelup_cost_type); 
		if (TdrError.ErrorType.TDR_NO_ERROR != ret)
		{
			return ret;
		}

		ret = srcBuf.readInt32(ref this.iNext_level_id); 
		if (TdrError.ErrorType.TDR_NO_ERROR != ret)
		{
			return ret;
		}

		ret = srcBuf.readInt32(ref this.iCast_condition); 
		if (TdrError.ErrorType.TDR_NO_ERROR != ret)
		{
			return ret;
		}

		ret = srcBuf.readInt32(ref this.iTarget_pos_type); 
		if (TdrError.ErrorType.TDR_NO_ERROR != ret)
		{
			return ret;
		}

		ret = srcBuf.readInt32(ref this.iTarget_pos_x); 
		if (TdrError.ErrorType.TDR_NO_ERROR != ret)
		{
			return ret;
		}

		ret = srcBuf.readInt32(ref this.iTarget_pos_y); 
		if (TdrError.ErrorType.TDR_NO_ERROR != ret)
		{
			return ret;
		}

		ret = srcBuf.readInt32(ref this.iCast_distance_x); 
		if (TdrError.ErrorType.TDR_NO_ERROR != ret)
		{
			return ret;
		}

		ret = srcBuf.readInt32(ref this.iCast_distance_y); 
		if (TdrError.ErrorType.TDR_NO_ERROR != ret)
		{
			return ret;
		}

		// szCast_action is also read as a 128-byte block, so its position depends on every earlier
		// string taking exactly that size.
		int strSzCastAction =(int)128;
		ret = srcBuf.readCString(ref this.szCast_action, strSzCastAction);
		if (TdrError.ErrorType.TDR_NO_ERROR != ret)
		{
			return ret;
		}

		ret = srcBuf.readInt32(ref this.iCast_Audio); 
		if (TdrError.ErrorType.TDR_NO_ERROR != ret)
		{
			return ret;
		}

		ret = srcBuf.readInt32(ref this.iDuration_Audio); 
		if (TdrError.ErrorType.TDR_NO_ERROR != ret)
		{
			return ret;
		}

		ret = srcBuf.readFloat(ref this.fCast_duration); 
		if (TdrError.ErrorType.TDR_NO_ERROR != ret)
		{
			return ret;
		}

		ret = srcBuf.readInt32(ref this.iSkill_effect_type); 
		if (TdrError.ErrorType.TDR_NO_ERROR != ret)
		{
			return ret;
		}

		// szSkill_effect_name and szSkill_effect_param are read as two consecutive 128-byte
		// blocks.
		int strSzSkillEffectName =(int)128;
		ret = srcBuf.readCString(ref this.szSkill_effect_name, strSzSkillEffectName);
		if (TdrError.ErrorType.TDR_NO_ERROR != ret)
		{
			return ret;
		}

		int strSzSkillEffectParam =(int)128;
		ret = srcBuf.readCString(ref this.szSkill_effect_param, strSzSkillEffectParam);
		if (TdrError.ErrorType.TDR_NO_ERROR != ret)
		{
			return ret;
		}

		ret = srcBuf.readInt32(ref this.iCast_target_type); 
		if (TdrError.ErrorType.TDR_NO_ERROR != ret)
		{
			return ret;
		}

		ret = srcBuf.readInt32(ref this.iAttack_shape); 
		if (TdrError.ErrorType.TDR_NO_ERROR != ret)
		{
			return ret;
		}

		ret = srcBuf.readInt32(ref this.iAttack_shape_size); 
		if (TdrError.ErrorType.TDR_NO_ERROR != ret)
		{
			return ret;
		}

		ret = srcBuf.readInt32(ref this.iShake_rate); 
		if (TdrError.ErrorType.TDR_NO_ERROR != ret)
		{
			return ret;
		}

		// The count is read but is not range-checked and does not limit the loop below.
		ret = srcBuf.readInt32(ref this.iTotal_direct_output); 
		if (TdrError.ErrorType.TDR_NO_ERROR != ret)
		{
			return ret;
		}
		
		// All five elements are loaded whatever the count says, which keeps this layout at a fixed
		// size. A count of 2 still consumes five element records.
		for (int i = 0; i <  (int)5; i++)
		{
		    ret = this.astDirect_outputs[i].load(ref srcBuf, cutVer );
		    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
		    {
		        return ret;
		    }
		}

		// The buff count is read the same way, and all five astSkill_buff_ids slots follow it.
		ret = srcBuf.readInt32(ref this.iTotal_buff); 
		if (TdrError.ErrorType.TDR_NO_ERROR != ret)
		{
			return ret;
		}
		
		for (int i = 0; i <  (int)5; i++)
		{
		    ret = this.astSkill_buff_ids[i].load(ref srcBuf, cutVer );
		    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
		    {
		        return ret;
		    }
		}

		// Trap count, followed by five trap records regardless of its value.
		ret = srcBuf.readInt32(ref this.iTotal_trap); 
		if (TdrError.ErrorType.TDR_NO_ERROR != ret)
		{
			return ret;
		}
		
		for (int i = 0; i <  (int)5; i++)
		{
		    ret = this.astSkill_traps[i].load(ref srcBuf, cutVer );
		    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
		    {
		        return ret;
		    }
		}

		// Related-skill count, followed by five related-skill records regardless of its value.
		ret = srcBuf.readInt32(ref this.iTotal_related_skill); 
		if (TdrError.ErrorType.TDR_NO_ERROR != ret)
		{
			return ret;
		}
		
		for (int i = 0; i <  (int)5; i++)
		{
		    ret = this.astRelated_skills[i].load(ref srcBuf, cutVer );
		    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
		    {
		        return ret;
		    }
		}

		// The final string is read as a 128-byte block, the same way as the others in this layout.
		int strSzTriggerEffect =(int)128;
		ret = srcBuf.readCString(ref this.szTrigger_effect, strSzTriggerEffect);
		if (TdrError.ErrorType.TDR_NO_ERROR != ret)
		{
			return ret;
		}

	return ret;
}

/// <summary>
/// Builds the text in a fresh TdrVisualBuf and assigns it to buffer even when printing fails. The
/// caller then gets the text up to the failing field along with the error code.
/// </summary>
public TdrError.ErrorType  visualize(ref String buffer, int indent, char separator)
{
	TdrVisualBuf destBuf = new TdrVisualBuf();
	
	TdrError.ErrorType ret=visualize(ref destBuf,indent,separator);
	buffer = destBuf.getVisualBuf();

	return ret;
}

/// <summary>
/// Prints each field as a labelled entry through TdrBufUtil, in pack's order, and stops at the
/// first error. Integers use the {0:d} format, floats use {0:g}, and byte-array strings go through
/// printString.
/// </summary>
public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
{
	TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
	/* print each element */
		/* print iSkill_id*/
	ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iSkill_id]", "{0:d}", this.iSkill_id);
	if (TdrError.ErrorType.TDR_NO_ERROR != ret)
	{
		return ret;
	}
	
		/* print iSkill_name_id*/
	ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iSkill_name_id]", "{0:d}", this.iSkill_name_id);
	if (TdrError.ErrorType.TDR_NO_ERROR != ret)
	{
		return ret;
	}
	
		/* print iSkill_detail_id*/
	ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iSkill_detail_id]", "{0:d}", this.iSkill_detail_id);
	if (TdrError.ErrorType.TDR_NO_ERROR != ret)
	{
		return ret;
	}
	
		/* print iSkill_next_detail_id*/
	ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iSkill_next_detail_id]", "{0:d}", this.iSkill_next_detail_id);
	if (TdrError.ErrorType.TDR_NO_ERROR != ret)
	{
		return ret;
	}
	
		/* print szIcon_name*/
	ret = TdrBufUtil.printString(ref destBuf, indent, separator, "[szIcon_name]", this.szIcon_name);
	if (TdrError.ErrorType.TDR_NO_ERROR != ret)
	{
		return ret;
	}
	
		/* print iSkill_type*/
	ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iSkill_type]", "{0:d}", this.iSkill_type);
	if (TdrError.ErrorType.TDR_NO_ERROR != ret)
	{
		return ret;
	}
	
		/* print iSkill_condition_id*/
	ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iSkill_condition_id]", "{0:d}", this.iSkill_condition_id);
	if (TdrError.ErrorType.TDR_NO_ERROR != ret)
	{
		return ret;
	}
	
		/* print iPassive_skill_subtype*/
	ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iPassive_skill_subtype]", "{0:d}", this.iPassive_skill_subtype);
	if (TdrError.ErrorType.TDR_NO_ERROR != ret)
	{
		return ret;
	}
	
		/* print iSkill_group_id*/
	ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iSkill_group_id]", "{0:d}", this.iSkill_group_id);
	if (TdrError.ErrorType.TDR_NO_ERROR != ret)
	{
		return ret;
	}
	
		/* print fCd_time*/
	ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[fCd_time]", "{0:g}", this.fCd_time);
	if (TdrError.ErrorType.TDR_NO_ERROR != ret)
	{
		return ret;
	}
	
		/* print iLevel*/
	ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iLevel]", "{0:d}", this.iLevel);
	if (TdrError.ErrorType.TDR_NO_ERROR != ret)
	{
		return ret;
	}
	
		/* print iLevelup_cost*/
	ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iLevelup_cost]", "{0:d}", this.iLevelup_cost);
	if (TdrError.ErrorType.TDR_NO_ERROR != ret)
	{
		return ret;
	}
	
		/* print iLevelup_cost_type*/
	ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iLevelup_cost_type]", "{0:d}", this.iLevelup_cost_type);
	if (TdrError.ErrorType.TDR_NO_ERROR != ret)
	{
		return ret;
	}
	
		/* print iNext_level_id*/
	ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iNext_level_id]", "{0:d}", this.iNext_level_id);
	if (TdrError.ErrorType.TDR_NO_ERROR != ret)
	{
		return ret;
	}
	
		/* print iCast_condition*/
	ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iCast_condition]", "{0:d}", this.iCast_condition);
	if (TdrError.ErrorType.TDR_NO_ERROR != ret)
	{
		return ret;
	}
	
		/* print iTarget_pos_type*/
	ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iTarget_pos_type]", "{0:d}", this.iTarget_pos_type);
	if (TdrError.ErrorType.TDR_NO_ERROR != ret)
	{
		return ret;
	}
	
		/* print iTarget_pos_x*/
	ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iTarget_pos_x]", "{0:d}", this.iTarget_pos_x);
	if (TdrError.ErrorType.TDR_NO_ERROR != ret)
	{
		return ret;
	}
	
		/* print iTarget_pos_y*/
	ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iTarget_pos_y]", "{0:d}", this.iTarget_pos_y);
	if (TdrError.ErrorType.TDR_NO_ERROR != ret)
	{
		return ret;
	}
	
		/* print iCast_distance_x*/
	ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iCast_distance_x]", "{0:d}", this.iCast_distance_x);
	if (TdrError.ErrorType.TDR_NO_ERROR != ret)
	{
		return ret;
	}
	
		/* print iCast_distance_y*/
	ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iCast_distance_y]", "{0:d}", this.iCast_distance_y);
	if (TdrError.ErrorType.TDR_NO_ERROR != ret)
	{
		return ret;
	}
	
		/* print szCast_action*/
	ret = TdrBufUtil.printString(ref destBuf, indent, separator, "[szCast_action]", this.szCast_action);
	if (TdrError.ErrorType.TDR_NO_ERROR != ret)
	{
		return ret;
	}
	
		/* print iCast_Audio*/
	ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iCast_Audio]", "{0:d}", this.iCast_Audio);
	if (TdrError.ErrorType.TDR_NO_ERROR != ret)
	{
		return ret;
	}
	
		/* print iDuration_Audio*/
	ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iDuration_Audio]", "{0:d}", this.iDuration_Audio);
	if (TdrError.ErrorType.TDR_NO_ERROR != ret)
	{
		return ret;
	}
	
		/* print fCast_duration*/
	ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[fCast_duration]", "{0:g}", this.fCast_duration);
	if (TdrError.ErrorType.TDR_NO_ERROR != ret)
	{
		return ret;
	}
	
		/* print iSkill_effect_type*/
	ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iSkill_effect_type]", "{0:d}", this.iSkill_effect_type);
	if (TdrError.ErrorType.TDR_NO_ERROR != ret)
	{
		return ret;
	}
	
		/* print szSkill_effect_name*/
	ret = TdrBufUtil.printString(ref destBuf, indent, separator, "[szSkill_effect_name]", this.szSkill_effect_name);
	if (TdrError.ErrorType.TDR_NO_ERROR != ret)
	{
		return ret;
	}
	
		/* print szSkill_effect_param*/
	ret = TdrBufUtil.printString(ref destBuf, indent, separator, "[szSkill_effect_param]", this.szSkill_effect_param);
	if (TdrError.ErrorType.TDR_NO_ERROR != ret)
	{
		return ret;
	}
	
		/* print iCast_target_type*/
	ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iCast_target_type]", "{0:d}", this.iCast_target_type);
	if (TdrError.ErrorType.TDR_NO_ERROR != ret)
	{
		return ret;
	}
	
		/* print iAttack_shape*/
	ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iAttack_shape]", "{0:d}", this.iAttack_shape);
	if (TdrError.ErrorType.TDR_NO_ERROR != ret)
	{
		return ret;
	}
	
		/* print iAttack_shape_size*/
	ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iAttack_shape_size]", "{0:d}", this.iAttack_shape_size);
	if (TdrError.ErrorType.TDR_NO_ERROR != ret)
	{
		return ret;
	}
	
		/* print iShake_rate*/
	ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iShake_rate]", "{0:d}", this.iShake_rate);
	if (TdrError.ErrorType.TDR_NO_ERROR != ret)
	{
		return ret;
	}
	
		/* print iTotal_direct_output*/
	ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iTotal_direct_output]", "{0:d}", this.iTotal_direct_output);
	if (TdrError.ErrorType.TDR_NO_ERROR != ret)
	{
		return ret;
	}
	
	// The counts are checked again here. An object whose count was set outside 0..5 fails
	// visualization after that count has already been printed.
	if (0 > this.iTotal_direct_output)
	{
		return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
	}
	if (5 < this.iTotal_direct_output)
	{
		return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
	}
	// Null slots are skipped without a header line. The constructor fills every slot, so a null
	// appears only if a caller has replaced an element.
	for( int i = 0;i < this.iTotal_direct_output;i++ )
	{
		/* Skip the debug info of the NULL pointer */
		if (null == this.astDirect_outputs[i])
		{
			continue;
		}
		
		// Prints the array label with the index i as a header line before the element prints its
		// own fields.
		ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astDirect_outputs]", i, true);
		
		if (TdrError.ErrorType.TDR_NO_ERROR != ret)
		{
			return ret;
		}

		// A non-negative indent nests the element one level deeper, and a negative indent is
		// passed through unchanged. For example, indent 2 gives the element indent 3, while -1
		// stays -1.
		if (0 > indent)
		{
			ret = astDirect_outputs[i].visualize(ref destBuf, indent, separator);
		}
		else
		{
			ret = astDirect_outputs[i].visualize(ref destBuf, indent+1, separator);
		}

		if (TdrError.ErrorType.TDR_NO_ERROR != ret)
		{
			return ret;
		}
	}

		/* print iTotal_buff*/
	ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iTotal_buff]", "{0:d}", this.iTotal_buff);
	if (TdrError.ErrorType.TDR_NO_ERROR != ret)
	{
		return ret;
	}
	
	if (0 > this.iTotal_buff)
	{
		return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
	}
	if (5 < this.iTotal_buff)
	{
		return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
	}
	// Buff entries are printed with the same header, null-skip and indentation rules as the direct
	// outputs.
	for( int i = 0;i < this.iTotal_buff;i++ )
	{
		/* Skip the debug info of the NULL pointer */
		if (null == this.astSkill_buff_ids[i])
		{
			continue;
		}
		
		ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astSkill_buff_ids]", i, true);
		
		if (TdrError.ErrorType.TDR_NO_ERROR != ret)
		{
			return ret;
		}

		if (0 > indent)
		{
			ret = astSkill_buff_ids[i].visualize(ref destBuf, indent, separator);
		}
		else
		{
			ret = astSkill_buff_ids[i].visualize(ref destBuf, indent+1, separator);
		}

		if (TdrError.ErrorType.TDR_NO_ERROR != ret)
		{
			return ret;
		}
	}

		/* print iTotal_trap*/
	ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iTotal_trap]", "{0:d}", this.iTotal_trap);
	if (TdrError.ErrorType.TDR_NO_ERROR != ret)
	{
		return ret;
	}
	
	if (0 > this.iTotal_trap)
	{
		return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
	}
	if (5 < this.iTotal_trap)
	{
		return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
	}
	// Trap entries follow the same printing rules, bounded by iTotal_trap.
	for( int i = 0;i < this.iTotal_trap;i++ )
	{
		/* Skip the debug info of the NULL pointer */
		if (null == this.astSkill_traps[i])
		{
			continue;
		}
		
		ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astSkill_traps]", i, true);
		
		if (TdrError.ErrorType.TDR_NO_ERROR != ret)
		{
			return ret;
		}

		if (0 > indent)
		{
			ret = astSkill_traps[i].visualize(ref destBuf, indent, separator);
		}
		else
		{
			ret = astSkill_traps[i].visualize(ref destBuf, indent+1, separator);
		}

		if (TdrError.ErrorType.TDR_NO_ERROR != ret)
		{
			return ret;
		}
	}

		/* print iTotal_related_skill*/
	ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iTotal_related_skill]", "{0:d}", this.iTotal_related_skill);
	if (TdrError.ErrorType.TDR_NO_ERROR != ret)
	{
		return ret;
	}
	
	if (0 > this.iTotal_related_skill)
	{
		return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
	}
	if (5 < this.iTotal_related_skill)
	{
		return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
	}
	// Related-skill entries follow the same printing rules, bounded by iTotal_related_skill.
	for( int i = 0;i < this.iTotal_related_skill;i++ )
	{
		/* Skip the debug info of the NULL pointer */
		if (null == this.astRelated_skills[i])
		{
			continue;
		}
		
		ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astRelated_skills]", i, true);
		
		if (TdrError.ErrorType.TDR_NO_ERROR != ret)
		{
			return ret;
		}

		if (0 > indent)
		{
			ret = astRelated_skills[i].visualize(ref destBuf, indent, separator);
		}
		else
		{
			ret = astRelated_skills[i].visualize(ref destBuf, indent+1, separator);
		}

		if (TdrError.ErrorType.TDR_NO_ERROR != ret)
		{
			return ret;
		}
	}

		/* print szTrigger_effect*/
	ret = TdrBufUtil.printString(ref destBuf, indent, separator, "[szTrigger_effect]", this.szTrigger_effect);
	if (TdrError.ErrorType.TDR_NO_ERROR != ret)
	{
		return ret;
	}
	
	return ret;
}

/// <summary>
/// Validates and wraps the buffer like the other entry points, then delegates. sizeInfo is left as
/// the caller passed it, because the delegate does not assign it.
/// </summary>
public TdrError.ErrorType getSizeInfo(byte[]buffer /*in*/, int size /*in*/,
							ref uint  sizeInfo/*out*/)
{
	if (null == buffer || (int)0 == buffer.GetLength(0) || size > buffer.GetLength(0))
	{
		return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
	}

	TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

	TdrError.ErrorType ret = getSizeInfo(srcBuf, ref sizeInfo);

	return ret;
}

/// <summary>
/// Returns TDR_ERR_HAVE_NOT_SET_SIZEINFO without reading srcBuf or assigning sizeInfo.
/// </summary>
public TdrError.ErrorType getSizeInfo( TdrReadBuf srcBuf,ref uint  sizeInfo
)
{
	/* should defined the macro to support the sizeinfo attribute */
	return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
}

//member data definition
	public int iSkill_id;
	public int iSkill_name_id;
	public int iSkill_detail_id;
	public int iSkill_next_detail_id;
	/// <summary>
	/// A zero-terminated string in a 128-byte array. pack stores only the bytes up to the first
	/// zero plus the terminator, while load fills the whole array from the input.
	/// </summary>
	public byte[] szIcon_name;
	public int iSkill_type;
	public int iSkill_condition_id;
	public int iPassive_skill_subtype;
	public int iSkill_group_id;
	/// <summary>
	/// Encoded with writeFloat and readFloat, and printed with {0:g}.
	/// </summary>
	public float fCd_time;
	public int iLevel;
	public int iLevelup_cost;
	public int iLevelup_cost_type;
	public int iNext_level_id;
	public int iCast_condition;
	public int iTarget_pos_type;
	public int iTarget_pos_x;
	public int iTarget_pos_y;
	public int iCast_distance_x;
	public int iCast_distance_y;
	/// <summary>
	/// Same 128-byte zero-terminated form as szIcon_name.
	/// </summary>
	public byte[] szCast_action;
	public int iCast_Audio;
	public int iDuration_Audio;
	public float fCast_duration;
	public int iSkill_effect_type;
	public byte[] szSkill_effect_name;
	public byte[] szSkill_effect_param;
	public int iCast_target_type;
	public int iAttack_shape;
	public int iAttack_shape_size;
	public int iShake_rate;
	/// <summary>
	/// Number of leading astDirect_outputs entries that pack writes and unpack reads. It must stay
	/// within 0..5, or pack, unpack and visualize fail.
	/// </summary>
	public int iTotal_direct_output;
	/// <summary>
	/// Five slots allocated by the constructor. Entries past iTotal_direct_output stay in memory
	/// but are not packed or printed.
	/// </summary>
	public QMSkillDirectOutput[] astDirect_outputs;
	/// <summary>
	/// Bounds how many astSkill_buff_ids entries are packed, unpacked and printed; valid range is
	/// 0..5.
	/// </summary>
	public int iTotal_buff;
	public QMSkillBuff[] astSkill_buff_ids;
	/// <summary>
	/// Bounds how many astSkill_traps entries are packed, unpacked and printed; valid range is
	/// 0..5.
	/// </summary>
	public int iTotal_trap;
	public QMSkillTrap[] astSkill_traps;
	/// <summary>
	/// Bounds how many astRelated_skills entries are packed, unpacked and printed; valid range is
	/// 0..5.
	/// </summary>
	public int iTotal_related_skill;
	public QMRelatedSkill[] astRelated_skills;
	/// <summary>
	/// The last field in every layout; it holds at most 127 bytes of text before the terminator
	/// when packed.
	/// </summary>
	public byte[] szTrigger_effect;
}

}
