namespace Display
{
    /// <summary>
    /// Pairs an unsigned id with a label string.
    /// </summary>
    public class NameValueRecord
    {
        public NameValueRecord()
        {
        }

        public uint Id { get; set; }

        public string Label { get; set; }
    }
}
