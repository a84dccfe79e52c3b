using System;

namespace GameConfig
{
    /// <summary>One aptitude reward of a hero reward bank row: the aptitude type and its value.</summary>
    public class QMHeroAptitudeConfig : QMConfigRecord
    {
        public Int32 iAptitudeType;
        public Int32 iValue;
    }
}
