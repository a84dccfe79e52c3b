using System;

namespace GameConfig
{
    /// <summary>One soul pool of an extract-soul row: the pool id and its rate.</summary>
    public class QMSoulPoolConfig : QMConfigRecord
    {
        public Int32 iPoolId;
        public Int32 iRate;
    }
}
