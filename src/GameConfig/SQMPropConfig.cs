/*
 * Holds one item record (an int32 id, a name kept as a 64-byte zero-terminated byte array, then
 * twenty int32 attributes) and moves it to and from the TDR binary layout or a readable text
 * listing. The byte-array overloads validate the array, wrap it in a TdrWriteBuf or TdrReadBuf and
 * delegate to the buffer overloads that do the work. pack and unpack frame the name with a 4-byte
 * length counted after that prefix. load instead reads the name as a fixed 64-byte block with no
 * prefix, so bytes written by pack match the unpack layout, not the load layout. All three share
 * one field order.
 */
using tsf4g_tdr_csharp;


namespace GameConfig
{
public class SQMPropConfig : tsf4g_csharp_interface
{
	/// <summary>
	/// Serialized first, as four bytes, ahead of the name.
	/// </summary>
	public int iIPropID;
	/// <summary>
	/// pack writes at most 63 name bytes plus a zero, unpack accepts a length of 1 to 64 including
	/// the zero, and load copies all 64 bytes as they come.
	/// </summary>
	public  byte[] szStrPropName = new byte[64];	/* [0,64) 字符数(含结束符) [64,64] 字节数 */
	public int iINameID;
	public int iIPropType;
	public int iIBagType;
	public int iIQuality;
	public int iICanStack;
	public int iIMaxStack;
	public int iIMaxSumStack;
	public int iICanUse;
	public int iILevel;
	public int iICanSell;
	public int iISellType;
	public int iISellPrice;
	public int iIFuncType;
	public int iIFuncParamA;
	public int iIFunParamNum;
	public int iIwresttype;
	public int iIShowTag;
	public int iIDcmpseResType;
	public int iIDcmpseResNum;
	public int iIDailyUsedLimit;
	/// <summary>
	/// Both versions are 1, so every accepted cutVer is normalized to 1 and the record has a single
	/// layout.
	/// </summary>
	public static readonly uint BASEVERSION = 1;
	public static readonly uint CURRVERSION = 1;
	
	/// <summary>
	/// Returns success without resetting any integer field or the name array.
	/// </summary>
	public TdrError.ErrorType construct()
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		return iRet;
	}
	
	/// <summary>
	/// Fails with TDR_ERR_INVALID_BUFFER_PARAMETER on a null or empty array or when size exceeds
	/// its length; otherwise packs into the first size bytes.
	/// </summary>
	public TdrError.ErrorType pack( ref byte[] buffer, int size, ref int usedSize, uint cutVer )
	{
		if( null == buffer || buffer.GetLength(0)==0 || size > buffer.GetLength(0) )
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
	
		TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer,size);
	
		TdrError.ErrorType iRet = pack( ref destBuf, cutVer );
		if (iRet == TdrError.ErrorType.TDR_NO_ERROR)
		{
			// buffer and usedSize change only on success; for the name "Sword", usedSize is 4 for
			// the id, 4 for the prefix, 6 for the name and 80 for the twenty integers, 94 in all.
			buffer = destBuf.getBeginPtr();
			usedSize = destBuf.getUsedSize();
		}
	
		return iRet;
	}
	/// <summary>
	/// Writes iIPropID, then the length-prefixed name, then the twenty integers, returning the
	/// first error the buffer reports.
	/// </summary>
	public TdrError.ErrorType pack( ref TdrWriteBuf destBuf, uint cutVer )
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		// Example: cutVer 0 or 3 becomes 1; since BASEVERSION is also 1, the too-small return
		// below is not taken with these constants.
		if ( (0 == cutVer) || (CURRVERSION < cutVer) )
		{
			cutVer = CURRVERSION;
		}
	
		if ( BASEVERSION > cutVer )
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL; ;
		}
	
		iRet = destBuf.writeInt32( iIPropID );
		if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
		{
			return iRet;
		}
	
		{
			// Remembers where the length prefix will sit and reserves its 4 bytes, so the string
			// can be written first and its length patched in afterwards.
			int writeLenPos1 = destBuf.getUsedSize();
			iRet = destBuf.reserve( 4 ) ;
			if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return iRet;
			}
			
			// The length is measured from here, after the prefix, so the prefix's own 4 bytes are
			// not counted.
			int coreUsedSize1 = destBuf.getUsedSize();
	
			// cstrlen counts the bytes before the first zero; a count of 64 or more leaves no room
			// for the terminator inside the 64-byte field, so the record is refused.
			int itemSize1 = TdrTypeUtil.cstrlen( szStrPropName );
			if( itemSize1 >= 64 )
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
			iRet = destBuf.writeCString( szStrPropName, itemSize1 );
			if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return iRet;
			}
			// The terminating zero is written separately because writeCString was given itemSize1,
			// the length without it.
			iRet = destBuf.writeUInt8( (byte)0 );
			if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return iRet;
			}
	
			// Example: the name "Sword" gives itemSize1 5 plus one zero byte, so curUsedSize1 is 6
			// and the prefix stores 6.
			int curUsedSize1 = destBuf.getUsedSize() - coreUsedSize1;
			// Writes at the saved position writeLenPos1 rather than at the end, filling the slot
			// reserved above.
			iRet = destBuf.writeUInt32( (uint)curUsedSize1, writeLenPos1);
			if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return iRet;
			}
		}
	
		// The remaining integers follow in declaration order, and unpack and load read them in the
		// same order, so any reordering here must be mirrored in both.
		iRet = destBuf.writeInt32( iINameID );
		if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
		{
			return iRet;
		}
	
		iRet = destBuf.writeInt32( iIPropType );
		if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
		{
			return iRet;
		}
	
		iRet = destBuf.writeInt32( iIBagType );
		if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
		{
			return iRet;
		}
	
		iRet = destBuf.writeInt32( iIQuality );
		if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
		{
			return iRet;
		}
	
		iRet = destBuf.writeInt32( iICanStack );
		if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
		{
			return iRet;
		}
	
		iRet = destBuf.writeInt32( iIMaxStack );
		if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
		{
			return iRet;
		}
	
		iRet = destBuf.writeInt32( iIMaxSumStack );
		if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
		{
			return iRet;
		}
	
		iRet = destBuf.writeInt32( iICanUse );
		if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
		{
			return iRet;
		}
	
		iRet = destBuf.writeInt32( iILevel );
		if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
		{
			return iRet;
		}
	
		iRet = destBuf.writeInt32( iICanSell );
		if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
		{
			return iRet;
		}
	
		iRet = destBuf.writeInt32( iISellType );
		if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
		{
			return iRet;
		}
	
		iRet = destBuf.writeInt32( iISellPrice );
		if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
		{
			return iRet;
		}
	
		iRet = destBuf.writeInt32( iIFuncType );
		if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
		{
			return iRet;
		}
	
		iRet = destBuf.writeInt32( iIFuncParamA );
		if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
		{
			return iRet;
		}
	
		iRet = destBuf.writeInt32( iIFunParamNum );
		if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
		{
			return iRet;
		}
	
		iRet = destBuf.writeInt32( iIwresttype );
		if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
		{
			return iRet;
		}
	
		iRet = destBuf.writeInt32( iIShowTag );
		if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
		{
			return iRet;
		}
	
		iRet = destBuf.writeInt32( iIDcmpseResType );
		if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
		{
			return iRet;
		}
	
		iRet = destBuf.writeInt32( iIDcmpseResNum );
		if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
		{
			return iRet;
		}
	
		// This is the last field; a field added after it must also be added to unpack, load and
		// visualize, or their byte positions no longer match.
		iRet = destBuf.writeInt32( iIDailyUsedLimit );
		if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
		{
			return iRet;
		}
	
		return iRet;
	}
	
	/// <summary>
	/// Applies the same argument checks as pack, and the read is bounded by size, not by the array
	/// length.
	/// </summary>
	public TdrError.ErrorType unpack( ref byte[] buffer, int size, ref int usedSize, uint cutVer )
	{
		if( null == buffer || buffer.GetLength(0)==0 || size > buffer.GetLength(0) )
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
	
		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
	
		TdrError.ErrorType iRet = unpack( ref srcBuf, cutVer );
		// usedSize is set even after a failure, reporting how far the read got.
		usedSize = srcBuf.getUsedSize();
	
		return iRet;
	}
	/// <summary>
	/// Reads in the order pack writes, and validates the name's length prefix before any name bytes
	/// are copied.
	/// </summary>
	public TdrError.ErrorType unpack( ref TdrReadBuf srcBuf, uint cutVer )
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		if ( (0 == cutVer) || (CURRVERSION < cutVer) )
		{
			cutVer = CURRVERSION;
		}
	
		if ( BASEVERSION > cutVer )
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL; ;
		}
	
		iRet = srcBuf.readInt32( ref iIPropID );
		if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
		{
			return iRet;
		}
	
		{
			uint cstrLenLen1 = 0;
			// Reads the 4-byte length written by pack, which counts the terminating zero.
			iRet = srcBuf.readUInt32( ref cstrLenLen1 ); 
			if ( TdrError.ErrorType.TDR_NO_ERROR != iRet )
			{
				return iRet;
			}
			// The length must fit in the unread data, so a prefix of 40 with 30 bytes left fails
			// here before any name byte is touched.
			if ( (long)cstrLenLen1 > srcBuf.getLeftSize() )
			{
				return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
			}
			// Example: a prefix of 65 can pass the check above but fails here, since the array
			// holds 64 bytes.
			if ( (long)cstrLenLen1 > szStrPropName.GetLength(0) )
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
			// A prefix of 0 would leave no byte for the terminator, and the index cstrLenLen1 - 1
			// below needs at least 1.
			if ( 1 > cstrLenLen1 )
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
			}
	
			// Copies exactly cstrLenLen1 bytes into the start of szStrPropName.
			iRet = srcBuf.readCString( ref szStrPropName, (int)cstrLenLen1 );
			if ( TdrError.ErrorType.TDR_NO_ERROR != iRet )
			{
				return iRet;
			}
	
			// The last copied byte must be the terminating zero.
			if ( szStrPropName[cstrLenLen1 - 1] != 0 )
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}
			// cstrlen plus 1 must equal the prefix, which rejects a zero inside the name: prefix 6
			// over the bytes 'S','w',0,'r','d',0 gives 2 + 1 = 3, not 6.
			int byteStrLen1 = TdrTypeUtil.cstrlen( szStrPropName ) + 1;
			if ( ((long)cstrLenLen1) != byteStrLen1 )
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}
		}
	
		// The integers are read in pack's order; on a failure the method returns at once, so
		// fields read before it are already overwritten and later ones keep their old values.
		iRet = srcBuf.readInt32( ref iINameID );
		if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
		{
			return iRet;
		}
	
		iRet = srcBuf.readInt32( ref iIPropType );
		if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
		{
			return iRet;
		}
	
		iRet = srcBuf.readInt32( ref iIBagType );
		if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
		{
			return iRet;
		}
	
		iRet = srcBuf.readInt32( ref iIQuality );
		if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
		{
			return iRet;
		}
	
		iRet = srcBuf.readInt32( ref iICanStack );
		if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
		{
			return iRet;
		}
	
		iRet = srcBuf.readInt32( ref iIMaxStack );
		if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
		{
			return iRet;
		}
	
		iRet = srcBuf.readInt32( ref iIMaxSumStack );
		if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
		{
			return iRet;
		}
	
		iRet = srcBuf.readInt32( ref iICanUse );
		if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
		{
			return iRet;
		}
	
		iRet = srcBuf.readInt32( ref iILevel );
		if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
		{
			return iRet;
		}
	
		iRet = srcBuf.readInt32( ref iICanSell );
		if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
		{
			return iRet;
		}
	
		iRet = srcBuf.readInt32( ref iISellType );
		if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
		{
			return iRet;
		}
	
		iRet = srcBuf.readInt32( ref iISellPrice );
		if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
		{
			return iRet;
		}
	
		iRet = srcBuf.readInt32( ref iIFuncType );
		if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
		{
			return iRet;
		}
	
		iRet = srcBuf.readInt32( ref iIFuncParamA );
		if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
		{
			return iRet;
		}
	
		iRet = srcBuf.readInt32( ref iIFunParamNum );
		if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
		{
			return iRet;
		}
	
		iRet = srcBuf.readInt32( ref iIwresttype );
		if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
		{
			return iRet;
		}
	
		iRet = srcBuf.readInt32( ref iIShowTag );
		if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
		{
			return iRet;
		}
	
		iRet = srcBuf.readInt32( ref iIDcmpseResType );
		if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
		{
			return iRet;
		}
	
		iRet = srcBuf.readInt32( ref iIDcmpseResNum );
		if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
		{
			return iRet;
		}
	
		iRet = srcBuf.readInt32( ref iIDailyUsedLimit );
		if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
		{
			return iRet;
		}
	
		return iRet;
	}
	
	/// <summary>
	/// Applies the same checks and wrapping as unpack, but delegates to load, which expects the
	/// fixed-size layout.
	/// </summary>
	public TdrError.ErrorType load( ref byte[] buffer, int size, ref int usedSize, uint cutVer )
	{
		if( null == buffer || buffer.GetLength(0)==0 || size > buffer.GetLength(0) )
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		
		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
		
		TdrError.ErrorType iRet = load( ref srcBuf, cutVer );
		// Set whatever the result; a full record consumes 4 + 64 + 80 = 148 bytes.
		usedSize = srcBuf.getUsedSize();
	
		return iRet;
	}
	public TdrError.ErrorType load( ref TdrReadBuf srcBuf, uint cutVer )
	{
		// disableEndian is called on the buffer before anything is read, which unpack does not do.
		srcBuf.disableEndian();
	
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		if ( (0 == cutVer) || (CURRVERSION < cutVer) )
		{
			cutVer = CURRVERSION;
		}
	
		if ( BASEVERSION > cutVer )
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL; ;
		}
	
		iRet = srcBuf.readInt32( ref iIPropID );
		if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
		{
			return iRet;
		}
	
		{
			// The name is taken as a fixed 64-byte block with no length prefix and without
			// unpack's terminator or length checks.
			int curStrLen1 = 64;
			iRet = srcBuf.readCString( ref szStrPropName, curStrLen1 );
			if ( TdrError.ErrorType.TDR_NO_ERROR != iRet )
			{
				return iRet;
			}
		}
	
		// From here on, the reads match unpack field for field.
		iRet = srcBuf.readInt32( ref iINameID );
		if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
		{
			return iRet;
		}
	
		iRet = srcBuf.readInt32( ref iIPropType );
		if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
		{
			return iRet;
		}
	
		iRet = srcBuf.readInt32( ref iIBagType );
		if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
		{
			return iRet;
		}
	
		iRet = srcBuf.readInt32( ref iIQuality );
		if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
		{
			return iRet;
		}
	
		iRet = srcBuf.readInt32( ref iICanStack );
		if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
		{
			return iRet;
		}
	
		iRet = srcBuf.readInt32( ref iIMaxStack );
		if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
		{
			return iRet;
		}
	
		iRet = srcBuf.readInt32( ref iIMaxSumStack );
		if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
		{
			return iRet;
		}
	
		iRet = srcBuf.readInt32( ref iICanUse );
		if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
		{
			return iRet;
		}
	
		iRet = srcBuf.readInt32( ref iILevel );
		if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
		{
			return iRet;
		}
	
		iRet = srcBuf.readInt32( ref iICanSell );
		if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
		{
			return iRet;
		}
	
		iRet = srcBuf.readInt32( ref iISellType );
		if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
		{
			return iRet;
		}
	
		iRet = srcBuf.readInt32( ref iISellPrice );
		if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
		{
			return iRet;
		}
	
		iRet = srcBuf.readInt32( ref iIFuncType );
		if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
		{
			return iRet;
		}
	
		iRet = srcBuf.readInt32( ref iIFuncParamA );
		if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
		{
			return iRet;
		}
	
		iRet = srcBuf.readInt32( ref iIFunParamNum );
		if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
		{
			return iRet;
		}
	
		iRet = srcBuf.readInt32( ref iIwresttype );
		if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
		{
			return iRet;
		}
	
		iRet = srcBuf.readInt32( ref iIShowTag );
		if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
		{
			return iRet;
		}
	
		iRet = srcBuf.readInt32( ref iIDcmpseResType );
		if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
		{
			return iRet;
		}
	
		iRet = srcBuf.readInt32( ref iIDcmpseResNum );
		if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
		{
			return iRet;
		}
	
		iRet = srcBuf.readInt32( ref iIDailyUsedLimit );
		if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
		{
			return iRet;
		}
	
		return iRet;
	}
	
	/// <summary>
	/// Builds a fresh TdrVisualBuf, fills it through the overload below and returns its text.
	/// </summary>
	public TdrError.ErrorType visualize( ref string buffer, int indent, char separator )
	{
		TdrVisualBuf destBuf = new TdrVisualBuf();
	
		TdrError.ErrorType iRet = visualize( ref destBuf, indent, separator );
		// The text is assigned even on failure, so it may list only the fields printed before the
		// error.
		buffer = destBuf.getVisualBuf();
		return iRet;
	}
	/// <summary>
	/// Prints each field with its bracketed name in declaration order, integers in decimal, and
	/// stops at the first failed print.
	/// </summary>
	public TdrError.ErrorType visualize( ref TdrVisualBuf destBuf, int indent, char separator )
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
	
		iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[iIPropID]", "{0:d}", new object[]{ iIPropID } );
		if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
		{
			return iRet;
		}
	
		// The name goes through printString, which takes the byte array, rather than the decimal
		// format used for the integers.
		iRet = TdrBufUtil.printString(ref destBuf,indent,separator,"[szStrPropName]", szStrPropName );
		if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
		{
			return iRet;
		}
	
		iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[iINameID]", "{0:d}", new object[]{ iINameID } );
		if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
		{
			return iRet;
		}
	
		iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[iIPropType]", "{0:d}", new object[]{ iIPropType } );
		if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
		{
			return iRet;
		}
	
		iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[iIBagType]", "{0:d}", new object[]{ iIBagType } );
		if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
		{
			return iRet;
		}
	
		iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[iIQuality]", "{0:d}", new object[]{ iIQuality } );
		if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
		{
			return iRet;
		}
	
		iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[iICanStack]", "{0:d}", new object[]{ iICanStack } );
		if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
		{
			return iRet;
		}
	
		iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[iIMaxStack]", "{0:d}", new object[]{ iIMaxStack } );
		if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
		{
			return iRet;
		}
	
		iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[iIMaxSumStack]", "{0:d}", new object[]{ iIMaxSumStack } );
		if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
		{
			return iRet;
		}
	
		iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[iICanUse]", "{0:d}", new object[]{ iICanUse } );
		if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
		{
			return iRet;
		}
	
		iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[iILevel]", "{0:d}", new object[]{ iILevel } );
		if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
		{
			return iRet;
		}
	
		iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[iICanSell]", "{0:d}", new object[]{ iICanSell } );
		if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
		{
			return iRet;
		}
	
		iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[iISellType]", "{0:d}", new object[]{ iISellType } );
		if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
		{
			return iRet;
		}
	
		iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[iISellPrice]", "{0:d}", new object[]{ iISellPrice } );
		if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
		{
			return iRet;
		}
	
		iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[iIFuncType]", "{0:d}", new object[]{ iIFuncType } );
		if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
		{
			return iRet;
		}
	
		iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[iIFuncParamA]", "{0:d}", new object[]{ iIFuncParamA } );
		if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
		{
			return iRet;
		}
	
		iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[iIFunParamNum]", "{0:d}", new object[]{ iIFunParamNum } );
		if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
		{
			return iRet;
		}
	
		iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[iIwresttype]", "{0:d}", new object[]{ iIwresttype } );
		if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
		{
			return iRet;
		}
	
		iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[iIShowTag]", "{0:d}", new object[]{ iIShowTag } );
		if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
		{
			return iRet;
		}
	
		iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[iIDcmpseResType]", "{0:d}", new object[]{ iIDcmpseResType } );
		if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
		{
			return iRet;
		}
	
		iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[iIDcmpseResNum]", "{0:d}", new object[]{ iIDcmpseResNum } );
		if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
		{
			return iRet;
		}
	
		// Last entry; a new field needs its own print here to appear in the listing.
		iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[iIDailyUsedLimit]", "{0:d}", new object[]{ iIDailyUsedLimit } );
		if( iRet != TdrError.ErrorType.TDR_NO_ERROR )
		{
			return iRet;
		}
	
		return iRet;
	}
	
	/// <summary>
	/// Checks the array length against size before building a read buffer; the result comes only
	/// from the overload below.
	/// </summary>
	public TdrError.ErrorType getSizeInfo( byte[] buffer, int size, ref uint sizeInfo )
	{
		if( buffer.GetLength(0)==0 || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
		TdrError.ErrorType iRet = getSizeInfo( srcBuf, ref sizeInfo );
		return iRet;
	}
	
	/// <summary>
	/// Returns TDR_ERR_HAVE_NOT_SET_SIZEINFO for every input, reads nothing from srcBuf and leaves
	/// sizeInfo as it was.
	/// </summary>
	public TdrError.ErrorType getSizeInfo( TdrReadBuf srcBuf, ref uint sizeInfo )
	{
		return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
	}
}
}
