/*
 * Loading screen shown after login. It waits until ResourceManager reports initialization over,
 * asks MainSceneManager to load the main scene objects, then waits a quarter second once that
 * callback fires and switches scenes. Two flags keep each stage to a single run while Update polls
 * every frame.
 */
using App.Smithy;
using Traps;
using Display;
using System.Collections;
using UnityEngine;

[System.Reflection.Obfuscation(Exclude = true)]
public class LoginLoadingScript : MonoBehaviour
{
    private bool m_start_load_main_scene = false;
    private bool m_load_main_scene_over = false;

    void Awake()
    {
        BgmPlayer.Instance.Pause();
    }


    void Start()
    {
        RootUIManager.Instance.ReleaseReloginScreen();
               
        // All resources are cleared first. If initialization is already over, loading starts here;
        // otherwise Update starts it later.
        ResourceManager.Instance().ClearAllResources();
        if (ResourceManager.Instance().IsInitOver())
        {
            LoadMainScene();
        }
        RootUIManager.Instance.HideGameGuide();
    }

    void Update()
    {
        if (!m_start_load_main_scene && ResourceManager.Instance().IsInitOver())
        {
            LoadMainScene();
        }
    }

    protected void LoadMainScene()
    {
        // Set before the null check, so a missing MainSceneManager is logged once and not retried
        // every frame.
        m_start_load_main_scene = true;
        if (MainSceneManager.GetInstance() != null)
        {
            MainSceneManager.GetInstance().LoadMainScene(LoadObjectsOver);
        }
        else
        {
            UnityMiddleWare.LogError(Strings.EncodedStringCache.wT());
        }
    }

    void LoadObjectsOver()
    {
        // Unity's overloaded null check is true once this component has been destroyed, so a late
        // callback does not start a coroutine on it.
        if (this != null && !m_load_main_scene_over)
        {
            m_load_main_scene_over = true;
            StartCoroutine(LoadOver());
        }
    }
    /// <summary>
    /// 加载完一切
    /// </summary>
    protected IEnumerator LoadOver()
    {
        // 等待所需的资源初始化完
        yield return new WaitForSeconds(0.25f);
        LoadOverEvent();
    }
    /// <summary>
    /// 换到主场景
    /// </summary>
    protected void LoadOverEvent()
    {
        GameUtility.LoadSceneAndUnload(Strings.EncodedStringCache.Ob());
    }
}
