// Stands in for tsf4g_tdr_csharp.TdrWriteBuf of the TDR runtime: writes primitives into a byte array in
// network byte order (big-endian) unless disableEndian() was called, then in host order (little-endian).
using System;

namespace tsf4g_tdr_csharp
{
    public class TdrWriteBuf
    {
        private byte[] beginPtr;
        private int position;
        private int length;
        private bool isNetEndian = true;

        public TdrWriteBuf(ref byte[] buf, int size)
        {
            beginPtr = buf;
            length = size;
        }

        public void disableEndian() { isNetEndian = false; }
        public int getUsedSize() { return position; }
        public byte[] getBeginPtr() { return beginPtr; }

        /// Skips count bytes, to be filled in later through a write at a position (callers pass an int or a uint).
        public TdrError.ErrorType reserve(long count)
        {
            if (count > length - position)
            {
                return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_WRITE;
            }
            position += (int)count;
            return TdrError.ErrorType.TDR_NO_ERROR;
        }

        private TdrError.ErrorType put(ulong value, int count, int at)
        {
            if (at < 0 || count > length - at)
            {
                return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_WRITE;
            }
            for (int i = 0; i < count; i++)
            {
                int shift = 8 * (isNetEndian ? count - 1 - i : i);
                beginPtr[at + i] = (byte)(value >> shift);
            }
            return TdrError.ErrorType.TDR_NO_ERROR;
        }

        private TdrError.ErrorType append(ulong value, int count)
        {
            TdrError.ErrorType ret = put(value, count, position);
            if (ret == TdrError.ErrorType.TDR_NO_ERROR) position += count;
            return ret;
        }

        public TdrError.ErrorType writeUInt8(byte src) { return append(src, 1); }
        public TdrError.ErrorType writeInt32(int src) { return append((uint)src, 4); }
        public TdrError.ErrorType writeUInt32(uint src) { return append(src, 4); }
        public TdrError.ErrorType writeFloat(float src) { return append((uint)BitConverter.SingleToInt32Bits(src), 4); }

        /// Writes at an earlier position (a reserved slot) without moving the write position.
        public TdrError.ErrorType writeUInt32(uint src, int pos) { return put(src, 4, pos); }

        /// Writes the first count bytes of src (a C string without its terminating zero).
        public TdrError.ErrorType writeCString(byte[] src, int count)
        {
            if (count > length - position)
            {
                return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_WRITE;
            }
            Array.Copy(src, 0, beginPtr, position, count);
            position += count;
            return TdrError.ErrorType.TDR_NO_ERROR;
        }
    }
}
