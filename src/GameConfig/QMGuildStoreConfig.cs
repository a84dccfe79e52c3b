using System;

namespace GameConfig
{
    /// <summary>One goods slot of the guild shop.</summary>
    public class QMGuildStoreConfig : QMConfigRecord
    {
        public Int32 iItemIndex;
    }
}
