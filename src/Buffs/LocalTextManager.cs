/// <summary>
/// Local texts looked up by message id. The texts are not in the repository: the id itself is returned as the key.
/// </summary>
public class LocalTextManager
{
    public static readonly LocalTextManager Instance = new LocalTextManager();

    public string GetLocalText(string id)
    {
        return id;
    }
}
