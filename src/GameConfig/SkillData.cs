/*
 * Defines three skill configuration records that convert between their public fields and the TDR
 * binary format of the tsf4g_tdr_csharp library. In every record the byte[] overloads of pack,
 * unpack and load check the array and size, wrap it in a TdrWriteBuf or TdrReadBuf, and pass the
 * work to the buffer overload. That overload handles the fields one at a time in declaration order
 * and returns the first error code it meets. The wire format carries no field names, so field
 * order in pack must match unpack and load. QMSkillDirectOutput is the only record with a string:
 * pack writes it with a length prefix, and load reads it as a fixed 128-byte block. visualize
 * renders the same fields as labelled text.
 */
using tsf4g_tdr_csharp;
using GameConfig;

namespace GameConfig
{
	/// <summary>
	/// Record of seven 32-bit integers and one string buffer. When packed it holds 20 bytes of
	/// integers, a 4-byte length, the string bytes plus a zero terminator, then 8 more bytes of
	/// integers, so an empty string gives 4+4+4+4+4+4+1+4+4 = 33 bytes.
	/// </summary>
	public class QMSkillDirectOutput : tsf4g_csharp_interface
	{
		public  QMSkillDirectOutput ()
		{
			// unpack caps the incoming string length at this array's length, and load reads
			// exactly 128 bytes into it, so this allocation fixes the string limit for both read
			// paths.
			szWound_effect = new byte[128];
		}

		/// <summary>
		/// Both versions are 1, so the cutVer handling in every method of this record ends at
		/// version 1: an input of 0, 1 or 7 becomes 1, and the base check then passes.
		/// </summary>
		public  static readonly uint BASEVERSION = 1;
		public  static readonly uint CURRVERSION = 1;

		/// <summary>
		/// Has nothing to initialise and returns TDR_NO_ERROR; the string buffer is already
		/// allocated by the constructor.
		/// </summary>
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			return ret;
		}

		/// <summary>
		/// Rejects a null or empty array, or a size larger than the array, before any writing. On
		/// success, buffer is replaced with the write buffer's begin array and usedSize with the
		/// bytes written; on failure, neither ref argument is reassigned.
		/// </summary>
		public TdrError.ErrorType pack(ref byte[] buffer, 
										int size, 
										ref int usedSize, 
										uint cutVer)
		{
			if( ( buffer == null ) || 
					( buffer.GetLength(0) == 0 ) || 
					( size > buffer.GetLength(0) ) )
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

			TdrWriteBuf hostBuf = new TdrWriteBuf(ref buffer, size);

			TdrError.ErrorType iRet = this.pack(ref hostBuf, cutVer);

			if (iRet == TdrError.ErrorType.TDR_NO_ERROR)
			{
				buffer = hostBuf.getBeginPtr();
				usedSize = hostBuf.getUsedSize();
			}

			return iRet;
		}

		/// <summary>
		/// Writes the fields in declaration order and stops at the first failing write, returning
		/// its code, so a failed call may leave part of a record in destBuf.
		/// </summary>
		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

			// A cutVer of 0 or one above CURRVERSION is treated as CURRVERSION; only then is the
			// lower bound checked.
			if (cutVer == 0 || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			/*pack memeber iOutput_type*/
			ret = destBuf.writeInt32(iOutput_type);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}	

			/*pack memeber iOutput_target*/
			ret = destBuf.writeInt32(iOutput_target);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}	

			/*pack memeber iOutput_value*/
			ret = destBuf.writeInt32(iOutput_value);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}	

			/*pack memeber iOutput_param*/
			ret = destBuf.writeInt32(iOutput_param);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}	

			/*pack memeber iNeed_wound_action*/
			ret = destBuf.writeInt32(iNeed_wound_action);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}			

			/*pack memeber szWound_effect*/
			int szWound_effect_size;
			int iCharsEncoded_szWound_effect;
			
			// Remembers where the 4-byte length prefix goes and reserves that space, so the string
			// can be written first and its length filled in afterwards.
			int iCheckLen_szWound_effect = destBuf.getUsedSize();
			ret = destBuf.reserve(4);			
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}	

			// Start of the string bytes. The prefix later holds the distance from here to the end,
			// which counts the terminator but not the prefix itself.
			int CheckLenEnd_szWound_effect = destBuf.getUsedSize();
			
			// The count of bytes before the terminator must stay below 128 so the string and its
			// zero fit the 128-byte field on the read side. The record is refused before any
			// string byte is written.
			iCharsEncoded_szWound_effect = TdrTypeUtil.cstrlen(szWound_effect);
			if (iCharsEncoded_szWound_effect >= 128)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
			
			// Only the counted bytes are copied here; the terminator follows as a separate write.
			ret = destBuf.writeCString(szWound_effect, iCharsEncoded_szWound_effect);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}		
			
			// unpack requires this zero as the last byte of the prefixed length.
			ret = destBuf.writeUInt8(0)	;
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}			
			
			// Back-fills the reserved slot at the remembered offset. Example: for "abc", three
			// bytes plus the terminator give 4, so the prefix is 4 and the field takes 8 bytes in
			// total.
			szWound_effect_size = destBuf.getUsedSize() - CheckLenEnd_szWound_effect;
			ret = destBuf.writeUInt32((uint)szWound_effect_size, iCheckLen_szWound_effect);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}			

			/*pack memeber iWound_effect_pos*/
			ret = destBuf.writeInt32(iWound_effect_pos);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}			

			/*pack memeber iOutput_hurt_audioID*/
			ret = destBuf.writeInt32(iOutput_hurt_audioID);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}			

			return ret;
		}


		/// <summary>
		/// Uses the same argument checks as pack. usedSize is set even when the inner call fails,
		/// so it then reports how far reading got before the error.
		/// </summary>
		public TdrError.ErrorType unpack(ref byte[] buffer, 
										int size, 
										ref int usedSize, 
										uint cutVer)
		{
			if( ( buffer == null ) || 
					( buffer.GetLength(0) == 0 ) || 
					( size > buffer.GetLength(0) ) )
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

			TdrReadBuf hostBuf = new TdrReadBuf(ref buffer, size);

			TdrError.ErrorType iRet = this.unpack(ref hostBuf, cutVer);
			usedSize = hostBuf.getUsedSize();	

			return iRet;
		}

		/// <summary>
		/// Reads the fields in the order pack wrote them and returns at the first failure. Fields
		/// read before that point keep their new values, and the rest keep their old ones.
		/// </summary>
		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

			if (cutVer == 0 || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			/*unpack memeber iOutput_type*/
			ret = srcBuf.readInt32(ref iOutput_type);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
				
			/*unpack memeber iOutput_target*/
			ret = srcBuf.readInt32(ref iOutput_target);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
				
			/*unpack memeber iOutput_value*/
			ret = srcBuf.readInt32(ref iOutput_value);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
				
			/*unpack memeber iOutput_param*/
			ret = srcBuf.readInt32(ref iOutput_param);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
				
			/*unpack memeber iNeed_wound_action*/
			ret = srcBuf.readInt32(ref iNeed_wound_action);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
				
			/*unpack memeber szWound_effect*/
			uint szWound_effect_size = 0;
			int iCharsEncoded_szWound_effect;
			
			// Length prefix as pack writes it, counting the terminator.
			ret = srcBuf.readUInt32(ref szWound_effect_size);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			// The checks run in this order: enough bytes left, no more than the array length, and
			// at least one byte for the terminator. Example: a prefix of 200 with 300 bytes left
			// passes the first check but fails the second with TDR_ERR_STR_LEN_TOO_BIG.
			if ((int)szWound_effect_size > srcBuf.getLeftSize())
			{
				return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
			}

			if ((int)szWound_effect_size > szWound_effect.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}

			if (1 > szWound_effect_size)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
			}			
			
			// Reads exactly the prefixed number of bytes into the start of the 128-byte array.
			ret = srcBuf.readCString(ref szWound_effect, (int)szWound_effect_size);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}	
			
			// The last byte read must be the terminator.
			if (szWound_effect[szWound_effect_size - 1] != 0)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}
			
			// The terminator must also be the first zero. Example: a prefix of 4 with bytes 'a',
			// 0, 'b', 0 gives 1 + 1 = 2, not 4, so the read ends with TDR_ERR_STR_LEN_CONFLICT.
			iCharsEncoded_szWound_effect = TdrTypeUtil.cstrlen(szWound_effect) + 1;
			if ((ulong)iCharsEncoded_szWound_effect != szWound_effect_size)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}

			/*unpack memeber iWound_effect_pos*/
			ret = srcBuf.readInt32(ref iWound_effect_pos);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
				
			/*unpack memeber iOutput_hurt_audioID*/
			ret = srcBuf.readInt32(ref iOutput_hurt_audioID);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
				

			return ret;
		}

		/// <summary>
		/// Uses the same checks and usedSize handling as the unpack wrapper, but passes the work to
		/// load, which expects a different string layout.
		/// </summary>
		public TdrError.ErrorType load(ref byte[] buffer, 
										int size, 
										ref int usedSize,  
										uint cutVer)
		{
			if( ( buffer == null ) || 
					( buffer.GetLength(0) == 0 ) || 
					( size > buffer.GetLength(0) ) )
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

			TdrReadBuf hostBuf = new TdrReadBuf(ref buffer, size);

			TdrError.ErrorType iRet = this.load(ref hostBuf, cutVer);
			usedSize = hostBuf.getUsedSize();		

			return iRet;
		}

		/// <summary>
		/// Reads the same integer fields as unpack, but calls disableEndian on srcBuf first and
		/// takes the string as a fixed block with no length prefix. Input for load must therefore
		/// hold a 128-byte string field, unlike the output of pack.
		/// </summary>
		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
		{
			// Called before any read, so every field below is read with this setting; unpack does
			// not make this call.
			srcBuf.disableEndian();

			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

			if (cutVer == 0 || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			/*unpack memeber iOutput_type*/
			ret = srcBuf.readInt32(ref iOutput_type);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
				
			/*unpack memeber iOutput_target*/
			ret = srcBuf.readInt32(ref iOutput_target);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
				
			/*unpack memeber iOutput_value*/
			ret = srcBuf.readInt32(ref iOutput_value);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
				
			/*unpack memeber iOutput_param*/
			ret = srcBuf.readInt32(ref iOutput_param);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
				
			/*unpack memeber iNeed_wound_action*/
			ret = srcBuf.readInt32(ref iNeed_wound_action);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
				
			/*unpack memeber szWound_effect*/
			int szWound_effect_size = 128;
			ret = srcBuf.readCString(ref szWound_effect, (int)szWound_effect_size);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}			
			
			/*unpack memeber iWound_effect_pos*/
			ret = srcBuf.readInt32(ref iWound_effect_pos);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
				
			/*unpack memeber iOutput_hurt_audioID*/
			ret = srcBuf.readInt32(ref iOutput_hurt_audioID);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
				

			return ret;
		}

		/// <summary>
		/// Collects text in a new TdrVisualBuf and returns whatever was produced, even when the
		/// inner call stops part way.
		/// </summary>
		public TdrError.ErrorType visualize( ref string buffer, 
										int indent,
										char separator)
		{
			TdrVisualBuf hostBuf = new TdrVisualBuf();

			TdrError.ErrorType iRet = this.visualize(ref hostBuf, indent, separator);

			buffer = hostBuf.getVisualBuf();

			return iRet;
		}
		
		/// <summary>
		/// Emits one labelled entry per field, in the same order as pack. Integers are formatted
		/// with {0:d} and the byte array goes through printString; the first failing print ends the
		/// output.
		/// </summary>
		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, 
										int indent,
										char separator)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

			/*visualize memeber iOutput_type*/
			ret = TdrBufUtil.printVariable(ref destBuf, 
									indent, 
									separator, 
									"[iOutput_type]", 
									"{0:d}", new object[]{iOutput_type});
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			

			/*visualize memeber iOutput_target*/
			ret = TdrBufUtil.printVariable(ref destBuf, 
									indent, 
									separator, 
									"[iOutput_target]", 
									"{0:d}", new object[]{iOutput_target});
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			

			/*visualize memeber iOutput_value*/
			ret = TdrBufUtil.printVariable(ref destBuf, 
									indent, 
									separator, 
									"[iOutput_value]", 
									"{0:d}", new object[]{iOutput_value});
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			

			/*visualize memeber iOutput_param*/
			ret = TdrBufUtil.printVariable(ref destBuf, 
									indent, 
									separator, 
									"[iOutput_param]", 
									"{0:d}", new object[]{iOutput_param});
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			

			/*visualize memeber iNeed_wound_action*/
			ret = TdrBufUtil.printVariable(ref destBuf, 
									indent, 
									separator, 
									"[iNeed_wound_action]", 
									"{0:d}", new object[]{iNeed_wound_action});
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			

			/*visualize memeber szWound_effect*/
			ret = TdrBufUtil.printString(ref destBuf, 
									indent, 
									separator, 
									"[szWound_effect]",
									szWound_effect);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			

			/*visualize memeber iWound_effect_pos*/
			ret = TdrBufUtil.printVariable(ref destBuf, 
									indent, 
									separator, 
									"[iWound_effect_pos]", 
									"{0:d}", new object[]{iWound_effect_pos});
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			

			/*visualize memeber iOutput_hurt_audioID*/
			ret = TdrBufUtil.printVariable(ref destBuf, 
									indent, 
									separator, 
									"[iOutput_hurt_audioID]", 
									"{0:d}", new object[]{iOutput_hurt_audioID});
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			

			return ret;
		}

		/// <summary>
		/// Returns TDR_ERR_INVALID_BUFFER_PARAMETER for an empty array or a size past its end.
		/// Otherwise the result comes from the buffer overload, which returns
		/// TDR_ERR_HAVE_NOT_SET_SIZEINFO.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, 
										ref uint sizeInfo)
		{
			if( ( buffer.GetLength(0) == 0 ) || 
					( size > buffer.GetLength(0) ) )
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

			TdrReadBuf hostBuf = new TdrReadBuf(ref buffer, size);

			TdrError.ErrorType iRet = getSizeInfo(hostBuf, ref sizeInfo);

			return iRet;
		}

		/// <summary>
		/// Returns TDR_ERR_HAVE_NOT_SET_SIZEINFO whatever srcBuf holds and leaves sizeInfo as the
		/// caller passed it.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, 
										ref uint sizeInfo)
		{
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
		public int iOutput_type; /* 直接输出类型 技能输出技能伤害则是无轰击效果的输出，一般技能轰击技能伤害则有轰击动作和轰击特效,直接输出的技能伤害或者恢复，效果加在被攻击者身上，不然会在远程被击时被影藏。 */
		public int iOutput_target;
		public int iOutput_value; /* 通用字段 */
		public int iOutput_param;
		public int iNeed_wound_action; /* 降低技能触发到技能伤害输出的时间 1是 0否 */
		/// <summary>
		/// Must keep its 128-byte length: unpack uses the array length as its cap, and load reads
		/// exactly 128 bytes into it.
		/// </summary>
		public byte[] szWound_effect; /* 轰击特效配置 */
		public int iWound_effect_pos; /* 轰击特效的挂载点 */
		public int iOutput_hurt_audioID; /* 技能命中音效ID */
	}
	/// <summary>
	/// Record holding one 32-bit integer, so pack writes 4 bytes. Its methods use the same argument
	/// checks, version handling and error passing as QMSkillDirectOutput, without the string steps.
	/// </summary>
	public class QMSkillTrap : tsf4g_csharp_interface
	{
		public  QMSkillTrap ()
		{
		}

		public  static readonly uint BASEVERSION = 1;
		public  static readonly uint CURRVERSION = 1;

		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			return ret;
		}

		/// <summary>
		/// usedSize is updated only when packing succeeds; with one 4-byte field it then reads 4
		/// for an empty write buffer.
		/// </summary>
		public TdrError.ErrorType pack(ref byte[] buffer, 
										int size, 
										ref int usedSize, 
										uint cutVer)
		{
			if( ( buffer == null ) || 
					( buffer.GetLength(0) == 0 ) || 
					( size > buffer.GetLength(0) ) )
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

			TdrWriteBuf hostBuf = new TdrWriteBuf(ref buffer, size);

			TdrError.ErrorType iRet = this.pack(ref hostBuf, cutVer);

			if (iRet == TdrError.ErrorType.TDR_NO_ERROR)
			{
				buffer = hostBuf.getBeginPtr();
				usedSize = hostBuf.getUsedSize();
			}

			return iRet;
		}

		/// <summary>
		/// Writes only iTrap_id; a failing write code is returned unchanged.
		/// </summary>
		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

			if (cutVer == 0 || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			/*pack memeber iTrap_id*/
			ret = destBuf.writeInt32(iTrap_id);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}			

			return ret;
		}


		/// <summary>
		/// usedSize is set even after a failed read, showing how many bytes were consumed before
		/// it.
		/// </summary>
		public TdrError.ErrorType unpack(ref byte[] buffer, 
										int size, 
										ref int usedSize, 
										uint cutVer)
		{
			if( ( buffer == null ) || 
					( buffer.GetLength(0) == 0 ) || 
					( size > buffer.GetLength(0) ) )
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

			TdrReadBuf hostBuf = new TdrReadBuf(ref buffer, size);

			TdrError.ErrorType iRet = this.unpack(ref hostBuf, cutVer);
			usedSize = hostBuf.getUsedSize();	

			return iRet;
		}

		/// <summary>
		/// Reads iTrap_id from the same 4-byte slot pack writes.
		/// </summary>
		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

			if (cutVer == 0 || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			/*unpack memeber iTrap_id*/
			ret = srcBuf.readInt32(ref iTrap_id);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
				

			return ret;
		}

		public TdrError.ErrorType load(ref byte[] buffer, 
										int size, 
										ref int usedSize,  
										uint cutVer)
		{
			if( ( buffer == null ) || 
					( buffer.GetLength(0) == 0 ) || 
					( size > buffer.GetLength(0) ) )
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

			TdrReadBuf hostBuf = new TdrReadBuf(ref buffer, size);

			TdrError.ErrorType iRet = this.load(ref hostBuf, cutVer);
			usedSize = hostBuf.getUsedSize();		

			return iRet;
		}

		/// <summary>
		/// Differs from unpack only in calling disableEndian on srcBuf before reading.
		/// </summary>
		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
		{
			srcBuf.disableEndian();

			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

			if (cutVer == 0 || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			/*unpack memeber iTrap_id*/
			ret = srcBuf.readInt32(ref iTrap_id);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
				

			return ret;
		}

		public TdrError.ErrorType visualize( ref string buffer, 
										int indent,
										char separator)
		{
			TdrVisualBuf hostBuf = new TdrVisualBuf();

			TdrError.ErrorType iRet = this.visualize(ref hostBuf, indent, separator);

			buffer = hostBuf.getVisualBuf();

			return iRet;
		}
		
		/// <summary>
		/// Produces a single labelled entry for iTrap_id.
		/// </summary>
		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, 
										int indent,
										char separator)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

			/*visualize memeber iTrap_id*/
			ret = TdrBufUtil.printVariable(ref destBuf, 
									indent, 
									separator, 
									"[iTrap_id]", 
									"{0:d}", new object[]{iTrap_id});
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			

			return ret;
		}

		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, 
										ref uint sizeInfo)
		{
			if( ( buffer.GetLength(0) == 0 ) || 
					( size > buffer.GetLength(0) ) )
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

			TdrReadBuf hostBuf = new TdrReadBuf(ref buffer, size);

			TdrError.ErrorType iRet = getSizeInfo(hostBuf, ref sizeInfo);

			return iRet;
		}

		/// <summary>
		/// Returns TDR_ERR_HAVE_NOT_SET_SIZEINFO whatever srcBuf holds, so sizeInfo is never
		/// filled.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, 
										ref uint sizeInfo)
		{
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
		public int iTrap_id;
	}
	/// <summary>
	/// Record holding one 32-bit integer, laid out and handled exactly like QMSkillTrap but with
	/// iBuff_id as its field; pack writes 4 bytes.
	/// </summary>
	public class QMSkillBuff : tsf4g_csharp_interface
	{
		public  QMSkillBuff ()
		{
		}

		public  static readonly uint BASEVERSION = 1;
		public  static readonly uint CURRVERSION = 1;

		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			return ret;
		}

		/// <summary>
		/// Replaces buffer and usedSize only when the inner pack succeeds.
		/// </summary>
		public TdrError.ErrorType pack(ref byte[] buffer, 
										int size, 
										ref int usedSize, 
										uint cutVer)
		{
			if( ( buffer == null ) || 
					( buffer.GetLength(0) == 0 ) || 
					( size > buffer.GetLength(0) ) )
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

			TdrWriteBuf hostBuf = new TdrWriteBuf(ref buffer, size);

			TdrError.ErrorType iRet = this.pack(ref hostBuf, cutVer);

			if (iRet == TdrError.ErrorType.TDR_NO_ERROR)
			{
				buffer = hostBuf.getBeginPtr();
				usedSize = hostBuf.getUsedSize();
			}

			return iRet;
		}

		/// <summary>
		/// Writes only iBuff_id after the version check; with both versions at 1, any cutVer
		/// reaches the write.
		/// </summary>
		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

			if (cutVer == 0 || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			/*pack memeber iBuff_id*/
			ret = destBuf.writeInt32(iBuff_id);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}			

			return ret;
		}


		/// <summary>
		/// usedSize is assigned whether or not the read succeeded.
		/// </summary>
		public TdrError.ErrorType unpack(ref byte[] buffer, 
										int size, 
										ref int usedSize, 
										uint cutVer)
		{
			if( ( buffer == null ) || 
					( buffer.GetLength(0) == 0 ) || 
					( size > buffer.GetLength(0) ) )
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

			TdrReadBuf hostBuf = new TdrReadBuf(ref buffer, size);

			TdrError.ErrorType iRet = this.unpack(ref hostBuf, cutVer);
			usedSize = hostBuf.getUsedSize();	

			return iRet;
		}

		/// <summary>
		/// Reads iBuff_id from the 4-byte slot pack writes and leaves it unchanged if the read
		/// fails.
		/// </summary>
		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

			if (cutVer == 0 || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			/*unpack memeber iBuff_id*/
			ret = srcBuf.readInt32(ref iBuff_id);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
				

			return ret;
		}

		public TdrError.ErrorType load(ref byte[] buffer, 
										int size, 
										ref int usedSize,  
										uint cutVer)
		{
			if( ( buffer == null ) || 
					( buffer.GetLength(0) == 0 ) || 
					( size > buffer.GetLength(0) ) )
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

			TdrReadBuf hostBuf = new TdrReadBuf(ref buffer, size);

			TdrError.ErrorType iRet = this.load(ref hostBuf, cutVer);
			usedSize = hostBuf.getUsedSize();		

			return iRet;
		}

		/// <summary>
		/// Same as unpack apart from the disableEndian call on srcBuf before the read.
		/// </summary>
		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
		{
			srcBuf.disableEndian();

			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

			if (cutVer == 0 || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			/*unpack memeber iBuff_id*/
			ret = srcBuf.readInt32(ref iBuff_id);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
				

			return ret;
		}

		public TdrError.ErrorType visualize( ref string buffer, 
										int indent,
										char separator)
		{
			TdrVisualBuf hostBuf = new TdrVisualBuf();

			TdrError.ErrorType iRet = this.visualize(ref hostBuf, indent, separator);

			buffer = hostBuf.getVisualBuf();

			return iRet;
		}
		
		/// <summary>
		/// Produces a single labelled entry for iBuff_id, formatted with {0:d}.
		/// </summary>
		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, 
										int indent,
										char separator)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

			/*visualize memeber iBuff_id*/
			ret = TdrBufUtil.printVariable(ref destBuf, 
									indent, 
									separator, 
									"[iBuff_id]", 
									"{0:d}", new object[]{iBuff_id});
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			

			return ret;
		}

		/// <summary>
		/// Only checks for an empty array or an oversized size; any other input ends in the buffer
		/// overload's fixed result.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, 
										ref uint sizeInfo)
		{
			if( ( buffer.GetLength(0) == 0 ) || 
					( size > buffer.GetLength(0) ) )
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

			TdrReadBuf hostBuf = new TdrReadBuf(ref buffer, size);

			TdrError.ErrorType iRet = getSizeInfo(hostBuf, ref sizeInfo);

			return iRet;
		}

		/// <summary>
		/// Returns TDR_ERR_HAVE_NOT_SET_SIZEINFO whatever srcBuf holds, so sizeInfo is left
		/// untouched.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, 
										ref uint sizeInfo)
		{
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
		public int iBuff_id;
	}


}
