using System.IO;
using UnityEngine;

/// <summary>
/// Expansion (OBB) files for a store install. The folder exists only where the store has placed
/// one; without it there is nothing to check and the splash starts at once.
/// </summary>
public class GooglePlayDownloader
{
    public static string GetExpansionFilePath()
    {
        string path = Path.Combine(Application.persistentDataPath, "obb");
        return Directory.Exists(path) ? path : null;
    }

    public static string GetMainOBBPath(string expansionPath)
    {
        string[] files = Directory.GetFiles(expansionPath, "main.*.obb");
        return files.Length > 0 ? files[0] : null;
    }

    /// <summary>
    /// The download itself is the store's; it reports back through ObbLoaderOver on the splash.
    /// </summary>
    public static void FetchOBB()
    {
        UnityMiddleWare.Log("expansion file missing, waiting for the store download");
    }
}
