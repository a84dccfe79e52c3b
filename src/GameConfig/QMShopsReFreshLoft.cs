using System;

namespace GameConfig
{
    /// <summary>One refresh price tier of a shop.</summary>
    public class QMShopsReFreshLoft : QMConfigRecord
    {
        public Int32 iTimesMin;
        public Int32 iTimesMax;
        public Int32 iCount;
    }
}
