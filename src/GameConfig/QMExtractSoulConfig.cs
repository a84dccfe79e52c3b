/*
 * Holds one record of integer settings plus up to 2 QMSoulPoolConfig and up to 10 QNumPoolConfig
 * entries, and converts it to and from a TDR byte buffer or a readable text dump. Each byte[]
 * overload wraps the array in a TdrWriteBuf or TdrReadBuf and delegates to the buffer overload.
 * That overload walks the fields in one fixed order: four ints, the soul pool entries, six ints,
 * then the num pool entries. pack and unpack move only the first iICount and iICount_Num entries,
 * while load always reads both full arrays after calling disableEndian. Nested entries go through
 * their own pack, unpack, load and visualize with the same cutVer.
 */
using tsf4g_tdr_csharp;

namespace GameConfig {
public class QMExtractSoulConfig :  tsf4g_csharp_interface 
{
	public int iIExtractType;
	public int iIMinLevel;
	public int iIMaxLevel;
	/// <summary>
	/// Number of astSoulPool entries in use; pack, unpack and visualize reject values below 0 or
	/// above 2, which is the array's length.
	/// </summary>
	public int iICount;
	/// <summary>
	/// Fixed at two elements by the constructor; pack, unpack and visualize handle only indices
	/// below iICount.
	/// </summary>
	public QMSoulPoolConfig[] astSoulPool;
	public int iIFreeCount;
	public int iICostType;
	public int iICostValue;
	public int iICostT_Ten;
	public int iICostV_Ten;
	/// <summary>
	/// Number of astNumPool entries in use, bounded to 0..10 in the same way that iICount is
	/// bounded to 0..2.
	/// </summary>
	public int iICount_Num;
	public QNumPoolConfig[] astNumPool;
	/// <summary>
	/// Fills both arrays with fresh instances, so unpack, load and visualize can call methods on
	/// every slot up to the checked bounds; the lengths 2 and 10 match the limits that the count
	/// checks enforce.
	/// </summary>
	public QMExtractSoulConfig()
	{
		this.astSoulPool = new QMSoulPoolConfig[2];
		for (int i=0;i<2;i++) 
		{ 
		 	this.astSoulPool[i] = new QMSoulPoolConfig();
		}
		this.astNumPool = new QNumPoolConfig[10];
		for (int i=0;i<10;i++) 
		{ 
		 	this.astNumPool[i] = new QNumPoolConfig();
		}
	}
	
	/// <summary>
	/// Both version constants are 1, so after the clamp in pack, unpack and load every cutVer ends
	/// as 1: 0 becomes 1, and 7 becomes 1.
	/// </summary>
	public static  readonly uint BASEVERSION = 1;
	public static  readonly uint CURRVERSION = 1;
	
	/// <summary>
	/// Does no work and returns TDR_NO_ERROR.
	/// </summary>
	public TdrError.ErrorType construct()
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		return iRet;
	}
	
	/// <summary>
	/// A null or empty array, or a size larger than the array, returns
	/// TDR_ERR_INVALID_BUFFER_PARAMETER before a writer is made, leaving buffer and usedSize
	/// untouched.
	/// </summary>
	public TdrError.ErrorType pack(ref byte[] buffer,int size,ref int usedSize,uint cutVer)
	{
		if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		
		TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer,size);
		TdrError.ErrorType iRet = this.pack(ref destBuf, cutVer);
		if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
		{
			// Only on success are buffer and usedSize updated from the writer; on failure they
			// keep the caller's values, even if some bytes were already written.
			buffer = destBuf.getBeginPtr();
			usedSize = destBuf.getUsedSize();
		}
		
		return iRet;
	}
	
	public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
	{
		
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		// cutVer 0 or any value above CURRVERSION means use CURRVERSION; the clamped value is
		// passed to every nested pack.
		if (cutVer == 0 || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}
		
		if (BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}
		
		iRet = destBuf.writeInt32(this.iIExtractType);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		iRet = destBuf.writeInt32(this.iIMinLevel);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		iRet = destBuf.writeInt32(this.iIMaxLevel);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		iRet = destBuf.writeInt32(this.iICount);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		// The count is written before it is range-checked, so a count of 3 is written and the
		// method then returns TDR_ERR_REFER_SURPASS_COUNT with the following fields unwritten.
		if (0 > this.iICount)
		{
			return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
		}
		
		if (2 < this.iICount)
		{
			return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
		}
		
		// Entries are written back to back with no per-entry length, so unpack must read the same
		// count first to know how many follow.
		for (int i = 0; i < this.iICount; i++)
		{
			iRet = this.astSoulPool[i].pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
		}
		iRet = destBuf.writeInt32(this.iIFreeCount);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		iRet = destBuf.writeInt32(this.iICostType);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		iRet = destBuf.writeInt32(this.iICostValue);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		iRet = destBuf.writeInt32(this.iICostT_Ten);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		iRet = destBuf.writeInt32(this.iICostV_Ten);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		iRet = destBuf.writeInt32(this.iICount_Num);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		// Same pattern as iICount: iICount_Num 4 writes the count and then astNumPool[0] through
		// [3], while 11 fails right after the count.
		if (0 > this.iICount_Num)
		{
			return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
		}
		
		if (10 < this.iICount_Num)
		{
			return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
		}
		
		for (int i = 0; i < this.iICount_Num; i++)
		{
			iRet = this.astNumPool[i].pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
		}
		
		return iRet;
	}
	
	/// <summary>
	/// usedSize is set from the reader after unpack returns, whether or not it succeeded, so on
	/// failure it shows how far reading got.
	/// </summary>
	public TdrError.ErrorType unpack(ref byte[] buffer,int size,ref int usedSize,uint cutVer)
	{
		if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		
		
		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
		TdrError.ErrorType iRet = this.unpack(ref srcBuf, cutVer);
		usedSize = srcBuf.getUsedSize();
		return iRet;
	}
	
	/// <summary>
	/// Mirrors pack field by field; any change to the order in one must be made in the other.
	/// </summary>
	public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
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
		
		iRet = srcBuf.readInt32(ref this.iIExtractType);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		iRet = srcBuf.readInt32(ref this.iIMinLevel);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		iRet = srcBuf.readInt32(ref this.iIMaxLevel);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		iRet = srcBuf.readInt32(ref this.iICount);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		// The count comes from the buffer, so these checks keep the loop below inside the two
		// preallocated slots.
		if (0 > this.iICount)
		{
			return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
		}
		
		if (2 < this.iICount)
		{
			return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
		}
		
		for (int i = 0; i < this.iICount; i++)
		{
			iRet = this.astSoulPool[i].unpack(ref srcBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
		}
		iRet = srcBuf.readInt32(ref this.iIFreeCount);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		iRet = srcBuf.readInt32(ref this.iICostType);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		iRet = srcBuf.readInt32(ref this.iICostValue);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		iRet = srcBuf.readInt32(ref this.iICostT_Ten);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		iRet = srcBuf.readInt32(ref this.iICostV_Ten);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		iRet = srcBuf.readInt32(ref this.iICount_Num);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		if (0 > this.iICount_Num)
		{
			return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
		}
		
		if (10 < this.iICount_Num)
		{
			return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
		}
		
		for (int i = 0; i < this.iICount_Num; i++)
		{
			iRet = this.astNumPool[i].unpack(ref srcBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
		}
		
		return iRet;
	}
	
	public TdrError.ErrorType load(ref byte[] buffer,int size,ref int usedSize,uint cutVer)
	{
		if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		
		
		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
		TdrError.ErrorType iRet = this.load(ref srcBuf, cutVer);
		usedSize = srcBuf.getUsedSize();
		return iRet;
	}
	
	/// <summary>
	/// Unlike unpack, this calls disableEndian on the reader first and does not range-check iICount
	/// or iICount_Num.
	/// </summary>
	public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
	{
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
		
		iRet = srcBuf.readInt32(ref this.iIExtractType);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		iRet = srcBuf.readInt32(ref this.iIMinLevel);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		iRet = srcBuf.readInt32(ref this.iIMaxLevel);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		iRet = srcBuf.readInt32(ref this.iICount);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		// Reads both soul pool slots regardless of iICount, so the load layout always holds two
		// entries; iICount is stored but does not decide how many are read.
		for (int i = 0; i < 2; i++)
		{
			iRet = this.astSoulPool[i].load(ref srcBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
		}
		iRet = srcBuf.readInt32(ref this.iIFreeCount);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		iRet = srcBuf.readInt32(ref this.iICostType);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		iRet = srcBuf.readInt32(ref this.iICostValue);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		iRet = srcBuf.readInt32(ref this.iICostT_Ten);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		iRet = srcBuf.readInt32(ref this.iICostV_Ten);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		iRet = srcBuf.readInt32(ref this.iICount_Num);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		// Likewise reads all ten num pool slots, whatever iICount_Num holds.
		for (int i = 0; i < 10; i++)
		{
			iRet = this.astNumPool[i].load(ref srcBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
		}
		
		return iRet;
	}
	
	/// <summary>
	/// Builds the text in a fresh TdrVisualBuf and copies it into buffer, even when an error stops
	/// the dump partway.
	/// </summary>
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
		iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[iIExtractType]","{0:d}",this.iIExtractType);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[iIMinLevel]","{0:d}",this.iIMinLevel);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[iIMaxLevel]","{0:d}",this.iIMaxLevel);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[iICount]","{0:d}",this.iICount);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		// Same 0..2 bounds as pack; an out-of-range count ends the dump after the count line with
		// an error.
		if (0 > this.iICount)
		{
			return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
		}
		
		if (2 < this.iICount)
		{
			return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
		}
		
		for (int i = 0; i < this.iICount; i++)
		{
		    // A null slot is skipped without output; the constructor fills every slot, so this
		    // matters only if a caller replaced one with null.
		    if(null == this.astSoulPool[i])
	        {
	            continue;
	        }
			// Prints an [astSoulPool] label with index i before the element's own fields.
			iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[astSoulPool]",i,true);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			// A negative indent is passed to the element unchanged, while a non-negative one goes
			// one level deeper, so indent 0 prints the element's fields at 1.
			if (0 > indent ) 
			{
				iRet = this.astSoulPool[i].visualize(ref destBuf, indent, separator);
			}
			else
			{
				iRet = this.astSoulPool[i].visualize(ref destBuf, indent + 1, separator);
			}
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
		}
		iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[iIFreeCount]","{0:d}",this.iIFreeCount);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[iICostType]","{0:d}",this.iICostType);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[iICostValue]","{0:d}",this.iICostValue);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[iICostT_Ten]","{0:d}",this.iICostT_Ten);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[iICostV_Ten]","{0:d}",this.iICostV_Ten);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[iICount_Num]","{0:d}",this.iICount_Num);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		if (0 > this.iICount_Num)
		{
			return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
		}
		
		if (10 < this.iICount_Num)
		{
			return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
		}
		
		for (int i = 0; i < this.iICount_Num; i++)
		{
		    if(null == this.astNumPool[i])
	        {
	            continue;
	        }
			iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[astNumPool]",i,true);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			if (0 > indent ) 
			{
				iRet = this.astNumPool[i].visualize(ref destBuf, indent, separator);
			}
			else
			{
				iRet = this.astNumPool[i].visualize(ref destBuf, indent + 1, separator);
			}
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
		}
		
		return iRet;
	}
	
	/// <summary>
	/// Only checks the array and wraps it; the result comes from the overload below.
	/// </summary>
	public TdrError.ErrorType getSizeInfo(byte[] buffer,int size, ref uint sizeInfo)
	{
		if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		TdrReadBuf  srcBuf = new TdrReadBuf(ref buffer,size);
		TdrError.ErrorType iRet = this.getSizeInfo(srcBuf, ref sizeInfo);
		
		return iRet;
	}
	
	/// <summary>
	/// Returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and leaves sizeInfo unchanged, so callers get no size
	/// from this type.
	/// </summary>
	public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
	{
		return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
	}
	
}
}
