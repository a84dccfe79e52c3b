namespace Display
{
    // One piece of a picture label: a resource name (Tier.Empty) or a number drawn in the given tier.
    public class PicTextItem
    {
        public string name;
        public Tier type;

        public PicTextItem(string name) : this(name, Tier.Empty) { }

        public PicTextItem(string name, Tier type)
        {
            this.name = name;
            this.type = type;
        }
    }
}
