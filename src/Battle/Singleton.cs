/// <summary>
/// One shared instance of T, made on first use.
/// </summary>
public static class Singleton<T> where T : new()
{
    private static T s_instance;

    public static T Instance
    {
        get
        {
            if (s_instance == null)
            {
                s_instance = new T();
            }
            return s_instance;
        }
    }
}
