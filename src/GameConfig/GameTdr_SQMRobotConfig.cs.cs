/*
 * Holds a robot setup record: two leading integers, up to ten RobotInfo entries, then fourteen
 * more integers, each serialised as a 4-byte value. pack and unpack use iHerocount as the number
 * of entries, allowed from 0 to 10, and hand each entry to RobotInfo's own pack or unpack. load
 * instead reads all ten entries whatever the count says, so its layout has a fixed size. visualize
 * prints the fields in the same order and nests the entries one indent level deeper. The
 * byte-array overloads check the array, wrap it and delegate to the buffer overloads.
 */
using System;
using System.Security.Cryptography;
using tsf4g_tdr_csharp;
namespace GameConfig
{
public class SQMRobotConfig : tsf4g_csharp_interface
{
	/// <summary>
	/// Serialised itself, and also sets how many astRobotinfo entries pack, unpack and visualize
	/// handle; those methods refuse values below 0 or above 10.
	/// </summary>
	public int iHerocount ;
	public int iLevel ;
	/// <summary>
	/// Always has ten slots, all filled in the constructor; the count limit of 10 in the other
	/// methods matches this length.
	/// </summary>
	public RobotInfo[] astRobotinfo ;
	public SQMRobotConfig()
	{
			this.astRobotinfo = new RobotInfo[10];
		for(int i=0; i<10;i++)
		{
			this.astRobotinfo[i] = new RobotInfo();
		}
	}
	/// <summary>
	/// These fields are declared after the constructor, but they are serialised after the array in
	/// this declaration order.
	/// </summary>
	public int iIspvp ;
	public int iRobotcount ;
	public int iIsgettreasure ;
	public int iIfightvalue ;
	public int iIpicid ;
	public int iIstep ;
	public int iIequipid1 ;
	public int iIequipid2 ;
	public int iIequipid3 ;
	public int iIequipid4 ;
	public int iIstronglv ;
	public int iIsmasterfight ;
	public int iMasterfigthcount ;
	public int iMasterscore ;

	public static readonly uint BASEVERSION = 1;
	public static readonly uint CURRVERSION = 1;
	public TdrError.ErrorType construct()
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		return iRet;
	}
	public TdrError.ErrorType pack( ref byte[] buffer, int size, 
			ref int usedSize, uint cutVer )
	{
		// Rejects a null or empty array, or a size larger than the array, before any buffer is
		// built.
		if( (null == buffer || buffer.GetLength(0) == 0) || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		TdrWriteBuf trb = new TdrWriteBuf(ref buffer, size);
		TdrError.ErrorType iRet = this.pack(ref trb, cutVer);
		if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
		{
			// buffer and usedSize change only on success, so a failed pack leaves the caller's
			// usedSize as it was.
			buffer = trb.getBeginPtr();
			usedSize = trb.getUsedSize();
		}
		
		return iRet;
	}

	public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		// A cutVer of 0 or above CURRVERSION becomes CURRVERSION, and the same cutVer is passed on
		// to every RobotInfo entry.
		if (0 == cutVer || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}
		if (BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}



		// iHerocount and iLevel are written before the count is checked. With iHerocount 12, 8
		// bytes are already in destBuf when REFER_SURPASS_COUNT is returned.
		iRet = destBuf.writeInt32(iHerocount);
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}


		iRet = destBuf.writeInt32(iLevel);
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}


		if (0 > iHerocount)
		{
		return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
		}

		if (10 < iHerocount)
		{
		return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
		}
		// Only the first iHerocount entries are written; with 3, entries 0 to 2 go out and entries
		// 3 to 9 are skipped.
		for (int i0=0; i0< iHerocount; ++i0)
		{
		iRet = this.astRobotinfo[i0].pack( ref destBuf, cutVer);
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		} // for (int i0=0; i0< iHerocount; ++i0)


		// Each remaining field is written as a 4-byte Int32 in a fixed order. unpack and load read
		// the same order, so any reordering must be matched in all three methods.
		iRet = destBuf.writeInt32(iIspvp);
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}


		iRet = destBuf.writeInt32(iRobotcount);
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}


		iRet = destBuf.writeInt32(iIsgettreasure);
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}


		iRet = destBuf.writeInt32(iIfightvalue);
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}


		iRet = destBuf.writeInt32(iIpicid);
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}


		iRet = destBuf.writeInt32(iIstep);
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}


		iRet = destBuf.writeInt32(iIequipid1);
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}


		iRet = destBuf.writeInt32(iIequipid2);
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}


		iRet = destBuf.writeInt32(iIequipid3);
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}


		iRet = destBuf.writeInt32(iIequipid4);
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}


		iRet = destBuf.writeInt32(iIstronglv);
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}


		iRet = destBuf.writeInt32(iIsmasterfight);
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}


		iRet = destBuf.writeInt32(iMasterfigthcount);
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}


		iRet = destBuf.writeInt32(iMasterscore);
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		return iRet;
	}
	
	public TdrError.ErrorType unpack( ref byte[] buffer, int size, 
			ref int usedSize, uint cutVer )
	{
		if( (null == buffer || buffer.GetLength(0) == 0) || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		TdrReadBuf trb = new TdrReadBuf(ref buffer, size);
		TdrError.ErrorType iRet = this.unpack(ref trb, cutVer);
		// usedSize is set even on failure, showing how far the read got.
		usedSize = trb.getUsedSize();
		
		return iRet;
	}

	public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		if (0 == cutVer || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}
		if (BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}



		// Fields are overwritten as they are read, so a failure part-way leaves the object holding
		// a mix of new and old values.
		iRet = srcBuf.readInt32(ref this.iHerocount);
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}



		iRet = srcBuf.readInt32(ref this.iLevel);
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}


		// A count read from the data is range-checked before it is used as a loop bound over the
		// ten-element array, so a bad value cannot index past slot 9.
		if (0 > this.iHerocount)
		{
		return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
		}

		if (10 < this.iHerocount)
		{
		return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
		}
		// Entries at or above the count are not read and keep their previous contents.
		for (int i0=0; i0< this.iHerocount; ++i0)
		{
		iRet = this.astRobotinfo[i0].unpack( ref srcBuf, cutVer);
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		} // for (int i0=0; i0< this.iHerocount; ++i0)



		// The trailing fields are read in the same order pack writes them.
		iRet = srcBuf.readInt32(ref this.iIspvp);
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}



		iRet = srcBuf.readInt32(ref this.iRobotcount);
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}



		iRet = srcBuf.readInt32(ref this.iIsgettreasure);
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}



		iRet = srcBuf.readInt32(ref this.iIfightvalue);
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}



		iRet = srcBuf.readInt32(ref this.iIpicid);
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}



		iRet = srcBuf.readInt32(ref this.iIstep);
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}



		iRet = srcBuf.readInt32(ref this.iIequipid1);
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}



		iRet = srcBuf.readInt32(ref this.iIequipid2);
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}



		iRet = srcBuf.readInt32(ref this.iIequipid3);
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}



		iRet = srcBuf.readInt32(ref this.iIequipid4);
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}



		iRet = srcBuf.readInt32(ref this.iIstronglv);
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}



		iRet = srcBuf.readInt32(ref this.iIsmasterfight);
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}



		iRet = srcBuf.readInt32(ref this.iMasterfigthcount);
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}



		iRet = srcBuf.readInt32(ref this.iMasterscore);
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		return iRet;
	}


	public TdrError.ErrorType load( ref byte[] buffer, int size, 
		ref int usedSize, uint cutVer )
	{
		if( (null == buffer || buffer.GetLength(0) == 0) || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		// Uses the same array checks as unpack, but the bytes must follow load's fixed layout.
		TdrReadBuf trb = new TdrReadBuf(ref buffer, size);
		TdrError.ErrorType iRet = this.load(ref trb, cutVer);
		// usedSize is set whether or not loading succeeded.
		usedSize = trb.getUsedSize();

		return iRet;
	}

	public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
	{
		// Turns off endian handling on srcBuf before reading.
		srcBuf.disableEndian();
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		if (0 == cutVer || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}
		if (BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}


		iRet = srcBuf.readInt32(ref this.iHerocount);
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}


		iRet = srcBuf.readInt32(ref this.iLevel);
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}


		// Ignores iHerocount and loads all ten entries. The layout is two integers, ten
		// RobotInfo.load blocks, then fourteen integers, which differs from unpack's when the
		// count is below 10.
		for (int i0=0; i0< 10; ++i0)
		{
		iRet = this.astRobotinfo[i0].load( ref srcBuf, cutVer);
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		} // for (int i0=0; i0< 10; ++i0)


		// The fields after the array follow the same order as in pack and unpack.
		iRet = srcBuf.readInt32(ref this.iIspvp);
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}


		iRet = srcBuf.readInt32(ref this.iRobotcount);
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}


		iRet = srcBuf.readInt32(ref this.iIsgettreasure);
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}


		iRet = srcBuf.readInt32(ref this.iIfightvalue);
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}


		iRet = srcBuf.readInt32(ref this.iIpicid);
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}


		iRet = srcBuf.readInt32(ref this.iIstep);
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}


		iRet = srcBuf.readInt32(ref this.iIequipid1);
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}


		iRet = srcBuf.readInt32(ref this.iIequipid2);
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}


		iRet = srcBuf.readInt32(ref this.iIequipid3);
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}


		iRet = srcBuf.readInt32(ref this.iIequipid4);
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}


		iRet = srcBuf.readInt32(ref this.iIstronglv);
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}


		iRet = srcBuf.readInt32(ref this.iIsmasterfight);
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}


		iRet = srcBuf.readInt32(ref this.iMasterfigthcount);
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}


		iRet = srcBuf.readInt32(ref this.iMasterscore);
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		return iRet;
	}

	public TdrError.ErrorType visualize(ref String buffer, int indent, char separator)
	{
		// A fresh visual buffer is used for each call, and its text is copied to the caller even
		// when printing fails part-way.
		TdrVisualBuf trb = new TdrVisualBuf();

		TdrError.ErrorType iRet = this.visualize(ref trb, indent, separator);
		buffer = trb.getVisualBuf();
		return iRet;
	}

	
	public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;


		// Each integer is printed with the "{0:d}" format under its bracketed label.
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iHerocount]", "{0:d}", new object[] {this.iHerocount});
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}



		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iLevel]", "{0:d}", new object[] {this.iLevel});
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}



		// The count is checked after the first two lines are printed, so an out-of-range count
		// returns an error with that partial text already in the buffer.
		if (0 > this.iHerocount)
		{
			return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
		}

		if (10 < this.iHerocount)
		{
			return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
		}
		for (int i0=0; i0< this.iHerocount; ++i0)
		{
			// A slot that a caller has set to null is skipped, with no index line printed.
			if (null == this.astRobotinfo[i0])
			{
				continue;
			}
			// Prints the array label together with the entry's index before the entry's own
			// fields.
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astRobotinfo]", i0, true);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			// A negative indent is passed on unchanged; otherwise entries are nested one level
			// deeper, so indent 2 prints them at 3.
			if (0 > indent)
			{
				iRet = this.astRobotinfo[i0].visualize(ref destBuf, indent, separator);
			}
			else
			{
				iRet = this.astRobotinfo[i0].visualize(ref destBuf, indent + 1, separator);
			}
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
		} // for (int i0=0; i0< this.iHerocount; ++i0)


		// The trailing fields are printed at the caller's indent, in serialisation order.
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIspvp]", "{0:d}", new object[] {this.iIspvp});
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}



		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iRobotcount]", "{0:d}", new object[] {this.iRobotcount});
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}



		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIsgettreasure]", "{0:d}", new object[] {this.iIsgettreasure});
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}



		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIfightvalue]", "{0:d}", new object[] {this.iIfightvalue});
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}



		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIpicid]", "{0:d}", new object[] {this.iIpicid});
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}



		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIstep]", "{0:d}", new object[] {this.iIstep});
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}



		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIequipid1]", "{0:d}", new object[] {this.iIequipid1});
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}



		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIequipid2]", "{0:d}", new object[] {this.iIequipid2});
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}



		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIequipid3]", "{0:d}", new object[] {this.iIequipid3});
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}



		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIequipid4]", "{0:d}", new object[] {this.iIequipid4});
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}



		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIstronglv]", "{0:d}", new object[] {this.iIstronglv});
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}



		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIsmasterfight]", "{0:d}", new object[] {this.iIsmasterfight});
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}



		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iMasterfigthcount]", "{0:d}", new object[] {this.iMasterfigthcount});
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}



		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iMasterscore]", "{0:d}", new object[] {this.iMasterscore});
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		return iRet;
	}

	public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
	{
		if ( (null == buffer ||  buffer.GetLength(0) == 0) || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

		// Delegates only after the array check passes.
		TdrError.ErrorType iRet = this.getSizeInfo(srcBuf, ref sizeInfo);

		return iRet;
	}

	public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
	{
		// Always reports that no size info is set and leaves sizeInfo untouched.
		return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
	}
}
}
