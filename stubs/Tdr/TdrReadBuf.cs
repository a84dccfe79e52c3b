// Stands in for tsf4g_tdr_csharp.TdrReadBuf of the TDR runtime: reads primitives from a byte array in
// network byte order (big-endian) unless disableEndian() was called, then in host order (little-endian).
using System;

namespace tsf4g_tdr_csharp
{
    public class TdrReadBuf
    {
        private byte[] beginPtr;
        private int position;
        private int length;
        private bool isNetEndian = true;

        public TdrReadBuf(ref byte[] buf, int size)
        {
            beginPtr = buf;
            length = size;
        }

        public void disableEndian() { isNetEndian = false; }
        public int getUsedSize() { return position; }
        public int getLeftSize() { return length - position; }

        private TdrError.ErrorType take(int count, out ulong value)
        {
            value = 0;
            if (count > length - position)
            {
                return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            }
            for (int i = 0; i < count; i++)
            {
                int at = isNetEndian ? i : count - 1 - i;
                value = (value << 8) | beginPtr[position + at];
            }
            position += count;
            return TdrError.ErrorType.TDR_NO_ERROR;
        }

        public TdrError.ErrorType readInt32(ref int dest)
        {
            ulong v;
            TdrError.ErrorType ret = take(4, out v);
            if (ret == TdrError.ErrorType.TDR_NO_ERROR) dest = (int)(uint)v;
            return ret;
        }

        public TdrError.ErrorType readUInt32(ref uint dest)
        {
            ulong v;
            TdrError.ErrorType ret = take(4, out v);
            if (ret == TdrError.ErrorType.TDR_NO_ERROR) dest = (uint)v;
            return ret;
        }

        public TdrError.ErrorType readFloat(ref float dest)
        {
            ulong v;
            TdrError.ErrorType ret = take(4, out v);
            if (ret == TdrError.ErrorType.TDR_NO_ERROR) dest = BitConverter.Int32BitsToSingle((int)(uint)v);
            return ret;
        }

        /// Copies count raw bytes (a C string with its zero padding) into dest.
        public TdrError.ErrorType readCString(ref byte[] dest, int count)
        {
            if (count > length - position)
            {
                return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            }
            if (dest == null || count > dest.Length)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
            Array.Copy(beginPtr, position, dest, 0, count);
            position += count;
            return TdrError.ErrorType.TDR_NO_ERROR;
        }
    }
}
