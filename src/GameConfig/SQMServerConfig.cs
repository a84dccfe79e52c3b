/*
 * Holds one server record (world ID and name, role, game and chat server addresses and ports, game
 * server ID, state, platform) and converts it between fields and bytes in two binary layouts. pack
 * writes each int as 4 bytes and each string as a 4-byte length prefix followed by its bytes and a
 * terminating zero, patching the prefix in after the string is written. unpack reads that layout
 * back and checks every prefix against the remaining input, the field's capacity and the
 * terminator's position. load reads a second layout of fixed 16-byte string slots with no
 * prefixes, and visualize prints each field as labelled text. Every method handles the fields in
 * the same order, and that order is the byte layout, so adding or moving a field means changing
 * pack, unpack, load and visualize together.
 */
using tsf4g_tdr_csharp;



namespace GameConfig
{
    /// <summary>
    /// Implements the tsf4g_csharp_interface contract, so callers can construct, pack, unpack,
    /// load, visualize and query size info without knowing these fields.
    /// </summary>
    public class SQMServerConfig: tsf4g_csharp_interface
    {
        /// <summary>
        /// The int fields each take exactly 4 bytes in both the packed and the loaded layout.
        /// </summary>
        public int iIWorldID;
        /// <summary>
        /// Each string field is a zero-terminated byte array. The constructor gives it 16 bytes, so
        /// at most 15 content bytes can be packed.
        /// </summary>
        public byte[] szIWorldName;
        public byte[] szIRoleServerIP;
        public int iIRoleServerPort;
        public byte[] szIGameServerIP;
        public int iIGameServerPort;
        public int iIGameServerID;
        public int iIState;
        public byte[] szStrPlatform;
        public byte[] szStrChatServerIP;
        public int iIChatServerPort;

        /// <summary>
        /// Allocates every string buffer at 16 bytes. unpack measures incoming length prefixes
        /// against these array lengths, so assigning a shorter array lowers the limit it accepts.
        /// </summary>
        public SQMServerConfig()
        {
			szIWorldName = new byte[16];
			szIRoleServerIP = new byte[16];
			szIGameServerIP = new byte[16];
			szStrPlatform = new byte[16];
			szStrChatServerIP = new byte[16];
        }



	        /// <summary>
	        /// Both versions are 1. A cutVer of 0 or above 1 is clamped to 1, so every call encodes
	        /// and decodes this single layout. The "too small" check only matters if BASEVERSION is
	        /// raised.
	        /// </summary>
	        public static readonly uint BASEVERSION =  1;
	        public static readonly uint CURRVERSION =  1;

        /// <summary>
        /// Does no work and always reports success. Fields keep the values set by the constructor.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;


            return ret;
        }

        
        
        /// <summary>
        /// Rejects a null or empty array, or a size larger than the array, before wrapping the
        /// first size bytes in a write buffer. buffer and usedSize are updated only when packing
        /// succeeds, so after a failure the caller's usedSize keeps its old value.
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer , int size, ref int usedSize, uint cutVer)
        {
            if (null == buffer || buffer.GetLength(0)==0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            
            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);            
            TdrError.ErrorType iRet = this.pack(ref destBuf, cutVer);
            
            if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }
            
            return iRet;
        }

        /// <summary>
        /// Writes the fields in layout order and stops at the first write error. Output already
        /// written stays in destBuf, so a failed call leaves a partial record. Sizes range from 49
        /// bytes (six ints plus five empty strings at 5 bytes each) to 124 bytes (five strings at
        /// 20 bytes each).
        /// </summary>
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;


	        // Normalises cutVer before any bytes are written, so the version check cannot fail
	        // partway through a record.
	        if (cutVer == 0 || cutVer > CURRVERSION)
	        {
	            cutVer = CURRVERSION;
	        }

	        if (cutVer < BASEVERSION)
	        {
	            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
	        }

				// The world ID leads the record as a 4-byte int.
				ret = destBuf.writeInt32(iIWorldID);

				
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}

        
        
				{
			// Remembers where the 4-byte length prefix goes, then reserves it, because the
			// string's packed size is only known after it is written.
			int szIWorldNamePackStartPos = destBuf.getUsedSize();

			// Reserving fails if the write buffer has fewer than 4 bytes left, and nothing more is
			// written.
			ret = destBuf.reserve(sizeof(uint)); 

		   	if(TdrError.ErrorType.TDR_NO_ERROR != ret)
		   	{
		   	return ret;
		   	}
			// Marks where the string bytes start. The packed size is measured from here, so the
			// prefix's own 4 bytes are not counted.
			int szIWorldNamePackPostPos = destBuf.getUsedSize();

			{
			    int szIWorldName_len = 0;
			
                // cstrlen counts the bytes before the first zero. A length of 16 or more is
                // rejected because the terminator must also fit in the 16-byte field.
                szIWorldName_len = TdrTypeUtil.cstrlen(szIWorldName);

			    if(szIWorldName_len >= 16)
			    {
			        return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			    }

			    // Writes only the counted content bytes. The zero written next supplies the
			    // terminator that unpack requires as the last byte.
			    ret =  destBuf.writeCString(szIWorldName,szIWorldName_len);
			    if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			    {
			        return ret;
			    }
			    

			    //写入结束符
			    ret =  destBuf.writeUInt8(0);
			    if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			    {
			        return ret;
			    }
			}

			uint szIWorldNamePackedSize = 0;
			{
				int szIWorldNamePackedEndPos = destBuf.getUsedSize();

				// For the name "abc" this is 3 content bytes plus 1 terminator, giving a packed
				// size of 4.
				szIWorldNamePackedSize = (uint)(szIWorldNamePackedEndPos - szIWorldNamePackPostPos);
			}

			// Overwrites the reserved slot at the remembered start position instead of appending,
			// so the prefix sits before the string it describes.
			ret = destBuf.writeUInt32(szIWorldNamePackedSize, szIWorldNamePackStartPos);

			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
			   return ret;
			}
		}

        
        
				{
			// The role server address uses the same prefixed, zero-terminated layout and 15-byte
			// content limit as the world name.
			int szIRoleServerIPPackStartPos = destBuf.getUsedSize();

			ret = destBuf.reserve(sizeof(uint)); 

		   	if(TdrError.ErrorType.TDR_NO_ERROR != ret)
		   	{
		   	return ret;
		   	}
			int szIRoleServerIPPackPostPos = destBuf.getUsedSize();

			{
			    int szIRoleServerIP_len = 0;
			
                // The length is checked before any content is written, but the 4-byte prefix was
                // already reserved, so an oversize string still leaves that prefix in the buffer.
                szIRoleServerIP_len = TdrTypeUtil.cstrlen(szIRoleServerIP);

			    if(szIRoleServerIP_len >= 16)
			    {
			        return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			    }

			    ret =  destBuf.writeCString(szIRoleServerIP,szIRoleServerIP_len);
			    if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			    {
			        return ret;
			    }
			    

			    //写入结束符
			    ret =  destBuf.writeUInt8(0);
			    if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			    {
			        return ret;
			    }
			}

			uint szIRoleServerIPPackedSize = 0;
			{
				int szIRoleServerIPPackedEndPos = destBuf.getUsedSize();

				szIRoleServerIPPackedSize = (uint)(szIRoleServerIPPackedEndPos - szIRoleServerIPPackPostPos);
			}

			ret = destBuf.writeUInt32(szIRoleServerIPPackedSize, szIRoleServerIPPackStartPos);

			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
			   return ret;
			}
		}

				// The role server port follows its address as a plain 4-byte int.
				ret = destBuf.writeInt32(iIRoleServerPort);

				
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}

        
        
				{
			// The game server address uses the same prefixed layout as the earlier strings.
			int szIGameServerIPPackStartPos = destBuf.getUsedSize();

			ret = destBuf.reserve(sizeof(uint)); 

		   	if(TdrError.ErrorType.TDR_NO_ERROR != ret)
		   	{
		   	return ret;
		   	}
			int szIGameServerIPPackPostPos = destBuf.getUsedSize();

			{
			    int szIGameServerIP_len = 0;
			
                szIGameServerIP_len = TdrTypeUtil.cstrlen(szIGameServerIP);

			    if(szIGameServerIP_len >= 16)
			    {
			        return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			    }

			    ret =  destBuf.writeCString(szIGameServerIP,szIGameServerIP_len);
			    if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			    {
			        return ret;
			    }
			    

			    //写入结束符
			    ret =  destBuf.writeUInt8(0);
			    if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			    {
			        return ret;
			    }
			}

			uint szIGameServerIPPackedSize = 0;
			{
				int szIGameServerIPPackedEndPos = destBuf.getUsedSize();

				szIGameServerIPPackedSize = (uint)(szIGameServerIPPackedEndPos - szIGameServerIPPackPostPos);
			}

			ret = destBuf.writeUInt32(szIGameServerIPPackedSize, szIGameServerIPPackStartPos);

			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
			   return ret;
			}
		}

				// The game server port, game server ID and state follow as three consecutive
				// 4-byte ints.
				ret = destBuf.writeInt32(iIGameServerPort);

				
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}

				ret = destBuf.writeInt32(iIGameServerID);

				
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}

				ret = destBuf.writeInt32(iIState);

				
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}

        
        
				{
			// The platform string uses the same prefixed layout and 16-byte bound.
			int szStrPlatformPackStartPos = destBuf.getUsedSize();

			ret = destBuf.reserve(sizeof(uint)); 

		   	if(TdrError.ErrorType.TDR_NO_ERROR != ret)
		   	{
		   	return ret;
		   	}
			int szStrPlatformPackPostPos = destBuf.getUsedSize();

			{
			    int szStrPlatform_len = 0;
			
                szStrPlatform_len = TdrTypeUtil.cstrlen(szStrPlatform);

			    if(szStrPlatform_len >= 16)
			    {
			        return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			    }

			    ret =  destBuf.writeCString(szStrPlatform,szStrPlatform_len);
			    if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			    {
			        return ret;
			    }
			    

			    //写入结束符
			    ret =  destBuf.writeUInt8(0);
			    if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			    {
			        return ret;
			    }
			}

			uint szStrPlatformPackedSize = 0;
			{
				int szStrPlatformPackedEndPos = destBuf.getUsedSize();

				szStrPlatformPackedSize = (uint)(szStrPlatformPackedEndPos - szStrPlatformPackPostPos);
			}

			ret = destBuf.writeUInt32(szStrPlatformPackedSize, szStrPlatformPackStartPos);

			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
			   return ret;
			}
		}

        
        
				{
			// The chat server address uses the same prefixed layout and is followed by the chat
			// port, the last field.
			int szStrChatServerIPPackStartPos = destBuf.getUsedSize();

			ret = destBuf.reserve(sizeof(uint)); 

		   	if(TdrError.ErrorType.TDR_NO_ERROR != ret)
		   	{
		   	return ret;
		   	}
			int szStrChatServerIPPackPostPos = destBuf.getUsedSize();

			{
			    int szStrChatServerIP_len = 0;
			
                szStrChatServerIP_len = TdrTypeUtil.cstrlen(szStrChatServerIP);

			    if(szStrChatServerIP_len >= 16)
			    {
			        return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			    }

			    ret =  destBuf.writeCString(szStrChatServerIP,szStrChatServerIP_len);
			    if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			    {
			        return ret;
			    }
			    

			    //写入结束符
			    ret =  destBuf.writeUInt8(0);
			    if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			    {
			        return ret;
			    }
			}

			uint szStrChatServerIPPackedSize = 0;
			{
				int szStrChatServerIPPackedEndPos = destBuf.getUsedSize();

				szStrChatServerIPPackedSize = (uint)(szStrChatServerIPPackedEndPos - szStrChatServerIPPackPostPos);
			}

			ret = destBuf.writeUInt32(szStrChatServerIPPackedSize, szStrChatServerIPPackStartPos);

			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
			   return ret;
			}
		}

				// The chat port ends the record. No trailing marker or total length is written.
				ret = destBuf.writeInt32(iIChatServerPort);

				
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}


            // ret is TDR_NO_ERROR here, because every earlier failure returned immediately.
            return ret;
        }



        /// <summary>
        /// Applies the same buffer-parameter checks as pack. usedSize is set from the read buffer
        /// whether or not decoding succeeds, so after a failure it shows how far reading got.
        /// </summary>
        public TdrError.ErrorType unpack(ref byte[] buffer , int size, ref int usedSize, uint cutVer)
        {
            if (null == buffer  || buffer.GetLength(0)==0|| size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            
            TdrError.ErrorType iRet = this.unpack(ref srcBuf, cutVer);
            
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }


        /// <summary>
        /// Reads the layout written by pack, filling fields in place. A failure returns at once,
        /// leaving earlier fields updated and later ones unchanged.
        /// </summary>
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;


	        if (cutVer == 0 || cutVer > CURRVERSION)
	        {
	            cutVer = CURRVERSION;
	        }

	        if (cutVer < BASEVERSION)
	        {
	            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
	        }

				// The first 4 bytes become the world ID.
				ret = srcBuf.readInt32( ref iIWorldID);

				if(TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
				   return ret;
				}

        
        
				{
			uint szIWorldName_unpackedSize = 0;
	
			// Reads the prefix that pack patched in. It holds the string's byte count including
			// the terminator.
			ret = srcBuf.readUInt32(ref szIWorldName_unpackedSize);
	
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
   	           return ret;
			}
	
	
			// Rejects a prefix larger than the unread input before any string bytes are copied.
			if((int)szIWorldName_unpackedSize > srcBuf.getLeftSize())
			{
		        return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
			}

            // A prefix above the field's 16-byte length is rejected, so 17 fails even if enough
            // input remains.
            if ((int)szIWorldName_unpackedSize > szIWorldName.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
			// A prefix of 0 cannot hold a terminator, so the smallest valid value is 1, meaning an
			// empty string.
			if(1 > szIWorldName_unpackedSize)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
			}
			// Copies exactly prefix bytes, terminator included, into the existing 16-byte array.
			ret = srcBuf.readCString(ref szIWorldName,(int)szIWorldName_unpackedSize);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
			   return ret;
			}
			

			// The last copied byte must be zero. This matches the terminator pack writes.
			if(szIWorldName[szIWorldName_unpackedSize-1] != 0)
			{
			   return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}
			
			// Rejects embedded zeros. For the bytes "ab\0c\0" with a prefix of 5, cstrlen gives 2,
			// so 2 + 1 = 3 does not equal 5 and the string is rejected.
			int szIWorldName_len = TdrTypeUtil.cstrlen(szIWorldName) + 1;
			if(szIWorldName_unpackedSize != szIWorldName_len)
			{
			   return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}
		}

        
        
				{
			// The role server address is decoded with the same prefix, bounds and terminator
			// checks as the world name.
			uint szIRoleServerIP_unpackedSize = 0;
	
			ret = srcBuf.readUInt32(ref szIRoleServerIP_unpackedSize);
	
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
   	           return ret;
			}
	
	
			if((int)szIRoleServerIP_unpackedSize > srcBuf.getLeftSize())
			{
		        return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
			}

            if ((int)szIRoleServerIP_unpackedSize > szIRoleServerIP.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
			if(1 > szIRoleServerIP_unpackedSize)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
			}
			ret = srcBuf.readCString(ref szIRoleServerIP,(int)szIRoleServerIP_unpackedSize);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
			   return ret;
			}
			

			if(szIRoleServerIP[szIRoleServerIP_unpackedSize-1] != 0)
			{
			   return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}
			
			int szIRoleServerIP_len = TdrTypeUtil.cstrlen(szIRoleServerIP) + 1;
			if(szIRoleServerIP_unpackedSize != szIRoleServerIP_len)
			{
			   return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}
		}

				// The role server port is read next, mirroring the pack order.
				ret = srcBuf.readInt32( ref iIRoleServerPort);

				if(TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
				   return ret;
				}

        
        
				{
			// The game server address is checked and decoded the same way.
			uint szIGameServerIP_unpackedSize = 0;
	
			ret = srcBuf.readUInt32(ref szIGameServerIP_unpackedSize);
	
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
   	           return ret;
			}
	
	
			if((int)szIGameServerIP_unpackedSize > srcBuf.getLeftSize())
			{
		        return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
			}

            if ((int)szIGameServerIP_unpackedSize > szIGameServerIP.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
			if(1 > szIGameServerIP_unpackedSize)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
			}
			ret = srcBuf.readCString(ref szIGameServerIP,(int)szIGameServerIP_unpackedSize);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
			   return ret;
			}
			

			if(szIGameServerIP[szIGameServerIP_unpackedSize-1] != 0)
			{
			   return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}
			
			int szIGameServerIP_len = TdrTypeUtil.cstrlen(szIGameServerIP) + 1;
			if(szIGameServerIP_unpackedSize != szIGameServerIP_len)
			{
			   return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}
		}

				// The game server port, game server ID and state are read as three 4-byte ints, in
				// pack order.
				ret = srcBuf.readInt32( ref iIGameServerPort);

				if(TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
				   return ret;
				}

				ret = srcBuf.readInt32( ref iIGameServerID);

				if(TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
				   return ret;
				}

				ret = srcBuf.readInt32( ref iIState);

				if(TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
				   return ret;
				}

        
        
				{
			// The platform string is checked and decoded the same way.
			uint szStrPlatform_unpackedSize = 0;
	
			ret = srcBuf.readUInt32(ref szStrPlatform_unpackedSize);
	
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
   	           return ret;
			}
	
	
			if((int)szStrPlatform_unpackedSize > srcBuf.getLeftSize())
			{
		        return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
			}

            if ((int)szStrPlatform_unpackedSize > szStrPlatform.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
			if(1 > szStrPlatform_unpackedSize)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
			}
			ret = srcBuf.readCString(ref szStrPlatform,(int)szStrPlatform_unpackedSize);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
			   return ret;
			}
			

			if(szStrPlatform[szStrPlatform_unpackedSize-1] != 0)
			{
			   return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}
			
			int szStrPlatform_len = TdrTypeUtil.cstrlen(szStrPlatform) + 1;
			if(szStrPlatform_unpackedSize != szStrPlatform_len)
			{
			   return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}
		}

        
        
				{
			// The chat server address is the last string and is checked the same way.
			uint szStrChatServerIP_unpackedSize = 0;
	
			ret = srcBuf.readUInt32(ref szStrChatServerIP_unpackedSize);
	
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
   	           return ret;
			}
	
	
			if((int)szStrChatServerIP_unpackedSize > srcBuf.getLeftSize())
			{
		        return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
			}

            if ((int)szStrChatServerIP_unpackedSize > szStrChatServerIP.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
			if(1 > szStrChatServerIP_unpackedSize)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
			}
			ret = srcBuf.readCString(ref szStrChatServerIP,(int)szStrChatServerIP_unpackedSize);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
			   return ret;
			}
			

			if(szStrChatServerIP[szStrChatServerIP_unpackedSize-1] != 0)
			{
			   return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}
			
			int szStrChatServerIP_len = TdrTypeUtil.cstrlen(szStrChatServerIP) + 1;
			if(szStrChatServerIP_unpackedSize != szStrChatServerIP_len)
			{
			   return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}
		}

				// The chat port ends the record. Any input left after it is not read.
				ret = srcBuf.readInt32( ref iIChatServerPort);

				if(TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
				   return ret;
				}


            return ret;
        }


        /// <summary>
        /// Applies the same buffer checks as unpack but decodes the fixed-slot layout through load.
        /// usedSize is reported even after a failure.
        /// </summary>
        public TdrError.ErrorType load(ref byte[] buffer , int size, ref int usedSize, uint cutVer)
        {
            if (null == buffer  || buffer.GetLength(0)==0|| size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            
            TdrError.ErrorType iRet = this.load(ref srcBuf, cutVer);
            
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }
        
        
        /// <summary>
        /// Reads a fixed-size record of 104 bytes: six 4-byte ints plus five 16-byte string slots.
        /// Unlike unpack, it has no length prefixes and no terminator checks.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            // Turns off byte-order conversion on srcBuf before any ints are read, so the ints in
            // this layout are read as they are stored.
            srcBuf.disableEndian();
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;


	        if (cutVer == 0 || cutVer > CURRVERSION)
	        {
	            cutVer = CURRVERSION;
	        }

	        if (cutVer < BASEVERSION)
	        {
	            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
	        }

				ret = srcBuf.readInt32( ref iIWorldID);

				if(TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
				   return ret;
				}

        
        
				{
			// Each string takes a full 16-byte slot copied directly into the field. The slot's
			// contents are not checked for a zero terminator.
			int szIWorldName_unpackedSize = 16;
	
			int szIWorldName_size = szIWorldName_unpackedSize;
			ret = srcBuf.readCString(ref szIWorldName,szIWorldName_size);
	
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
   	           return ret;
			}
		}

        
        
				{
			// The role server address slot is also a fixed 16 bytes, read straight into its array.
			int szIRoleServerIP_unpackedSize = 16;
	
			int szIRoleServerIP_size = szIRoleServerIP_unpackedSize;
			ret = srcBuf.readCString(ref szIRoleServerIP,szIRoleServerIP_size);
	
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
   	           return ret;
			}
		}

				// The role server port follows the role address slot, in the same field order as
				// pack.
				ret = srcBuf.readInt32( ref iIRoleServerPort);

				if(TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
				   return ret;
				}

        
        
				{
			// The game server address slot is 16 bytes with no prefix.
			int szIGameServerIP_unpackedSize = 16;
	
			int szIGameServerIP_size = szIGameServerIP_unpackedSize;
			ret = srcBuf.readCString(ref szIGameServerIP,szIGameServerIP_size);
	
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
   	           return ret;
			}
		}

				// The game server port, game server ID and state are read as three ints without
				// byte-order conversion.
				ret = srcBuf.readInt32( ref iIGameServerPort);

				if(TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
				   return ret;
				}

				ret = srcBuf.readInt32( ref iIGameServerID);

				if(TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
				   return ret;
				}

				ret = srcBuf.readInt32( ref iIState);

				if(TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
				   return ret;
				}

        
        
				{
			// The platform slot is a fixed 16 bytes.
			int szStrPlatform_unpackedSize = 16;
	
			int szStrPlatform_size = szStrPlatform_unpackedSize;
			ret = srcBuf.readCString(ref szStrPlatform,szStrPlatform_size);
	
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
   	           return ret;
			}
		}

        
        
				{
			// The chat address slot is the final 16-byte string before the closing port.
			int szStrChatServerIP_unpackedSize = 16;
	
			int szStrChatServerIP_size = szStrChatServerIP_unpackedSize;
			ret = srcBuf.readCString(ref szStrChatServerIP,szStrChatServerIP_size);
	
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
   	           return ret;
			}
		}

				// The chat port completes the 104-byte record.
				ret = srcBuf.readInt32( ref iIChatServerPort);

				if(TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
				   return ret;
				}


            return ret;
        }

        /// <summary>
        /// Renders into a new visual buffer and returns its text in buffer whether or not printing
        /// succeeded, so a failure yields a partial listing.
        /// </summary>
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();
            TdrError.ErrorType iRet = this.visualize(ref destBuf, indent, separator);
            
            buffer = destBuf.getVisualBuf();
            return iRet;
        }



        /// <summary>
        /// Prints one labelled entry per field in layout order. Ints use the "{0:d}" decimal format
        /// and byte arrays go through printString, and the first print error stops the listing.
        /// </summary>
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;


            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIWorldID]", "{0:d}", iIWorldID);

            if (TdrError.ErrorType.TDR_NO_ERROR !=ret)
			{
			   return ret; 
			}

			ret = TdrBufUtil.printString(ref destBuf, indent, separator, "[szIWorldName]", szIWorldName);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
			    return  ret;
			}

			ret = TdrBufUtil.printString(ref destBuf, indent, separator, "[szIRoleServerIP]", szIRoleServerIP);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
			    return  ret;
			}

            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIRoleServerPort]", "{0:d}", iIRoleServerPort);

            if (TdrError.ErrorType.TDR_NO_ERROR !=ret)
			{
			   return ret; 
			}

			ret = TdrBufUtil.printString(ref destBuf, indent, separator, "[szIGameServerIP]", szIGameServerIP);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
			    return  ret;
			}

            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIGameServerPort]", "{0:d}", iIGameServerPort);

            if (TdrError.ErrorType.TDR_NO_ERROR !=ret)
			{
			   return ret; 
			}

            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIGameServerID]", "{0:d}", iIGameServerID);

            if (TdrError.ErrorType.TDR_NO_ERROR !=ret)
			{
			   return ret; 
			}

            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIState]", "{0:d}", iIState);

            if (TdrError.ErrorType.TDR_NO_ERROR !=ret)
			{
			   return ret; 
			}

			ret = TdrBufUtil.printString(ref destBuf, indent, separator, "[szStrPlatform]", szStrPlatform);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
			    return  ret;
			}

			ret = TdrBufUtil.printString(ref destBuf, indent, separator, "[szStrChatServerIP]", szStrChatServerIP);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
			    return  ret;
			}

            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIChatServerPort]", "{0:d}", iIChatServerPort);

            if (TdrError.ErrorType.TDR_NO_ERROR !=ret)
			{
			   return ret; 
			}


            return ret;
        }





        /// <summary>
        /// Rejects an empty array or a size beyond its length, wraps the first size bytes and
        /// delegates to the reader overload.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(byte[] buffer , int size, ref uint sizeInfo)
        {
            if (buffer.GetLength(0)==0|| size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            
            TdrError.ErrorType iRet = this.getSizeInfo(srcBuf, ref sizeInfo);
            
            return iRet;
        }


        /// <summary>
        /// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO without reading srcBuf and leaves sizeInfo
        /// unchanged, so callers cannot get a record length from this type.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }

	}
}
