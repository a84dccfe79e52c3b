/*
 * Static wrappers over engine calls: logging, quitting, random ranges, creating and cloning
 * objects, walking a hierarchy, converting coordinates and checking camera depths. The class keeps
 * no state of its own; each method hands straight to the engine, so its results follow the
 * engine's rules.
 */
using UnityEngine;

// The program's thin layer over the engine calls that many parts share.
public static class UnityMiddleWare
{
    public static void Init()
    {
        // Only reads the property and discards the value, so whatever its getter does on first
        // access is the whole effect.
        _ = CoroutineDriver.Instance;
    }

    public static void Log(object message) { Debug.Log(message); }

    public static void LogWarning(object message) { Debug.LogWarning(message); }

    public static void LogError(object message) { Debug.LogError(message); }

    /// <summary>
    /// Application.Quit is ignored when running in the editor.
    /// </summary>
    public static void ForceExit() { Application.Quit(); }

    /// <summary>
    /// The request starts when the WWW is constructed; the caller yields on it or polls isDone.
    /// </summary>
    public static WWW OpenURL(string url) { return new WWW(url); }

    /// <summary>
    /// The int range excludes max, so Random(0, 3) gives 0, 1 or 2; the float overload below
    /// includes both ends.
    /// </summary>
    public static int Random(int min, int max) { return UnityEngine.Random.Range(min, max); }

    public static float Random(float min, float max) { return UnityEngine.Random.Range(min, max); }

    public static GameObject InstantiateGameObject(Object original)
    {
        // When original is a component, the clone is that component on a new GameObject, so its
        // gameObject is returned; a GameObject passes through the second cast, and any other asset
        // yields null.
        Object clone = Object.Instantiate(original);
        Component component = clone as Component;
        return component != null ? component.gameObject : clone as GameObject;
    }

    public static GameObject AddGameObject(string name)
    {
        return new GameObject(name);
    }

    public static GameObject AddGameObject(string name, Transform parent)
    {
        GameObject go = new GameObject(name);
        // Setting parent this way keeps the new object's world position.
        go.transform.parent = parent;
        return go;
    }

    public static T AddOnlyComponent<T>(GameObject go) where T : Component
    {
        // Reusing an existing component means repeated calls never stack a second T.
        T component = go.GetComponent<T>();
        return component != null ? component : go.AddComponent<T>();
    }

    public static T GetComponentInChildren<T>(GameObject go, bool includeInactive) where T : Component
    {
        // The search includes go itself and fills a whole array just to take its first entry; with
        // no match it returns null.
        T[] components = go.GetComponentsInChildren<T>(includeInactive);
        return components.Length > 0 ? components[0] : null;
    }

    public static void DestroyAllChild(Transform parent)
    {
        foreach (Transform child in parent)
        {
            // Destroy takes effect at the end of the frame, so children stay in the transform
            // while the loop walks it.
            Object.Destroy(child.gameObject);
        }
    }

    public static void SetLayerRecursively(GameObject go, string layerName)
    {
        // layerName must name a defined layer, since NameToLayer answers -1 for an unknown name.
        go.layer = LayerMask.NameToLayer(layerName);
        foreach (Transform child in go.transform)
        {
            // Recursion goes as deep as the hierarchy does.
            SetLayerRecursively(child.gameObject, layerName);
        }
    }

    public static Vector3 WorldToLocalPoint(Transform trans, Vector3 world_pos) { return trans.InverseTransformPoint(world_pos); }

    public static Vector3 LocalToWorldPoint(Transform trans, Vector3 local_pos) { return trans.TransformPoint(local_pos); }

    public static Vector3 ScreenToWorldPoint(Camera camera, Vector3 screen_pos) { return camera.ScreenToWorldPoint(screen_pos); }

    public static Vector3 WorldToScreenPoint(Camera camera, Vector3 world_pos) { return camera.WorldToScreenPoint(world_pos); }

    public static float MaxDepthOfCameras()
    {
        // With no enabled cameras the loop never runs and float.MinValue comes back.
        float max_depth = float.MinValue;
        foreach (Camera camera in Camera.allCameras)
        {
            max_depth = Mathf.Max(max_depth, camera.depth);
        }
        return max_depth;
    }

    // True when the camera is the only one at the greatest depth.
    public static bool IsCameraDepthMaxOnly(Camera camera)
    {
        foreach (Camera other in Camera.allCameras)
        {
            // Ties fail: with depths 1 and 1 both cameras get false, while depths 0 and 1 give
            // true for the camera at 1.
            if (other != camera && other.depth >= camera.depth)
            {
                return false;
            }
        }
        return true;
    }
}
