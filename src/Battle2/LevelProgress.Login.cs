namespace Battle2
{
    // Sweep counters the zone login fills in.
    public partial class LevelProgress
    {
        private int m_add_sweep_times;
        private int m_next_sweep_time;
        private int m_daily_clear_cd_times;

        public void SetAddSweepTimes(int times) { m_add_sweep_times = times; }

        public void SetNextSweepTime(int time) { m_next_sweep_time = time; }

        public void SetDailyClearCdTimes(int times) { m_daily_clear_cd_times = times; }

        // Seconds left before the cross group can be fought again (the sweep cooldown).
        public int GetSweepCooldown(int crossGroupId) { return System.Math.Max(0, m_next_sweep_time - Display.GameUtility.GetServerTimestamp()); }
    }
}
