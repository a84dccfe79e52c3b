/*
 * Holds seven integer settings and converts them to and from a binary buffer and a readable text
 * dump through the tsf4g_tdr_csharp interface. The byte-array overloads of pack, unpack and load
 * check the array, wrap it in a TdrWriteBuf or TdrReadBuf, and pass it to the buffer overloads,
 * which do the per-field work. pack, unpack and load all walk the fields in the same fixed order,
 * so a record packed here reads back field for field. Adding or reordering a field means changing
 * all three together, plus visualize. Every step returns the first error it meets and stops there.
 */
using tsf4g_tdr_csharp;
using ProtoTable;
using System;
using UnityEngine;

namespace GameConfig
{
[System.Serializable]
public  class QMBuddyEnergyLimitConfig: tsf4g_csharp_interface
{
    /// <summary>
    /// BASEVERSION and CURRVERSION bound the cutver argument: every serializer turns a cutver of 0,
    /// or any value above CURRVERSION, into CURRVERSION. It then rejects a result below
    /// BASEVERSION.
    /// </summary>
    public static readonly uint BASEVERSION =  1;
    public static readonly uint CURRVERSION =  1;
   /// <summary>
   /// The seven fields are written and read in exactly this declaration order, so this order is the
   /// layout of the packed record.
   /// </summary>
   public  int iEachSendEnergyValue;
   public  int iSendTimesMax;
   public  int iEachGetEnergyValue;
   public  int iGetTimesMax;
   public  int iMaxBuddyCount;
   public  int iTotalFightCount;
   public  int iEachFightCount;
    //构造
	public TdrError.ErrorType  construct()
	{
		// Nothing is initialised here, so the fields keep the int default of 0, and the call
		// always reports success.
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		return ret;
	}

	public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutver)
	{
		// Rejects a null or empty array, or a size larger than the array. The size may be smaller
		// than the array but not larger.
		if (buffer == null ||buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		TdrWriteBuf destBuf= new TdrWriteBuf(ref buffer, size);
		TdrError.ErrorType ret = pack(ref destBuf, cutver);
		// buffer and usedSize are updated only on success. On failure usedSize keeps whatever
		// value the caller passed in.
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
		// Example: a cutver of 0 or 7 becomes 1 (CURRVERSION), and a cutver of 1 is kept.
		if(cutver == 0 || cutver > CURRVERSION)
		 cutver = CURRVERSION;
		if (cutver < BASEVERSION)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}
		

		// Writing stops at the first failing field, so a failed pack can leave the earlier fields
		// already in destBuf.
		ret = destBuf.writeInt32(iEachSendEnergyValue);
		if(ret != TdrError.ErrorType.TDR_NO_ERROR)
	    	return ret;
		
		ret = destBuf.writeInt32(iSendTimesMax);
		if(ret != TdrError.ErrorType.TDR_NO_ERROR)
	    	return ret;
		
		ret = destBuf.writeInt32(iEachGetEnergyValue);
		if(ret != TdrError.ErrorType.TDR_NO_ERROR)
	    	return ret;
		
		ret = destBuf.writeInt32(iGetTimesMax);
		if(ret != TdrError.ErrorType.TDR_NO_ERROR)
	    	return ret;
		
		ret = destBuf.writeInt32(iMaxBuddyCount);
		if(ret != TdrError.ErrorType.TDR_NO_ERROR)
	    	return ret;
		
		ret = destBuf.writeInt32(iTotalFightCount);
		if(ret != TdrError.ErrorType.TDR_NO_ERROR)
	    	return ret;
		
		ret = destBuf.writeInt32(iEachFightCount);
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
		// usedSize is assigned from the reader even when unpack fails. pack, by contrast, leaves
		// usedSize alone on error.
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
		

		// Reads fill the fields in place in pack's order. If a read fails partway, the fields
		// already read hold new values and the rest keep their old ones.
		ret = srcBuf.readInt32(ref iEachSendEnergyValue);
		if(ret != TdrError.ErrorType.TDR_NO_ERROR)
	    	return ret;
		
		ret = srcBuf.readInt32(ref iSendTimesMax);
		if(ret != TdrError.ErrorType.TDR_NO_ERROR)
	    	return ret;
		
		ret = srcBuf.readInt32(ref iEachGetEnergyValue);
		if(ret != TdrError.ErrorType.TDR_NO_ERROR)
	    	return ret;
		
		ret = srcBuf.readInt32(ref iGetTimesMax);
		if(ret != TdrError.ErrorType.TDR_NO_ERROR)
	    	return ret;
		
		ret = srcBuf.readInt32(ref iMaxBuddyCount);
		if(ret != TdrError.ErrorType.TDR_NO_ERROR)
	    	return ret;
		
		ret = srcBuf.readInt32(ref iTotalFightCount);
		if(ret != TdrError.ErrorType.TDR_NO_ERROR)
	    	return ret;
		
		ret = srcBuf.readInt32(ref iEachFightCount);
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
		// As with unpack, usedSize is taken from the reader whether or not load succeeded.
		usedSize =srcBuf.getUsedSize();
		return ret;
	}

	public TdrError.ErrorType load(ref TdrReadBuf srcBuf,uint cutver)
	{
		// load differs from unpack only in calling disableEndian on the reader before the version
		// check. The field sequence it reads is identical.
		srcBuf.disableEndian();
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		if(cutver == 0 || cutver > CURRVERSION)
		 cutver = CURRVERSION;
		if (cutver < BASEVERSION)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}
		

		ret = srcBuf.readInt32(ref iEachSendEnergyValue);
		if(ret != TdrError.ErrorType.TDR_NO_ERROR)
	    	return ret;
		
		ret = srcBuf.readInt32(ref iSendTimesMax);
		if(ret != TdrError.ErrorType.TDR_NO_ERROR)
	    	return ret;
		
		ret = srcBuf.readInt32(ref iEachGetEnergyValue);
		if(ret != TdrError.ErrorType.TDR_NO_ERROR)
	    	return ret;
		
		ret = srcBuf.readInt32(ref iGetTimesMax);
		if(ret != TdrError.ErrorType.TDR_NO_ERROR)
	    	return ret;
		
		ret = srcBuf.readInt32(ref iMaxBuddyCount);
		if(ret != TdrError.ErrorType.TDR_NO_ERROR)
	    	return ret;
		
		ret = srcBuf.readInt32(ref iTotalFightCount);
		if(ret != TdrError.ErrorType.TDR_NO_ERROR)
	    	return ret;
		
		ret = srcBuf.readInt32(ref iEachFightCount);
		if(ret != TdrError.ErrorType.TDR_NO_ERROR)
	    	return ret;



		return ret;
	}

	public TdrError.ErrorType visualize(ref string buffer,int indent, char separator)
	{
		TdrVisualBuf visualBuf = new TdrVisualBuf();
		TdrError.ErrorType ret = visualize(ref visualBuf, indent, separator);
		// buffer receives the text gathered so far even when visualize stopped early with an
		// error, so it may hold only the leading fields.
		buffer = visualBuf.getVisualBuf();
		return ret;
	}

	public TdrError.ErrorType visualize (ref TdrVisualBuf srcBuf, int indent, char separator)
	{	TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

		// Each field is printed with its bracketed name in the {0:d} decimal format, using the
		// caller's indent and separator.
		ret = TdrBufUtil.printVariable(ref srcBuf, indent,separator, "[iEachSendEnergyValue]", "{0:d}", iEachSendEnergyValue);
		if(ret != TdrError.ErrorType.TDR_NO_ERROR)
	    	return ret;
		
		ret = TdrBufUtil.printVariable(ref srcBuf, indent,separator, "[iSendTimesMax]", "{0:d}", iSendTimesMax);
		if(ret != TdrError.ErrorType.TDR_NO_ERROR)
	    	return ret;
		
		ret = TdrBufUtil.printVariable(ref srcBuf, indent,separator, "[iEachGetEnergyValue]", "{0:d}", iEachGetEnergyValue);
		if(ret != TdrError.ErrorType.TDR_NO_ERROR)
	    	return ret;
		
		ret = TdrBufUtil.printVariable(ref srcBuf, indent,separator, "[iGetTimesMax]", "{0:d}", iGetTimesMax);
		if(ret != TdrError.ErrorType.TDR_NO_ERROR)
	    	return ret;
		
		ret = TdrBufUtil.printVariable(ref srcBuf, indent,separator, "[iMaxBuddyCount]", "{0:d}", iMaxBuddyCount);
		if(ret != TdrError.ErrorType.TDR_NO_ERROR)
	    	return ret;
		
		ret = TdrBufUtil.printVariable(ref srcBuf, indent,separator, "[iTotalFightCount]", "{0:d}", iTotalFightCount);
		if(ret != TdrError.ErrorType.TDR_NO_ERROR)
	    	return ret;
		
		ret = TdrBufUtil.printVariable(ref srcBuf, indent,separator, "[iEachFightCount]", "{0:d}", iEachFightCount);
		if(ret != TdrError.ErrorType.TDR_NO_ERROR)
	    	return ret;

		return ret;
	}

	//	获取集合属性的结构体长度（长度信息）
	public TdrError.ErrorType getSizeInfo(byte[] buffer, int size,ref uint sizeInfo)
	{
		// An empty array, or a size beyond the array's length, is rejected here. Otherwise the
		// result is whatever the overload below returns.
		if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		TdrReadBuf srcBuf =  new TdrReadBuf( ref buffer, size);
		 TdrError.ErrorType ret = getSizeInfo(srcBuf,ref sizeInfo);
		return ret;
	}
	/// <summary>
	/// No size-info field is defined for this record. The lookup always reports
	/// TDR_ERR_HAVE_NOT_SET_SIZEINFO and never touches sizeInfo.
	/// </summary>
	public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
	{return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;}



}
}
