/*
 * Holds seventeen 32-bit integer fields, one level value followed by four groups of four, and
 * converts them to and from binary form and readable text with the tsf4g TDR runtime. The pack
 * methods write the fields through a TdrWriteBuf, unpack and load read them back from a
 * TdrReadBuf, and visualize prints them through a TdrVisualBuf, all in the order the fields are
 * declared. That shared order is the binary layout, so reordering, adding or removing a field in
 * only one method breaks round trips. Each byte-array overload checks the array, wraps it in a
 * buffer object and hands off to the overload of the same name. Every binary method first adjusts
 * the requested version cutVer against the two version constants, and any failing step returns its
 * error code immediately.
 */
namespace GameConfig
{
using tsf4g_tdr_csharp;
public class SQMEquipStrengthConfig : tsf4g_csharp_interface
{
    /// <summary>
    /// BASEVERSION and CURRVERSION set the range of cutVer values the binary methods accept. Both
    /// are 1, so every accepted call reads or writes the same seventeen-field layout.
    /// </summary>
    public static readonly uint BASEVERSION = 1;
    public static readonly uint CURRVERSION = 1;
    /// <summary>
    /// First value in the binary layout and in the visualize output. Each field is a signed Int32
    /// and is written and read as one.
    /// </summary>
    public int iILevel;
    /// <summary>
    /// The sixteen fields from here on form four groups of four in the order Weapon, Head, Coat, K,
    /// and their declaration order matches the order used by pack, unpack, load and visualize.
    /// </summary>
    public int iIWhiteWeapon;
    public int iIWhiteHead;
    public int iIWhiteCoat;
    public int iIWhiteK;
    public int iIGreenWeapon;
    public int iIGreenHead;
    public int iIGreenCoat;
    public int iIGreenK;
    public int iIBlueWeapon;
    public int iIBlueHead;
    public int iIBlueCoat;
    public int iIBlueK;
    public int iIPurpleWeapon;
    public int iIPurpleHead;
    public int iIPurpleCoat;
    public int iIPurpleK;

    /// <summary>
    /// Performs no setup and always returns TDR_NO_ERROR, so every field keeps the C# default of 0
    /// until it is assigned or read from a buffer.
    /// </summary>
    public TdrError.ErrorType construct() {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        return iRet;
    }

    /// <summary>
    /// Packs into a caller array. usedSize and the returned array are only updated when packing
    /// succeeds, so after a failure usedSize still holds the caller's earlier value.
    /// </summary>
    public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer) {
        // Rejects a null array, an empty array, or a size larger than the array, before any buffer
        // object is created.
        if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0)) {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }
        TdrWriteBuf hsTmpWriteBuf = new TdrWriteBuf(ref buffer, size);
        TdrError.ErrorType iRet = this.pack(ref hsTmpWriteBuf, cutVer);
        if (TdrError.ErrorType.TDR_NO_ERROR == iRet) {
            // Reassigns the caller's array to the write buffer's start, and usedSize is read from
            // the same buffer so both describe one result.
            buffer = hsTmpWriteBuf.getBeginPtr();
            usedSize = hsTmpWriteBuf.getUsedSize();
        }

        return iRet;
    }

    /// <summary>
    /// Writes all seventeen fields in declaration order, and unpack and load read them back in that
    /// same order.
    /// </summary>
    public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer) {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

        // Version clamp: a cutVer of 0 means the current version, and a value above CURRVERSION is
        // lowered to it. For example, cutVer 0 becomes 1, cutVer 5 becomes 1, and cutVer 1 stays
        // 1.
        if (0 == cutVer || CURRVERSION < cutVer) {
            cutVer = CURRVERSION;
        }
        // Rejects a version below BASEVERSION. This check runs after the clamp, so it sees the
        // adjusted value.
        if (BASEVERSION > cutVer) {
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }

        // Each write is checked before the next one. On the first failure the method returns that
        // error, and the values already written stay in destBuf.
        iRet = destBuf.writeInt32(this.iILevel);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }

        iRet = destBuf.writeInt32(this.iIWhiteWeapon);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }

        iRet = destBuf.writeInt32(this.iIWhiteHead);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }

        iRet = destBuf.writeInt32(this.iIWhiteCoat);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }

        iRet = destBuf.writeInt32(this.iIWhiteK);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }

        iRet = destBuf.writeInt32(this.iIGreenWeapon);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }

        iRet = destBuf.writeInt32(this.iIGreenHead);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }

        iRet = destBuf.writeInt32(this.iIGreenCoat);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }

        iRet = destBuf.writeInt32(this.iIGreenK);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }

        iRet = destBuf.writeInt32(this.iIBlueWeapon);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }

        iRet = destBuf.writeInt32(this.iIBlueHead);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }

        iRet = destBuf.writeInt32(this.iIBlueCoat);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }

        iRet = destBuf.writeInt32(this.iIBlueK);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }

        iRet = destBuf.writeInt32(this.iIPurpleWeapon);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }

        iRet = destBuf.writeInt32(this.iIPurpleHead);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }

        iRet = destBuf.writeInt32(this.iIPurpleCoat);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }

        // Last field of the layout. Its result is returned as the method's result, so a full write
        // yields TDR_NO_ERROR.
        iRet = destBuf.writeInt32(this.iIPurpleK);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }

        return iRet;
    }

    /// <summary>
    /// Reads from a caller array. Unlike pack, usedSize is set even when reading fails, so it shows
    /// how far the read buffer got.
    /// </summary>
    public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer) {
        if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0)) {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }
        TdrReadBuf hsTmpReadBuf = new TdrReadBuf(ref buffer, size);
        TdrError.ErrorType iRet = this.unpack(ref hsTmpReadBuf, cutVer);
        usedSize = hsTmpReadBuf.getUsedSize();
        return iRet;
    }

    /// <summary>
    /// Reads the fields in the order pack writes them. A failure partway through leaves the earlier
    /// fields overwritten and the later ones with their previous values, so the object can be a mix
    /// of old and new data.
    /// </summary>
    public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer) {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

        // Same clamp as in pack. For example, cutVer 0 or 7 becomes 1.
        if (0 == cutVer || CURRVERSION < cutVer) {
            cutVer = CURRVERSION;
        }
        if (BASEVERSION > cutVer) {
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }

        // Each read goes straight into the field by ref, so no temporary copy protects the old
        // value if a later read fails.
        iRet = srcBuf.readInt32(ref this.iILevel);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }

        iRet = srcBuf.readInt32(ref this.iIWhiteWeapon);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }

        iRet = srcBuf.readInt32(ref this.iIWhiteHead);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }

        iRet = srcBuf.readInt32(ref this.iIWhiteCoat);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }

        iRet = srcBuf.readInt32(ref this.iIWhiteK);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }

        iRet = srcBuf.readInt32(ref this.iIGreenWeapon);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }

        iRet = srcBuf.readInt32(ref this.iIGreenHead);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }

        iRet = srcBuf.readInt32(ref this.iIGreenCoat);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }

        iRet = srcBuf.readInt32(ref this.iIGreenK);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }

        iRet = srcBuf.readInt32(ref this.iIBlueWeapon);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }

        iRet = srcBuf.readInt32(ref this.iIBlueHead);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }

        iRet = srcBuf.readInt32(ref this.iIBlueCoat);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }

        iRet = srcBuf.readInt32(ref this.iIBlueK);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }

        iRet = srcBuf.readInt32(ref this.iIPurpleWeapon);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }

        iRet = srcBuf.readInt32(ref this.iIPurpleHead);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }

        iRet = srcBuf.readInt32(ref this.iIPurpleCoat);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }

        iRet = srcBuf.readInt32(ref this.iIPurpleK);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }

        return iRet;
    }

    /// <summary>
    /// Same checks and delegation as the byte-array unpack, but calls load, which turns off endian
    /// handling on the buffer it creates.
    /// </summary>
    public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer) {
        if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0)) {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }
        TdrReadBuf hsTmpReadBuf = new TdrReadBuf(ref buffer, size);
        TdrError.ErrorType iRet = this.load(ref hsTmpReadBuf, cutVer);
        usedSize = hsTmpReadBuf.getUsedSize();
        return iRet;
    }

    /// <summary>
    /// Same field order and error handling as unpack. It differs only in calling disableEndian on
    /// srcBuf first.
    /// </summary>
    public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer) {
        // Runs before the version check, so even a call rejected with TDR_ERR_CUTVER_TOO_SMALL has
        // already changed srcBuf's endian setting.
        srcBuf.disableEndian();
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

        if (0 == cutVer || CURRVERSION < cutVer) {
            cutVer = CURRVERSION;
        }
        if (BASEVERSION > cutVer) {
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }

        iRet = srcBuf.readInt32(ref this.iILevel);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }

        iRet = srcBuf.readInt32(ref this.iIWhiteWeapon);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }

        iRet = srcBuf.readInt32(ref this.iIWhiteHead);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }

        iRet = srcBuf.readInt32(ref this.iIWhiteCoat);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }

        iRet = srcBuf.readInt32(ref this.iIWhiteK);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }

        iRet = srcBuf.readInt32(ref this.iIGreenWeapon);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }

        iRet = srcBuf.readInt32(ref this.iIGreenHead);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }

        iRet = srcBuf.readInt32(ref this.iIGreenCoat);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }

        iRet = srcBuf.readInt32(ref this.iIGreenK);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }

        iRet = srcBuf.readInt32(ref this.iIBlueWeapon);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }

        iRet = srcBuf.readInt32(ref this.iIBlueHead);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }

        iRet = srcBuf.readInt32(ref this.iIBlueCoat);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }

        iRet = srcBuf.readInt32(ref this.iIBlueK);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }

        iRet = srcBuf.readInt32(ref this.iIPurpleWeapon);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }

        iRet = srcBuf.readInt32(ref this.iIPurpleHead);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }

        iRet = srcBuf.readInt32(ref this.iIPurpleCoat);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }

        // A failure here still leaves the sixteen earlier fields updated.
        iRet = srcBuf.readInt32(ref this.iIPurpleK);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }

        return iRet;
    }

    /// <summary>
    /// Builds text in a new TdrVisualBuf and always assigns its contents to buffer. After a failure
    /// the string holds the entries printed before the error.
    /// </summary>
    public TdrError.ErrorType visualize(ref string buffer, int indent, char separator) {
        TdrVisualBuf hsTmpBuf = new TdrVisualBuf();
        TdrError.ErrorType iRet = this.visualize(ref hsTmpBuf, indent, separator);
        buffer = hsTmpBuf.getVisualBuf();
        return iRet;
    }

    /// <summary>
    /// Prints one entry per field in declaration order, each labeled with the field name in
    /// brackets. indent and separator are passed unchanged to every printVariable call.
    /// </summary>
    public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator) {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

        // The "{0:d}" format prints each value as a decimal integer, for example 12 or -3.
        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iILevel]", "{0:d}", this.iILevel);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }

        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIWhiteWeapon]", "{0:d}", this.iIWhiteWeapon);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }

        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIWhiteHead]", "{0:d}", this.iIWhiteHead);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }

        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIWhiteCoat]", "{0:d}", this.iIWhiteCoat);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }

        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIWhiteK]", "{0:d}", this.iIWhiteK);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }

        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIGreenWeapon]", "{0:d}", this.iIGreenWeapon);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }

        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIGreenHead]", "{0:d}", this.iIGreenHead);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }

        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIGreenCoat]", "{0:d}", this.iIGreenCoat);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }

        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIGreenK]", "{0:d}", this.iIGreenK);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }

        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIBlueWeapon]", "{0:d}", this.iIBlueWeapon);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }

        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIBlueHead]", "{0:d}", this.iIBlueHead);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }

        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIBlueCoat]", "{0:d}", this.iIBlueCoat);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }

        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIBlueK]", "{0:d}", this.iIBlueK);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }

        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIPurpleWeapon]", "{0:d}", this.iIPurpleWeapon);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }

        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIPurpleHead]", "{0:d}", this.iIPurpleHead);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }

        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIPurpleCoat]", "{0:d}", this.iIPurpleCoat);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }

        // Last entry. Its result becomes the method's result.
        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIPurpleK]", "{0:d}", this.iIPurpleK);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
            return iRet;
        }

        return iRet;
    }

    /// <summary>
    /// Checks the array with the same rule as pack and unpack, then delegates. With a valid array
    /// the result comes from the overload below.
    /// </summary>
    public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
    {
        if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }
        TdrReadBuf hsTmpReadBuf = new TdrReadBuf(ref buffer, size);
        // The delegate never writes sizeInfo, so the caller's value is returned unchanged.
        TdrError.ErrorType iRet = this.getSizeInfo(hsTmpReadBuf, ref sizeInfo);

        return iRet;
    }

    /// <summary>
    /// Returns TDR_ERR_HAVE_NOT_SET_SIZEINFO without reading srcBuf or touching sizeInfo. For this
    /// type, size information cannot be taken from a buffer.
    /// </summary>
    public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
    {
        return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
    }
}
}
