/*
 * Wraps a single integer, iRelation, as a TDR record that can be packed, unpacked, loaded and
 * printed. It is the element type of the 80-slot array in QMBuffRelationConfig. That class's pack,
 * unpack, load and visualize call the buffer overloads here once per entry, passing the same
 * reader or writer each time, so entries follow one another in the stream.
 */
using tsf4g_tdr_csharp;
using ProtoTable;
using System;
using UnityEngine;

namespace GameConfig
{
[System.Serializable]
public  class QMBuffRelation: tsf4g_csharp_interface
{
    public static readonly uint BASEVERSION =  1;
    public static readonly uint CURRVERSION =  1;
   /// <summary>
   /// The only serialized field, so one 32-bit integer makes up the whole record.
   /// </summary>
   public  int iRelation;
    //构造
	public TdrError.ErrorType  construct()
	{
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		return ret;
	}

	public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutver)
	{
		// The same array checks as the other byte-array entry points: null, empty, or a size
		// beyond the array's length is rejected.
		if (buffer == null ||buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		TdrWriteBuf destBuf= new TdrWriteBuf(ref buffer, size);
		TdrError.ErrorType ret = pack(ref destBuf, cutver);
		// The caller's buffer and usedSize change only when the write succeeded.
		if (TdrError.ErrorType.TDR_NO_ERROR == ret)
		{
			buffer = destBuf.getBeginPtr();
			usedSize =destBuf.getUsedSize();
		}

		return ret;
	}

	public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutver)
	{
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		// Example: a cutver of 0 or 3 becomes 1, and 1 stays 1.
		if(cutver == 0 || cutver > CURRVERSION)
		 cutver = CURRVERSION;
		if (cutver < BASEVERSION)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}
		

		ret = destBuf.writeInt32(iRelation);
		if(ret != TdrError.ErrorType.TDR_NO_ERROR)
	    	return ret;
		



		return ret;
	}

	///解包
	public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutver  )
	{
		if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		TdrReadBuf srcBuf= new TdrReadBuf(ref buffer, size);
		TdrError.ErrorType ret = unpack(ref srcBuf, cutver);
		// usedSize is set even when the read failed.
		usedSize = srcBuf.getUsedSize();
		return ret;
	}

	public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutver)
	{
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		if(cutver == 0 || cutver > CURRVERSION)
		 cutver = CURRVERSION;
		if (cutver < BASEVERSION)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}
		

		ret = srcBuf.readInt32(ref iRelation);
		if(ret != TdrError.ErrorType.TDR_NO_ERROR)
	    	return ret;



		return ret;
	}

	public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize,  uint cutver)
	{
		if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
		TdrError.ErrorType ret = load(ref srcBuf,cutver);
		usedSize =srcBuf.getUsedSize();
		return ret;
	}

	public TdrError.ErrorType load(ref TdrReadBuf srcBuf,uint cutver)
	{
		// When QMBuffRelationConfig.load drives this method, disableEndian is called on the shared
		// reader once more for each of its 80 entries.
		srcBuf.disableEndian();
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		if(cutver == 0 || cutver > CURRVERSION)
		 cutver = CURRVERSION;
		if (cutver < BASEVERSION)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}
		

		ret = srcBuf.readInt32(ref iRelation);
		if(ret != TdrError.ErrorType.TDR_NO_ERROR)
	    	return ret;



		return ret;
	}

	public TdrError.ErrorType visualize(ref string buffer,int indent, char separator)
	{
		TdrVisualBuf visualBuf = new TdrVisualBuf();
		TdrError.ErrorType ret = visualize(ref visualBuf, indent, separator);
		buffer = visualBuf.getVisualBuf();
		return ret;
	}

	public TdrError.ErrorType visualize (ref TdrVisualBuf srcBuf, int indent, char separator)
	{	TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

		// Prints the single field in decimal under its bracketed name and stops on error.
		ret = TdrBufUtil.printVariable(ref srcBuf, indent,separator, "[iRelation]", "{0:d}", iRelation);
		if(ret != TdrError.ErrorType.TDR_NO_ERROR)
	    	return ret;

		return ret;
	}

	//	获取集合属性的结构体长度（长度信息）
	public TdrError.ErrorType getSizeInfo(byte[] buffer, int size,ref uint sizeInfo)
	{
		if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		TdrReadBuf srcBuf =  new TdrReadBuf( ref buffer, size);
		 TdrError.ErrorType ret = getSizeInfo(srcBuf,ref sizeInfo);
		return ret;
	}
	/// <summary>
	/// This record has no size info, so this method always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO.
	/// </summary>
	public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
	{return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;}



}
}
