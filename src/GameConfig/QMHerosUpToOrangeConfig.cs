/*
 * Holds one configuration record of six fields and converts it to and from a TDR byte buffer, or
 * to readable text. The byte-array overloads of pack, unpack, load and getSizeInfo check the
 * buffer, wrap it in a TdrWriteBuf or TdrReadBuf and delegate to the buffer-based overloads. Those
 * overloads share one field order: four integers, the entry count, then ConsumeItem entries. The
 * constructor fills all 20 slots of astCostResourcesList up front, and unpack and load call into
 * those existing objects instead of creating new ones. iCostResourcesNumber sets how many slots
 * pack, unpack and visualize touch, while load touches all 20.
 */
namespace GameConfig
{
    public class QMHerosUpToOrangeConfig : tsf4g_csharp_interface
    {
        public int iHeroID;
        public int iHeroStartLevel;
        public int iOrangeHeroID;
        public int iOrangeHeroStarLevel;
        /// <summary>
        /// Number of leading astCostResourcesList entries in use; pack, unpack and visualize return
        /// an error when it is below 0 or above 20.
        /// </summary>
        public int iCostResourcesNumber;
        /// <summary>
        /// Fixed store of 20 entries; only the first iCostResourcesNumber are packed, unpacked and
        /// printed, while load reads all 20.
        /// </summary>
        public ConsumeItem[] astCostResourcesList;

        public QMHerosUpToOrangeConfig()
        {
            // Every slot is preallocated so the unpack and load loops can call into an existing
            // entry; a null element would make those calls throw, though visualize skips null
            // slots.
            astCostResourcesList = new ConsumeItem[20];
            for (int i = 0; i < 20; ++i)
            {
                astCostResourcesList[i] = new ConsumeItem();
            }
        }

        /// <summary>
        /// Both versions are 1, so after the cutVer clamping in pack, unpack and load every request
        /// resolves to version 1.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;

        /// <summary>
        /// Returns TDR_NO_ERROR without changing any field.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType construct()
        {
            tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;


            return ret;
        }


        public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref byte [] buffer, int size, ref int usedSize, uint cutVer) 
        {

            // Rejects a null or empty array, and a size larger than the array; for example, size
            // 64 with a 32-byte array returns TDR_ERR_INVALID_BUFFER_PARAMETER before anything is
            // written.
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer, size);

            tsf4g_tdr_csharp.TdrError.ErrorType ret = pack(ref destBuf, cutVer);

            // buffer and usedSize are reassigned only on success, so after a failure the caller's
            // usedSize keeps its earlier value.
            if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR == ret)
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }

            return ret;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, uint cutVer)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

            // A cutVer of 0 or above CURRVERSION is clamped to CURRVERSION, so 0 becomes 1 and 7
            // becomes 1; the clamped value is also passed to each ConsumeItem.pack.
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            // With BASEVERSION and CURRVERSION both 1, the clamped value is at least 1, so this
            // return is reached only if those constants change.
            if (BASEVERSION > cutVer) 
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

			// This write order is the wire layout that unpack and load read back: iHeroID,
			// iHeroStartLevel, iOrangeHeroID, iOrangeHeroStarLevel, iCostResourcesNumber, then the
			// entries; each step returns the first non-success code.
			ret = destBuf.writeInt32(iHeroID);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) 
            {
				return ret;
			}

			ret = destBuf.writeInt32(iHeroStartLevel);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) 
            {
				return ret;
			}

			ret = destBuf.writeInt32(iOrangeHeroID);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) 
            {
				return ret;
			}

			ret = destBuf.writeInt32(iOrangeHeroStarLevel);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) 
            {
				return ret;
			}

			ret = destBuf.writeInt32(iCostResourcesNumber);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) 
            {
				return ret;
			}

            // The count is checked only after it has been written, so a count of -1 or 21 returns
            // an error with the five integers already in destBuf.
            if (0 > iCostResourcesNumber) 
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }

            if (20 < iCostResourcesNumber) 
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }

			// Writes only the first iCostResourcesNumber entries; a count of 3 packs slots 0 to 2
			// and ignores slots 3 to 19, and a count of 0 packs none and returns TDR_NO_ERROR.
			for (int i = 0; i < iCostResourcesNumber; i++) 
            {
				ret = astCostResourcesList[i].pack(ref destBuf, cutVer);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) 
                {
                    return ret;
                }
			} 
            return ret;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref byte [] buffer, int size, ref int usedSize, uint cutVer) 
        {

            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);

            tsf4g_tdr_csharp.TdrError.ErrorType ret = unpack(ref srcBuf, cutVer);

            // usedSize is assigned even when ret is an error, unlike the pack wrapper.
            usedSize = srcBuf.getUsedSize();

            return ret;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer) 
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

			// Reads fields in the order pack writes them and overwrites this instance in place;
			// after an early error, the fields already read hold their new values and the rest
			// keep their old ones.
			ret = srcBuf.readInt32(ref this.iHeroID);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) 
            {
				return ret;
			}

			ret = srcBuf.readInt32(ref this.iHeroStartLevel);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) 
            {
				return ret;
			}

			ret = srcBuf.readInt32(ref this.iOrangeHeroID);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) 
            {
				return ret;
			}

			ret = srcBuf.readInt32(ref this.iOrangeHeroStarLevel);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) 
            {
				return ret;
			}

			ret = srcBuf.readInt32(ref this.iCostResourcesNumber);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) 
            {
				return ret;
			}

            // The count is stored in iCostResourcesNumber before this check, so an out-of-range
            // value read from the buffer stays in the field when these errors return.
            if (0 > iCostResourcesNumber) 
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }

            if (20 < iCostResourcesNumber) 
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }

			// Fills existing slots in place, so slots at or past the new count keep whatever they
			// held before.
			for (int i = 0; i < iCostResourcesNumber; i++) 
            {
				ret = astCostResourcesList[i].unpack(ref srcBuf, cutVer);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) 
                {
                    return ret;
                }
			} 
            return ret;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref byte [] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);

            tsf4g_tdr_csharp.TdrError.ErrorType ret = load(ref srcBuf, cutVer);

            usedSize = srcBuf.getUsedSize();

            return ret;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
        {
            // Unlike unpack, load calls disableEndian on srcBuf before reading; the field order is
            // otherwise the same.
            srcBuf.disableEndian();

            tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer) 
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

			ret = srcBuf.readInt32(ref this.iHeroID);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) 
            {
				return ret;
			}

			ret = srcBuf.readInt32(ref this.iHeroStartLevel);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) 
            {
				return ret;
			}

			ret = srcBuf.readInt32(ref this.iOrangeHeroID);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) 
            {
				return ret;
			}

			ret = srcBuf.readInt32(ref this.iOrangeHeroStarLevel);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) 
            {
				return ret;
			}

			// The count read here is not range-checked before the entry loop.
			ret = srcBuf.readInt32(ref this.iCostResourcesNumber);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) 
            {
				return ret;
			}

			// Reads all 20 entries whatever iCostResourcesNumber holds, so the input must contain
			// 20 ConsumeItem records after the five integers.
			for (int i = 0; i < 20; i++) 
            {
				ret = astCostResourcesList[i].load(ref srcBuf, cutVer);
                if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) 
                {
                    return ret;
                }
			} 
            return ret;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref string buffer, int indent, char separator) 
        {
            tsf4g_tdr_csharp.TdrVisualBuf destBuf = new tsf4g_tdr_csharp.TdrVisualBuf();

            tsf4g_tdr_csharp.TdrError.ErrorType ret = visualize(ref destBuf, indent, separator);
            
            // The text is assigned to buffer even when ret reports an error, so it may hold only
            // part of the listing.
            buffer = destBuf.getVisualBuf();
            
            return ret;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator)
        {
            tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

			// Each field becomes one entry through TdrBufUtil.printVariable, with a bracketed
			// field name and the {0:d} decimal format.
			ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iHeroID]", "{0:d}", iHeroID);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) 
            {
				return ret;
			}

			ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iHeroStartLevel]", "{0:d}", iHeroStartLevel);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) 
            {
				return ret;
			}

			ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iOrangeHeroID]", "{0:d}", iOrangeHeroID);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) 
            {
				return ret;
			}

			ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iOrangeHeroStarLevel]", "{0:d}", iOrangeHeroStarLevel);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) 
            {
				return ret;
			}

			ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iCostResourcesNumber]", "{0:d}", iCostResourcesNumber);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) 
            {
				return ret;
			}

            // The count is printed before it is checked, so a count outside 0 to 20 leaves its
            // line in destBuf and then returns an error.
            if (0 > iCostResourcesNumber) 
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }

            if (20 < iCostResourcesNumber) 
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }

			for (int i = 0; i < iCostResourcesNumber; i++) 
            {
				if (null == astCostResourcesList[i])
					continue;

				// Prints an indexed [astCostResourcesList] header for slot i before that entry
				// prints its own fields.
				ret = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astCostResourcesList]", i, true);
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) 
                {
					return ret;
				}

				// A negative indent is passed to the entry unchanged, while a non-negative one is
				// raised by one; for example, indent 2 prints the entry's fields at 3.
				if (0 > indent) 
                {
					ret = astCostResourcesList[i].visualize(ref destBuf, indent, separator);
				}
                else 
                {
					ret = astCostResourcesList[i].visualize(ref destBuf, indent + 1, separator);
				}

				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != ret) 
                {
					return ret;
				}
			}

            return ret;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(byte [] buffer, int size, ref uint sizeInfo)
        {
            // Returns TDR_ERR_INVALID_BUFFER_PARAMETER for an empty array or a size larger than
            // the array; otherwise the result comes from the overload below.
            if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);

            tsf4g_tdr_csharp.TdrError.ErrorType ret = getSizeInfo(srcBuf, ref sizeInfo);

            return ret;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            // Returns TDR_ERR_HAVE_NOT_SET_SIZEINFO on every call and leaves sizeInfo unchanged,
            // so no size is ever reported for this record.
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }
}
