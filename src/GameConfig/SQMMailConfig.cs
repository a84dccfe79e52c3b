/*
 * Serializes one mail definition to and from TDR buffers and prints it as text. A mail is a type
 * code, three zero-terminated byte strings (sender, title, content) and up to 20 chest item
 * entries. The byte[] overloads of pack, unpack and load check the array, wrap it in a TdrWriteBuf
 * or TdrReadBuf, and call the buffer overloads. Those walk the fields in declaration order, pass
 * each active chest item the same buffer and version, and stop at the first error code. pack and
 * unpack share a length-prefixed layout that carries only iIItemNum items, while load reads a
 * fixed-width layout and always fills all 20 items.
 */
namespace GameConfig
{
	using tsf4g_tdr_csharp;
	
	
	public class SQMMailConfig:tsf4g_csharp_interface
	{
		public static readonly uint BASEVERSION=1;
		public static readonly uint CURRVERSION=1;
		public int iIMailType;
		public byte[] szSzSendName;
		public byte[] szSzMailTitle;
		public byte[] szSzMailContent;
		/// <summary>
		/// Number of leading entries of astAstChestItems in use; pack, unpack and visualize reject
		/// values below 0 or above 20.
		/// </summary>
		public int iIItemNum;
		/// <summary>
		/// Fixed pool of 20 item entries; entries past iIItemNum keep whatever they last held and
		/// are neither packed nor unpacked.
		/// </summary>
		public QMChestItemConfig[] astAstChestItems;

		/// <summary>
		/// Allocates every array at full capacity and fills all 20 item slots up front, so the
		/// serializers can index any slot without null checks; the 54, 54 and 512 sizes are the
		/// capacities pack and unpack enforce.
		/// </summary>
		public SQMMailConfig()
		{
			szSzSendName = new byte[54];
			szSzMailTitle = new byte[54];
			szSzMailContent = new byte[512];
			astAstChestItems = new QMChestItemConfig[20];
			for( int i=0; i<20; i++ ) { astAstChestItems[i] = new QMChestItemConfig(); }
		}

		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			return ret;
		}
			
		/// <summary>
		/// On success the caller's array is replaced with the writer's begin pointer and usedSize
		/// receives the bytes written; on any error both are left as they were. size may not exceed
		/// the array length.
		/// </summary>
		public TdrError.ErrorType pack( ref byte[] buffer, int size, ref int usedSize, uint cutVer )
		{
			if( (null==buffer) || 0 == buffer.GetLength(0) || size > buffer.GetLength(0) ) return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
	
			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
			TdrError.ErrorType ret = this.pack(ref destBuf, cutVer);
			if( TdrError.ErrorType.TDR_NO_ERROR == ret )
			{
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}
	
			return ret;
		}
		
		public TdrError.ErrorType pack( ref TdrWriteBuf destBuf, uint cutVer )
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
	
			// Both version constants are 1, so a cutVer of 0 or anything above 1 becomes 1 and the
			// BASEVERSION check below cannot fail; the adjusted value is what each chest item
			// receives.
			if( 0 == cutVer || CURRVERSION < cutVer ) cutVer = CURRVERSION;
			if( BASEVERSION > cutVer ) return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			ret = destBuf.writeInt32( this.iIMailType );
			if( TdrError.ErrorType.TDR_NO_ERROR != ret )  return ret;
	
			// Each string is written as a reserved 4-byte length slot, then the text bytes, then
			// one zero byte; the slot is filled afterwards with the byte count measured from pos1.
			// For a sender name "Bob", cstrlen gives 3, four bytes are written and 4 is stored at
			// pos2.
			int pos2 = destBuf.getUsedSize();
			ret = destBuf.reserve(sizeof(uint));
			if( TdrError.ErrorType.TDR_NO_ERROR != ret ) return ret;	
			int pos1 = destBuf.getUsedSize();
			int iCharCount = TdrTypeUtil.cstrlen(this.szSzSendName);
			// The text must leave room for the terminator within the 54-byte field, so at most 53
			// characters are accepted; unpack checks the same capacity when reading.
			if( iCharCount >= 54 ) return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			ret =  destBuf.writeCString( this.szSzSendName, iCharCount);
			if( TdrError.ErrorType.TDR_NO_ERROR != ret )  return ret;
			ret =  destBuf.writeUInt8( (byte)0 );
			if( TdrError.ErrorType.TDR_NO_ERROR != ret ) return ret;
			uint iCount = (uint)destBuf.getUsedSize() - (uint)pos1;
			ret = destBuf.writeUInt32(iCount, pos2);
			if( TdrError.ErrorType.TDR_NO_ERROR != ret ) return ret;
	
			int pos4 = destBuf.getUsedSize();
			ret = destBuf.reserve(sizeof(uint));
			if( TdrError.ErrorType.TDR_NO_ERROR != ret ) return ret;	
			int pos3 = destBuf.getUsedSize();
			int iCharCount1 = TdrTypeUtil.cstrlen(this.szSzMailTitle);
			if( iCharCount1 >= 54 ) return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			ret =  destBuf.writeCString( this.szSzMailTitle, iCharCount1);
			if( TdrError.ErrorType.TDR_NO_ERROR != ret )  return ret;
			ret =  destBuf.writeUInt8( (byte)0 );
			if( TdrError.ErrorType.TDR_NO_ERROR != ret ) return ret;
			uint iCount1 = (uint)destBuf.getUsedSize() - (uint)pos3;
			ret = destBuf.writeUInt32(iCount1, pos4);
			if( TdrError.ErrorType.TDR_NO_ERROR != ret ) return ret;
	
			int pos6 = destBuf.getUsedSize();
			ret = destBuf.reserve(sizeof(uint));
			if( TdrError.ErrorType.TDR_NO_ERROR != ret ) return ret;	
			int pos5 = destBuf.getUsedSize();
			int iCharCount2 = TdrTypeUtil.cstrlen(this.szSzMailContent);
			if( iCharCount2 >= 512 ) return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			ret =  destBuf.writeCString( this.szSzMailContent, iCharCount2);
			if( TdrError.ErrorType.TDR_NO_ERROR != ret )  return ret;
			ret =  destBuf.writeUInt8( (byte)0 );
			if( TdrError.ErrorType.TDR_NO_ERROR != ret ) return ret;
			uint iCount2 = (uint)destBuf.getUsedSize() - (uint)pos5;
			ret = destBuf.writeUInt32(iCount2, pos6);
			if( TdrError.ErrorType.TDR_NO_ERROR != ret ) return ret;
	
			// Only the first iIItemNum entries are written after the count, so a reader learns how
			// many items follow before reaching them.
			ret = destBuf.writeInt32( this.iIItemNum );
			if( TdrError.ErrorType.TDR_NO_ERROR != ret )  return ret;
			if( 0 > this.iIItemNum ) return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
			if( 20 < this.iIItemNum ) return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			for(int i = 0; i < this.iIItemNum; i++)
			{
				ret = this.astAstChestItems[i].pack( ref destBuf, cutVer );
				if( TdrError.ErrorType.TDR_NO_ERROR != ret )  return ret;
			}
			return ret;
		}
		
		/// <summary>
		/// usedSize is set even when unpacking fails, giving the read position reached at the
		/// error; buffer itself is not replaced.
		/// </summary>
		public TdrError.ErrorType unpack( ref byte[] buffer, int size, ref int usedSize, uint cutVer )
		{
			if( (null==buffer) || 0 == buffer.GetLength(0) || size > buffer.GetLength(0)) return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
	
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType ret = unpack(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
	
			return ret;
		}
		
		public TdrError.ErrorType unpack( ref TdrReadBuf srcBuf, uint cutVer )
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
	
			if( 0 == cutVer || CURRVERSION < cutVer ) cutVer = CURRVERSION;
			if( cutVer < BASEVERSION ) return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			ret = srcBuf.readInt32( ref this.iIMailType);
			if( TdrError.ErrorType.TDR_NO_ERROR != ret ) return ret;
	
			uint iSize = new uint();
			ret = srcBuf.readUInt32(ref iSize);
			if( TdrError.ErrorType.TDR_NO_ERROR != ret ) return ret;
			// A stored length is accepted only if the remaining input holds it, it fits the
			// 54-byte array, and it covers at least the terminator.
			if( (int)iSize > srcBuf.getLeftSize() ) return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
			if((int)(iSize) > this.szSzSendName.GetLength(0) ) return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			if( 1 > iSize ) return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
			ret = srcBuf.readCString(ref this.szSzSendName, (int)(iSize));
			if( TdrError.ErrorType.TDR_NO_ERROR != ret ) return ret;
			// The last byte must be zero and cstrlen plus one must equal the stored length, so a
			// string with an early zero is rejected: a length of 4 over "Bo\0\0" gives cstrlen 2,
			// 2 + 1 = 3, and the mismatch returns TDR_ERR_STR_LEN_CONFLICT.
			if( 0 != szSzSendName[(int)(iSize)- 1 ] ) return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			uint iSizeInfo = (uint)(TdrTypeUtil.cstrlen(this.szSzSendName)+1);
			if( iSize != iSizeInfo ) return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			uint iSize1 = new uint();
			ret = srcBuf.readUInt32(ref iSize1);
			if( TdrError.ErrorType.TDR_NO_ERROR != ret ) return ret;
			if( (int)iSize1 > srcBuf.getLeftSize() ) return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
			if((int)(iSize1) > this.szSzMailTitle.GetLength(0) ) return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			if( 1 > iSize1 ) return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
			ret = srcBuf.readCString(ref this.szSzMailTitle, (int)(iSize1));
			if( TdrError.ErrorType.TDR_NO_ERROR != ret ) return ret;
			if( 0 != szSzMailTitle[(int)(iSize1)- 1 ] ) return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			uint iSizeInfo1 = (uint)(TdrTypeUtil.cstrlen(this.szSzMailTitle)+1);
			if( iSize1 != iSizeInfo1 ) return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			uint iSize2 = new uint();
			ret = srcBuf.readUInt32(ref iSize2);
			if( TdrError.ErrorType.TDR_NO_ERROR != ret ) return ret;
			if( (int)iSize2 > srcBuf.getLeftSize() ) return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
			if((int)(iSize2) > this.szSzMailContent.GetLength(0) ) return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			if( 1 > iSize2 ) return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
			ret = srcBuf.readCString(ref this.szSzMailContent, (int)(iSize2));
			if( TdrError.ErrorType.TDR_NO_ERROR != ret ) return ret;
			if( 0 != szSzMailContent[(int)(iSize2)- 1 ] ) return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			uint iSizeInfo2 = (uint)(TdrTypeUtil.cstrlen(this.szSzMailContent)+1);
			if( iSize2 != iSizeInfo2 ) return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			// The count is range-checked before the loop, so at most 20 entries are read into the
			// preallocated slots; slots past the count keep their previous contents.
			ret = srcBuf.readInt32( ref this.iIItemNum);
			if( TdrError.ErrorType.TDR_NO_ERROR != ret ) return ret;
			if( 0 > this.iIItemNum ) return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
			if( 20 < this.iIItemNum ) return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			for(int i = 0; i < this.iIItemNum; i++)
			{
				ret = this.astAstChestItems[i].unpack( ref srcBuf, cutVer );
				if( TdrError.ErrorType.TDR_NO_ERROR != ret ) return ret;
			}
	
			return ret;
		}
		
		public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer )
		{
			if( (null==buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)) ) return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
	
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType ret = this.load(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
	
			return ret;
		}
	
	
		/// <summary>
		/// Calls disableEndian on the caller's buffer before any read, then reads every field at
		/// full capacity with no length prefixes, so this layout is not the one pack writes.
		/// </summary>
		public TdrError.ErrorType load( ref TdrReadBuf srcBuf, uint cutVer )
		{
			srcBuf.disableEndian();
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
	
			if( 0 == cutVer || CURRVERSION < cutVer ) cutVer = CURRVERSION;
			if( cutVer < BASEVERSION ) return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			ret = srcBuf.readInt32( ref this.iIMailType);
			if( TdrError.ErrorType.TDR_NO_ERROR != ret ) return ret;
			// Each string takes its whole field width in the input (54, 54, then 512 bytes),
			// whatever the length of its text.
			int iSize = 54;
			ret = srcBuf.readCString(ref this.szSzSendName, iSize);
			if( TdrError.ErrorType.TDR_NO_ERROR != ret ) return ret;
			int iSize1 = 54;
			ret = srcBuf.readCString(ref this.szSzMailTitle, iSize1);
			if( TdrError.ErrorType.TDR_NO_ERROR != ret ) return ret;
			int iSize2 = 512;
			ret = srcBuf.readCString(ref this.szSzMailContent, iSize2);
			if( TdrError.ErrorType.TDR_NO_ERROR != ret ) return ret;
			ret = srcBuf.readInt32( ref this.iIItemNum);
			if( TdrError.ErrorType.TDR_NO_ERROR != ret ) return ret;
	
			// All 20 slots are read whatever iIItemNum holds; the count is stored as read, without
			// the 0 to 20 check that pack, unpack and visualize apply.
			for(int i = 0; i < 20; i++)
			{
				ret = this.astAstChestItems[i].load( ref srcBuf, cutVer );
				if( TdrError.ErrorType.TDR_NO_ERROR != ret ) return ret;
			}
			return ret;
		}
		
		/// <summary>
		/// Builds the text in a fresh TdrVisualBuf and returns it through buffer even when an error
		/// stops printing partway.
		/// </summary>
		public TdrError.ErrorType visualize( ref string buffer, int indent , char separator)
		{
			TdrVisualBuf destBuf = new TdrVisualBuf();
			TdrError.ErrorType ret = this.visualize(ref destBuf, indent, separator);
			buffer = destBuf.getVisualBuf();
			return ret;
		}
	
	
		/// <summary>
		/// Prints the scalar and string fields, then each of the first iIItemNum chest items under
		/// an index label, nesting each item one indent level deeper.
		/// </summary>
		public TdrError.ErrorType visualize( ref TdrVisualBuf destBuf, int indent , char separator)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIMailType]",
										"{0:d}",
										this.iIMailType);
			if( TdrError.ErrorType.TDR_NO_ERROR != ret )  return ret;
			ret = TdrBufUtil.printString(ref destBuf, indent, separator, "[szSzSendName]", this.szSzSendName);
			if( TdrError.ErrorType.TDR_NO_ERROR != ret )  return ret;
			ret = TdrBufUtil.printString(ref destBuf, indent, separator, "[szSzMailTitle]", this.szSzMailTitle);
			if( TdrError.ErrorType.TDR_NO_ERROR != ret )  return ret;
			ret = TdrBufUtil.printString(ref destBuf, indent, separator, "[szSzMailContent]", this.szSzMailContent);
			if( TdrError.ErrorType.TDR_NO_ERROR != ret )  return ret;
			
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIItemNum]",
										"{0:d}",
										this.iIItemNum);
			if( TdrError.ErrorType.TDR_NO_ERROR != ret )  return ret;
			if( 0 > this.iIItemNum ) return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
			if( 20 < this.iIItemNum ) return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			for(int i = 0; i < this.iIItemNum; i++)
			{
				if( null != this.astAstChestItems[i] ) {
					ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astAstChestItems]", i, true);
					if( TdrError.ErrorType.TDR_NO_ERROR != ret )  return ret;
					// A negative indent is passed through unchanged rather than incremented, so
					// nested items keep the same negative indent as their parent.
					if( 0 > indent ) {
						ret = this.astAstChestItems[i].visualize( ref destBuf, indent, separator );
					} else {
						ret = this.astAstChestItems[i].visualize( ref destBuf, indent + 1, separator );
					}
					if( TdrError.ErrorType.TDR_NO_ERROR != ret )  return ret;
				}
			}
	
			return ret;
		}
	
	
		/********************************************获取结构体信息********************************************/
		
		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
			if( 0 == buffer.GetLength(0) || size > buffer.GetLength(0)) return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
	
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType ret = this.getSizeInfo(srcBuf, ref sizeInfo);
			return ret;
		}
		
		/// <summary>
		/// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO without reading srcBuf or setting sizeInfo.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
		
	}

}
