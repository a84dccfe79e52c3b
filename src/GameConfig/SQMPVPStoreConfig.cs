/*
 * Holds one PVP store item row as nine Int32 fields and converts it to and from the TDR binary
 * form and a readable text dump. Each byte-array entry point checks the array, wraps it in a
 * TdrWriteBuf or TdrReadBuf, and hands off to the buffer-based overload. That overload first
 * clamps cutVer and then handles the fields in declaration order, stopping at the first
 * non-success code. pack and unpack mirror each other, and load reads the same layout as unpack
 * after calling disableEndian on the reader.
 */
namespace GameConfig
{
	/// <summary>
	/// PVP商店物品配置
	/// </summary>
	public class SQMPVPStoreConfig : tsf4g_csharp_interface
	{
		/// <summary>
		/// Both version bounds are 1, so the cutVer clamp in pack, unpack and load always leaves
		/// cutVer at 1, and none of them returns TDR_ERR_CUTVER_TOO_SMALL with these values.
		/// </summary>
		public static readonly uint BASEVERSION=1;
		public static readonly uint CURRVERSION=1;
		/// <summary>
		/// The declaration order of these nine fields is the wire order used by pack, unpack, load
		/// and visualize, so moving, adding or removing one changes the byte layout and all four
		/// must be edited together. A packed record is 36 bytes, four per Int32.
		/// </summary>
		public int iStoreid;
		public int iItemtype;
		public int iItemid;
		public int iItemcount;
		public int iFreshtype;
		public int iPro;
		public int iCosttype;
		public int iCostvalue;
		public int iLimitcount;
		/// <summary>
		/// Reports success without touching any field, so it does not reset an object before reuse.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType construct()
		{
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
			return iRet;
		}

		/// <summary>
		/// Wraps the caller's array in a TdrWriteBuf limited to size bytes and packs into it.
		/// buffer and usedSize are reassigned only when packing succeeds, so after any error
		/// usedSize keeps the value the caller passed in.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			// Rejects a null or empty array and a size larger than the array. A smaller size is
			// allowed and limits the writer to the first size bytes; for example, a 100-byte array
			// with size 120 fails here before anything is written.
			if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0)) 
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			tsf4g_tdr_csharp.TdrWriteBuf destBuf = new tsf4g_tdr_csharp.TdrWriteBuf(ref buffer,size);
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.pack(ref destBuf, cutVer);
			if (iRet == tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) 
			{ 
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}

			return iRet;
		}

		/// <summary>
		/// The first failing writeInt32 ends the call, so on a short buffer the fields before the
		/// failure have already been written into destBuf.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType pack(ref tsf4g_tdr_csharp.TdrWriteBuf destBuf, uint cutVer)
		{
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
			// A cutVer of 0 means the current version, and values above CURRVERSION are clamped
			// down: 0 becomes 1, and 5 becomes 1.
			if (0 == cutVer || CURRVERSION < cutVer) 
			{
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer) 
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			iRet = destBuf.writeInt32(this.iStoreid);
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) 
			{
				return iRet;
			}

			iRet = destBuf.writeInt32(this.iItemtype);
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) 
			{
				return iRet;
			}

			iRet = destBuf.writeInt32(this.iItemid);
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) 
			{
				return iRet;
			}

			iRet = destBuf.writeInt32(this.iItemcount);
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) 
			{
				return iRet;
			}

			iRet = destBuf.writeInt32(this.iFreshtype);
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) 
			{
				return iRet;
			}

			iRet = destBuf.writeInt32(this.iPro);
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) 
			{
				return iRet;
			}

			iRet = destBuf.writeInt32(this.iCosttype);
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) 
			{
				return iRet;
			}

			iRet = destBuf.writeInt32(this.iCostvalue);
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) 
			{
				return iRet;
			}

			iRet = destBuf.writeInt32(this.iLimitcount);
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) 
			{
				return iRet;
			}

			return iRet;
		}

		/// <summary>
		/// Unlike the pack wrapper, this sets usedSize whether or not unpack succeeds, so after an
		/// error it reports how far the reader got.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0)) 
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.unpack(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			return iRet;
		}

		/// <summary>
		/// Reads fields in the order pack wrote them. If a read fails, the earlier fields already
		/// hold new values and the later ones keep their old ones, so the object can be left partly
		/// overwritten.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType unpack(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
		{
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
			if (0 == cutVer || CURRVERSION < cutVer) 
			{
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer)
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			iRet = srcBuf.readInt32(ref this.iStoreid);
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) 
			{
				return iRet;
			}

			iRet = srcBuf.readInt32(ref this.iItemtype);
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) 
			{
				return iRet;
			}

			iRet = srcBuf.readInt32(ref this.iItemid);
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) 
			{
				return iRet;
			}

			iRet = srcBuf.readInt32(ref this.iItemcount);
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) 
			{
				return iRet;
			}

			iRet = srcBuf.readInt32(ref this.iFreshtype);
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) 
			{
				return iRet;
			}

			iRet = srcBuf.readInt32(ref this.iPro);
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) 
			{
				return iRet;
			}

			iRet = srcBuf.readInt32(ref this.iCosttype);
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) 
			{
				return iRet;
			}

			iRet = srcBuf.readInt32(ref this.iCostvalue);
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) 
			{
				return iRet;
			}

			iRet = srcBuf.readInt32(ref this.iLimitcount);
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) 
			{
				return iRet;
			}

			return iRet;
		}

		/// <summary>
		/// Uses the same buffer checks and the same usedSize handling as the unpack wrapper, but
		/// delegates to load.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0)) 
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.load(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			return iRet;
		}

		public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
		{
			// This call is the only step that sets load apart from unpack; the field order,
			// version clamp and error returns are otherwise identical.
			srcBuf.disableEndian();
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
			if (0 == cutVer || CURRVERSION < cutVer) 
			{
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer) 
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			iRet = srcBuf.readInt32(ref this.iStoreid);
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) 
			{
				return iRet;
			}

			iRet = srcBuf.readInt32(ref this.iItemtype);
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) 
			{
				return iRet;
			}

			iRet = srcBuf.readInt32(ref this.iItemid);
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) 
			{
				return iRet;
			}

			iRet = srcBuf.readInt32(ref this.iItemcount);
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) 
			{
				return iRet;
			}

			iRet = srcBuf.readInt32(ref this.iFreshtype);
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) 
			{
				return iRet;
			}

			iRet = srcBuf.readInt32(ref this.iPro);
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) 
			{
				return iRet;
			}

			iRet = srcBuf.readInt32(ref this.iCosttype);
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) 
			{
				return iRet;
			}

			iRet = srcBuf.readInt32(ref this.iCostvalue);
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) 
			{
				return iRet;
			}

			iRet = srcBuf.readInt32(ref this.iLimitcount);
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) 
			{
				return iRet;
			}

			return iRet;
		}

		/// <summary>
		/// Builds a fresh TdrVisualBuf and fills it through the overload below. It then assigns the
		/// gathered text to buffer even when an error stops the dump partway, so buffer holds the
		/// lines printed so far.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
			tsf4g_tdr_csharp.TdrVisualBuf destBuf = new tsf4g_tdr_csharp.TdrVisualBuf();
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.visualize(ref destBuf,indent,separator);
			buffer = destBuf.getVisualBuf();
			return iRet;
		}

		/// <summary>
		/// Appends one entry per field, labelled with the bracketed field name and formatted with
		/// {0:d} as a decimal integer, in binary-layout order; it stops at the first printVariable
		/// failure.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType visualize(ref tsf4g_tdr_csharp.TdrVisualBuf destBuf, int indent, char separator)
		{
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
			iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf,indent,separator,"[iStoreid]","{0:d}",this.iStoreid);
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) 
			{
				return iRet;
			}

			iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf,indent,separator,"[iItemtype]","{0:d}",this.iItemtype);
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) 
			{
				return iRet;
			}

			iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf,indent,separator,"[iItemid]","{0:d}",this.iItemid);
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) 
			{
				return iRet;
			}

			iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf,indent,separator,"[iItemcount]","{0:d}",this.iItemcount);
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) 
			{
				return iRet;
			}

			iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf,indent,separator,"[iFreshtype]","{0:d}",this.iFreshtype);
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) 
			{
				return iRet;
			}

			iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf,indent,separator,"[iPro]","{0:d}",this.iPro);
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) 
			{
				return iRet;
			}

			iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf,indent,separator,"[iCosttype]","{0:d}",this.iCosttype);
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) 
			{
				return iRet;
			}

			iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf,indent,separator,"[iCostvalue]","{0:d}",this.iCostvalue);
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) 
			{
				return iRet;
			}

			iRet = tsf4g_tdr_csharp.TdrBufUtil.printVariable(ref destBuf,indent,separator,"[iLimitcount]","{0:d}",this.iLimitcount);
			if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR) 
			{
				return iRet;
			}

			return iRet;
		}

		/// <summary>
		/// Once the buffer checks pass, this always ends in the overload below, so a valid buffer
		/// still yields TDR_ERR_HAVE_NOT_SET_SIZEINFO and sizeInfo is left unchanged.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
			if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = this.getSizeInfo(srcBuf, ref sizeInfo);
			return iRet;
		}

		/// <summary>
		/// Returns TDR_ERR_HAVE_NOT_SET_SIZEINFO without reading srcBuf or writing sizeInfo.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(tsf4g_tdr_csharp.TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
	}

}
