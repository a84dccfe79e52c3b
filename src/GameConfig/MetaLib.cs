namespace GameConfig
{
    /// <summary>
    /// Static accessors return fixed metadata constants and hold no state, so every call yields the
    /// same value.
    /// </summary>
    public class MetaLib
    {
        public static int getVersion()
        {
            return 1;
        }
        public static string getName()
        {
            return "GameConfig";
        }
        /// <summary>
        /// Fixed string, not computed at run time.
        /// </summary>
        public static string getMd5Sum()
        {
            return "6df3d62cfa37de3bd72df502a12db692";
        }
        public static string getTdrVersion()
        {
            return "2.5.4, build at 20120428";
        }
    }

}
