using System;

namespace GameConfig
{
    /// <summary>The world boss monster attributes of one monster.</summary>
    public class QMWorldBossAttributeConfig : QMConfigRecord
    {
        public Int32 iMonsterID;
        public Byte[] szMonsterEffect = new Byte[64];
    }
}
