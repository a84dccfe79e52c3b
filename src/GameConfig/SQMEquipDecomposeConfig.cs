/*
 * Holds eleven integer settings of one config record and moves them between memory and a byte
 * buffer through the tsf4g_tdr_csharp library. The byte[] overloads of pack, unpack and load check
 * the array and size, wrap it in a TdrWriteBuf or TdrReadBuf, and hand off to the overload of the
 * same name. That overload clamps cutVer, then writes or reads the fields one by one in
 * declaration order and returns at the first error. visualize prints the same fields in the same
 * order as text, and getSizeInfo does no work. The field order shared by pack, unpack, load and
 * visualize is the byte layout, so all four must change together.
 */
using System;
using tsf4g_tdr_csharp;


namespace GameConfig {
	/// <summary>
	/// Implements tsf4g_csharp_interface. All state is the public fields: callers set them directly
	/// before pack, and unpack or load overwrite them.
	/// </summary>
	public class SQMEquipDecomposeConfig: tsf4g_csharp_interface
	{
		/// <summary>
		/// Serialized first. Every field below follows in exactly this order, each as one Int32,
		/// and a reader expects the same sequence.
		/// </summary>
		public  int			iIMultiple;
		public  int			iIHp;
		public  int			iIAttack;
		public  int			iIPhysical_Defense;
		public  int			iIMagic_Defense;
		public  int			iIFinal_Demage;
		public  int			iIFinal_Defense;
		public  int			iIHit;
		public  int			iIDodge;
		public  int			iICrit;
		public  int			iICritDef;

		/// <summary>
		/// Both version bounds are 1. After the clamp in pack, unpack and load, any cutVer
		/// therefore ends as 1, and the too-small branch cannot fire unless BASEVERSION is raised
		/// above CURRVERSION.
		/// </summary>
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
		


		/// <summary>
		/// Sets nothing and always reports TDR_NO_ERROR, so a fresh instance keeps the C# default
		/// of 0 in every field.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType construct() {
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
						return ret;
		}

		/// <summary>
		/// Rejects a null or empty array, and a size larger than the array, before any writing. The
		/// size may be less than the buffer length but never more.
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
			// buffer and usedSize are overwritten only on success. After a failed write, the
			// caller's array reference and usedSize keep their earlier values.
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
			
			// Treats 0, and any value above CURRVERSION, as a request for the current version. For
			// example, cutVer 0 becomes 1 and cutVer 7 becomes 1, while 1 stays 1.
			if ((cutVer == 0) || ( cutVer > CURRVERSION)) 
			{
				cutVer = CURRVERSION;
			}
			
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			// Each write is checked before the next one. On failure the buffer holds only the
			// fields written so far, and the error code is passed back unchanged.
			ret  = destBuf.writeInt32(iIMultiple);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret) 
			{
				return ret;
			}
			ret  = destBuf.writeInt32(iIHp);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret) 
			{
				return ret;
			}
			ret  = destBuf.writeInt32(iIAttack);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret) 
			{
				return ret;
			}
			ret  = destBuf.writeInt32(iIPhysical_Defense);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret) 
			{
				return ret;
			}
			ret  = destBuf.writeInt32(iIMagic_Defense);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret) 
			{
				return ret;
			}
			ret  = destBuf.writeInt32(iIFinal_Demage);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret) 
			{
				return ret;
			}
			ret  = destBuf.writeInt32(iIFinal_Defense);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret) 
			{
				return ret;
			}
			ret  = destBuf.writeInt32(iIHit);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret) 
			{
				return ret;
			}
			ret  = destBuf.writeInt32(iIDodge);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret) 
			{
				return ret;
			}
			ret  = destBuf.writeInt32(iICrit);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret) 
			{
				return ret;
			}
			ret  = destBuf.writeInt32(iICritDef);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret) 
			{
				return ret;
			}
			return ret;
		}



		/// <summary>
		/// Makes the same array checks as pack. usedSize is then assigned from the read buffer's
		/// getUsedSize whether the read succeeded or failed.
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

			// Reads straight into the fields. If a later read fails, the fields read before it
			// already hold new values and the rest keep their old ones, so the object can be left
			// half updated.
			ret  = srcBuf.readInt32(ref iIMultiple);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret) 
			{
				return ret;
			}
			ret  = srcBuf.readInt32(ref iIHp);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret) 
			{
				return ret;
			}
			ret  = srcBuf.readInt32(ref iIAttack);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret) 
			{
				return ret;
			}
			ret  = srcBuf.readInt32(ref iIPhysical_Defense);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret) 
			{
				return ret;
			}
			ret  = srcBuf.readInt32(ref iIMagic_Defense);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret) 
			{
				return ret;
			}
			ret  = srcBuf.readInt32(ref iIFinal_Demage);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret) 
			{
				return ret;
			}
			ret  = srcBuf.readInt32(ref iIFinal_Defense);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret) 
			{
				return ret;
			}
			ret  = srcBuf.readInt32(ref iIHit);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret) 
			{
				return ret;
			}
			ret  = srcBuf.readInt32(ref iIDodge);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret) 
			{
				return ret;
			}
			ret  = srcBuf.readInt32(ref iICrit);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret) 
			{
				return ret;
			}
			ret  = srcBuf.readInt32(ref iICritDef);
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

		/// <summary>
		/// Reads the same fields in the same order as unpack. The only difference is the
		/// disableEndian call on the read buffer, which comes first and so changes the caller's
		/// TdrReadBuf even when the version check then returns an error.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType load(ref 
			tsf4g_tdr_csharp.TdrReadBuf srcBuf, UInt32 cutVer)
		{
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

			ret  = srcBuf.readInt32(ref iIMultiple);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret) 
			{
				return ret;
			}
			ret  = srcBuf.readInt32(ref iIHp);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret) 
			{
				return ret;
			}
			ret  = srcBuf.readInt32(ref iIAttack);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret) 
			{
				return ret;
			}
			ret  = srcBuf.readInt32(ref iIPhysical_Defense);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret) 
			{
				return ret;
			}
			ret  = srcBuf.readInt32(ref iIMagic_Defense);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret) 
			{
				return ret;
			}
			ret  = srcBuf.readInt32(ref iIFinal_Demage);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret) 
			{
				return ret;
			}
			ret  = srcBuf.readInt32(ref iIFinal_Defense);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret) 
			{
				return ret;
			}
			ret  = srcBuf.readInt32(ref iIHit);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret) 
			{
				return ret;
			}
			ret  = srcBuf.readInt32(ref iIDodge);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret) 
			{
				return ret;
			}
			ret  = srcBuf.readInt32(ref iICrit);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret) 
			{
				return ret;
			}
			ret  = srcBuf.readInt32(ref iICritDef);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret) 
			{
				return ret;
			}
			return ret;
		}
		/// <summary>
		/// Starts a new TdrVisualBuf on every call and assigns its text to buffer even when
		/// printing fails. In that case the string holds only the fields printed before the error.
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
					
			// Each field goes out as its bracketed name with a "{0:d}" decimal format, using the
			// given indent and separator. The first failed print stops the rest.
			ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, 
				indent, separator, "[iIMultiple]", "{0:d}", iIMultiple);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret) 
			{
				return ret;
			}
			ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, 
				indent, separator, "[iIHp]", "{0:d}", iIHp);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret) 
			{
				return ret;
			}
			ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, 
				indent, separator, "[iIAttack]", "{0:d}", iIAttack);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret) 
			{
				return ret;
			}
			ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, 
				indent, separator, "[iIPhysical_Defense]", "{0:d}", iIPhysical_Defense);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret) 
			{
				return ret;
			}
			ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, 
				indent, separator, "[iIMagic_Defense]", "{0:d}", iIMagic_Defense);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret) 
			{
				return ret;
			}
			ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, 
				indent, separator, "[iIFinal_Demage]", "{0:d}", iIFinal_Demage);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret) 
			{
				return ret;
			}
			ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, 
				indent, separator, "[iIFinal_Defense]", "{0:d}", iIFinal_Defense);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret) 
			{
				return ret;
			}
			ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, 
				indent, separator, "[iIHit]", "{0:d}", iIHit);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret) 
			{
				return ret;
			}
			ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, 
				indent, separator, "[iIDodge]", "{0:d}", iIDodge);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret) 
			{
				return ret;
			}
			ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, 
				indent, separator, "[iICrit]", "{0:d}", iICrit);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret) 
			{
				return ret;
			}
			ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, 
				indent, separator, "[iICritDef]", "{0:d}", iICritDef);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret) 
			{
				return ret;
			}
			return ret;
		}

		/// <summary>
		/// Wraps the array in a TdrReadBuf and delegates. The result is always the not-set error
		/// from the overload below.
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
			// Returns TDR_ERR_HAVE_NOT_SET_SIZEINFO without reading srcBuf or writing sizeInfo, so
			// sizeInfo keeps the value the caller passed in.
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
	}
}
