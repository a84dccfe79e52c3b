/*
 * Holds a buff type and a counted list of up to 80 QMBuffRelation entries, and serializes them as
 * one TDR record. pack and unpack use iBuff_type_count to decide how many entries follow the two
 * header integers. They reject a negative count or one above 80. load ignores the count and always
 * reads all 80 entries, so the two readers expect data of different lengths. visualize prints the
 * header and then each counted entry one indent level deeper.
 */
using tsf4g_tdr_csharp;
using ProtoTable;
using System;
using UnityEngine;
namespace GameConfig
{
[System.Serializable]
public  class QMBuffRelationConfig: tsf4g_csharp_interface
{
    public static readonly uint BASEVERSION =  1;
    public static readonly uint CURRVERSION =  1;
   public  int iBuff_type;
   public  int iBuff_type_count;
   /// <summary>
   /// Capacity is fixed at 80. Only the first iBuff_type_count entries matter to pack, unpack and
   /// visualize.
   /// </summary>
   public  QMBuffRelation[] astBuff_type_list = new QMBuffRelation[80];

	public QMBuffRelationConfig()
	{
	// Every slot gets an object up front so pack, unpack and load can call into any index
	// directly. A slot later set to null would make them throw when they reach it.
	for(Int32 idx=0; idx<80;++idx)
	   {
			astBuff_type_list[idx] = new QMBuffRelation();
		}
	}

    //构造
	public TdrError.ErrorType  construct()
	{
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		return ret;
	}

	public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutver)
	{
		if (buffer == null ||buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		TdrWriteBuf destBuf= new TdrWriteBuf(ref buffer, size);
		TdrError.ErrorType ret = pack(ref destBuf, cutver);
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
		if(cutver == 0 || cutver > CURRVERSION)
		 cutver = CURRVERSION;
		if (cutver < BASEVERSION)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}
		

		ret = destBuf.writeInt32(iBuff_type);
		if(ret != TdrError.ErrorType.TDR_NO_ERROR)
	    	return ret;
		
		ret = destBuf.writeInt32(iBuff_type_count);
		if(ret != TdrError.ErrorType.TDR_NO_ERROR)
	    	return ret;
		
		// The count is checked only after both header values are written, so a bad count returns
		// an error with those values already in destBuf. Example: a count of -1 gives
		// TDR_ERR_MINUS_REFER_VALUE, and 81 gives TDR_ERR_REFER_SURPASS_COUNT.
		if (0 > iBuff_type_count)
		{
			return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
		}
		if (80 < iBuff_type_count)
		{
			return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
		}
		// With a count of 3, entries 0 to 2 are packed and slots 3 to 79 are ignored. Each nested
		// pack receives the already adjusted cutver.
		for (int i=0; i < iBuff_type_count; ++i)
		{
			ret = astBuff_type_list[i].pack(ref destBuf,cutver);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
		    	return ret;
		}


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
		// usedSize comes from the reader whether or not unpack succeeded.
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
		

		ret = srcBuf.readInt32(ref iBuff_type);
		if(ret != TdrError.ErrorType.TDR_NO_ERROR)
	    	return ret;
		
		ret = srcBuf.readInt32(ref iBuff_type_count);
		if(ret != TdrError.ErrorType.TDR_NO_ERROR)
	    	return ret;
		
		// Checking the count before the loop keeps a bad count from indexing past the 80-slot
		// array.
		if (0 > iBuff_type_count)
		{
			return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
		}
		if (80 < iBuff_type_count)
		{
			return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
		}
		// Only the first count entries are overwritten, and later slots keep whatever they held
		// before.
		for (int i=0; i < iBuff_type_count; ++i)
		{
			ret = astBuff_type_list[i].unpack(ref srcBuf,cutver);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
		    	return ret;
		}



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
		srcBuf.disableEndian();
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		if(cutver == 0 || cutver > CURRVERSION)
		 cutver = CURRVERSION;
		if (cutver < BASEVERSION)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}
		

		ret = srcBuf.readInt32(ref iBuff_type);
		if(ret != TdrError.ErrorType.TDR_NO_ERROR)
	    	return ret;
		
		ret = srcBuf.readInt32(ref iBuff_type_count);
		if(ret != TdrError.ErrorType.TDR_NO_ERROR)
	    	return ret;
		// load reads all 80 entries whatever iBuff_type_count says, and it never range-checks the
		// count. It therefore expects a fixed-size image of the whole array.
		for (int i=0; i < 80; ++i)
		{
			ret = astBuff_type_list[i].load(ref srcBuf,cutver);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
		    	return ret;
		}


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

		ret = TdrBufUtil.printVariable(ref srcBuf, indent,separator, "[iBuff_type]", "{0:d}", iBuff_type);
		if(ret != TdrError.ErrorType.TDR_NO_ERROR)
	    	return ret;
		
		ret = TdrBufUtil.printVariable(ref srcBuf, indent,separator, "[iBuff_type_count]", "{0:d}", iBuff_type_count);
		if(ret != TdrError.ErrorType.TDR_NO_ERROR)
	    	return ret;
		
		// Uses the same range check as pack, which keeps the loop inside the array.
		if (0 > iBuff_type_count)
		{
			return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
		}

		if (80 < iBuff_type_count)
		{
			return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
		}

		for (int i=0; i < iBuff_type_count; ++i)
		{
			// A null slot is skipped without printing either its index header or its fields.
			if (astBuff_type_list[i]==null)
	            continue;
			ret = TdrBufUtil.printVariable(ref srcBuf, indent,separator, "[astBuff_type_list]", i, true);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
	    	return ret;

			// A negative indent is passed through unchanged. Otherwise entries print one level
			// deeper; for example, an indent of 2 prints entries at 3.
			if (0 > indent)
			{
				ret = astBuff_type_list[i].visualize(ref srcBuf, indent, separator);
			}
			else
			{
				ret = astBuff_type_list[i].visualize(ref srcBuf, indent + 1, separator);
			}
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
	    	return ret;
        }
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
	/// No size info is defined, so this method always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and
	/// leaves sizeInfo as it was.
	/// </summary>
	public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
	{return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;}



}
}
