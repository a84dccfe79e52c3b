/*
 * Holds one price tier as two Int32 fields, which QMConfigRecord reads in declaration order.
 */
using System;

namespace GameConfig
{
    /// <summary>One alchemy price tier.</summary>
    public class QMAlchemyExpendConfig : QMConfigRecord
    {
        public Int32 iStart_num;
        public Int32 iAlchemy_price;
    }
}
