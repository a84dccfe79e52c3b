using System;

namespace GameConfig
{
    /// <summary>The alchemy earnings of one player level.</summary>
    public class QMAlchemyEarningsConfig : QMConfigRecord
    {
        public Int32 iPlayer_level;
        public Int32 iEanring_gold;
    }
}
