/*
 * Stores one row of monster attributes as ten 32-bit integer fields and converts it to and from a
 * byte buffer, or to readable text. The pack, unpack and load methods all use the same field
 * order, from iIndexId to iLuckyDefenseRate, so bytes written by pack are read back by unpack in
 * the same positions. Each byte[] overload checks the buffer, wraps it in a TdrWriteBuf or
 * TdrReadBuf, and hands it to the overload that does the work. Every overload first clamps cutVer
 * to the supported version range, then stops at the first read or write that fails.
 */
using System;
using System.Security.Cryptography;
using tsf4g_tdr_csharp;

namespace GameConfig
{
    	public class QMMonsterAttributesIndexConfig:tsf4g_csharp_interface
	{
		/// <summary>
		/// These ten fields are the whole serialized state. Their order in pack, unpack, load and
		/// visualize must match, or values land in the wrong fields.
		/// </summary>
		public Int32 iIndexId;
		public Int32 iMonsterLevel;
		public Int32 iHp;
		public Int32 iAttack;
		public Int32 iPhysiczalviNiase;
		public Int32 iMagicDefense;
		public Int32 iLuckyRate;
		public Int32 iHitRate;
		public Int32 iMissRate;
		public Int32 iLuckyDefenseRate;

		/// <summary>
		/// cutVer is clamped between BASEVERSION and CURRVERSION. Both are 1, so any cutVer of 0 or
		/// above 1 becomes 1.
		/// </summary>
		public static readonly UInt32 BASEVERSION = 1;
		public static readonly UInt32 CURRVERSION = 1;

		/// <summary>
		/// Returns success without touching any field, so the fields keep their C# default of 0.
		/// </summary>
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType  iRet = TdrError.ErrorType.TDR_NO_ERROR;
			return iRet;
		}

		/// <summary>
		/// Rejects a null or empty array, and a size larger than the array. A smaller size is
		/// allowed and limits the writable region to the first size bytes.
		/// </summary>
		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
		{
			if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0)){
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
			TdrError.ErrorType ret = pack(ref destBuf, cutVer);
			// buffer and usedSize are changed only on success. After a failure the caller's values
			// are left as they were, even if some fields were already written.
			if (TdrError.ErrorType.TDR_NO_ERROR == ret)
			{
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}

			return ret;
		}

		/// <summary>
		/// Example: cutVer 0 and cutVer 7 both become CURRVERSION (1), and then pass the
		/// BASEVERSION check.
		/// </summary>
		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf,  UInt32 cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			if (cutVer == 0 || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			// The do/while(false) runs once, and each break skips the remaining writes. The first
			// failing write's error is returned, with the earlier fields already in the buffer.
			do{
				iRet = destBuf.writeInt32(iIndexId );
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					break;
				}
				iRet = destBuf.writeInt32(iMonsterLevel );
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					break;
				}
				iRet = destBuf.writeInt32(iHp );
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					break;
				}
				iRet = destBuf.writeInt32(iAttack );
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					break;
				}
				iRet = destBuf.writeInt32(iPhysiczalviNiase );
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					break;
				}
				iRet = destBuf.writeInt32(iMagicDefense );
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					break;
				}
				iRet = destBuf.writeInt32(iLuckyRate );
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					break;
				}
				iRet = destBuf.writeInt32(iHitRate );
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					break;
				}
				iRet = destBuf.writeInt32(iMissRate );
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					break;
				}
				iRet = destBuf.writeInt32(iLuckyDefenseRate );
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					break;
				}

			}
			while(false);

			return iRet;
		}


		/// <summary>
		/// Applies the same buffer checks as pack, then reads the fields in the same order pack
		/// writes them.
		/// </summary>
		public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
		{
			if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0)){
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType ret = unpack(ref srcBuf, cutVer);
			// usedSize is set even when the read fails. It then shows how far reading got before
			// the error.
			usedSize = srcBuf.getUsedSize();

			return ret;
		}

		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf,  UInt32 cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			if (cutVer == 0 || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			// On a failed read, the fields read before it hold new values and the rest keep their
			// old values. The object can therefore be a mix of old and new data.
			do{
				iRet = srcBuf.readInt32(ref iIndexId );
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					break;
				}
				iRet = srcBuf.readInt32(ref iMonsterLevel );
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					break;
				}
				iRet = srcBuf.readInt32(ref iHp );
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					break;
				}
				iRet = srcBuf.readInt32(ref iAttack );
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					break;
				}
				iRet = srcBuf.readInt32(ref iPhysiczalviNiase );
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					break;
				}
				iRet = srcBuf.readInt32(ref iMagicDefense );
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					break;
				}
				iRet = srcBuf.readInt32(ref iLuckyRate );
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					break;
				}
				iRet = srcBuf.readInt32(ref iHitRate );
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					break;
				}
				iRet = srcBuf.readInt32(ref iMissRate );
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					break;
				}
				iRet = srcBuf.readInt32(ref iLuckyDefenseRate );
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					break;
				}

			}
			while(false);

			return iRet;
		}



		/// <summary>
		/// Same wrapper as unpack. The only difference lies in the load overload it calls.
		/// </summary>
		public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
		{
			if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0)){
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType ret = load(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();

			return ret;
		}

		public TdrError.ErrorType load(ref TdrReadBuf srcBuf,  UInt32 cutVer)
		{
			// Called on the reader before any read. This call is the only difference between load
			// and unpack, which otherwise read the same fields in the same order.
			srcBuf.disableEndian();

			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			if (cutVer == 0 || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			do{
				iRet = srcBuf.readInt32(ref iIndexId );
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					break;
				}
				iRet = srcBuf.readInt32(ref iMonsterLevel );
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					break;
				}
				iRet = srcBuf.readInt32(ref iHp );
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					break;
				}
				iRet = srcBuf.readInt32(ref iAttack );
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					break;
				}
				iRet = srcBuf.readInt32(ref iPhysiczalviNiase );
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					break;
				}
				iRet = srcBuf.readInt32(ref iMagicDefense );
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					break;
				}
				iRet = srcBuf.readInt32(ref iLuckyRate );
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					break;
				}
				iRet = srcBuf.readInt32(ref iHitRate );
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					break;
				}
				iRet = srcBuf.readInt32(ref iMissRate );
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					break;
				}
				iRet = srcBuf.readInt32(ref iLuckyDefenseRate );
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					break;
				}

			}
			while(false);

			return iRet;
		}



		/// <summary>
		/// buffer is assigned whatever text was produced, even when a printVariable call fails
		/// partway.
		/// </summary>
		public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
			TdrVisualBuf destBuf = new TdrVisualBuf();
			TdrError.ErrorType ret = visualize(ref destBuf, indent, separator);
			buffer = destBuf.getVisualBuf();

			return ret;
		}

		/// <summary>
		/// Prints each field under its bracketed name in "{0:d}" decimal form, passing the same
		/// indent and separator to every line. It stops at the first printVariable error.
		/// </summary>
		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			do{
				iRet = TdrBufUtil.printVariable(ref destBuf, indent,  separator, "[iIndexId]", "{0:d}", iIndexId);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					break;
				}
				iRet = TdrBufUtil.printVariable(ref destBuf, indent,  separator, "[iMonsterLevel]", "{0:d}", iMonsterLevel);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					break;
				}
				iRet = TdrBufUtil.printVariable(ref destBuf, indent,  separator, "[iHp]", "{0:d}", iHp);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					break;
				}
				iRet = TdrBufUtil.printVariable(ref destBuf, indent,  separator, "[iAttack]", "{0:d}", iAttack);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					break;
				}
				iRet = TdrBufUtil.printVariable(ref destBuf, indent,  separator, "[iPhysiczalviNiase]", "{0:d}", iPhysiczalviNiase);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					break;
				}
				iRet = TdrBufUtil.printVariable(ref destBuf, indent,  separator, "[iMagicDefense]", "{0:d}", iMagicDefense);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					break;
				}
				iRet = TdrBufUtil.printVariable(ref destBuf, indent,  separator, "[iLuckyRate]", "{0:d}", iLuckyRate);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					break;
				}
				iRet = TdrBufUtil.printVariable(ref destBuf, indent,  separator, "[iHitRate]", "{0:d}", iHitRate);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					break;
				}
				iRet = TdrBufUtil.printVariable(ref destBuf, indent,  separator, "[iMissRate]", "{0:d}", iMissRate);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					break;
				}
				iRet = TdrBufUtil.printVariable(ref destBuf, indent,  separator, "[iLuckyDefenseRate]", "{0:d}", iLuckyDefenseRate);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					break;
				}
			}while(false);

			return iRet;
		}

		/// <summary>
		/// Checks the array length and size the same way the other wrappers do, then calls the
		/// TdrReadBuf overload.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref UInt32 sizeInfo)
		{
			if (0 == buffer.GetLength(0) || size > buffer.GetLength(0)){
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

			TdrError.ErrorType ret = getSizeInfo(srcBuf, ref  sizeInfo);

			return ret;
		}

		/// <summary>
		/// Returns TDR_ERR_HAVE_NOT_SET_SIZEINFO for any input and never writes sizeInfo, so
		/// callers get no size value from this class.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref UInt32 sizeInfo)
		{
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}

	};

};
