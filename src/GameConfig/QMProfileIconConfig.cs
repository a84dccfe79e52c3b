using System;

namespace GameConfig
{
    /// <summary>One profile icon and how it is unlocked.</summary>
    public class QMProfileIconConfig : QMConfigRecord
    {
        public Int32 iIconID;
        public Byte[] szIconName = new Byte[64];
        public Int32 iUnlockType;
        public Int32 iUnlockParamOne;
    }
}
