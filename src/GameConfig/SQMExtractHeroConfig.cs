/*
 * Holds one record of seventeen Int32 fields and moves it between a TDR byte stream and a readable
 * text dump. The byte[] overloads of pack, unpack and load check the array, wrap it in a
 * TdrWriteBuf or TdrReadBuf, and call the matching buffer overload. That overload clamps cutVer
 * and then handles each field in declaration order, returning at the first code other than
 * TDR_NO_ERROR. pack, unpack, load and visualize all walk the same seventeen fields in the same
 * sequence, so adding, removing or reordering a field means changing all four together.
 */
using System;
using tsf4g_tdr_csharp;

namespace GameConfig
{
public class SQMExtractHeroConfig : tsf4g_csharp_interface 
{

	/// <summary>
	/// With BASEVERSION and CURRVERSION both 1, every cutVer clamps to 1 and the record has one
	/// layout; no field depends on the version.
	/// </summary>
	public static readonly UInt32 BASEVERSION = 	1;
	public static readonly UInt32 CURRVERSION = 	1;

	//SQM海选抽卡英雄配置表
	public Int32 iExtracttype;	//抽取类型
	public Int32 iRestype;	//基础资源类型
	public Int32 iResid;	//基础资源ID
	public Int32 iResnum;	//资源消耗最大值
	public Int32 iFirstid;	//首次抽取合法替换ID，抽紫英雄抽到该英雄无紫
	public Int32 iTenFirst_RewardId;	//首次十连抽必得奖励ID
	public Int32 iTenFirst_Reward_Type;	//首次十连抽必得奖励类型
	public Int32 iCommonid;	//普通抽取替换ID
	public Int32 iIMaxPurpleHeroNum;	//最大出现紫英雄个数
	public Int32 iIMaxOrangeHeroNum;	//最大出现紫橙英雄个数
	public Int32 iItimes;	//每日刷新抽取次数
	public Int32 iIPunishRewardid;	//惩罚奖励ID
	public Int32 iINoOrangeCommonid;	//未抽出橙替换ID
	public Int32 iIawardid;	//英雄抽取通知奖励ID
	public Int32 iIInitFreeTime;	//初始免费抽取时间
	public Int32 iIFreeTimeAddLoop;	//免费抽卡时间加成--轮回
	public Int32 iIFreeTimes;	//免费抽取次数
	//construct
	public TdrError.ErrorType construct()
	{
		// construct leaves every field unchanged and reports success, so the fields keep whatever
		// the caller or an earlier unpack or load stored.
		TdrError.ErrorType terRet = TdrError.ErrorType.TDR_NO_ERROR;

		return terRet;
	}

	public TdrError.ErrorType pack( ref byte[] buffer, int size, ref int usedSize, uint cutVer )
	{
		// A null or empty array, or a size larger than the array length, fails here before any
		// buffer object is made.
		if(buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
		{
			return  TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}

		TdrWriteBuf hostBuf = new TdrWriteBuf(ref buffer, size);
		TdrError.ErrorType ret = pack(ref hostBuf, cutVer);
		// The caller's buffer reference and usedSize change only when every write succeeded; on
		// failure usedSize keeps its previous value.
		if(ret == TdrError.ErrorType.TDR_NO_ERROR)
		{
			buffer = hostBuf.getBeginPtr();
			usedSize = hostBuf.getUsedSize();
		}

		return ret;
	}

	public TdrError.ErrorType pack( ref TdrWriteBuf destBuf, uint cutVer )
	{
		TdrError.ErrorType terRet = TdrError.ErrorType.TDR_NO_ERROR;

		// Example: cutVer 0 or 5 becomes CURRVERSION, which is 1, and cutVer 1 stays 1.
		if ((cutVer == 0) || (CURRVERSION < cutVer))
		{
			cutVer = CURRVERSION;
		}

		// This branch rejects cutVer values below BASEVERSION; while both constants are 1 the
		// clamped value is always 1, so it is not reached.
		if (BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}


		// The declaration order of the fields is the stream layout: iExtracttype goes first and
		// iIFreeTimes last, and a value is identified only by its position.
		terRet = destBuf.writeInt32(this.iExtracttype)	;
		if( TdrError.ErrorType.TDR_NO_ERROR != terRet )
		{
			return terRet;
		}

		terRet = destBuf.writeInt32(this.iRestype)	;
		if( TdrError.ErrorType.TDR_NO_ERROR != terRet )
		{
			return terRet;
		}

		terRet = destBuf.writeInt32(this.iResid)	;
		if( TdrError.ErrorType.TDR_NO_ERROR != terRet )
		{
			return terRet;
		}

		terRet = destBuf.writeInt32(this.iResnum)	;
		if( TdrError.ErrorType.TDR_NO_ERROR != terRet )
		{
			return terRet;
		}

		terRet = destBuf.writeInt32(this.iFirstid)	;
		if( TdrError.ErrorType.TDR_NO_ERROR != terRet )
		{
			return terRet;
		}

		// iTenFirst_RewardId and iTenFirst_Reward_Type are the sixth and seventh values; swapping
		// them here but not in unpack and load would exchange their contents on a round trip.
		terRet = destBuf.writeInt32(this.iTenFirst_RewardId)	;
		if( TdrError.ErrorType.TDR_NO_ERROR != terRet )
		{
			return terRet;
		}

		terRet = destBuf.writeInt32(this.iTenFirst_Reward_Type)	;
		if( TdrError.ErrorType.TDR_NO_ERROR != terRet )
		{
			return terRet;
		}

		terRet = destBuf.writeInt32(this.iCommonid)	;
		if( TdrError.ErrorType.TDR_NO_ERROR != terRet )
		{
			return terRet;
		}

		terRet = destBuf.writeInt32(this.iIMaxPurpleHeroNum)	;
		if( TdrError.ErrorType.TDR_NO_ERROR != terRet )
		{
			return terRet;
		}

		terRet = destBuf.writeInt32(this.iIMaxOrangeHeroNum)	;
		if( TdrError.ErrorType.TDR_NO_ERROR != terRet )
		{
			return terRet;
		}

		terRet = destBuf.writeInt32(this.iItimes)	;
		if( TdrError.ErrorType.TDR_NO_ERROR != terRet )
		{
			return terRet;
		}

		terRet = destBuf.writeInt32(this.iIPunishRewardid)	;
		if( TdrError.ErrorType.TDR_NO_ERROR != terRet )
		{
			return terRet;
		}

		terRet = destBuf.writeInt32(this.iINoOrangeCommonid)	;
		if( TdrError.ErrorType.TDR_NO_ERROR != terRet )
		{
			return terRet;
		}

		// iIawardid is the fourteenth value written; unpack and load rely on it staying between
		// iINoOrangeCommonid and iIInitFreeTime.
		terRet = destBuf.writeInt32(this.iIawardid)	;
		if( TdrError.ErrorType.TDR_NO_ERROR != terRet )
		{
			return terRet;
		}

		terRet = destBuf.writeInt32(this.iIInitFreeTime)	;
		if( TdrError.ErrorType.TDR_NO_ERROR != terRet )
		{
			return terRet;
		}

		terRet = destBuf.writeInt32(this.iIFreeTimeAddLoop)	;
		if( TdrError.ErrorType.TDR_NO_ERROR != terRet )
		{
			return terRet;
		}

		// If this last write fails, the sixteen earlier values have already gone to destBuf, but
		// the byte[] overload of pack then leaves buffer and usedSize unchanged.
		terRet = destBuf.writeInt32(this.iIFreeTimes)	;
		if( TdrError.ErrorType.TDR_NO_ERROR != terRet )
		{
			return terRet;
		}

		return terRet;
	}

	public TdrError.ErrorType unpack( ref byte[] buffer, int size, ref int usedSize, uint cutVer )
	{
		if(buffer == null || buffer.GetLength(0) == 0	|| size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}

		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

		TdrError.ErrorType terRet = this.unpack(ref srcBuf, cutVer);
		// usedSize is set whether or not unpack succeeded, and then tells how far reading got
		// before the error.
		usedSize = srcBuf.getUsedSize();

		return terRet;
	}

	public TdrError.ErrorType unpack( ref TdrReadBuf srcBuf, uint cutVer )
	{
		TdrError.ErrorType terRet = TdrError.ErrorType.TDR_NO_ERROR;

		// The clamp is the same as in pack, so any cutVer leads to the same single layout on read.
		if ((cutVer == 0) || (CURRVERSION < cutVer))
		{
			cutVer = CURRVERSION;
		}

		if (BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}

		// Each read stores straight into this object's field, with no temporary copy to roll back
		// to.
		terRet = srcBuf.readInt32(ref this.iExtracttype);
		if(TdrError.ErrorType.TDR_NO_ERROR != terRet )
		{
			return terRet;
		}

		terRet = srcBuf.readInt32(ref this.iRestype);
		if(TdrError.ErrorType.TDR_NO_ERROR != terRet )
		{
			return terRet;
		}

		terRet = srcBuf.readInt32(ref this.iResid);
		if(TdrError.ErrorType.TDR_NO_ERROR != terRet )
		{
			return terRet;
		}

		terRet = srcBuf.readInt32(ref this.iResnum);
		if(TdrError.ErrorType.TDR_NO_ERROR != terRet )
		{
			return terRet;
		}

		terRet = srcBuf.readInt32(ref this.iFirstid);
		if(TdrError.ErrorType.TDR_NO_ERROR != terRet )
		{
			return terRet;
		}

		terRet = srcBuf.readInt32(ref this.iTenFirst_RewardId);
		if(TdrError.ErrorType.TDR_NO_ERROR != terRet )
		{
			return terRet;
		}

		terRet = srcBuf.readInt32(ref this.iTenFirst_Reward_Type);
		if(TdrError.ErrorType.TDR_NO_ERROR != terRet )
		{
			return terRet;
		}

		terRet = srcBuf.readInt32(ref this.iCommonid);
		if(TdrError.ErrorType.TDR_NO_ERROR != terRet )
		{
			return terRet;
		}

		terRet = srcBuf.readInt32(ref this.iIMaxPurpleHeroNum);
		if(TdrError.ErrorType.TDR_NO_ERROR != terRet )
		{
			return terRet;
		}

		// If a read fails from here on, iExtracttype through iIMaxPurpleHeroNum already hold the
		// new values while the remaining fields keep their earlier contents.
		terRet = srcBuf.readInt32(ref this.iIMaxOrangeHeroNum);
		if(TdrError.ErrorType.TDR_NO_ERROR != terRet )
		{
			return terRet;
		}

		terRet = srcBuf.readInt32(ref this.iItimes);
		if(TdrError.ErrorType.TDR_NO_ERROR != terRet )
		{
			return terRet;
		}

		terRet = srcBuf.readInt32(ref this.iIPunishRewardid);
		if(TdrError.ErrorType.TDR_NO_ERROR != terRet )
		{
			return terRet;
		}

		terRet = srcBuf.readInt32(ref this.iINoOrangeCommonid);
		if(TdrError.ErrorType.TDR_NO_ERROR != terRet )
		{
			return terRet;
		}

		terRet = srcBuf.readInt32(ref this.iIawardid);
		if(TdrError.ErrorType.TDR_NO_ERROR != terRet )
		{
			return terRet;
		}

		terRet = srcBuf.readInt32(ref this.iIInitFreeTime);
		if(TdrError.ErrorType.TDR_NO_ERROR != terRet )
		{
			return terRet;
		}

		terRet = srcBuf.readInt32(ref this.iIFreeTimeAddLoop);
		if(TdrError.ErrorType.TDR_NO_ERROR != terRet )
		{
			return terRet;
		}

		terRet = srcBuf.readInt32(ref this.iIFreeTimes);
		if(TdrError.ErrorType.TDR_NO_ERROR != terRet )
		{
			return terRet;
		}

		// Reaching here means all seventeen reads succeeded and the object mirrors the packed
		// record.
		return terRet;
	}

	public TdrError.ErrorType load( ref byte[] buffer, int size, ref int usedSize, uint cutVer )
	{
		if(buffer == null || buffer.GetLength(0) == 0	|| size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}

		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);

		TdrError.ErrorType terRet = this.load( ref srcBuf, cutVer);
		// As with unpack, usedSize is reported even on failure, counting the bytes consumed before
		// the error.
		usedSize = srcBuf.getUsedSize();

		return terRet;
	}

	public TdrError.ErrorType load( ref TdrReadBuf srcBuf, uint cutVer )
	{
		// The only step where load differs from unpack: disableEndian is called on the source
		// buffer before any field is read.
		srcBuf.disableEndian();

		TdrError.ErrorType terRet = TdrError.ErrorType.TDR_NO_ERROR;

		if ((cutVer == 0) || (CURRVERSION < cutVer))
		{
			cutVer = CURRVERSION;
		}

		if (BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}

		// From here load reads the same seventeen fields in the same order as unpack, so a record
		// written by pack fills the same fields through either path.
		terRet = srcBuf.readInt32(ref this.iExtracttype);
		if( TdrError.ErrorType.TDR_NO_ERROR != terRet )
		{
			return terRet;
		}

		terRet = srcBuf.readInt32(ref this.iRestype);
		if( TdrError.ErrorType.TDR_NO_ERROR != terRet )
		{
			return terRet;
		}

		terRet = srcBuf.readInt32(ref this.iResid);
		if( TdrError.ErrorType.TDR_NO_ERROR != terRet )
		{
			return terRet;
		}

		terRet = srcBuf.readInt32(ref this.iResnum);
		if( TdrError.ErrorType.TDR_NO_ERROR != terRet )
		{
			return terRet;
		}

		terRet = srcBuf.readInt32(ref this.iFirstid);
		if( TdrError.ErrorType.TDR_NO_ERROR != terRet )
		{
			return terRet;
		}

		terRet = srcBuf.readInt32(ref this.iTenFirst_RewardId);
		if( TdrError.ErrorType.TDR_NO_ERROR != terRet )
		{
			return terRet;
		}

		terRet = srcBuf.readInt32(ref this.iTenFirst_Reward_Type);
		if( TdrError.ErrorType.TDR_NO_ERROR != terRet )
		{
			return terRet;
		}

		terRet = srcBuf.readInt32(ref this.iCommonid);
		if( TdrError.ErrorType.TDR_NO_ERROR != terRet )
		{
			return terRet;
		}

		terRet = srcBuf.readInt32(ref this.iIMaxPurpleHeroNum);
		if( TdrError.ErrorType.TDR_NO_ERROR != terRet )
		{
			return terRet;
		}

		terRet = srcBuf.readInt32(ref this.iIMaxOrangeHeroNum);
		if( TdrError.ErrorType.TDR_NO_ERROR != terRet )
		{
			return terRet;
		}

		terRet = srcBuf.readInt32(ref this.iItimes);
		if( TdrError.ErrorType.TDR_NO_ERROR != terRet )
		{
			return terRet;
		}

		terRet = srcBuf.readInt32(ref this.iIPunishRewardid);
		if( TdrError.ErrorType.TDR_NO_ERROR != terRet )
		{
			return terRet;
		}

		terRet = srcBuf.readInt32(ref this.iINoOrangeCommonid);
		if( TdrError.ErrorType.TDR_NO_ERROR != terRet )
		{
			return terRet;
		}

		terRet = srcBuf.readInt32(ref this.iIawardid);
		if( TdrError.ErrorType.TDR_NO_ERROR != terRet )
		{
			return terRet;
		}

		terRet = srcBuf.readInt32(ref this.iIInitFreeTime);
		if( TdrError.ErrorType.TDR_NO_ERROR != terRet )
		{
			return terRet;
		}

		terRet = srcBuf.readInt32(ref this.iIFreeTimeAddLoop);
		if( TdrError.ErrorType.TDR_NO_ERROR != terRet )
		{
			return terRet;
		}

		// iIFreeTimes is the last value; a failure here leaves the other sixteen fields already
		// overwritten.
		terRet = srcBuf.readInt32(ref this.iIFreeTimes);
		if( TdrError.ErrorType.TDR_NO_ERROR != terRet )
		{
			return terRet;
		}

		return terRet;
	}

	public TdrError.ErrorType visualize( ref string buffer, int indent, char separator )
	{
		TdrVisualBuf hostBuf = new TdrVisualBuf();
		TdrError.ErrorType ret = visualize(ref hostBuf,indent,separator);
		// The text is copied to the caller even when a field print fails, so an error can come
		// with a partial dump.
		buffer = hostBuf.getVisualBuf();

		return ret;
	}
	
	public TdrError.ErrorType visualize( ref TdrVisualBuf destBuf, int indent, char separator )
	{
		TdrError.ErrorType terRet = TdrError.ErrorType.TDR_NO_ERROR;

		// Each field is printed under its bracketed name with the {0:d} decimal format, using the
		// caller's indent and separator.
		terRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iExtracttype]", "{0:d}", iExtracttype);
		if( TdrError.ErrorType.TDR_NO_ERROR != terRet )
		{
			return terRet;
		}

		terRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iRestype]", "{0:d}", iRestype);
		if( TdrError.ErrorType.TDR_NO_ERROR != terRet )
		{
			return terRet;
		}

		terRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iResid]", "{0:d}", iResid);
		if( TdrError.ErrorType.TDR_NO_ERROR != terRet )
		{
			return terRet;
		}

		terRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iResnum]", "{0:d}", iResnum);
		if( TdrError.ErrorType.TDR_NO_ERROR != terRet )
		{
			return terRet;
		}

		terRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iFirstid]", "{0:d}", iFirstid);
		if( TdrError.ErrorType.TDR_NO_ERROR != terRet )
		{
			return terRet;
		}

		terRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iTenFirst_RewardId]", "{0:d}", iTenFirst_RewardId);
		if( TdrError.ErrorType.TDR_NO_ERROR != terRet )
		{
			return terRet;
		}

		terRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iTenFirst_Reward_Type]", "{0:d}", iTenFirst_Reward_Type);
		if( TdrError.ErrorType.TDR_NO_ERROR != terRet )
		{
			return terRet;
		}

		terRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iCommonid]", "{0:d}", iCommonid);
		if( TdrError.ErrorType.TDR_NO_ERROR != terRet )
		{
			return terRet;
		}

		// A failure from here on ends the dump after iCommonid, leaving this field and all later
		// ones out of the text.
		terRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIMaxPurpleHeroNum]", "{0:d}", iIMaxPurpleHeroNum);
		if( TdrError.ErrorType.TDR_NO_ERROR != terRet )
		{
			return terRet;
		}

		terRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIMaxOrangeHeroNum]", "{0:d}", iIMaxOrangeHeroNum);
		if( TdrError.ErrorType.TDR_NO_ERROR != terRet )
		{
			return terRet;
		}

		terRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iItimes]", "{0:d}", iItimes);
		if( TdrError.ErrorType.TDR_NO_ERROR != terRet )
		{
			return terRet;
		}

		terRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIPunishRewardid]", "{0:d}", iIPunishRewardid);
		if( TdrError.ErrorType.TDR_NO_ERROR != terRet )
		{
			return terRet;
		}

		terRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iINoOrangeCommonid]", "{0:d}", iINoOrangeCommonid);
		if( TdrError.ErrorType.TDR_NO_ERROR != terRet )
		{
			return terRet;
		}

		terRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIawardid]", "{0:d}", iIawardid);
		if( TdrError.ErrorType.TDR_NO_ERROR != terRet )
		{
			return terRet;
		}

		terRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIInitFreeTime]", "{0:d}", iIInitFreeTime);
		if( TdrError.ErrorType.TDR_NO_ERROR != terRet )
		{
			return terRet;
		}

		terRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIFreeTimeAddLoop]", "{0:d}", iIFreeTimeAddLoop);
		if( TdrError.ErrorType.TDR_NO_ERROR != terRet )
		{
			return terRet;
		}

		terRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIFreeTimes]", "{0:d}", iIFreeTimes);
		if( TdrError.ErrorType.TDR_NO_ERROR != terRet )
		{
			return terRet;
		}

		// Success here means all seventeen fields were added to destBuf in declaration order.
		return terRet;
	}

	public TdrError.ErrorType getSizeInfo(byte[] buffer,int size,ref uint sizeInfo)
   	{   
		// An empty array, or a size larger than the array, is rejected here; otherwise the call
		// goes to the TdrReadBuf overload.
		if(buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}

		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);

		TdrError.ErrorType terRet = getSizeInfo(srcBuf, ref sizeInfo);

		return terRet;
   	}

	/// <summary>
	/// Returns TDR_ERR_HAVE_NOT_SET_SIZEINFO without writing sizeInfo, so callers get no size
	/// prefix from this record.
	/// </summary>
	public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf,ref uint sizeInfo)
   	{
		return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
	}


}
}
