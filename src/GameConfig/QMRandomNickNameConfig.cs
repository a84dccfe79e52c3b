using System;

namespace GameConfig
{
    /// <summary>One pair of parts of a random nick name.</summary>
    public class QMRandomNickNameConfig : QMConfigRecord
    {
        public Byte[] szNamePartOne = new Byte[64];
        public Byte[] szNamePartTwo = new Byte[64];
    }
}
