// Loads what the new-role intro needs; the login starts it when the account has no role yet.
public class LoadingIntroResource
{
    public static readonly LoadingIntroResource Instance = new LoadingIntroResource();

    public void StartLoad()
    {
        Traps.ResourceManager.Instance().ReloadPersistentResources();
    }
}
