// Stands in for tsf4g_tdr_csharp.TdrError of the TDR runtime (tsf4g_tdr_csharp), which no registry serves.
namespace tsf4g_tdr_csharp
{
    public class TdrError
    {
        public enum ErrorType
        {
            TDR_NO_ERROR = 0,
            TDR_ERR_SUCCESS = 0,
            TDR_ERR_SHORT_BUF_FOR_WRITE = -1,
            TDR_ERR_SHORT_BUF_FOR_READ = -2,
            TDR_ERR_STR_LEN_TOO_SMALL = -3,
            TDR_ERR_STR_LEN_TOO_BIG = -4,
            TDR_ERR_STR_LEN_CONFLICT = -5,
            TDR_ERR_MINUS_REFER_VALUE = -6,
            TDR_ERR_REFER_SURPASS_COUNT = -7,
            TDR_ERR_CUTVER_TOO_SMALL = -8,
            TDR_ERR_HAVE_NOT_SET_SIZEINFO = -9,
            TDR_ERR_INVALID_BUFFER_PARAMETER = -10,
        }
    }
}
