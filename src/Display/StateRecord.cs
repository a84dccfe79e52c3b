/*
 * A plain data holder whose values start at false and 0, since the empty constructor sets nothing.
 */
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

        private bool m_flag;

        public bool Flag() { return m_flag; }

        public void Flag(bool value) { m_flag = value; }

        /// <summary>
        /// Unlike the other two values, this one is an auto-property rather than a get and set
        /// method pair.
        /// </summary>
        public uint FirstCounter { get; set; }

        private uint m_second_counter;

        public uint SecondCounter() { return m_second_counter; }

        public void SecondCounter(uint value) { m_second_counter = value; }
    }
}
