/*
 * Writes, reads and prints a flat configuration record of five int32 fields with no arrays or
 * counts, so every record has the same length. Each byte-array overload checks the array and wraps
 * it in a reader or writer, then calls the overload that takes the buffer object. That overload
 * clamps cutVer, then handles the fields in declaration order, stopping at the first error code.
 * load differs from unpack only in switching the reader's endian setting off before reading.
 */
using tsf4g_tdr_csharp;

namespace GameConfig
{
    public class SQMArchRuleConfig : tsf4g_csharp_interface
    {
        public SQMArchRuleConfig()
        {
        }

		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
		
		/// <summary>
		/// Field order here matches the order pack writes and unpack and load read, five int32
		/// values in all.
		/// </summary>
		public int iId;
		public int iItype;
		public int iInum;
		public int iIboxid;
		public int iNoticeid;

		public TdrError.ErrorType construct ()
		{
		    TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		    return iRet;
		}
		
		/// <summary>
		/// Rejects a null or empty array and a size larger than the array. buffer and usedSize are
		/// updated only when packing succeeds.
		/// </summary>
		public TdrError.ErrorType pack (ref byte[]  buffer, int size, ref int usedSize, uint cutVer)
		{
		    if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
		    {
		        return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		    }
		    
		    TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer,size);
		    
		    TdrError.ErrorType  iRet = pack(ref destBuf, cutVer);
		    
		    if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
		    {
		        buffer = destBuf.getBeginPtr();
		        usedSize = destBuf.getUsedSize();
		    }
		    
		    return iRet;
		}
 
		public TdrError.ErrorType pack (ref TdrWriteBuf destBuf, uint cutVer)
		{
		    TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		    
		    // With both versions at 1, every cutVer becomes 1: 0 and anything above 1 are
		    // replaced, and the too-small branch is never taken.
		    if (0 == cutVer || CURRVERSION < cutVer)
		    {
		        cutVer = CURRVERSION;
		    }
		    
		    if (BASEVERSION > cutVer)
		    {
		        return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		    }
		    
		    iRet = destBuf.writeInt32(iId);
		    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		    {
		        return iRet;
		    }
		    
		    
		    iRet = destBuf.writeInt32(iItype);
		    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		    {
		        return iRet;
		    }
		    
		    
		    iRet = destBuf.writeInt32(iInum);
		    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		    {
		        return iRet;
		    }
		    
		    
		    iRet = destBuf.writeInt32(iIboxid);
		    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		    {
		        return iRet;
		    }
		    
		    
		    iRet = destBuf.writeInt32(iNoticeid);
		    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		    {
		        return iRet;
		    }
		    
		    
		    return iRet;
		}
		
		/// <summary>
		/// usedSize is set whether or not unpacking succeeds.
		/// </summary>
		public TdrError.ErrorType unpack(ref byte[]  buffer, int size, ref int usedSize, uint cutVer)
		{
		    if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
		    {
		        return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		    }
		    
		    TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
		    
		    TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
		    
		    usedSize = srcBuf.getUsedSize();
		    
		    return iRet;
		}
		
		public TdrError.ErrorType unpack (ref  TdrReadBuf srcBuf,uint cutVer)
		{
		    TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		    if ((0 == cutVer)|| (CURRVERSION < cutVer))
		    {
		        cutVer = CURRVERSION;
		    }
		    
		    if (BASEVERSION > cutVer)
		    {
		        return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		    }
		    
		    // If a read fails partway, fields read earlier keep their new values and later fields
		    // keep their old ones.
		    iRet = srcBuf.readInt32(ref iId);
		    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		    {
		        return iRet;
		    }
		    
		
		    iRet = srcBuf.readInt32(ref iItype);
		    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		    {
		        return iRet;
		    }
		    
		
		    iRet = srcBuf.readInt32(ref iInum);
		    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		    {
		        return iRet;
		    }
		    
		
		    iRet = srcBuf.readInt32(ref iIboxid);
		    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		    {
		        return iRet;
		    }
		    
		
		    iRet = srcBuf.readInt32(ref iNoticeid);
		    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		    {
		        return iRet;
		    }
		    
		    
		    return iRet;
		}
		
		public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
		    if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
		    {
		        return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		    }
		    
		    TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
		    
		    TdrError.ErrorType iRet = load(ref srcBuf,cutVer);
		    
		    usedSize = srcBuf.getUsedSize();
		    
		    return iRet;
		}
		
		public TdrError.ErrorType load (ref TdrReadBuf srcBuf, uint cutVer)
		{
		    // The only difference from unpack: the reader's endian setting is switched off before
		    // the five fields are read.
		    srcBuf.disableEndian();
		    
		    TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		    
		    if ((0 == cutVer)|| (CURRVERSION < cutVer))
		    {
		        cutVer = CURRVERSION;
		    }
		    
		    if (BASEVERSION > cutVer)
		    {
		        return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		    }
		    
		    iRet = srcBuf.readInt32(ref iId);
		    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		    {
		        return iRet;
		    }
		    
		
		    iRet = srcBuf.readInt32(ref iItype);
		    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		    {
		        return iRet;
		    }
		    
		
		    iRet = srcBuf.readInt32(ref iInum);
		    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		    {
		        return iRet;
		    }
		    
		
		    iRet = srcBuf.readInt32(ref iIboxid);
		    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		    {
		        return iRet;
		    }
		    
		
		    iRet = srcBuf.readInt32(ref iNoticeid);
		    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		    {
		        return iRet;
		    }
		    
		    
		    
		    return iRet;
		}
		
		/// <summary>
		/// The string receives the printed text even when an error is returned.
		/// </summary>
		public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
		    TdrVisualBuf destBuf = new TdrVisualBuf();
		    TdrError.ErrorType iRet = visualize(ref destBuf,indent,separator);
		    buffer = destBuf.getVisualBuf();
		    return iRet;
		}
		
		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf,int indent,char separator)
		{
		    TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		    
		
		    // Each field becomes one entry labelled with its name in brackets and printed as a
		    // decimal.
		    iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[iId]", "{0:d}", iId);
		    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		    {
		        return iRet;
		    }
		
		    iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[iItype]", "{0:d}", iItype);
		    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		    {
		        return iRet;
		    }
		
		    iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[iInum]", "{0:d}", iInum);
		    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		    {
		        return iRet;
		    }
		
		    iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[iIboxid]", "{0:d}", iIboxid);
		    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		    {
		        return iRet;
		    }
		
		    iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[iNoticeid]", "{0:d}", iNoticeid);
		    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		    {
		        return iRet;
		    }
		    
		    return iRet;
		}
		
		/// <summary>
		/// Returns the invalid-parameter error for an empty array or a size larger than the array,
		/// otherwise the reader overload's result.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(byte[]  buffer, int size, ref uint sizeInfo)
		{
		    if ((0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
		    {
		        return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		    }
		    
		    TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
		    
		    TdrError.ErrorType iRet = this.getSizeInfo(srcBuf, ref sizeInfo);

		    return iRet;
		}
		
		/// <summary>
		/// Always returns the not-set code and leaves sizeInfo unchanged.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{
		    return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
    }
}
