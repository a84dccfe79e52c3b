/*
 * Holds hero skill configuration records and converts them between objects, byte buffers and
 * readable text through the TDR library. QMHeroSkill pairs a skill ID with an unlock level, and
 * SQMHeroSkillConfig nests up to 14 of them behind a hero ID and a skill count. Each byte[] entry
 * point checks the buffer, wraps it in a TDR read or write buffer, and hands off to the overload
 * that takes that buffer. The outer record then calls the same method on each nested entry, with
 * the same cutVer and the same buffer, so all entries share one read or write position.
 */
using System.Runtime.InteropServices;
using tsf4g_tdr_csharp;
namespace GameConfig
{
/// <summary>
/// One hero skill entry: its packed form is two 4-byte int32 values, 8 bytes in all, with no header
/// or length prefix.
/// </summary>
public class QMHeroSkill : tsf4g_csharp_interface
{
	public QMHeroSkill ()
	{
	}


	public int iISkillID;
	public int iIUnlockHeroLv;
	public static readonly uint BASEVERSION = 1;
	public static readonly uint CURRVERSION = 1;
	/// <summary>
	/// Does nothing and reports success; it leaves the fields as they are.
	/// </summary>
	public TdrError.ErrorType construct()
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		return iRet;
	}
	/// <summary>
	/// Returns the invalid-buffer error for a null or empty array or a size larger than the array,
	/// before any write. The array and usedSize are copied back only on success, so after a failure
	/// usedSize keeps the caller's value.
	/// </summary>
	public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		if (null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
		TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
		if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
		{
			buffer = destBuf.getBeginPtr();
			usedSize = destBuf.getUsedSize();
		}
		return iRet;
	}
	public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		// Both version constants are 1, so every cutVer ends up as 1: 0 becomes 1 and 5 becomes 1.
		// The BASEVERSION check below therefore cannot fail with the current constants.
		if (0 == cutVer || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}
		if(BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}
		// Fields are written in declaration order, skill ID then unlock level, and unpack and load
		// must read them in that same order.
		iRet = destBuf.writeInt32(iISkillID);
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = destBuf.writeInt32(iIUnlockHeroLv);
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		return iRet;
	}
	public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		if (null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
		TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
		// Unlike pack, this sets usedSize even when unpacking fails, so it shows how far reading
		// got.
		usedSize = srcBuf.getUsedSize();
		return iRet;
	}
	public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		if (0 == cutVer || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}
		if(BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}
		iRet = srcBuf.readInt32(ref iISkillID);
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = srcBuf.readInt32(ref iIUnlockHeroLv);
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		return iRet;
	}
	public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		if (null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
		TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
		usedSize = srcBuf.getUsedSize();
		return iRet;
	}
	public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
	{
		// Calls disableEndian on the read buffer before reading, which unpack does not do; the two
		// entry points are not interchangeable for the same bytes.
		srcBuf.disableEndian();

		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		if (0 == cutVer || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}
		if(BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}
		iRet = srcBuf.readInt32(ref iISkillID);
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = srcBuf.readInt32(ref iIUnlockHeroLv);
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		return iRet;
	}
	public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
	{
		TdrVisualBuf destBuf = new TdrVisualBuf();
		TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
		buffer = destBuf.getVisualBuf();
		return iRet;
	}
	/// <summary>
	/// Writes one labelled line per field through TdrBufUtil.printVariable and stops at the first
	/// failure, so the text can be partial.
	/// </summary>
	public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iISkillID]", "{0:d}", iISkillID);
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
				return iRet;
		}
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIUnlockHeroLv]", "{0:d}", iIUnlockHeroLv);
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
				return iRet;
		}

		return iRet;
	}
	public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
	{
		if (null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
		TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
		return iRet;
	}
	/// <summary>
	/// Size info is never set for this type: it always returns this error and leaves sizeInfo
	/// unchanged. The byte[] overload returns the invalid-buffer error first if the array fails its
	/// check.
	/// </summary>
	public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
	{
		return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
	}

};

/// <summary>
/// One hero's skill list: hero ID, the number of entries in use, and a fixed array of 14 entries of
/// which only the first iITotalSkillNum are packed or unpacked.
/// </summary>
public class SQMHeroSkillConfig : tsf4g_csharp_interface
{
	public SQMHeroSkillConfig ()
	{

		// All 14 entries are created here so unpack, load and pack can call into any slot without
		// a null check; replacing the array with a shorter or sparser one would break them.
		astAstHeroSkills = new QMHeroSkill[14];
		for (int i=0; i<14; ++i)
		{
			astAstHeroSkills[i] = new QMHeroSkill();
		}
	}

	public int iIHeroID;
	public int iITotalSkillNum;
	/// <summary>
	/// The 14 here must match the array size in the constructor and the bounds checked in pack,
	/// unpack, load and visualize.
	/// </summary>
	[MarshalAs(UnmanagedType.ByValArray, SizeConst=14)]
	public QMHeroSkill[] astAstHeroSkills;
	public static readonly uint BASEVERSION = 1;
	public static readonly uint CURRVERSION = 1;
	public TdrError.ErrorType construct()
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		return iRet;
	}
	public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		if (null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
		TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
		if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
		{
			buffer = destBuf.getBeginPtr();
			usedSize = destBuf.getUsedSize();
		}
		return iRet;
	}
	public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		if (0 == cutVer || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}
		if(BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}
		iRet = destBuf.writeInt32(iIHeroID);
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = destBuf.writeInt32(iITotalSkillNum);
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		// The count is range-checked only after it and the hero ID are written. An out-of-range
		// count returns an error with 8 bytes already written, and the byte[] wrapper then does
		// not copy back the result.
		if (0 > iITotalSkillNum)
		{
			return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
		}
		if (14 < iITotalSkillNum)
		{
			return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
		}
		// Packed size is 8 + 8 × count bytes: a count of 3 gives 8 + 24 = 32 bytes.
		for (int i=0; i<iITotalSkillNum; ++i)
		{
			iRet = astAstHeroSkills[i].pack(ref destBuf, cutVer);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

		}
;

		return iRet;
	}
	public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		if (null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
		TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
		usedSize = srcBuf.getUsedSize();
		return iRet;
	}
	public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		if (0 == cutVer || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}
		if(BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}
		iRet = srcBuf.readInt32(ref iIHeroID);
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = srcBuf.readInt32(ref iITotalSkillNum);
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		if (0 > iITotalSkillNum)
		{
			return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
		}
		if (14 < iITotalSkillNum)
		{
			return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
		}
		// Only the first iITotalSkillNum slots are overwritten; slots past the count keep whatever
		// they held before.
		for (int i=0; i<iITotalSkillNum; ++i)
		{
			iRet = astAstHeroSkills[i].unpack(ref srcBuf, cutVer);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

		}

		return iRet;
	}
	public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		if (null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
		TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
		usedSize = srcBuf.getUsedSize();
		return iRet;
	}
	public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
	{
		// Unlike unpack, load neither checks the count range nor uses it for the loop. Each nested
		// load calls disableEndian again on the same buffer.
		srcBuf.disableEndian();

		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		if (0 == cutVer || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}
		if(BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}
		iRet = srcBuf.readInt32(ref iIHeroID);
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = srcBuf.readInt32(ref iITotalSkillNum);
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		// Always reads all 14 entries whatever the count says, so load consumes 8 + 14 × 8 = 120
		// bytes, while unpack with a count of 3 reads only 32.
		for (int i=0; i<14; ++i)
		{
			iRet = astAstHeroSkills[i].load(ref srcBuf, cutVer);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

		}

		return iRet;
	}
	public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
	{
		TdrVisualBuf destBuf = new TdrVisualBuf();
		TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
		buffer = destBuf.getVisualBuf();
		return iRet;
	}
	public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIHeroID]", "{0:d}", iIHeroID);
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
				return iRet;
		}
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iITotalSkillNum]", "{0:d}", iITotalSkillNum);
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
				return iRet;
		}
		// The count is checked after the hero ID and count are printed, so an out-of-range count
		// leaves those two lines in the output and returns an error.
		if (0 > iITotalSkillNum)
		{
			return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
		}
		if (14 < iITotalSkillNum)
		{
			return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
		}
		for (int i=0; i<iITotalSkillNum; ++i)
		{
			// Empty slots are skipped without output, and the index printed for the next entry
			// still reflects its real position in the array.
			if(null == astAstHeroSkills[i])
			{
				continue;
			}
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astAstHeroSkills]", i, true);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			// A negative indent is passed down unchanged. Otherwise each entry's fields are
			// printed one level deeper than the index line above them.
			if(0 > indent)
			{
				iRet = astAstHeroSkills[i].visualize(ref destBuf, indent, separator);
			}
			else
			{
				iRet = astAstHeroSkills[i].visualize(ref destBuf, indent+1, separator);
			}
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
		}
;

		return iRet;
	}
	public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
	{
		if (null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
		TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
		return iRet;
	}
	public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
	{
		// Like QMHeroSkill, this record has no size info and always reports that, leaving sizeInfo
		// untouched.
		return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
	}

};

}
