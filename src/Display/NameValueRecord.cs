/*
 * Plain holder that pairs a uint id with a string label, exposed through same-named getter and
 * setter method overloads rather than properties.
 */
namespace Display
{
    public class NameValueRecord
    {
        public NameValueRecord()
        {
        }

        private uint m_id;

        public uint Id() { return m_id; }

        public void Id(uint value) { m_id = value; }

        private string m_label;

        public string Label() { return m_label; }

        public void Label(string value) { m_label = value; }
    }
}
