/*
 * Holds one configuration record and converts it between its fields and bytes in two binary
 * layouts, and can also render it as text. pack and unpack share a compact layout: only the
 * counted leading entries of BossTalks and astStarRewardList are stored, and each string gets a
 * 4-byte length prefix. load reads a different, fixed-width layout: all 5 talk entries, all 6 star
 * rewards and a full 128 bytes per string, whatever the counts say. Each byte[] overload checks
 * the array, wraps it in a TDR buffer object and delegates to the overload that takes that buffer,
 * which then writes or reads every field in declaration order. Every method reports failure
 * through a returned error code and stops at the first failed step, so fields read before the
 * failure keep their new values.
 */
#pragma warning disable 162,219,1591

namespace GameConfig
{
	using global::System;
	using global::System.Collections;
	using global::System.Collections.Generic;
	
		public  class QMBigLevelConfig : tsf4g_csharp_interface
		{
				public int iIPinstanceID;

				public int iIType;

				public int iINameID;

				public int iIUnlockLevel;

				public int iIPreNormalBigLevel;

				public int iIPreTrialBigLevel;

				public int iINextPinstanceID;

				/// <summary>
				/// Number of leading BossTalks entries that pack, unpack and visualize handle.
				/// Those methods reject a value below 0 or above 5; load reads it without checking
				/// it.
				/// </summary>
				public int iBossTalkCount;
				/// <summary>
				/// Sized to 5 by the constructor. This capacity is the upper limit enforced on
				/// iBossTalkCount.
				/// </summary>
				public int[] BossTalks;

				public float fIXPoint;

				public float fIYPoint;
				/// <summary>
				/// NUL-terminated bytes in a 128-byte array. pack accepts at most 127 bytes of text
				/// so the terminator still fits, and unpack accepts a prefixed length of at most
				/// 128 including the terminator.
				/// </summary>
				public byte[] szStrBossAsset;
				public byte[] szStrLevelMap;
				public byte[] szStrSceneIcon;

				/// <summary>
				/// Number of leading astStarRewardList entries that pack, unpack and visualize
				/// handle. Those methods reject a value outside 0 to 6.
				/// </summary>
				public int iStarRewardCount;
				/// <summary>
				/// Always 6 slots, each filled by the constructor, because unpack and load call
				/// methods on the elements without creating them.
				/// </summary>
				public GameConfig.QMStarReward[]  astStarRewardList;
				
				public int iUseFightListType;
				
		
			/// <summary>
			/// Allocates every array at the fixed capacity the serializers index against. pack,
			/// unpack and load never allocate, so replacing an array with a shorter one would break
			/// their fixed bounds.
			/// </summary>
			public QMBigLevelConfig()
			{
					BossTalks = new int[5];
				szStrBossAsset = new byte[128];
				szStrLevelMap = new byte[128];
				szStrSceneIcon = new byte[128];
					astStarRewardList = new GameConfig.QMStarReward[6];
					// Each star reward is created up front so that unpack, load and visualize can
					// call it by index.
					for( int i=0; i<6; ++i )
					{
						astStarRewardList[i] = new GameConfig.QMStarReward();
					}
	
			}
			/// <summary>
			/// BASEVERSION and CURRVERSION are both 1. A cutVer of 0, or one above CURRVERSION, is
			/// clamped to 1, so every call here runs as version 1 and the too-small check never
			/// fires with these values.
			/// </summary>
			public static readonly uint BASEVERSION = 1;
			public static readonly uint CURRVERSION = 1;

			/// <summary>
			/// Does no work and always returns no error; the field defaults are already set by the
			/// constructor.
			/// </summary>
			public global::tsf4g_tdr_csharp.TdrError.ErrorType construct()
			{

					global::tsf4g_tdr_csharp.TdrError.ErrorType ret = global::tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

				return ret;
	
			}

			/// <summary>
			/// Returns the invalid-buffer error without writing anything if the array is null,
			/// empty or shorter than size. buffer and usedSize are updated only on success; on
			/// failure both are left as the caller passed them.
			/// </summary>
			public global::tsf4g_tdr_csharp.TdrError.ErrorType pack( 
				ref byte[] buffer, int size, ref int  usedSize, uint cutVer )
			{
				if( buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0) )
				{
					return global::tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
				}

				global::tsf4g_tdr_csharp.TdrWriteBuf destBuf = new global::tsf4g_tdr_csharp.TdrWriteBuf( ref buffer, size );

				global::tsf4g_tdr_csharp.TdrError.ErrorType ret = this.pack(ref destBuf, cutVer);

				if( ret == global::tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
				{
					// The write buffer may hand back a different array reference, so buffer is
					// reassigned from it and not assumed unchanged.
					buffer = destBuf.getBeginPtr();
					usedSize = destBuf.getUsedSize();
				}
				return ret;
			}
	
			/// <summary>
			/// Writes the record in the compact layout. unpack reads the same field order, so any
			/// change to this sequence must be made in both methods.
			/// </summary>
			public global::tsf4g_tdr_csharp.TdrError.ErrorType pack( ref global::tsf4g_tdr_csharp.TdrWriteBuf destBuf, uint cutVer ) 
			{
				global::tsf4g_tdr_csharp.TdrError.ErrorType ret = global::tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
				if( cutVer==0 || cutVer>CURRVERSION )
				{
					cutVer = CURRVERSION;
				}

				if( cutVer<BASEVERSION )
				{
					return global::tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
				}

				// Seven 32-bit ints come first, in declaration order, before the talk count.
				ret = destBuf.writeInt32( iIPinstanceID);
				if( ret != global::tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
				{
					return ret;
				}

				ret = destBuf.writeInt32( iIType);
				if( ret != global::tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
				{
					return ret;
				}

				ret = destBuf.writeInt32( iINameID);
				if( ret != global::tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
				{
					return ret;
				}

				ret = destBuf.writeInt32( iIUnlockLevel);
				if( ret != global::tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
				{
					return ret;
				}

				ret = destBuf.writeInt32( iIPreNormalBigLevel);
				if( ret != global::tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
				{
					return ret;
				}

				ret = destBuf.writeInt32( iIPreTrialBigLevel);
				if( ret != global::tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
				{
					return ret;
				}

				ret = destBuf.writeInt32( iINextPinstanceID);
				if( ret != global::tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
				{
					return ret;
				}

				// The count is written before it is range-checked. A count outside 0 to 5
				// therefore fails after 4 bytes are already in destBuf, and the caller should
				// discard that partial output.
				ret = destBuf.writeInt32( iBossTalkCount);
				if( ret != global::tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
				{
					return ret;
				}
				
				if( 0 > iBossTalkCount )
				{
					return global::tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
				}
				if( 5 < iBossTalkCount )
				{
					return global::tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
				}
				int i0;
				// Only the counted entries are written. For example, a count of 2 writes
				// BossTalks[0] and BossTalks[1] as 8 bytes and never touches the other 3.
				for( i0=0; i0 < this.iBossTalkCount; ++i0) 
				{

				ret = destBuf.writeInt32( BossTalks[i0] );
				if( ret != global::tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
				{
					return ret;
				}

				}

				ret = destBuf.writeFloat( fIXPoint);
				if( ret != global::tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
				{
					return ret;
				}

				ret = destBuf.writeFloat( fIYPoint);
				if( ret != global::tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
				{
					return ret;
				}

					// Length-prefix pattern: note the current position, reserve 4 bytes, write the
					// text and its terminator, then go back and fill in the byte count. For
					// example, "abc" has cstrlen 3 and writes 3 bytes plus a zero, so iCurLen0 is
					// 4 and the string takes 8 bytes in total.
					int iSizePos0 = destBuf.getUsedSize();
					ret = destBuf.reserve( 4 );
					if( ret != global::tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
					{
						return ret;
					}

					int iBeginPos0 = destBuf.getUsedSize();

					int i1;
					i1 = global::tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(this.szStrBossAsset);

					// A length of 128 or more would leave no room for the terminator within the
					// 128-byte capacity that unpack enforces, so it is rejected before anything is
					// written for this string.
					if (i1 >= 128)
					{
						return global::tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
					}

					ret = destBuf.writeCString( szStrBossAsset, i1);
					if( ret != global::tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
					{
						return ret;
					}

					// writeCString is given the length without the terminator, so the zero byte is
					// written here. unpack requires it and counts it in the prefix.
					ret = destBuf.writeUInt8((byte)0);
					if( ret != global::tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
					{
						return ret;
					}


					int iCurLen0 = destBuf.getUsedSize() - iBeginPos0;
					// The overload that takes a position overwrites the 4 bytes reserved earlier
					// instead of appending, so the prefix ends up before the string data.
					ret = destBuf.writeUInt32((uint)iCurLen0, iSizePos0);
					if( ret != global::tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
					{
						return ret;
					}

					// Same prefix, reserve and back-fill sequence as for szStrBossAsset, with the
					// same 127-byte text limit.
					int iSizePos1 = destBuf.getUsedSize();
					ret = destBuf.reserve( 4 );
					if( ret != global::tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
					{
						return ret;
					}

					int iBeginPos1 = destBuf.getUsedSize();

					int i2;
					i2 = global::tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(this.szStrLevelMap);

					if (i2 >= 128)
					{
						return global::tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
					}

					ret = destBuf.writeCString( szStrLevelMap, i2);
					if( ret != global::tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
					{
						return ret;
					}

					ret = destBuf.writeUInt8((byte)0);
					if( ret != global::tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
					{
						return ret;
					}


					int iCurLen1 = destBuf.getUsedSize() - iBeginPos1;
					ret = destBuf.writeUInt32((uint)iCurLen1, iSizePos1);
					if( ret != global::tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
					{
						return ret;
					}

					// Third string, same pattern again. Its prefix is measured from iBeginPos2,
					// after the reserved slot, so the prefix never counts itself.
					int iSizePos2 = destBuf.getUsedSize();
					ret = destBuf.reserve( 4 );
					if( ret != global::tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
					{
						return ret;
					}

					int iBeginPos2 = destBuf.getUsedSize();

					int i3;
					i3 = global::tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(this.szStrSceneIcon);

					if (i3 >= 128)
					{
						return global::tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
					}

					ret = destBuf.writeCString( szStrSceneIcon, i3);
					if( ret != global::tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
					{
						return ret;
					}

					ret = destBuf.writeUInt8((byte)0);
					if( ret != global::tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
					{
						return ret;
					}


					int iCurLen2 = destBuf.getUsedSize() - iBeginPos2;
					ret = destBuf.writeUInt32((uint)iCurLen2, iSizePos2);
					if( ret != global::tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
					{
						return ret;
					}




				// As with the talk count, the value is written first and then checked against the
				// range 0 to 6.
				ret = destBuf.writeInt32( iStarRewardCount);
				if( ret != global::tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
				{
					return ret;
				}
				
				if( 0 > iStarRewardCount )
				{
					return global::tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
				}
				if( 6 < iStarRewardCount )
				{
					return global::tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
				}
				int i4;
				// Each reward packs itself into the same destBuf with the same cutVer, so its
				// bytes follow one another directly. Their internal layout comes from
				// QMStarReward.pack.
				for( i4=0; i4 < this.iStarRewardCount; ++i4) 
				{

				ret = astStarRewardList[i4].pack(ref destBuf, cutVer);
				if( ret != global::tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
				{
					return ret;
				}

				}

				// Last field of the record. When this write succeeds, ret still holds the no-error
				// value that is returned.
				ret = destBuf.writeInt32( iUseFightListType);
				if( ret != global::tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
				{
					return ret;
				}


				return ret;
			}
	

			/// <summary>
			/// Checks the array the same way pack does. Unlike pack, usedSize is set even on
			/// failure, so the caller can see how many bytes were consumed before the failing read.
			/// </summary>
			public global::tsf4g_tdr_csharp.TdrError.ErrorType unpack( 
				ref byte[] buffer, int size, ref int  usedSize, uint cutVer )
			{
				if( buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0) )
				{
					return global::tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
				}

				global::tsf4g_tdr_csharp.TdrReadBuf srcBuf = new global::tsf4g_tdr_csharp.TdrReadBuf( ref buffer, size );

				global::tsf4g_tdr_csharp.TdrError.ErrorType ret = this.unpack(ref srcBuf, cutVer);

				usedSize = srcBuf.getUsedSize();
				return ret;
			}
	
			/// <summary>
			/// Reads the compact layout that pack writes, in the same order, directly into this
			/// object's fields.
			/// </summary>
			public global::tsf4g_tdr_csharp.TdrError.ErrorType unpack( ref global::tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer )
			{
				global::tsf4g_tdr_csharp.TdrError.ErrorType ret = global::tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
				if( cutVer==0 || cutVer>CURRVERSION )
				{
					cutVer = CURRVERSION;
				}

				if( cutVer<BASEVERSION )
				{
					return global::tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
				}

				ret = srcBuf.readInt32( ref iIPinstanceID);
				if( ret != global::tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
				{
					return ret;
				}

				ret = srcBuf.readInt32( ref iIType);
				if( ret != global::tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
				{
					return ret;
				}

				ret = srcBuf.readInt32( ref iINameID);
				if( ret != global::tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
				{
					return ret;
				}

				ret = srcBuf.readInt32( ref iIUnlockLevel);
				if( ret != global::tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
				{
					return ret;
				}

				ret = srcBuf.readInt32( ref iIPreNormalBigLevel);
				if( ret != global::tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
				{
					return ret;
				}

				ret = srcBuf.readInt32( ref iIPreTrialBigLevel);
				if( ret != global::tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
				{
					return ret;
				}

				ret = srcBuf.readInt32( ref iINextPinstanceID);
				if( ret != global::tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
				{
					return ret;
				}

				ret = srcBuf.readInt32( ref iBossTalkCount);
				if( ret != global::tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
				{
					return ret;
				}
				
				// The range check happens right after the count is read and before any indexing,
				// so a corrupt count cannot index past the 5 BossTalks slots.
				if( 0 > iBossTalkCount )
				{
					return global::tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
				}
				if( 5 < iBossTalkCount )
				{
					return global::tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
				}
				int i0;
				// Only the counted entries are overwritten. For example, with a count of 1,
				// BossTalks[1] to BossTalks[4] keep whatever values they held before this call.
				for( i0=0; i0 < this.iBossTalkCount; ++i0) 
				{

				ret = srcBuf.readInt32( ref BossTalks[i0] );
				if( ret != global::tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
				{
					return ret;
				}

				}

				ret = srcBuf.readFloat( ref fIXPoint);
				if( ret != global::tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
				{
					return ret;
				}

				ret = srcBuf.readFloat( ref fIYPoint);
				if( ret != global::tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
				{
					return ret;
				}

					// The prefix counts the text plus its terminator. It must fit in the bytes
					// left in srcBuf and within the 128-byte array, and it must be at least 1 so
					// there is room for the zero byte.
					uint  iSize0 = 0;
					ret = srcBuf.readUInt32( ref iSize0);
					if( ret != global::tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
					{
						return ret;
					}

					if( iSize0 > srcBuf.getLeftSize() ) 
					{
						return global::tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
					}

					if( iSize0 > szStrBossAsset.GetLength(0) )
					{
						return global::tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
					}

					if( 1 > iSize0)
					{
						return global::tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
					}
					// Reads exactly iSize0 bytes into the existing szStrBossAsset array. The
					// checks above keep that count within the array's capacity.
					ret = srcBuf.readCString(ref szStrBossAsset, (int)iSize0);
					if( ret != global::tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
					{
						return  ret;
					}
		
					// The last byte read must be the terminator that pack writes; otherwise the
					// prefix and the data disagree.
					if( szStrBossAsset[(int)iSize0-1] != (char)0)
					{
						return global::tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
					}

					int i1;
					// Rejects a zero byte inside the string. For example, with prefix 4, the bytes
					// 'a','b','c',0 give cstrlen 3 + 1 = 4 and pass, while 'a',0,'c',0 give 1 + 1
					// = 2 and fail with the conflict error.
					i1 = global::tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(this.szStrBossAsset) + 1;
		
					if( iSize0 != i1)
					{
						return global::tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
					}

					// Same four checks and terminator checks, applied to szStrLevelMap.
					uint  iSize1 = 0;
					ret = srcBuf.readUInt32( ref iSize1);
					if( ret != global::tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
					{
						return ret;
					}

					if( iSize1 > srcBuf.getLeftSize() ) 
					{
						return global::tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
					}

					if( iSize1 > szStrLevelMap.GetLength(0) )
					{
						return global::tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
					}

					if( 1 > iSize1)
					{
						return global::tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
					}
					ret = srcBuf.readCString(ref szStrLevelMap, (int)iSize1);
					if( ret != global::tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
					{
						return  ret;
					}
		
					if( szStrLevelMap[(int)iSize1-1] != (char)0)
					{
						return global::tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
					}

					int i2;
					i2 = global::tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(this.szStrLevelMap) + 1;
		
					if( iSize1 != i2)
					{
						return global::tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
					}

					// Same checks again, for szStrSceneIcon, the last string in the compact
					// layout.
					uint  iSize2 = 0;
					ret = srcBuf.readUInt32( ref iSize2);
					if( ret != global::tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
					{
						return ret;
					}

					if( iSize2 > srcBuf.getLeftSize() ) 
					{
						return global::tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
					}

					if( iSize2 > szStrSceneIcon.GetLength(0) )
					{
						return global::tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
					}

					if( 1 > iSize2)
					{
						return global::tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
					}
					ret = srcBuf.readCString(ref szStrSceneIcon, (int)iSize2);
					if( ret != global::tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
					{
						return  ret;
					}
		
					if( szStrSceneIcon[(int)iSize2-1] != (char)0)
					{
						return global::tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
					}

					int i3;
					i3 = global::tsf4g_tdr_csharp.TdrTypeUtil.cstrlen(this.szStrSceneIcon) + 1;
		
					if( iSize2 != i3)
					{
						return global::tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
					}



				// Checked against 0 to 6 before the loop, so a corrupt count cannot index past the
				// six pre-created rewards.
				ret = srcBuf.readInt32( ref iStarRewardCount);
				if( ret != global::tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
				{
					return ret;
				}
				
				if( 0 > iStarRewardCount )
				{
					return global::tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
				}
				if( 6 < iStarRewardCount )
				{
					return global::tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
				}
				int i4;
				// Each counted reward unpacks itself from the shared srcBuf. Rewards beyond the
				// count keep their earlier contents.
				for( i4=0; i4 < this.iStarRewardCount; ++i4) 
				{

				ret = astStarRewardList[i4].unpack(ref srcBuf, cutVer);
				if( ret != global::tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
				{
					return ret;
				}

				}

				ret = srcBuf.readInt32( ref iUseFightListType);
				if( ret != global::tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
				{
					return ret;
				}


				return ret;
			}
	

			/// <summary>
			/// Same array check and wrapping as unpack. usedSize is set whether or not the load
			/// succeeds.
			/// </summary>
			public global::tsf4g_tdr_csharp.TdrError.ErrorType load( 
				ref byte[] buffer, int size, ref int  usedSize, uint cutVer )
			{
				if( buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0) )
				{
					return global::tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
				}

				global::tsf4g_tdr_csharp.TdrReadBuf srcBuf = new global::tsf4g_tdr_csharp.TdrReadBuf( ref buffer, size );

				global::tsf4g_tdr_csharp.TdrError.ErrorType ret = this.load(ref srcBuf, cutVer);

				usedSize = srcBuf.getUsedSize();
				return ret;
			}
	
			/// <summary>
			/// Reads the fixed-width layout, whose field order matches pack's but whose sizes do
			/// not depend on the counts. Data written by pack is not in this layout and must be
			/// read with unpack.
			/// </summary>
			public global::tsf4g_tdr_csharp.TdrError.ErrorType load( ref global::tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer )
			{
				// disableEndian is called on srcBuf before any read, so every read below,
				// including the ones made inside each reward's load on the same buffer, runs with
				// that setting; this method never switches it back.
				srcBuf.disableEndian();
				global::tsf4g_tdr_csharp.TdrError.ErrorType ret = global::tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
				if( cutVer==0 || cutVer>CURRVERSION )
				{
					cutVer = CURRVERSION;
				}

				if( cutVer<BASEVERSION )
				{
					return global::tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
				}

				ret = srcBuf.readInt32( ref iIPinstanceID);
				if( ret != global::tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
				{
					return ret;
				}

				ret = srcBuf.readInt32( ref iIType);
				if( ret != global::tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
				{
					return ret;
				}

				ret = srcBuf.readInt32( ref iINameID);
				if( ret != global::tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
				{
					return ret;
				}

				ret = srcBuf.readInt32( ref iIUnlockLevel);
				if( ret != global::tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
				{
					return ret;
				}

				ret = srcBuf.readInt32( ref iIPreNormalBigLevel);
				if( ret != global::tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
				{
					return ret;
				}

				ret = srcBuf.readInt32( ref iIPreTrialBigLevel);
				if( ret != global::tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
				{
					return ret;
				}

				ret = srcBuf.readInt32( ref iINextPinstanceID);
				if( ret != global::tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
				{
					return ret;
				}

				// Here the count is only stored. It is not range-checked and does not limit the
				// loop below.
				ret = srcBuf.readInt32( ref iBossTalkCount);
				if( ret != global::tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
				{
					return ret;
				}

				int i0;
				// All 5 entries are always read, so this array always takes 20 bytes. The seven
				// leading ints, the count and the talks make up the first 52 bytes of the record.
				for( i0=0; i0 < 5; ++i0) 
				{

				ret = srcBuf.readInt32( ref BossTalks[i0] );
				if( ret != global::tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
				{
					return ret;
				}

				}

				ret = srcBuf.readFloat( ref fIXPoint);
				if( ret != global::tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
				{
					return ret;
				}

				ret = srcBuf.readFloat( ref fIYPoint);
				if( ret != global::tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
				{
					return ret;
				}

				// Each string takes a full 128 bytes with no length prefix. No terminator or
				// length check is done here, unlike in unpack.
				int i1;
				i1 = 128;
				ret = srcBuf.readCString(ref szStrBossAsset, i1);
				if( ret != global::tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
				{
					return ret;
				}

				int i2;
				i2 = 128;
				ret = srcBuf.readCString(ref szStrLevelMap, i2);
				if( ret != global::tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
				{
					return ret;
				}

				int i3;
				i3 = 128;
				ret = srcBuf.readCString(ref szStrSceneIcon, i3);
				if( ret != global::tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
				{
					return ret;
				}

				// Read and stored without a range check; the reward loop below does not use it.
				ret = srcBuf.readInt32( ref iStarRewardCount);
				if( ret != global::tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
				{
					return ret;
				}

				int i4;
				// All 6 rewards are read through their own load method, whatever iStarRewardCount
				// says.
				for( i4=0; i4 < 6; ++i4) 
				{

				ret = astStarRewardList[i4].load( ref srcBuf, cutVer);
				if( ret != global::tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
				{
					return ret;
				}

				}

				ret = srcBuf.readInt32( ref iUseFightListType);
				if( ret != global::tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
				{
					return ret;
				}


				return ret;
			}

			/// <summary>
			/// Builds a fresh text buffer and copies its text into buffer even when the delegated
			/// call fails, so the caller receives whatever was printed before the error.
			/// </summary>
			public global::tsf4g_tdr_csharp.TdrError.ErrorType visualize(
				ref string buffer, int indent, char separator )
			{
				global::tsf4g_tdr_csharp.TdrVisualBuf destBuf = new global::tsf4g_tdr_csharp.TdrVisualBuf( );

				global::tsf4g_tdr_csharp.TdrError.ErrorType ret =
				this.visualize(ref destBuf, indent, separator);

				buffer = destBuf.getVisualBuf();
				return ret;
			}
	
			/// <summary>
			/// Prints each field as a labelled entry through TdrBufUtil, in the same order as the
			/// binary layouts, with indent and separator passed through to control formatting.
			/// </summary>
			public global::tsf4g_tdr_csharp.TdrError.ErrorType visualize(
				  ref global::tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator ) 
			{
				global::tsf4g_tdr_csharp.TdrError.ErrorType ret = 
					global::tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

				ret = global::tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIPinstanceID]", "{0:d}", new object[]{iIPinstanceID});
				if( ret != global::tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
				{
					return ret;
				}

				ret = global::tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIType]", "{0:d}", new object[]{iIType});
				if( ret != global::tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
				{
					return ret;
				}

				ret = global::tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iINameID]", "{0:d}", new object[]{iINameID});
				if( ret != global::tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
				{
					return ret;
				}

				ret = global::tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIUnlockLevel]", "{0:d}", new object[]{iIUnlockLevel});
				if( ret != global::tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
				{
					return ret;
				}

				ret = global::tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIPreNormalBigLevel]", "{0:d}", new object[]{iIPreNormalBigLevel});
				if( ret != global::tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
				{
					return ret;
				}

				ret = global::tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIPreTrialBigLevel]", "{0:d}", new object[]{iIPreTrialBigLevel});
				if( ret != global::tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
				{
					return ret;
				}

				ret = global::tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iINextPinstanceID]", "{0:d}", new object[]{iINextPinstanceID});
				if( ret != global::tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
				{
					return ret;
				}

				ret = global::tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBossTalkCount]", "{0:d}", new object[]{iBossTalkCount});
				if( ret != global::tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
				{
					return ret;
				}
				
				// The same 0 to 5 check as pack, done before BossTalks is indexed. An out-of-range
				// count stops the output after the count line.
				if( 0 > iBossTalkCount )
				{
					return global::tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
				}
				if( 5 < iBossTalkCount )
				{
					return global::tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
				}

				// Prints a labelled header for the array, then the counted values through sprintf,
				// then a single separator after the whole list.
				ret = global::tsf4g_tdr_csharp.TdrBufUtil.printArray(ref destBuf, indent, separator,
				"[BossTalks]", 	iBossTalkCount );
				if( ret != global::tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
				{
					return ret;
				}
				int i0;
				for( i0=0; i0 < this.iBossTalkCount; ++i0) 
				{

				ret = destBuf.sprintf("{0:d}", new object[]{BossTalks[i0] });
				if( ret != global::tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
				{
					return ret;
				}

				}

				// This separator ends the BossTalks line. The element values above are printed
				// without a separator of their own.
				ret = destBuf.sprintf("{0}", new object[]{ separator});
				if( ret != global::tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
				{
					return ret;
				}

				ret = global::tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[fIXPoint]", "{0:g}", new object[]{fIXPoint});
				if( ret != global::tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
				{
					return ret;
				}

				ret = global::tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[fIYPoint]", "{0:g}", new object[]{fIYPoint});
				if( ret != global::tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
				{
					return ret;
				}

				ret = global::tsf4g_tdr_csharp.TdrBufUtil.printString(ref destBuf, indent, separator, "[szStrBossAsset]", this.szStrBossAsset);
				if( ret != global::tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
				{
					return ret;
				}

				ret = global::tsf4g_tdr_csharp.TdrBufUtil.printString(ref destBuf, indent, separator, "[szStrLevelMap]", this.szStrLevelMap);
				if( ret != global::tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
				{
					return ret;
				}

				ret = global::tsf4g_tdr_csharp.TdrBufUtil.printString(ref destBuf, indent, separator, "[szStrSceneIcon]", this.szStrSceneIcon);
				if( ret != global::tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
				{
					return ret;
				}

				ret = global::tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iStarRewardCount]", "{0:d}", new object[]{iStarRewardCount});
				if( ret != global::tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
				{
					return ret;
				}
				
				// Same 0 to 6 bound as pack and unpack, checked before astStarRewardList is
				// indexed.
				if( 0 > iStarRewardCount )
				{
					return global::tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
				}
				if( 6 < iStarRewardCount )
				{
					return global::tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
				}

				int i4;
				for( i4=0; i4 < this.iStarRewardCount; ++i4) 
				{


				// A reward slot set to null is skipped silently instead of being printed. The
				// constructor fills every slot, so this happens only if a slot was replaced
				// afterwards.
				if( astStarRewardList[i4] == null )
				{
					continue;
				}

				ret = global::tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf,indent, separator, "[astStarRewardList]", i4, true);
				if( ret != global::tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
				{
					return ret;
				}

				// A negative indent is passed to the nested reward unchanged; otherwise each
				// reward is printed one level deeper than this record.
				if( 0 > indent )
				{
				ret = astStarRewardList[i4].visualize(ref destBuf, indent, separator);
				}
				else{
				ret = astStarRewardList[i4].visualize(ref destBuf, indent+1, separator);
				}
				if( ret != global::tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
				{
					return ret;
				}


				}

				ret = global::tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iUseFightListType]", "{0:d}", new object[]{iUseFightListType});
				if( ret != global::tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR )
				{
					return ret;
				}



				return ret;
			}

			/// <summary>
			/// Checks the array and wraps it, then always returns the result of the overload below,
			/// which ignores the buffer's contents.
			/// </summary>
			public global::tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo( byte[] buffer, int size, ref uint sizeInfo )
			{
					if( buffer.GetLength(0) == 0 || size > buffer.GetLength(0) )
					{
						return global::tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
					}

					global::tsf4g_tdr_csharp.TdrReadBuf srcBuf = new global::tsf4g_tdr_csharp.TdrReadBuf( ref buffer, size );

					global::tsf4g_tdr_csharp.TdrError.ErrorType ret = this.getSizeInfo(  srcBuf, ref sizeInfo );
					
					return ret;

			}
	
			/// <summary>
			/// Always returns the size-info-not-set error and leaves sizeInfo unchanged, so callers
			/// cannot use this method to learn a record's size from a buffer header.
			/// </summary>
			public global::tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo( global::tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref uint sizeInfo )
			{

					return global::tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
			}

	}

}
#pragma warning restore 162,219,1591
