/*
 * Holds one record of three Int32 fields and converts it to and from a TDR byte stream and a
 * readable text dump. Each byte[] entry point checks the array, wraps it in a TdrWriteBuf or
 * TdrReadBuf, and calls the overload that takes that buffer. That overload clamps cutVer and then
 * handles the fields in declaration order, returning at the first code other than TDR_NO_ERROR.
 * pack writes what unpack and load read back, so all three must keep the same field order.
 */
using System;
using tsf4g_tdr_csharp;

namespace GameConfig
{
public class SQMExtraAwardConfig : tsf4g_csharp_interface 
{

	/// <summary>
	/// Both version constants are 1, so every cutVer clamps to 1 and this record has a single
	/// layout with no version-dependent fields.
	/// </summary>
	public static readonly UInt32 BASEVERSION = 	1;
	public static readonly UInt32 CURRVERSION = 	1;

	//SQM海选抽卡额外奖励
	public Int32 iItype;	//类型
	public Int32 iIparam;	//参数
	public Int32 iIawardid;	//奖励ID
	//construct
	public TdrError.ErrorType construct()
	{
		TdrError.ErrorType terRet = TdrError.ErrorType.TDR_NO_ERROR;

		return terRet;
	}

	public TdrError.ErrorType pack( ref byte[] buffer, int size, ref int usedSize, uint cutVer )
	{
		// A null or empty array, or a size larger than the array, is rejected before any buffer
		// object is created.
		if(buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
		{
			return  TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}

		TdrWriteBuf hostBuf = new TdrWriteBuf(ref buffer, size);
		TdrError.ErrorType ret = pack(ref hostBuf, cutVer);
		// buffer and usedSize are written back only on success, so after a failed write the
		// caller's usedSize keeps its old value.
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

		// Example: cutVer 0 or 9 becomes 1, and cutVer 1 stays 1; the check below rejects only
		// values under BASEVERSION, so it can fire only if BASEVERSION is raised above 1.
		if ((cutVer == 0) || (CURRVERSION < cutVer))
		{
			cutVer = CURRVERSION;
		}

		if (BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}


		// The order iItype, iIparam, iIawardid is the wire layout, and unpack and load read the
		// fields in that same order.
		terRet = destBuf.writeInt32(this.iItype)	;
		if( TdrError.ErrorType.TDR_NO_ERROR != terRet )
		{
			return terRet;
		}

		terRet = destBuf.writeInt32(this.iIparam)	;
		if( TdrError.ErrorType.TDR_NO_ERROR != terRet )
		{
			return terRet;
		}

		terRet = destBuf.writeInt32(this.iIawardid)	;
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
		// usedSize is set even when unpack fails, and then gives the bytes consumed before the
		// failing read.
		usedSize = srcBuf.getUsedSize();

		return terRet;
	}

	public TdrError.ErrorType unpack( ref TdrReadBuf srcBuf, uint cutVer )
	{
		TdrError.ErrorType terRet = TdrError.ErrorType.TDR_NO_ERROR;

		if ((cutVer == 0) || (CURRVERSION < cutVer))
		{
			cutVer = CURRVERSION;
		}

		if (BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}

		// Fields are filled in place, so if a later read fails, the fields read before it have
		// already been overwritten.
		terRet = srcBuf.readInt32(ref this.iItype);
		if(TdrError.ErrorType.TDR_NO_ERROR != terRet )
		{
			return terRet;
		}

		terRet = srcBuf.readInt32(ref this.iIparam);
		if(TdrError.ErrorType.TDR_NO_ERROR != terRet )
		{
			return terRet;
		}

		terRet = srcBuf.readInt32(ref this.iIawardid);
		if(TdrError.ErrorType.TDR_NO_ERROR != terRet )
		{
			return terRet;
		}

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
		usedSize = srcBuf.getUsedSize();

		return terRet;
	}

	public TdrError.ErrorType load( ref TdrReadBuf srcBuf, uint cutVer )
	{
		// Unlike unpack, load calls disableEndian on the source buffer before reading; every later
		// step is the same.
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

		terRet = srcBuf.readInt32(ref this.iItype);
		if( TdrError.ErrorType.TDR_NO_ERROR != terRet )
		{
			return terRet;
		}

		terRet = srcBuf.readInt32(ref this.iIparam);
		if( TdrError.ErrorType.TDR_NO_ERROR != terRet )
		{
			return terRet;
		}

		terRet = srcBuf.readInt32(ref this.iIawardid);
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
		// The text is copied out even when an inner print fails, so the caller may receive a
		// partial dump along with the error code.
		buffer = hostBuf.getVisualBuf();

		return ret;
	}
	
	public TdrError.ErrorType visualize( ref TdrVisualBuf destBuf, int indent, char separator )
	{
		TdrError.ErrorType terRet = TdrError.ErrorType.TDR_NO_ERROR;

		// Each field is printed under its bracketed name with the {0:d} decimal format, at the
		// given indent and separator.
		terRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iItype]", "{0:d}", iItype);
		if( TdrError.ErrorType.TDR_NO_ERROR != terRet )
		{
			return terRet;
		}

		terRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIparam]", "{0:d}", iIparam);
		if( TdrError.ErrorType.TDR_NO_ERROR != terRet )
		{
			return terRet;
		}

		terRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIawardid]", "{0:d}", iIawardid);
		if( TdrError.ErrorType.TDR_NO_ERROR != terRet )
		{
			return terRet;
		}

		return terRet;
	}

	public TdrError.ErrorType getSizeInfo(byte[] buffer,int size,ref uint sizeInfo)
   	{   
		if(buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}

		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);

		TdrError.ErrorType terRet = getSizeInfo(srcBuf, ref sizeInfo);

		return terRet;
   	}

	/// <summary>
	/// Returns TDR_ERR_HAVE_NOT_SET_SIZEINFO without writing sizeInfo, so both getSizeInfo
	/// overloads end with that code once the buffer checks pass.
	/// </summary>
	public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf,ref uint sizeInfo)
   	{
		return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
	}


}
}
