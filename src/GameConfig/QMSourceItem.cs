using System;

namespace GameConfig
{
    /// <summary>Where an item can be got: the source type and its comma-separated ids.</summary>
    public class QMSourceItem : QMConfigRecord
    {
        public Int32 iType;
        public Byte[] szParam = new Byte[128];
    }
}
