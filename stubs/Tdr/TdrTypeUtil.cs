// Stands in for tsf4g_tdr_csharp.TdrTypeUtil of the TDR runtime.
namespace tsf4g_tdr_csharp
{
    public class TdrTypeUtil
    {
        /// Length of a zero-terminated byte string (the whole array when it has no zero).
        public static int cstrlen(byte[] str)
        {
            int len = 0;
            while (len < str.Length && str[len] != 0) len++;
            return len;
        }
    }
}
