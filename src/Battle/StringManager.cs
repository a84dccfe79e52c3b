/// <summary>
/// Texts looked up by their numeric id (reached as Singleton&lt;StringManager&gt;.Instance). The texts are not in the repository: the id itself is returned as the key.
/// </summary>
public class StringManager
{
    public string GetString(string id)
    {
        return id;
    }
}
