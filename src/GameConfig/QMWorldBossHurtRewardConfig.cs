using System;

namespace GameConfig
{
    /// <summary>The world boss reward of one reward type.</summary>
    public class QMWorldBossHurtRewardConfig : QMConfigRecord
    {
        public Int32 iRewardType;
        public WorldBossAward[] astAward = new WorldBossAward[10];

        public QMWorldBossHurtRewardConfig()
        {
            for (int i = 0; i < astAward.Length; i++) astAward[i] = new WorldBossAward();
        }
    }
}
