/*
 * Graver level row. szIcon is a zero-terminated name that load reads as all 64 bytes of the table.
 */
using System;

namespace GameConfig
{
    /// <summary>One graver level.</summary>
    public class QMGraverConfig : QMConfigRecord
    {
        public Int32 iGraverlv;
        public Int32 iQuality;
        public Byte[] szIcon = new Byte[64];
        public Int32 iGraverTextId;
        public Int32 iGravecosttype;
        public Int32 iGraveprice;
    }
}
