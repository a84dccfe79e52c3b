// Stands in for tsf4g_tdr_csharp.TdrVisualBuf of the TDR runtime: the text a record's visualize prints.
using System.Text;

namespace tsf4g_tdr_csharp
{
    public class TdrVisualBuf
    {
        private StringBuilder visualBuf = new StringBuilder();

        public TdrError.ErrorType sprintf(string format, params object[] args)
        {
            visualBuf.AppendFormat(format, args);
            return TdrError.ErrorType.TDR_NO_ERROR;
        }

        public string getVisualBuf() { return visualBuf.ToString(); }
    }
}
