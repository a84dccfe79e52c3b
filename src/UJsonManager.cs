namespace UJSON
{
    /// <summary>
    /// Client settings read from JSON. The level names are not in the repository: each member returns
    /// a stable key made from its own name.
    /// </summary>
    public class UJsonManager
    {
        public static readonly UJsonManager Instance = new UJsonManager();

        public string GetInitLevelName()
        {
            return "UJsonManager.GetInitLevelName";
        }
    }
}
