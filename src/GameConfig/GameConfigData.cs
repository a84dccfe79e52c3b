/*
 * Defines three configuration record classes that each hold a fixed set of Int32 fields and
 * convert them to and from a TDR byte buffer, writing and reading the fields in one fixed order.
 * In every class the byte[] overloads of pack, unpack, load and getSizeInfo check the array, wrap
 * it in a TdrWriteBuf or TdrReadBuf, and hand off to the buffer-object overload that does the
 * field-by-field work. pack and unpack first clamp the requested cut version into the
 * BASEVERSION..CURRVERSION range. load reads the same fields in the same order as unpack but calls
 * disableEndian on the read buffer first. visualize prints each field as a bracketed name and a
 * decimal value, and getSizeInfo returns an error code without reading anything.
 */
using System;
using tsf4g_tdr_csharp;
namespace GameConfig
{
    /// <summary>
    /// Record of five Int32 values. pack, unpack and load all use the field order iIID,
    /// iINeedCrossStar, iICostType, iICostNum, iIColorType, so adding or reordering a field means
    /// changing all three methods and visualize together.
    /// </summary>
    public class SQMTalentConfig : tsf4g_csharp_interface
    {
        /// <summary>
        /// BASEVERSION and CURRVERSION are both 1, so every cut version resolves to 1: a request of
        /// 0 or 5 is raised or lowered to 1, and 1 is kept as it is.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;

        /// <summary>
        /// The order of these declarations doesn't set the wire layout; the order of the writeInt32
        /// and readInt32 calls does.
        /// </summary>
        public Int32 iIID;
        public Int32 iINeedCrossStar;
        public Int32 iICostType;
        public Int32 iICostNum;
        public Int32 iIColorType;

        /// <summary>
        /// Leaves every field at the C# default of 0 until unpack or load fills it.
        /// </summary>
        public SQMTalentConfig()
        {
        } // end of constructor of SQMTalentConfig

        /// <summary>
        /// Returns TDR_NO_ERROR without touching any field, so an object keeps whatever values it
        /// already had.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            
            return iRet;
        } // end of construct

        /// <summary>
        /// Returns an error, leaving buffer and usedSize untouched, when the array is null or empty
        /// or when size is larger than the array length. A size smaller than the array is accepted.
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            } // end of if

            // destBuf wraps the caller's array with the given size as its limit, and the field
            // writes go through it.
            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
            {
                // Only on success are buffer and usedSize written back; after a failed write the
                // caller's usedSize keeps its old value, so it can't be trusted as a count of
                // bytes written.
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            } // end of if

            return iRet;
        } // end of pack

        /// <summary>
        /// Writes the fields one after another and stops at the first write that fails, returning
        /// that write's error. Bytes already written for the earlier fields stay in the buffer.
        /// </summary>
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            // A cutVer of 0 means "use the current version", and any value above CURRVERSION is
            // lowered to it, so a caller can't ask for a layout newer than this class knows.
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            } // end of if

            // Only a cutVer below BASEVERSION fails here. With both constants at 1, the clamp
            // above has already made cutVer equal to 1 before this test runs.
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            } // end of if

            // The first value in the layout; the same position is read back first in unpack and
            // load.
            iRet = destBuf.writeInt32(iIID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            } // end of if

            iRet = destBuf.writeInt32(iINeedCrossStar);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            } // end of if

            iRet = destBuf.writeInt32(iICostType);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            } // end of if

            iRet = destBuf.writeInt32(iICostNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            } // end of if

            iRet = destBuf.writeInt32(iIColorType);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            } // end of if

            return iRet;
        } // end of pack

        /// <summary>
        /// Validates the array the same way pack does, then reads through a TdrReadBuf limited to
        /// size.
        /// </summary>
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            } // end of if

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
            // usedSize is set whether or not the read succeeded, so after a failure it reports how
            // far reading got before stopping.
            usedSize = srcBuf.getUsedSize();
            return iRet;
        } // end of unpack

        /// <summary>
        /// Reads into this object's own fields. A failure partway leaves the fields read so far
        /// holding new values and the rest holding their old ones; for example, if the third read
        /// fails, iIID and iINeedCrossStar are already replaced.
        /// </summary>
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            } // end of if

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            } // end of if

            // Must match the order of the writeInt32 calls in pack, or values land in the wrong
            // fields.
            iRet = srcBuf.readInt32(ref iIID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            } // end of if

            iRet = srcBuf.readInt32(ref iINeedCrossStar);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            } // end of if

            iRet = srcBuf.readInt32(ref iICostType);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            } // end of if

            iRet = srcBuf.readInt32(ref iICostNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            } // end of if

            iRet = srcBuf.readInt32(ref iIColorType);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            } // end of if

            return iRet;
        } // end of unpack

        /// <summary>
        /// Same wrapper as unpack, except that it goes through load, so the endian setting changes
        /// on the buffer it builds.
        /// </summary>
        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            } // end of if

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return iRet;
        } // end of load

        /// <summary>
        /// Reads the same fields in the same order as unpack. The one difference is the
        /// disableEndian call on srcBuf before any read.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            // Called on the caller's srcBuf before the version check, so the setting stays on that
            // buffer object even if this method then returns early with an error.
            srcBuf.disableEndian();

            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            } // end of if

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            } // end of if

            iRet = srcBuf.readInt32(ref iIID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            } // end of if

            iRet = srcBuf.readInt32(ref iINeedCrossStar);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            } // end of if

            iRet = srcBuf.readInt32(ref iICostType);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            } // end of if

            iRet = srcBuf.readInt32(ref iICostNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            } // end of if

            iRet = srcBuf.readInt32(ref iIColorType);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            } // end of if

            return iRet;
        } // end of load

        /// <summary>
        /// Builds a new TdrVisualBuf and copies its text into buffer even when iRet is an error, so
        /// the caller may get partial output for the fields printed before the failure.
        /// </summary>
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();
			TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
			buffer = destBuf.getVisualBuf();
            return iRet;

        } // end of visualize

        /// <summary>
        /// Appends one line per field in the same order as the wire layout, each labelled with the
        /// bracketed field name and formatted with "{0:d}" as a decimal integer, and stops at the
        /// first failing print.
        /// </summary>
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            // indent and separator are passed through unchanged for every field, so all lines of
            // this record share one indentation level.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIID]", "{0:d}", iIID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            } // end of if

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iINeedCrossStar]", "{0:d}", iINeedCrossStar);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            } // end of if

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iICostType]", "{0:d}", iICostType);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            } // end of if

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iICostNum]", "{0:d}", iICostNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            } // end of if

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIColorType]", "{0:d}", iIColorType);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            } // end of if

            return iRet;
        } // end of visualize

        /*
        以下为可选接口, 应用可以根据需要自行修改
        */
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            // Checks the array the same way the other wrappers do; on a bad array the
            // invalid-buffer error is returned before the size lookup is tried.
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            } // end of if

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
            return iRet;
        } // end of getSizeInfo

        /// <summary>
        /// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and never writes sizeInfo, so the caller's
        /// variable keeps its previous value.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        } // end of getSizeInfo


    } // end of class SQMTalentConfig

    /// <summary>
    /// Record of eight Int32 values, handled exactly as in SQMTalentConfig: the same version clamp,
    /// the same wrapper checks and a field-by-field write or read that stops at the first error.
    /// </summary>
    public class SQMTailorConfig : tsf4g_csharp_interface
    {
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;

        /// <summary>
        /// The wire order is iIFreeUpdateTimes first through iIInitTailorLevel last, and pack,
        /// unpack, load and visualize all repeat it.
        /// </summary>
        public Int32 iIFreeUpdateTimes;
        public Int32 iIGetMatrialLimits;
        public Int32 iIPropId;
        public Int32 iIMatrialNum;
        public Int32 iIBPMatrialNum;
        public Int32 iIUMatrialCostType;
        public Int32 iIUMatrialCostAmt;
        public Int32 iIInitTailorLevel;

        /// <summary>
        /// Fields start at 0; neither this constructor nor construct assigns them.
        /// </summary>
        public SQMTailorConfig()
        {
        } // end of constructor of SQMTailorConfig

        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            
            return iRet;
        } // end of construct

        /// <summary>
        /// Rejects a null or empty array, or a size over the array length, before any bytes are
        /// written.
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            } // end of if

            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
            // buffer is replaced with destBuf.getBeginPtr() only after all eight fields were
            // written successfully; on any error both ref arguments stay as they were passed in.
            if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            } // end of if

            return iRet;
        } // end of pack

        /// <summary>
        /// The same clamp as in the other classes applies: 0 or anything above 1 becomes 1, so the
        /// TDR_ERR_CUTVER_TOO_SMALL branch isn't reached with the current constants.
        /// </summary>
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            } // end of if

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            } // end of if

            // Eight writes follow in a fixed order; an error from any one ends the method with
            // that error and the later fields are not written.
            iRet = destBuf.writeInt32(iIFreeUpdateTimes);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            } // end of if

            iRet = destBuf.writeInt32(iIGetMatrialLimits);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            } // end of if

            iRet = destBuf.writeInt32(iIPropId);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            } // end of if

            iRet = destBuf.writeInt32(iIMatrialNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            } // end of if

            iRet = destBuf.writeInt32(iIBPMatrialNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            } // end of if

            iRet = destBuf.writeInt32(iIUMatrialCostType);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            } // end of if

            iRet = destBuf.writeInt32(iIUMatrialCostAmt);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            } // end of if

            // The last field in the layout, so its success means the whole record has been
            // written.
            iRet = destBuf.writeInt32(iIInitTailorLevel);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            } // end of if

            return iRet;
        } // end of pack

        /// <summary>
        /// usedSize is taken from srcBuf after the call returns, including after a failure.
        /// </summary>
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            } // end of if

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return iRet;
        } // end of unpack

        /// <summary>
        /// A failing read leaves this object half updated: fields read before the failure have new
        /// values and later fields keep their old ones.
        /// </summary>
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            } // end of if

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            } // end of if

            // This read order has to match pack's write order field for field; swapping two calls
            // here without changing pack swaps their values.
            iRet = srcBuf.readInt32(ref iIFreeUpdateTimes);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            } // end of if

            iRet = srcBuf.readInt32(ref iIGetMatrialLimits);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            } // end of if

            iRet = srcBuf.readInt32(ref iIPropId);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            } // end of if

            iRet = srcBuf.readInt32(ref iIMatrialNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            } // end of if

            iRet = srcBuf.readInt32(ref iIBPMatrialNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            } // end of if

            iRet = srcBuf.readInt32(ref iIUMatrialCostType);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            } // end of if

            iRet = srcBuf.readInt32(ref iIUMatrialCostAmt);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            } // end of if

            iRet = srcBuf.readInt32(ref iIInitTailorLevel);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            } // end of if

            return iRet;
        } // end of unpack

        /// <summary>
        /// Builds a TdrReadBuf over the first size bytes the same way unpack does, then calls the
        /// load overload below.
        /// </summary>
        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            } // end of if

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return iRet;
        } // end of load

        /// <summary>
        /// Differs from unpack only in calling disableEndian on srcBuf first; the version handling
        /// and the eight reads are the same.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            // This changes the state of the buffer passed in, so a caller that reuses srcBuf
            // afterwards keeps this setting.
            srcBuf.disableEndian();

            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            } // end of if

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            } // end of if

            iRet = srcBuf.readInt32(ref iIFreeUpdateTimes);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            } // end of if

            iRet = srcBuf.readInt32(ref iIGetMatrialLimits);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            } // end of if

            iRet = srcBuf.readInt32(ref iIPropId);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            } // end of if

            iRet = srcBuf.readInt32(ref iIMatrialNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            } // end of if

            iRet = srcBuf.readInt32(ref iIBPMatrialNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            } // end of if

            iRet = srcBuf.readInt32(ref iIUMatrialCostType);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            } // end of if

            iRet = srcBuf.readInt32(ref iIUMatrialCostAmt);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            } // end of if

            iRet = srcBuf.readInt32(ref iIInitTailorLevel);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            } // end of if

            return iRet;
        } // end of load

        /// <summary>
        /// Writes destBuf's text into buffer whatever iRet is, so a failure can still leave partial
        /// text in buffer.
        /// </summary>
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();
			TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
			buffer = destBuf.getVisualBuf();
            return iRet;

        } // end of visualize

        /// <summary>
        /// Prints the eight fields in wire order as "[name]" plus a decimal value, returning at the
        /// first printVariable error.
        /// </summary>
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            // The label strings are written by hand, so renaming a field does not change its label
            // here.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIFreeUpdateTimes]", "{0:d}", iIFreeUpdateTimes);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            } // end of if

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIGetMatrialLimits]", "{0:d}", iIGetMatrialLimits);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            } // end of if

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIPropId]", "{0:d}", iIPropId);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            } // end of if

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIMatrialNum]", "{0:d}", iIMatrialNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            } // end of if

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIBPMatrialNum]", "{0:d}", iIBPMatrialNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            } // end of if

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIUMatrialCostType]", "{0:d}", iIUMatrialCostType);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            } // end of if

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIUMatrialCostAmt]", "{0:d}", iIUMatrialCostAmt);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            } // end of if

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIInitTailorLevel]", "{0:d}", iIInitTailorLevel);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            } // end of if

            return iRet;
        } // end of visualize

        /*
        以下为可选接口, 应用可以根据需要自行修改
        */
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            } // end of if

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
            return iRet;
        } // end of getSizeInfo

        /// <summary>
        /// Unconditionally reports that no size information is set; sizeInfo is left unchanged.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        } // end of getSizeInfo


    } // end of class SQMTailorConfig

    /// <summary>
    /// Record of two Int32 values, iIMatrialStorageID followed by iIRate. It uses the same version
    /// clamp, buffer checks and early-return error handling as the two classes above.
    /// </summary>
    public class QMTailorMatrialStorageConfig : tsf4g_csharp_interface
    {
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;

        /// <summary>
        /// The two values are written, read and printed in this order.
        /// </summary>
        public Int32 iIMatrialStorageID;
        public Int32 iIRate;

        public QMTailorMatrialStorageConfig()
        {
        } // end of constructor of QMTailorMatrialStorageConfig

        /// <summary>
        /// Performs no initialisation and always returns TDR_NO_ERROR.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            
            return iRet;
        } // end of construct

        /// <summary>
        /// Returns the invalid-buffer error for a null or empty array or for a size larger than the
        /// array, leaving buffer and usedSize unchanged.
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            } // end of if

            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            } // end of if

            return iRet;
        } // end of pack

        /// <summary>
        /// Clamps cutVer to 1, then writes both fields in order; if the first write fails the
        /// second is skipped and that first error is returned.
        /// </summary>
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            } // end of if

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            } // end of if

            // Written first; unpack and load read it back first.
            iRet = destBuf.writeInt32(iIMatrialStorageID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            } // end of if

            iRet = destBuf.writeInt32(iIRate);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            } // end of if

            return iRet;
        } // end of pack

        /// <summary>
        /// Wraps the array in a TdrReadBuf limited to size and always copies the consumed byte
        /// count into usedSize, even on error.
        /// </summary>
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            } // end of if

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return iRet;
        } // end of unpack

        /// <summary>
        /// If the iIRate read fails, iIMatrialStorageID has already been overwritten while iIRate
        /// keeps its earlier value.
        /// </summary>
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            } // end of if

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            } // end of if

            // Must stay in step with the write order in pack.
            iRet = srcBuf.readInt32(ref iIMatrialStorageID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            } // end of if

            iRet = srcBuf.readInt32(ref iIRate);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            } // end of if

            return iRet;
        } // end of unpack

        /// <summary>
        /// Same checks and usedSize handling as unpack, but the reading goes through load.
        /// </summary>
        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            } // end of if

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return iRet;
        } // end of load

        /// <summary>
        /// Reads the same two fields as unpack after disabling endian handling on srcBuf.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            // Happens before the version check, so the buffer's setting changes even when the
            // method then returns an error.
            srcBuf.disableEndian();

            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            } // end of if

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            } // end of if

            iRet = srcBuf.readInt32(ref iIMatrialStorageID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            } // end of if

            iRet = srcBuf.readInt32(ref iIRate);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            } // end of if

            return iRet;
        } // end of load

        /// <summary>
        /// Always creates a new TdrVisualBuf, so the text from earlier calls is not carried over
        /// into buffer.
        /// </summary>
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();
			TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
			buffer = destBuf.getVisualBuf();
            return iRet;

        } // end of visualize

        /// <summary>
        /// Produces two lines, "[iIMatrialStorageID]" then "[iIRate]", each with the value in
        /// decimal, and stops at the first error.
        /// </summary>
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIMatrialStorageID]", "{0:d}", iIMatrialStorageID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            } // end of if

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIRate]", "{0:d}", iIRate);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            } // end of if

            return iRet;
        } // end of visualize

        /*
        以下为可选接口, 应用可以根据需要自行修改
        */
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            // Rejects a bad array before calling the buffer-object overload below.
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            } // end of if

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
            return iRet;
        } // end of getSizeInfo

        /// <summary>
        /// Returns TDR_ERR_HAVE_NOT_SET_SIZEINFO without reading srcBuf or assigning sizeInfo.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        } // end of getSizeInfo


    } // end of class QMTailorMatrialStorageConfig
}
