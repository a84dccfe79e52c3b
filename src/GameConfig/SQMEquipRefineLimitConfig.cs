/*
 * Carries thirteen integer limits for one equipment entry, starting with iIEquipId, and converts
 * them to and from a byte buffer with the tsf4g_tdr_csharp library. Callers use the byte[]
 * overloads of pack, unpack or load. These validate the array and size, wrap it in a TdrWriteBuf
 * or TdrReadBuf, call the matching buffer overload and report usedSize. The buffer overloads
 * normalize cutVer, then handle each field as one Int32 in declaration order, stopping at the
 * first error code. visualize renders the same sequence as text, and getSizeInfo only reports that
 * no size information is set.
 */
using System;
using tsf4g_tdr_csharp;


namespace GameConfig {
	/// <summary>
	/// State is only the public fields. No method here checks their values, so whatever a caller
	/// assigns or a buffer supplies is stored and written as is.
	/// </summary>
	public class SQMEquipRefineLimitConfig: tsf4g_csharp_interface
	{
		/// <summary>
		/// Written and read first. The other twelve fields follow in declaration order, which is
		/// the byte layout pack produces and unpack and load expect.
		/// </summary>
		public  int			iIEquipId;
		/// <summary>
		/// Stored independently of iIStrengthLevelMax. No method here compares the two, so a record
		/// with Min above Max passes through pack and unpack unchanged.
		/// </summary>
		public  int			iIStrengthLevelMin;
		public  int			iIStrengthLevelMax;
		public  int			iIHpLimit;
		public  int			iIAttackLimit;
		public  int			iIPhysical_Defense_Limit;
		public  int			iIMagic_Defense_Limit;
		public  int			iIHitLimit;
		public  int			iIDodgeLimit;
		public  int			iICritLimit;
		public  int			iICritDefLimit;
		public  int			iIFinal_Demage_Limit;
		public  int			iIFinal_Defense_Limit;

		/// <summary>
		/// Both are static readonly rather than const, and both are 1. With equal bounds the clamp
		/// leaves every cutVer at 1, so TDR_ERR_CUTVER_TOO_SMALL is reachable only if BASEVERSION
		/// becomes larger than CURRVERSION.
		/// </summary>
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
		


		/// <summary>
		/// Leaves all thirteen fields as they are and returns TDR_NO_ERROR. A new object therefore
		/// packs as thirteen zeros.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType construct() {
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
						return ret;
		}

		/// <summary>
		/// Fails with TDR_ERR_INVALID_BUFFER_PARAMETER for a null array, a zero-length array or a
		/// size beyond the array length. For example, size 10 with a 64-byte array passes, but size
		/// 80 does not.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType pack(
			ref Byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
		{
			if (null == buffer || buffer.GetLength(0)  == 0 || size > buffer.GetLength(0)) 
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
        
			tsf4g_tdr_csharp.TdrWriteBuf destBuf = new  tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);

			TdrError.ErrorType ret = pack(ref destBuf, cutVer);
			// buffer and usedSize change only when every field was written. On any error the
			// caller keeps its original array reference and old usedSize.
			if (TdrError.ErrorType.TDR_NO_ERROR == ret)
			{
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}

			return ret;
		}

		public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref 
			tsf4g_tdr_csharp.TdrWriteBuf destBuf, UInt32 cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			
			// cutVer 0, and anything above CURRVERSION, both become CURRVERSION. With CURRVERSION
			// at 1, an input of 3 becomes 1 and an input of 1 is kept.
			if ((cutVer == 0) || ( cutVer > CURRVERSION)) 
			{
				cutVer = CURRVERSION;
			}
			
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			// The thirteen writes form a chain in which each error check returns before the next
			// write. A buffer too short for the record ends up holding a partial record, and the
			// caller gets the error from writeInt32.
			ret  = destBuf.writeInt32(iIEquipId);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret) 
			{
				return ret;
			}
			ret  = destBuf.writeInt32(iIStrengthLevelMin);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret) 
			{
				return ret;
			}
			ret  = destBuf.writeInt32(iIStrengthLevelMax);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret) 
			{
				return ret;
			}
			ret  = destBuf.writeInt32(iIHpLimit);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret) 
			{
				return ret;
			}
			ret  = destBuf.writeInt32(iIAttackLimit);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret) 
			{
				return ret;
			}
			ret  = destBuf.writeInt32(iIPhysical_Defense_Limit);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret) 
			{
				return ret;
			}
			ret  = destBuf.writeInt32(iIMagic_Defense_Limit);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret) 
			{
				return ret;
			}
			ret  = destBuf.writeInt32(iIHitLimit);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret) 
			{
				return ret;
			}
			ret  = destBuf.writeInt32(iIDodgeLimit);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret) 
			{
				return ret;
			}
			ret  = destBuf.writeInt32(iICritLimit);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret) 
			{
				return ret;
			}
			ret  = destBuf.writeInt32(iICritDefLimit);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret) 
			{
				return ret;
			}
			ret  = destBuf.writeInt32(iIFinal_Demage_Limit);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret) 
			{
				return ret;
			}
			ret  = destBuf.writeInt32(iIFinal_Defense_Limit);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret) 
			{
				return ret;
			}
			return ret;
		}



		/// <summary>
		/// Checks the array like pack, then always sets usedSize from the read buffer's getUsedSize
		/// after the call, success or not.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref Byte[] buffer, 
			int size, ref int usedSize, UInt32 cutVer)
		{
			if (null == buffer || buffer.GetLength(0)  == 0 || size > buffer.GetLength(0)) 
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
        
			tsf4g_tdr_csharp.TdrReadBuf srcBuf = new  tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
			TdrError.ErrorType ret = unpack(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			return ret;
		}

		public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref 
			tsf4g_tdr_csharp.TdrReadBuf srcBuf, UInt32 cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			
			if ((cutVer == 0) || ( cutVer > CURRVERSION)) 
			{
				cutVer = CURRVERSION;
			}
			
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			// Values land directly in the fields. A failure part way through leaves earlier fields
			// updated and later ones unchanged, so copy the object first if a failed read must not
			// alter it.
			ret  = srcBuf.readInt32(ref iIEquipId);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret) 
			{
				return ret;
			}
			ret  = srcBuf.readInt32(ref iIStrengthLevelMin);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret) 
			{
				return ret;
			}
			ret  = srcBuf.readInt32(ref iIStrengthLevelMax);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret) 
			{
				return ret;
			}
			ret  = srcBuf.readInt32(ref iIHpLimit);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret) 
			{
				return ret;
			}
			ret  = srcBuf.readInt32(ref iIAttackLimit);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret) 
			{
				return ret;
			}
			ret  = srcBuf.readInt32(ref iIPhysical_Defense_Limit);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret) 
			{
				return ret;
			}
			ret  = srcBuf.readInt32(ref iIMagic_Defense_Limit);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret) 
			{
				return ret;
			}
			ret  = srcBuf.readInt32(ref iIHitLimit);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret) 
			{
				return ret;
			}
			ret  = srcBuf.readInt32(ref iIDodgeLimit);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret) 
			{
				return ret;
			}
			ret  = srcBuf.readInt32(ref iICritLimit);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret) 
			{
				return ret;
			}
			ret  = srcBuf.readInt32(ref iICritDefLimit);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret) 
			{
				return ret;
			}
			ret  = srcBuf.readInt32(ref iIFinal_Demage_Limit);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret) 
			{
				return ret;
			}
			ret  = srcBuf.readInt32(ref iIFinal_Defense_Limit);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret) 
			{
				return ret;
			}
			return ret;
		}

		public tsf4g_tdr_csharp.TdrError.ErrorType load(ref 
			Byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
		{
			if (null == buffer || buffer.GetLength(0)  == 0 || size > buffer.GetLength(0)) 
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
        
			tsf4g_tdr_csharp.TdrReadBuf srcBuf = new  tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
			TdrError.ErrorType ret = load(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			return ret;
		}

		public tsf4g_tdr_csharp.TdrError.ErrorType load(ref 
			tsf4g_tdr_csharp.TdrReadBuf srcBuf, UInt32 cutVer)
		{
			// Calls disableEndian on the caller's buffer before the version check, so the buffer
			// stays changed even if the method returns early. After that, the reads match unpack
			// one for one.
			srcBuf.disableEndian();

			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			
			if ((cutVer == 0) || ( cutVer > CURRVERSION)) 
			{
				cutVer = CURRVERSION;
			}
			
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			ret  = srcBuf.readInt32(ref iIEquipId);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret) 
			{
				return ret;
			}
			ret  = srcBuf.readInt32(ref iIStrengthLevelMin);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret) 
			{
				return ret;
			}
			ret  = srcBuf.readInt32(ref iIStrengthLevelMax);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret) 
			{
				return ret;
			}
			ret  = srcBuf.readInt32(ref iIHpLimit);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret) 
			{
				return ret;
			}
			ret  = srcBuf.readInt32(ref iIAttackLimit);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret) 
			{
				return ret;
			}
			ret  = srcBuf.readInt32(ref iIPhysical_Defense_Limit);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret) 
			{
				return ret;
			}
			ret  = srcBuf.readInt32(ref iIMagic_Defense_Limit);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret) 
			{
				return ret;
			}
			ret  = srcBuf.readInt32(ref iIHitLimit);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret) 
			{
				return ret;
			}
			ret  = srcBuf.readInt32(ref iIDodgeLimit);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret) 
			{
				return ret;
			}
			ret  = srcBuf.readInt32(ref iICritLimit);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret) 
			{
				return ret;
			}
			ret  = srcBuf.readInt32(ref iICritDefLimit);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret) 
			{
				return ret;
			}
			ret  = srcBuf.readInt32(ref iIFinal_Demage_Limit);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret) 
			{
				return ret;
			}
			ret  = srcBuf.readInt32(ref iIFinal_Defense_Limit);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret) 
			{
				return ret;
			}
			return ret;
		}
		/// <summary>
		/// Makes a fresh TdrVisualBuf per call and copies its text into buffer whatever the result.
		/// On error, buffer holds the lines produced up to that point.
		/// </summary>
		public  tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref 
			String buffer, int indent, char separator)
		{
			TdrVisualBuf destBuf = new TdrVisualBuf();
			TdrError.ErrorType ret = visualize(ref destBuf, indent, separator);
			buffer = destBuf.getVisualBuf();
			return ret;
		}
        
		public  tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref 
			tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
					
			// Each call prints one field as its bracketed name and a decimal "{0:d}" value, with
			// the given indent and separator, in the same order as pack. An error halts the
			// remaining fields.
			ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, 
				indent, separator, "[iIEquipId]", "{0:d}", iIEquipId);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret) 
			{
				return ret;
			}
			ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, 
				indent, separator, "[iIStrengthLevelMin]", "{0:d}", iIStrengthLevelMin);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret) 
			{
				return ret;
			}
			ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, 
				indent, separator, "[iIStrengthLevelMax]", "{0:d}", iIStrengthLevelMax);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret) 
			{
				return ret;
			}
			ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, 
				indent, separator, "[iIHpLimit]", "{0:d}", iIHpLimit);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret) 
			{
				return ret;
			}
			ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, 
				indent, separator, "[iIAttackLimit]", "{0:d}", iIAttackLimit);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret) 
			{
				return ret;
			}
			ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, 
				indent, separator, "[iIPhysical_Defense_Limit]", "{0:d}", iIPhysical_Defense_Limit);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret) 
			{
				return ret;
			}
			ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, 
				indent, separator, "[iIMagic_Defense_Limit]", "{0:d}", iIMagic_Defense_Limit);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret) 
			{
				return ret;
			}
			ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, 
				indent, separator, "[iIHitLimit]", "{0:d}", iIHitLimit);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret) 
			{
				return ret;
			}
			ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, 
				indent, separator, "[iIDodgeLimit]", "{0:d}", iIDodgeLimit);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret) 
			{
				return ret;
			}
			ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, 
				indent, separator, "[iICritLimit]", "{0:d}", iICritLimit);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret) 
			{
				return ret;
			}
			ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, 
				indent, separator, "[iICritDefLimit]", "{0:d}", iICritDefLimit);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret) 
			{
				return ret;
			}
			ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, 
				indent, separator, "[iIFinal_Demage_Limit]", "{0:d}", iIFinal_Demage_Limit);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret) 
			{
				return ret;
			}
			ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, 
				indent, separator, "[iIFinal_Defense_Limit]", "{0:d}", iIFinal_Defense_Limit);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret) 
			{
				return ret;
			}
			return ret;
		}

		/// <summary>
		/// Builds a TdrReadBuf over the array only to pass it on; the overload below decides the
		/// result.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo( 
			Byte[] buffer, int size, ref UInt32 sizeInfo)
		{
			if (buffer.GetLength(0)  == 0 || size > buffer.GetLength(0))
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType ret = getSizeInfo(srcBuf, ref sizeInfo);
			return ret;
		}
		
		public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(
			TdrReadBuf srcBuf, ref UInt32 sizeInfo)
		{
			// Unconditionally reports TDR_ERR_HAVE_NOT_SET_SIZEINFO. srcBuf is not read and
			// sizeInfo is not assigned, so the caller's value survives.
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
	}
}
