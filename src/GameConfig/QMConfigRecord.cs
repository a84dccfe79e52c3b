/*
 * Serializes any subclass by reflection instead of generated code: Fields() gives the field list
 * and order, and pack, read and visualize walk that list and branch on each field's current
 * runtime value. The byte-array overloads check the buffer and wrap it, then hand off to the
 * TdrWriteBuf or TdrReadBuf versions. unpack and load share read and differ only in byte order and
 * in how strings are sized. Array elements are reached through dynamic calls, so each element type
 * needs its own pack, unpack, load and visualize methods.
 */
using System;
using System.Reflection;
using tsf4g_tdr_csharp;

namespace GameConfig
{
    /// <summary>
    /// Base of the config records whose generated code is missing. The public fields are the
    /// record, taken in declaration order: an Int32 is 4 bytes, a Byte[] a zero-terminated string
    /// (pack/unpack: 4-byte length then the bytes; load: the whole fixed-size array), a Single 4
    /// bytes, an array of records each element in turn. pack/unpack use network order, load the table file's order.
    /// </summary>
    public abstract class QMConfigRecord : tsf4g_csharp_interface
    {
        /// <summary>
        /// Both versions are 1. cutVer is only passed on to array elements and is never checked
        /// here.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;

        /// <summary>
        /// GetFields does not promise any order, so the fields are sorted by metadata token, which
        /// follows declaration order. Adding, removing or reordering a public field therefore
        /// changes the wire layout.
        /// </summary>
        private FieldInfo[] Fields()
        {
            FieldInfo[] fields = GetType().GetFields(BindingFlags.Public | BindingFlags.Instance);
            Array.Sort(fields, (a, b) => a.MetadataToken.CompareTo(b.MetadataToken));
            return fields;
        }

        /// <summary>
        /// Does nothing. Field initializers and subclass constructors already set the defaults.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            return TdrError.ErrorType.TDR_NO_ERROR;
        }

        /// <summary>
        /// Rejects a null or empty array, or a size larger than the array. For example, a 16-byte
        /// array with size 20 is refused. usedSize is set only when packing succeeds.
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0)) return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType ret = pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR == ret) usedSize = destBuf.getUsedSize();
            return ret;
        }

        /// <summary>
        /// A byte[64] field holding "abc" writes the length 4, then the three bytes, then a zero: 8
        /// bytes in total.
        /// </summary>
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            foreach (FieldInfo field in Fields())
            {
                object value = field.GetValue(this);
                if (value is int)
                {
                    ret = destBuf.writeInt32((int)value);
                }
                else if (value is float)
                {
                    ret = destBuf.writeFloat((float)value);
                }
                else if (value is byte[])
                {
                    byte[] str = (byte[])value;
                    int len = TdrTypeUtil.cstrlen(str);
                    // The terminator must fit inside the array. A length that reaches the array's
                    // size fails the whole record before anything is written for this field.
                    if (len >= str.Length) return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
                    ret = destBuf.writeUInt32((uint)(len + 1));
                    if (TdrError.ErrorType.TDR_NO_ERROR == ret) ret = destBuf.writeCString(str, len);
                    if (TdrError.ErrorType.TDR_NO_ERROR == ret) ret = destBuf.writeUInt8(0);
                }
                else
                {
                    // Any field that is not an int, float or byte[] is cast to Array, so a null
                    // array throws. Every element is packed whether it is used or not: a
                    // ConsumeItem[8] always adds 8 × 12 = 96 bytes.
                    foreach (dynamic unit in (Array)value)
                    {
                        ret = unit.pack(ref destBuf, cutVer);
                        if (TdrError.ErrorType.TDR_NO_ERROR != ret) break;
                    }
                }
                if (TdrError.ErrorType.TDR_NO_ERROR != ret) return ret;
            }
            return ret;
        }

        /// <summary>
        /// Unlike pack, usedSize is set even when reading fails, so the caller can see how far the
        /// read got.
        /// </summary>
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0)) return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType ret = unpack(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return ret;
        }

        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
            return read(ref srcBuf, cutVer, false);
        }

        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0)) return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType ret = load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return ret;
        }

        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            // The byte order is switched once on the shared buffer, and every nested element's
            // load reads from that same buffer.
            srcBuf.disableEndian();
            return read(ref srcBuf, cutVer, true);
        }

        /// <summary>
        /// The field's current value picks the branch, so byte[] and array fields must already be
        /// allocated at their final sizes before reading. The string bytes go into the existing
        /// array object.
        /// </summary>
        private TdrError.ErrorType read(ref TdrReadBuf srcBuf, uint cutVer, bool fixedSize)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            foreach (FieldInfo field in Fields())
            {
                object value = field.GetValue(this);
                if (value is int)
                {
                    int number = 0;
                    // The field is assigned even when the read fails, because ret is only checked
                    // afterwards.
                    ret = srcBuf.readInt32(ref number);
                    field.SetValue(this, number);
                }
                else if (value is float)
                {
                    float number = 0;
                    ret = srcBuf.readFloat(ref number);
                    field.SetValue(this, number);
                }
                else if (value is byte[])
                {
                    byte[] str = (byte[])value;
                    uint len = (uint)str.Length;
                    // In network mode the length prefix must fit both the remaining buffer and the
                    // array, and must be at least 1. In table mode the length is the array size,
                    // so a 64-byte field always uses 64 bytes of the file.
                    if (!fixedSize)
                    {
                        ret = srcBuf.readUInt32(ref len);
                        if (TdrError.ErrorType.TDR_NO_ERROR != ret) return ret;
                        if (len > srcBuf.getLeftSize()) return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
                        if (len > str.Length) return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
                        if (len < 1) return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
                    }
                    ret = srcBuf.readCString(ref str, (int)len);
                    // The prefix must equal the string length plus its terminator. A prefix of 6
                    // for "abc" fails, while 4 passes.
                    if (TdrError.ErrorType.TDR_NO_ERROR == ret && !fixedSize && TdrTypeUtil.cstrlen(str) + 1 != len) return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
                }
                else
                {
                    foreach (dynamic unit in (Array)value)
                    {
                        // Each element is read the same way as its parent: load in table mode,
                        // unpack in network mode.
                        ret = fixedSize ? unit.load(ref srcBuf, cutVer) : unit.unpack(ref srcBuf, cutVer);
                        if (TdrError.ErrorType.TDR_NO_ERROR != ret) break;
                    }
                }
                if (TdrError.ErrorType.TDR_NO_ERROR != ret) return ret;
            }
            return ret;
        }

        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();
            TdrError.ErrorType ret = visualize(ref destBuf, indent, separator);
            // The text is handed back even when printing fails, so it may be partial.
            buffer = destBuf.getVisualBuf();
            return ret;
        }

        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            foreach (FieldInfo field in Fields())
            {
                object value = field.GetValue(this);
                string name = "[" + field.Name + "]";
                if (value is int || value is float)
                {
                    ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, name, "{0}", value);
                }
                else if (value is byte[])
                {
                    ret = TdrBufUtil.printString(ref destBuf, indent, separator, name, (byte[])value);
                }
                else
                {
                    Array units = (Array)value;
                    for (int i = 0; i < units.Length && TdrError.ErrorType.TDR_NO_ERROR == ret; i++)
                    {
                        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, name, i, true);
                        // Each element gets an entry with the field name and its index i, and is
                        // then printed one indent level deeper.
                        if (TdrError.ErrorType.TDR_NO_ERROR == ret) ret = ((dynamic)units.GetValue(i)).visualize(ref destBuf, indent + 1, separator);
                    }
                }
                if (TdrError.ErrorType.TDR_NO_ERROR != ret) return ret;
            }
            return ret;
        }

        /// <summary>
        /// Records of this kind never carry size information, so both overloads always return this
        /// error.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }

        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }
}
