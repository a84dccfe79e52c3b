using System;

namespace GameConfig
{
    /// <summary>One guild flag: its id and picture name.</summary>
    public class QMGuildFlagConfig : QMConfigRecord
    {
        public Int32 iFlagID;
        public Byte[] szFlagPicName = new Byte[64];
    }
}
