// Stands in for tsf4g_tdr_csharp.TdrBufUtil of the TDR runtime: prints "name: value" lines into a TdrVisualBuf,
// each indented by indent spaces and ended by the separator.
using System;

namespace tsf4g_tdr_csharp
{
    public class TdrBufUtil
    {
        private static TdrError.ErrorType printIndent(ref TdrVisualBuf buf, int indent)
        {
            return buf.sprintf("{0}", new string(' ', Math.Max(0, indent)));
        }

        public static TdrError.ErrorType printVariable(ref TdrVisualBuf buf, int indent, char separator,
            string variable, string format, params object[] args)
        {
            printIndent(ref buf, indent);
            buf.sprintf("{0}: ", variable);
            buf.sprintf(format, args);
            return buf.sprintf("{0}", separator);
        }

        /// Prints the heading of one element of an array of structs: "name[index]", then the separator if asked.
        public static TdrError.ErrorType printVariable(ref TdrVisualBuf buf, int indent, char separator,
            string variable, int arrIdx, bool withSep)
        {
            printIndent(ref buf, indent);
            buf.sprintf("{0}[{1}]", variable, arrIdx);
            return withSep ? buf.sprintf("{0}", separator) : TdrError.ErrorType.TDR_NO_ERROR;
        }

        /// Prints the heading of an array of simple values; the caller prints the values and the separator.
        public static TdrError.ErrorType printArray(ref TdrVisualBuf buf, int indent, char separator,
            string variable, long arrCount)
        {
            printIndent(ref buf, indent);
            return buf.sprintf("{0}[{1}]: ", variable, arrCount);
        }

        public static TdrError.ErrorType printString(ref TdrVisualBuf buf, int indent, char separator,
            string variable, byte[] str)
        {
            printIndent(ref buf, indent);
            string text = System.Text.Encoding.UTF8.GetString(str, 0, TdrTypeUtil.cstrlen(str));
            return buf.sprintf("{0}: {1}{2}", variable, text, separator);
        }
    }
}
