/// <summary>
/// A config manager whose loaded data can be checked for changes made after loading.
/// </summary>
public interface ConfGenuineInterface
{
    bool CheckGenuine();
}
