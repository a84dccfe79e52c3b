using System;

namespace GameConfig
{
    /// <summary>One posy type: its sort order, limit and attribute name.</summary>
    public class QMPosyTypeConfig : QMConfigRecord
    {
        public Int32 iPosytype;
        public Int32 iSortid;
        public Int32 iLimitcount;
        public Int32 iAttributeNameID;
    }
}
