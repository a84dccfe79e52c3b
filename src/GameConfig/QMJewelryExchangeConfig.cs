/*
 * Six Int32 fields, 24 bytes: an id, type and count given, then an id, type and count received.
 */
using System;

namespace GameConfig
{
    /// <summary>The jewelry exchange settings.</summary>
    public class QMJewelryExchangeConfig : QMConfigRecord
    {
        public Int32 iExchangeID;
        public Int32 iExchangeType;
        public Int32 iExchangeCount;
        public Int32 iExchangEDID;
        public Int32 iExchangEDType;
        public Int32 iExchangEDCount;
    }
}
