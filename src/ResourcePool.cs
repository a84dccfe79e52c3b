/*
 * Pools clones of prefabs by source name in a static map, where each name owns one
 * AutoClonedObject built from a GameObject already cached in Traps.ResourceManager. A holder
 * GameObject is created on first use and kept across scene loads, and its Transform is handed to
 * every pool. AddResource creates a pool on the first call for a name and, on later calls, asks
 * that pool for another clone. GetResource and ReleaseResource only forward to the pool found by
 * name.
 */
using UnityEngine;
using System.Collections.Generic;

[System.Reflection.ObfuscationAttribute(Exclude = true)]
public class ResourcePool : MonoBehaviour
{
    /// <summary>
    ///  ResourcePool的Transform
    /// </summary>
    private Transform m_trans;

    /// <summary>
    /// ResourcePool实例对象
    /// </summary>
    private static ResourcePool m_instance = null;
    
    /// <summary>
    /// 单例构造方案
    /// </summary>
    public static ResourcePool Instance
    {
        get
        {
            // The first access builds the holder, marks it DontDestroyOnLoad so it survives scene
            // changes, and attaches this component to it.
            if (null == m_instance) 
            {
                GameObject reource_pool_go = UnityMiddleWare.AddGameObject("ResourcePool");
                GameObject.DontDestroyOnLoad(reource_pool_go);
                
                m_instance = reource_pool_go.AddComponent<ResourcePool>();
                m_instance.m_trans = reource_pool_go.transform;
                
                // Moves the holder 10000 units along x, away from the scene origin.
                m_instance.m_trans.localPosition = new Vector3(10000.0f, 0.0f, 0.0f);
                // Init empties the static map after m_trans is set. AddResource reads
                // Instance.Trans before calling Add, so a pool added during the first access is
                // not wiped.
                Init();
            }
            return m_instance;
        }
    }
    
    /// <summary>
    /// 初始化一些配置项
    /// </summary>
    static void Init()
    {  
        m_resource_pool.Clear();
    }
    
    /// <summary>
    /// 返回ResourcePool的Transform
    /// </summary>
    public Transform Trans
    {
        get
        { 
            return m_trans;
        }
    }

    /// <summary>
    /// 资源池数据存放 GameObject Name,GameObject<para></para>
    /// </summary>
    private static Dictionary<string, AutoClonedObject> m_resource_pool = new Dictionary<string, AutoClonedObject>();
    
    /// <summary>
    /// try to find resource
    /// </summary>
    /// <param name="name"></param>
    /// <returns></returns>
    public static bool HasResource(string name)
    {
        //通过key查找该物体,可以根据需求按倜优化策略,这里只是一个范例
        if (m_resource_pool.ContainsKey(name))
        {
            return true;
        }
        return false;        
    }
    
    public static GameObject GetResource(string name)
    {        
        
        // Returns null for an empty or unregistered name; otherwise the named pool hands out one
        // of its objects.
        AutoClonedObject obj = GetAutoClonedResource(name);
        if (obj != null)
        {
            return obj.AcquireObject();
        }        
        return null;        
    }
    
    /// <summary>
    /// release the clone object makesure that the object is instantiated by AddObject\GetObject api
    /// This API just hide the object and reset transform.
    /// </summary>
    /// <param name="name"> the source object name</param>
    public static void ReleaseResource(string name, GameObject release_obj)
    {
        // The name is the source resource name the pool was registered under, not the clone's
        // name. An unknown name logs an error, and the object is left as it is.
        AutoClonedObject obj = GetAutoClonedResource(name);
        if (obj != null)
        {
            obj.ReleaseObject(release_obj);
        }
    }
    
    public static AutoClonedObject GetAutoClonedResource(string name)
    {
        // Null or empty names return null without logging; only a non-empty unknown name logs an
        // error.
        if (!string.IsNullOrEmpty(name))
        {            
            if (HasResource(name))
            {
                return m_resource_pool[name];
            }
            else
            {
                UnityMiddleWare.LogError("ResourcePool Error: does not exist in ResourcePool! Name:" + name);            
            }
        }
        return null;        
    }

    public static void AddResource(string name)
    {
        if (!string.IsNullOrEmpty(name))
        {
            if (!HasResource(name))
            {
                // The asset must already be in ResourceManager's per-scene pool. Its GetResource
                // also refreshes the entry's revision time and loads animation data onto prefabs
                // carrying a BoneAnimation.
                object res_data = Traps.ResourceManager.Instance().GetResource(name);
                if(res_data != null)
                {
                    GameObject go = res_data as GameObject;
                    if (go != null)
                    {
                        AutoClonedObject obj = new AutoClonedObject(name, go, Instance.Trans);
                        m_resource_pool.Add(name, obj);
                    }
                    else
                    {
                        UnityMiddleWare.LogError("ResourcePool Error: load target source error![" + name + "]Type:" + res_data.GetType() + ".It should be gameobject");
                    }
                }
                else
                {
                    UnityMiddleWare.LogError("ResourcePool: not find game object from AssetManager! Name:" + name);
                }
            }
            else
            {
                // A repeated call for a known name grows the existing pool instead of failing.
                AutoClonedObject obj = GetAutoClonedResource(name);
                if (obj != null)
                { 
                    obj.AddCloneObject();
                }                
            }
        }
    }
    
    public void Clear()
    {
        // Empties the static map, then destroys the holder GameObject this component sits on.
        m_resource_pool.Clear();
        Object.Destroy(gameObject);
    }
}
