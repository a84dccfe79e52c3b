using System;

namespace GameConfig
{
    /// <summary>One stop of the hero journey map: its index, type, map and position.</summary>
    public class QMHeroJourneyConfig : QMConfigRecord
    {
        public Int32 iCrossIndex;
        public Int32 iCrossType;
        public Byte[] szMapName = new Byte[64];
        public Single fXPos;
        public Single fYPos;
    }
}
