using System.Reflection;
using App.Smithy;
using Strings;
using Traps;
using UnityEngine;

/// <summary>
/// MainScene Script, the Main Scene Background can be dynamically configured
/// when game is starting
/// </summary>
[Obfuscation(Exclude = true)]
public class MainSceneEditorStarter : MonoBehaviour
{
    private bool hasShow = false;

    /// <summary>
    /// Resets resources and builds the scene with no root script for the configured background.
    /// </summary>
    void Awake()
    {
        ResourceManager.Instance().Reinitialize();
        MainSceneManager.GetInstance().InitializeScene(null);
    }

    void Update()
    {
        // Shows the child once, on the first frame after resources finish initializing.
        if (ResourceManager.Instance().IsInitOver() && hasShow == false)
        {
            hasShow = true;
            transform.FindChild(EncodedStringCache.GetString1414()).gameObject.SetActive(true);
        }
    }
}
