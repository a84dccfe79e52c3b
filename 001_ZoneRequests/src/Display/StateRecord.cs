namespace Display
{
    /// <summary>
    /// Holds a flag and two unsigned counters.
    /// </summary>
    public class StateRecord
    {
        public StateRecord()
        {
        }

        public bool Flag { get; set; }

        public uint FirstCounter { get; set; }

        public uint SecondCounter { get; set; }
    }
}
