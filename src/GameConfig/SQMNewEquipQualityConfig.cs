/*
 * Holds nine integer settings and converts them between object fields, a TDR binary buffer and a
 * readable text form. The byte[] overloads of pack, unpack and load validate the array, wrap it in
 * a TdrWriteBuf or TdrReadBuf, and hand off to the buffer overloads. Those overloads normalise the
 * cut version, then move each field as a 32-bit integer in one fixed order. load differs from
 * unpack only in calling disableEndian on the reader first. visualize prints the same fields in
 * the same order, and getSizeInfo reports an error code rather than a size.
 */
using tsf4g_tdr_csharp;

namespace GameConfig
{
public class SQMNewEquipQualityConfig : tsf4g_csharp_interface
{
	/// <summary>
	/// pack, unpack and load write and read these nine fields in this declaration order, and
	/// visualize prints them in it. Reordering or adding a field means editing all four sequences
	/// together, or packed data no longer reads back into the right fields.
	/// </summary>
	public int	iIQuality;
	public int	iIRefineLv;
	public int	iIEquipCanRefine;
	public int	iIEquipCanDecompose;
	public int	iIEquipCanReborn;
	public int	iIRebornCostType;
	public int	iIRebornCostAmt;
	public int	iIDecomposePropId;
	public int	iIDecomposePromAmt;

 	public SQMNewEquipQualityConfig()
	{
	}

	/// <summary>
	/// Both versions are 1, so the clamp in pack, unpack and load turns any cutVer into 1: 0
	/// becomes 1, 7 becomes 1, and 1 stays 1.
	/// </summary>
	public static readonly uint BASEVERSION = 1;
	public static readonly uint CURRVERSION = 1;

 	/// <summary>
 	/// Sets nothing and always reports TDR_NO_ERROR, so the fields keep whatever values they
 	/// already hold.
 	/// </summary>
 	public TdrError.ErrorType construct()
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

		return iRet;
	}

 	/// <summary>
 	/// Rejects a null or empty array, and a size larger than the array, before wrapping it. buffer
 	/// and usedSize are replaced by the writer's start and byte count only on success; on an error
 	/// both keep the caller's values. With all nine fields written, usedSize is 36 (nine 32-bit
 	/// values).
 	/// </summary>
 	public TdrError.ErrorType pack( ref byte[] buffer, int size, ref int usedSize, uint cutVer) 
	{
		if (buffer == null || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
		{       
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}       

		TdrWriteBuf srcBuf = new TdrWriteBuf(ref buffer,size);

		TdrError.ErrorType iRet = pack(ref srcBuf,cutVer);

		if(iRet == TdrError.ErrorType.TDR_NO_ERROR)
		{
			buffer = srcBuf.getBeginPtr();
			usedSize = srcBuf.getUsedSize();
		}
		
		return iRet;
	}

	public TdrError.ErrorType pack( ref TdrWriteBuf destBuf, uint cutVer) 
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

		// A cutVer of 0, or one above CURRVERSION, is clamped to CURRVERSION, and the result is
		// then checked against BASEVERSION.
		if (0 == cutVer || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}

		if (BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}


		// Each write stops at the first error and returns it, so a failure on a later field leaves
		// the earlier fields already in destBuf.
		iRet = destBuf.writeInt32( iIQuality );
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}

		iRet = destBuf.writeInt32( iIRefineLv );
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}

		iRet = destBuf.writeInt32( iIEquipCanRefine );
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}

		iRet = destBuf.writeInt32( iIEquipCanDecompose );
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}

		iRet = destBuf.writeInt32( iIEquipCanReborn );
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}

		iRet = destBuf.writeInt32( iIRebornCostType );
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}

		iRet = destBuf.writeInt32( iIRebornCostAmt );
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}

		iRet = destBuf.writeInt32( iIDecomposePropId );
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}

		iRet = destBuf.writeInt32( iIDecomposePromAmt );
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}

		return iRet;
	}

 	/// <summary>
 	/// Same argument checks as pack, but usedSize is set from the reader even when unpacking fails,
 	/// so it then counts the bytes consumed before the error.
 	/// </summary>
 	public TdrError.ErrorType unpack( ref byte[] buffer, int size, ref int usedSize,uint cutVer )
	{

		if (buffer == null || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		
		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
		
		TdrError.ErrorType iRet = unpack(ref srcBuf,cutVer);

		usedSize = srcBuf.getUsedSize();

		return iRet;
	}

	public TdrError.ErrorType unpack( ref TdrReadBuf srcBuf, uint cutVer )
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


		// Reads go straight into the fields. If a later read fails, the fields read before it
		// already hold their new values and the rest keep their old ones, so the object can be
		// left partly updated.
		iRet = srcBuf.readInt32( ref iIQuality );
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}

		iRet = srcBuf.readInt32( ref iIRefineLv );
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}

		iRet = srcBuf.readInt32( ref iIEquipCanRefine );
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}

		iRet = srcBuf.readInt32( ref iIEquipCanDecompose );
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}

		iRet = srcBuf.readInt32( ref iIEquipCanReborn );
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}

		iRet = srcBuf.readInt32( ref iIRebornCostType );
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}

		iRet = srcBuf.readInt32( ref iIRebornCostAmt );
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}

		iRet = srcBuf.readInt32( ref iIDecomposePropId );
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}

		iRet = srcBuf.readInt32( ref iIDecomposePromAmt );
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}

		return iRet;
	}


 	public TdrError.ErrorType load( ref byte[] buffer, int size, ref int usedSize,uint cutVer )
	{
		if (buffer == null || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		
		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);

		TdrError.ErrorType iRet = load(ref srcBuf,cutVer);

		usedSize = srcBuf.getUsedSize();

		return iRet;
	}

	/// <summary>
	/// Reads the same fields in the same order as unpack; the only difference is the disableEndian
	/// call on srcBuf. That call comes before the version check, so it has already happened even
	/// when the method returns early.
	/// </summary>
	public TdrError.ErrorType load( ref TdrReadBuf srcBuf, uint cutVer )
	{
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

		iRet = srcBuf.readInt32( ref iIQuality );
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}

		iRet = srcBuf.readInt32( ref iIRefineLv );
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}

		iRet = srcBuf.readInt32( ref iIEquipCanRefine );
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}

		iRet = srcBuf.readInt32( ref iIEquipCanDecompose );
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}

		iRet = srcBuf.readInt32( ref iIEquipCanReborn );
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}

		iRet = srcBuf.readInt32( ref iIRebornCostType );
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}

		iRet = srcBuf.readInt32( ref iIRebornCostAmt );
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}

		iRet = srcBuf.readInt32( ref iIDecomposePropId );
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}

		iRet = srcBuf.readInt32( ref iIDecomposePromAmt );
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}

		return iRet;
	}

 	/// <summary>
 	/// Builds a fresh TdrVisualBuf and copies its text into buffer whether or not printing
 	/// succeeded, so after an error buffer holds the lines printed before the failure.
 	/// </summary>
 	public TdrError.ErrorType visualize( ref string buffer,  int indent, char separator=';')
	{
		TdrVisualBuf destBuf = new TdrVisualBuf();
		TdrError.ErrorType iRet = visualize(ref destBuf,indent,separator);
		buffer = destBuf.getVisualBuf();
		return iRet;
	}

 	public TdrError.ErrorType visualize( ref TdrVisualBuf destBuf,  int indent, char separator=';')
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;


		// Each field is printed with its bracketed name and a {0:d} decimal format, using the
		// caller's indent and separator (';' by default); the first error stops the output.
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIQuality]", "{0:d}", iIQuality  );
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}

		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIRefineLv]", "{0:d}", iIRefineLv  );
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}

		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIEquipCanRefine]", "{0:d}", iIEquipCanRefine  );
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}

		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIEquipCanDecompose]", "{0:d}", iIEquipCanDecompose  );
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}

		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIEquipCanReborn]", "{0:d}", iIEquipCanReborn  );
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}

		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIRebornCostType]", "{0:d}", iIRebornCostType  );
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}

		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIRebornCostAmt]", "{0:d}", iIRebornCostAmt  );
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}

		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIDecomposePropId]", "{0:d}", iIDecomposePropId  );
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}

		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIDecomposePromAmt]", "{0:d}", iIDecomposePromAmt  );
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}

		return iRet;
	}

 
	/// <summary>
	/// Returns TDR_ERR_INVALID_BUFFER_PARAMETER for an empty array or a size larger than it.
	/// Otherwise it forwards to the reader overload and returns that result unchanged.
	/// </summary>
	public TdrError.ErrorType getSizeInfo( byte[] buffer, 
		     int size, 
		     ref uint sizeInfo ) 
	{ 
		if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		
		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
		
		TdrError.ErrorType iRet = getSizeInfo(srcBuf,ref sizeInfo);
		
		return iRet;
	}

	/// <summary>
	/// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO without reading srcBuf or writing sizeInfo, so
	/// callers get no size from this type.
	/// </summary>
	public TdrError.ErrorType getSizeInfo( TdrReadBuf srcBuf, ref uint sizeInfo) 
	{
		return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
	}
}

}
