/*
 * Caches loaded Unity assets by name in three maps: persistent entries for the DelayedBundle and
 * DelayedRawBundle types, a per-scene pool for every other type, and raw AssetBundles.
 * LoadResources turns requests into items for ResourceLoadBehaviour and starts it; it also adds
 * the texture atlases that SmoothMoves animations depend on according to the ResourceRelation.
 * AddResource and AddAssetBundle store what arrives. Reinitialize runs startup as a callback
 * chain: clear the caches, load the two relation assets, then the shared bundles, then set the
 * init flag. Each pooled entry carries a revision time in seconds, refreshed on every read, and
 * UnloadOldestResource uses it to pick the least recently used entry.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using SmoothMoves;
using System.Xml.Linq;
using System.Xml.XPath;
using Display;
using Strings;

namespace Traps
{
    /// <summary>
    /// Pairs a cached asset with its type, name and revision time; entries built without an asset
    /// act only as load requests.
    /// </summary>
    public class ResourceEntry
    {
        private UnityEngine.Object m_object;

        private ResourceType m_res_type;
        private string m_res_name;
        private int m_revision;

        public ResourceEntry(ResourceType res_type, string res_name)
        {
            // Request-only form: the object stays null and the revision stays 0.
            SetResourceType(res_type);
            SetResourceName(res_name);
            m_object = null;
        }
        public ResourceEntry(ResourceType res_type, string res_name, UnityEngine.Object asset_object)
        {
            SetResourceType(res_type);
            SetResourceName(res_name);
            m_object = asset_object;
            // Stamped with the current time, so a fresh entry counts as the most recently used.
            SetRevision(GameUtility.GetNowSeconds());
        }

        public ResourceType GetResourceType()
        {
            return m_res_type;
        }

        private void SetResourceType(ResourceType value)
        {
            m_res_type = value;
        }

        public string GetResourceName()
        {
            return m_res_name;
        }

        private void SetResourceName(string value)
        {
            m_res_name = value;
        }

        public int GetRevision()
        {
            return m_revision;
        }

        public void SetRevision(int revision)
        {
            m_revision = revision;
        }

        public UnityEngine.Object GetUnityObject()
        {
            return m_object;
        }
        // check object is GameObject && correct script
        public bool HasBoneAnimation()
        {
            // The type test comes first, so the component search runs only for the three
            // SmoothMoves animation types; every other type returns false.
            if (GetResourceType() == ResourceType.SmAnimation ||
				GetResourceType() == ResourceType.SmAnimationLite ||
				GetResourceType() == ResourceType.SmAnimationBundle)
            {
                GameObject go = m_object as GameObject;
                BoneAnimation bone_anim = UnityMiddleWare.GetComponentInChildren<BoneAnimation>(go, true);
                if (bone_anim != null)
                {
                    return true;
                }                
            }
            return false;
        }
    }

    public class ResourceManager
    {
        private const int MIN_AVAILABLE_MEMORY = 0;
        public const string SoldierRelationKey = "soldier_relation";//内置资源包
        public const string EffectRelationKey = "effect_relation";//内置资源包
        /// <summary>
        /// Stays false from Reinitialize until LoadPersistentResOver, the last step of the startup
        /// chain, runs; IsInitOver exposes it.
        /// </summary>
        private bool m_init_over = false;
        private ResourceRelation m_res_relation;
        /// <summary>
        /// Keyed by resource name; AddResource treats a duplicate key in either map as fatal and
        /// calls ForceExit.
        /// </summary>
        private Dictionary<string, ResourceEntry> m_persistent_res = new Dictionary<string, ResourceEntry>(); // 永久资源
        private Dictionary<string, ResourceEntry> m_resource_pool = new Dictionary<string, ResourceEntry>(); // 临时资源
        private Dictionary<string, AssetBundle> m_assetbundle_pool = new Dictionary<string, AssetBundle>(); // assetbundle 列表
        private ResourceManager() { }

        /// <summary>
        /// Created once when the class is first used; the private constructor leaves Instance() as
        /// the only access.
        /// </summary>
        static private ResourceManager m_instace = new ResourceManager();
        static public ResourceManager Instance() { return m_instace; }

        /// <summary>
        /// 初始化持久资源加载器
        /// </summary>
        public void Reinitialize()
        {            
            // Startup restarts from scratch: the flag drops before the pool and bundles are freed
            // and the persistent chain is reloaded.
            m_init_over = false;
            ClearAllResources();
            
            ReloadPersistentResources(); // 初始化assetbundle依赖关系
        }

        /// <summary>
        /// 清除所有缓存资源，在一个场景加载开始之前
        /// </summary>
        public void ClearAllResources()
        {
            foreach (ResourceEntry res_pair in m_resource_pool.Values)
            {
                if (res_pair != null)
                {
                    // DestroyImmediate with true allows destroying asset objects, not only scene
                    // instances; persistent entries are not touched here.
                    UnityEngine.Object.DestroyImmediate(res_pair.GetUnityObject(), true); 
                }
            }
            m_resource_pool.Clear();
            foreach (AssetBundle assetbundle in m_assetbundle_pool.Values)
            {
                // Unload(true) also unloads objects already loaded from each bundle.
                assetbundle.Unload(true);
            }
            m_assetbundle_pool.Clear();
            ResourceLoadBehaviour.Instance.ClearErrorAsset();
        }

        public void KeepOnlyResources(List<string> load_names)
        {
            // Unlike the List<ResourceEntry> overload, the named resources are the ones released:
            // the screens pass the names they loaded themselves.
            UnloadResources(load_names);
        }

        /// <summary>
        /// 释放当前加载资源列表之外的资源
        /// </summary>
        /// <param name="load_list"></param>
        public void KeepOnlyResources(List<ResourceEntry> load_list)
        {
            // Builds the keep list from the requested entries and the atlases their animations
            // depend on, then frees every pooled key that is not matched. A match needs both name
            // and type to agree, so a name cached under another type logs the conflict and is
            // still freed.
            List<ResourceEntry> list_atlas = CollectDependAtlas(load_list);
            list_atlas.AddRange(load_list);

            List<string> unload_keys = new List<string>(m_resource_pool.Keys);
            for (int i = 0; i < list_atlas.Count; i++)
            {
                ResourceEntry pair = list_atlas[i];
                string res_name = pair.GetResourceName();
                if (m_resource_pool.ContainsKey(res_name))
                {
                    if (m_resource_pool[res_name].GetResourceType() == pair.GetResourceType())
                    {
                        // Removing a name that is no longer in unload_keys does nothing, so
                        // duplicate atlas requests need no special handling.
                        unload_keys.Remove(res_name);

                        // simple时候特殊处理
                        if (m_resource_pool[res_name].HasBoneAnimation())
                        {
                            // Keeps the companion entry keyed by the resource name plus a fixed
                            // suffix, the same key RemoveCacheResource drops alongside a bone
                            // animation.
                            unload_keys.Remove(res_name + EncodedStringCache.GetString2549());
                        }
                    }
                    else
                    {
                        UnityMiddleWare.LogError("Same Asset's Facility Type are conflict!\n" + res_name 
							+ "\t Resource type:" + m_resource_pool[res_name].GetResourceType()
							+ "\t Load type:" + pair.GetResourceType());
                    }                    
                }
            }

            for (int i = 0; i < unload_keys.Count; i++)
            {
                // Frees each entry without calling Resources.UnloadUnusedAssets, unlike
                // UnloadResources.
                RemoveCacheResource(unload_keys[i]);
            }
        }

        /// <summary>
        /// 收集依赖图集数据
        /// </summary>
        /// <param name="res_list"></param>
        /// <returns></returns>
        private List<ResourceEntry> CollectDependAtlas(List<ResourceEntry> res_list)
        {
            // Each dependency of a SmoothMoves animation becomes a TextureAtlasBundle request. The
            // list keeps duplicates when animations share an atlas, and other types add nothing.
            List<ResourceEntry> list_atlas = new List<ResourceEntry>();
            for (int i = 0; i < res_list.Count; i++)
            {
                ResourceEntry pair = res_list[i];
                if (pair.GetResourceType() == ResourceType.SmAnimation || pair.GetResourceType() == ResourceType.SmAnimationBundle 
					|| pair.GetResourceType() == ResourceType.SmAnimationLite)
                {
                    string res_name = pair.GetResourceName();
                    List<string> depend_res_list = GetResRelation().GetDepends(res_name);
                    for (int j = 0; j < depend_res_list.Count; j++)
                    {
                        ResourceEntry atlas_pair = new ResourceEntry(ResourceType.TextureAtlasBundle, depend_res_list[j]);
                        list_atlas.Add(atlas_pair);
                    }
                }
            }
            return list_atlas;
        }

        /// <summary>
        /// 收集依赖图集数据
        /// </summary>
        /// <param name="res_list"></param>
        /// <returns></returns>
        private HashSet<string> CollectDependAtlasName(List<ResourceEntry> res_list)
        {
            // Same walk as CollectDependAtlas, but the set keeps only names and drops duplicates.
            HashSet<string> list_atlas = new HashSet<string>();
            for (int i = 0; i < res_list.Count; i++)
            {
                ResourceEntry pair = res_list[i];
                if (pair.GetResourceType() == ResourceType.SmAnimation || pair.GetResourceType() == ResourceType.SmAnimationBundle 
					|| pair.GetResourceType() == ResourceType.SmAnimationLite)
                {
                    List<string> depend_res_list = GetResRelation().GetDepends(pair.GetResourceName());
                    for (int j = 0; j < depend_res_list.Count; j++)
                    {
                        list_atlas.Add(depend_res_list[j]);
                    }
                }
            }
            return list_atlas;
        }

        /// <summary>
        /// 初始化持续性资源
        /// </summary>
        private void InitPersistentRes()
        {
            List<ResourceEntry> load_list = new List<ResourceEntry>();
            ResourceEntry relation_pair = new ResourceEntry(ResourceType.ResourceRelationData, EncodedStringCache.GetString1345());
            ResourceEntry assetbundle_res_relation_pair = new ResourceEntry(ResourceType.ResourceRelationData, EncodedStringCache.GetString1344());
            load_list.Add(relation_pair);
            load_list.Add(assetbundle_res_relation_pair);

            // Both entries are relation data, not animation types, so no atlas requests are added;
            // LoadResourceRelationOver runs when they finish.
            this.LoadResources(load_list, new LoadFinishDelegate(LoadResourceRelationOver));
        }

        public void ReloadPersistentResources()
        {
            // A new empty relation replaces any dependencies merged before, so relations must be
            // merged again after each reload.
            m_res_relation = ScriptableObject.CreateInstance<ResourceRelation>();
            m_res_relation.Init();

            foreach (ResourceEntry pair in m_persistent_res.Values)
            {
                if (pair != null)
                {
                    // Entries whose object is not an AssetBundle are dropped from the map without
                    // being unloaded.
                    AssetBundle bundle = pair.GetUnityObject() as AssetBundle;
                    if (bundle != null)
                    {
                        bundle.Unload(true);
                    }
                }
            }
            m_persistent_res.Clear();

            InitPersistentRes();
        }

        /// <summary>
        /// 资源关系资源加载结束处理
        /// </summary>
        /// <param name="res_names"></param>
        private void LoadResourceRelationOver(List<string> res_names)
        {
            List<ResourceEntry> load_list = new List<ResourceEntry>();
            ResourceEntry pair_rr = new ResourceEntry(ResourceType.DelayedRawBundle, EncodedStringCache.GetString2553());
            load_list.Add(pair_rr);
            
            // Shared names come from m_res_relation, which is empty after
            // ReloadPersistentResources unless MergeResourceRelation has run since. If it has not,
            // only the single raw bundle is requested.
            List<string> shared_res = m_res_relation.GetSharedRes();

            for (int i = 0; i < shared_res.Count; i++)
            {
                ResourceEntry pair = new ResourceEntry(ResourceType.DelayedBundle, shared_res[i]);
                load_list.Add(pair);
            }
            
            this.LoadResources(load_list, new LoadFinishDelegate(LoadPersistentResOver));
        }

        private void LoadPersistentResOver(List<string> res_names)
        {            
            m_init_over = true;
        }

        public bool IsInitOver()
        {
            return m_init_over;
        }

        public void RemoveLoadFinishCallback(LoadFinishDelegate load_finish_func)
        {
            // Does nothing when IsExistResourceLoad reports no loader.
            if (ResourceLoadBehaviour.IsExistResourceLoad())
            {
                ResourceLoadBehaviour.Instance.RemoveLoadFinishDelegate(load_finish_func);
            }
        }

        public void DestroyScreenResources(Type scene_type)
        {
			ResourceLoadBehaviour.Instance.ScreenDestroy(scene_type);
        }

        /// <summary>
        /// 资源压入加载器
        /// </summary>
        /// <param name="load_list"></param>
        /// <param name="load_finish_func"></param>
        public void LoadResources(List<ResourceEntry> load_list, LoadFinishDelegate load_finish_func)
        {
            if (load_list != null)
            {
                // Names of atlases that currently pooled animations depend on count as already
                // loaded. For example, if a pooled animation lists atlas "x", a request for "x"
                // goes to AddHaveLoadItem even when "x" is not itself in the pool.
                HashSet<string> pool_res_atlas = CollectDependAtlasName(new List<ResourceEntry>(m_resource_pool.Values)); // 当前已加载的全部图集名
                List<ResourceEntry> new_load_list = CollectDependAtlas(load_list); // 本次资源加载图集
                // Dependencies go ahead of the requested entries in the queue.
                new_load_list.AddRange(load_list);

                for (int i = 0; i < new_load_list.Count; i++)
                {
                    ResourceEntry pair = new_load_list[i];
                    // The trimmed name is used for lookup and queueing; a blank or whitespace-only
                    // name is logged and skipped.
                    string res_name = pair.GetResourceName().Trim();
                    if (!string.IsNullOrEmpty(res_name))
                    {
                        if (!HasResource(res_name) && !pool_res_atlas.Contains(res_name))//没加载过
                        {
                            string res_url = GetFullResourcePath(pair.GetResourceType(), res_name);
                            ResourceLoadBehaviour.Instance.AddLoadItem(pair.GetResourceType(), res_name, res_url);
                            UnityMiddleWare.Log(EncodedStringCache.GetString2554() + res_name + EncodedStringCache.GetString2555() + res_url);
                        }
                        else
                        {
                            ResourceLoadBehaviour.Instance.AddHaveLoadItem(res_name);
                        }
                    }
                    else
                    {
                        UnityMiddleWare.LogError("The asset is invalid\n");
                    }
                }
                // StartLoad runs even when every item was already loaded.
                ResourceLoadBehaviour.Instance.StartLoad(load_finish_func);
            }
            else
            {
                UnityMiddleWare.LogError("The Parameter is invalid!\n");
            }
        }

        /// <param name="assetbundle_name"></param>
        /// <param name="bundle"></param>
        public void AddAssetBundle(string assetbundle_name, AssetBundle bundle)
        {
            // A null or empty name, or a null bundle, is ignored without a log; a duplicate name
            // logs and keeps the first bundle.
            if (!string.IsNullOrEmpty(assetbundle_name) && (bundle != null))
            {
                if (m_assetbundle_pool.ContainsKey(assetbundle_name))
                {
                    UnityMiddleWare.LogError("The assetbundle has the be same name stored in pool\n! Name:" + assetbundle_name);
                }
                else
                {
                    m_assetbundle_pool.Add(assetbundle_name, bundle);
                }
            }
        }

        /// <summary>
        /// asset cached to queue
        /// </summary>
        /// <param name="res_type"></param>
        /// <param name="res_name"></param>
        /// <param name="asset"></param>
        public void AddResource(ResourceType res_type, string res_name, UnityEngine.Object asset)
        {
            if (asset != null)
            {
                ResourceEntry pair = new ResourceEntry(res_type, res_name, asset);
                // The two delayed bundle types go to the persistent map, which ClearAllResources
                // and KeepOnlyResources never touch; all other types go to the per-scene pool.
                if (res_type == ResourceType.DelayedBundle || res_type == ResourceType.DelayedRawBundle)
                {
                    if (!m_persistent_res.ContainsKey(res_name))
                    {
                        m_persistent_res.Add(res_name, pair);                        
                        UnityMiddleWare.Log("Store object to persistent pool! Asset:" + res_name);
                    }
                    else
                    {
                        UnityMiddleWare.LogError("Exist same key in persistent pool.Key:" + res_name);
                        UnityMiddleWare.ForceExit();
                    }
                }
                else
                {
                    if(asset is UnityEngine.GameObject)
                    {
                        // Runs before the duplicate check, so a GameObject is marked to survive
                        // scene loads even when its key is rejected.
                        UnityEngine.Object.DontDestroyOnLoad(asset);
                    }

                    if (!m_resource_pool.ContainsKey(res_name))
                    {
                        m_resource_pool.Add(res_name, pair);
                        UnityMiddleWare.Log("Store object to resource pool! Asset:" + res_name);
                    }
                    else
                    {
                        UnityMiddleWare.LogError("Exist same key in resouce pool Key:" + res_name);
                        UnityMiddleWare.ForceExit();
                    }
                }
            }
            else
            {
                // A null asset only produces a warning; nothing is stored.
                UnityMiddleWare.LogWarning("The object is null and cached failed! Type:" + res_type + " Key:" + res_name);
            }
        }    

        /// <summary>
        /// 释放指定类型中最久未使用的缓存
        /// </summary>
        public void UnloadOldestResourceOfType(ResourceType res_type)
        {
            ResourceEntry unload_pair = null;
			// Only entries of this type with a revision strictly below the current second are
			// candidates, and the smallest revision wins. For example, at time 120 with revisions
			// 100 and 90, the entry at 90 is unloaded. An entry read during the current second is
			// never chosen, and on a tie the first one found stays.
			float threshold = GameUtility.GetNowSeconds();
			float last_release_time = threshold;
            foreach (ResourceEntry pair in m_resource_pool.Values)
            {
                if (pair != null && pair.GetResourceType() == res_type
					&& pair.GetRevision() < last_release_time)
                {
					last_release_time = pair.GetRevision();
                    unload_pair = pair;
                }
            }

            if (unload_pair != null)
            {
                this.UnloadResource(unload_pair.GetResourceName());
            }
        }

        public void StopAllLoading()
        {
            ResourceLoadBehaviour.Instance.StopAllLoad();
        }

        /// <summary>
        /// 释放最久未使用的缓存
        /// </summary>
        public void UnloadOldestResource()
        {
            // Same least-recently-used pick as UnloadOldestResourceOfType, over entries of every
            // type.
            ResourceEntry unload_pair = null;
			float threshold = GameUtility.GetNowSeconds();
			float last_release_time = threshold;
            foreach (ResourceEntry pair in m_resource_pool.Values)
            {
                if (pair != null && pair.GetRevision() < last_release_time)
                {
					last_release_time = pair.GetRevision();
                    unload_pair = pair;
                }
            }

            if (unload_pair != null)
            {
                this.UnloadResource(unload_pair.GetResourceName());
            }
        }

        /// <summary>
        /// 资源释放
        /// </summary>
        private bool RemoveCacheResource(string resource_name)
        {
            // A raw bundle with the same name is unloaded first, independently of the pool entry.
            if (m_assetbundle_pool.ContainsKey(resource_name))
            {
                m_assetbundle_pool[resource_name].Unload(true);
                m_assetbundle_pool.Remove(resource_name);
            }
            
            // Returns true only when a pool entry existed, so a name found only among the raw
            // bundles returns false after its bundle is unloaded.
            if (HasResource(resource_name))
            {
                ResourceEntry unload_pair = m_resource_pool[resource_name];
                // Checked before DestroyImmediate, since HasBoneAnimation inspects the object.
                if (unload_pair.HasBoneAnimation())
                {
                    string simple_eff_name = resource_name + EncodedStringCache.GetString2549();
                    if (HasResource(simple_eff_name))
                    {
                        // The companion entry is only removed from the map, not destroyed.
                        m_resource_pool.Remove(simple_eff_name);
                    }
                }
                UnityEngine.Object.DestroyImmediate(unload_pair.GetUnityObject(), true);
                m_resource_pool.Remove(resource_name);
                return true;
            }
            return false;
        }

        /// <summary>
        /// 资源释放
        /// </summary>
        public void UnloadResource(string resource_name)
        {
            if (RemoveCacheResource(resource_name))
            {
                // Unused assets are swept only after something was actually removed.
                Resources.UnloadUnusedAssets();
            }
            else
            {
                UnityMiddleWare.LogWarning("The asset is not exist! can't destroy! Name:" + resource_name);
            }
        }

        /// <summary>
        /// 批量资源释放
        /// </summary>
        /// <param name="list"></param>
        public void UnloadResources(List<string> list)
        {
            if (list != null)
            {
                // Unknown names are skipped silently, and one UnloadUnusedAssets call covers the
                // whole batch; a null list does nothing.
                for (int i = 0; i < list.Count; i++ )
                {
                    RemoveCacheResource(list[i]);
                }                
                Resources.UnloadUnusedAssets();
            }
        }

        /// <summary>
        /// 克隆缓存中的gameobject，并加载骨骼动画数据
        /// </summary>
        /// <param name="resource_name"></param>
        /// <returns></returns>
        public GameObject InstantiateResource(string resource_name)
        {
            GameObject clone_object = null;
            // Reading through GetCachedPair refreshes the entry's revision; a name not in the pool
            // yields null.
            ResourceEntry pair = GetCachedPair(resource_name);
            if (pair != null)
            {
                UnityEngine.Object go = pair.GetUnityObject() as GameObject;
                clone_object = UnityMiddleWare.InstantiateGameObject(go);
                
                // Animation data is loaded onto the clone, keyed by the resource name, so the
                // cached prefab is left unchanged.
                if (pair.HasBoneAnimation())
                {
                    BoneAnimation bone_anim = UnityMiddleWare.GetComponentInChildren<BoneAnimation>(clone_object, true);
                    BoneAnimationUtil.LoadAnimationData(bone_anim, resource_name);
                }
            }            
            return clone_object;
        }

        /// <summary>
        /// Get data object
        /// </summary>
        /// <param name="resource_name"></param>
        /// <returns></returns>
        public UnityEngine.Object GetResource(string resource_name)
        {
            ResourceEntry pair = GetCachedPair(resource_name);
            if (pair != null)
            {
                // Unlike InstantiateResource, this loads animation data onto the cached object
                // itself, on every call.
                if (pair.HasBoneAnimation())
                {                    
                    UnityEngine.GameObject go = pair.GetUnityObject() as UnityEngine.GameObject;
                    BoneAnimation bone_anim = UnityMiddleWare.GetComponentInChildren<BoneAnimation>(go, true);
                    BoneAnimationUtil.LoadAnimationData(bone_anim, resource_name);
                }
                return pair.GetUnityObject();
            }
            return null;
        }

        /// <summary>
        /// 获取缓存中的资源
        /// </summary>
        /// <param name="resource_name"></param>
        /// <returns></returns>
        private ResourceEntry GetCachedPair(string resource_name)
        {
            if (HasResource(resource_name))
            {                
                ResourceEntry pair = m_resource_pool[resource_name];
                // Refreshing the revision on each read moves the entry to the back of the
                // least-recently-used order.
                pair.SetRevision(GameUtility.GetNowSeconds());
                return pair;
            }
            return null;
        }

        /// <summary>
        /// 资源重新缓存化
        /// </summary>
        /// <param name="resource_name"></param>
        public void ReturnResource(string resource_name, UnityEngine.Object data)
        {
            // Acts only when the name is still cached and data is a GameObject. The object is
            // detached, deactivated and has its animation data cleared, but it is neither
            // destroyed nor stored in any map.
            if (HasResource(resource_name))
            {
                GameObject obj = data as GameObject;
                if (obj != null)
                {
                    obj.transform.parent = null;
                    obj.SetActive(false);

                    //reset clone object bone                    
                    BoneAnimation bone_anim = UnityMiddleWare.GetComponentInChildren<BoneAnimation>(obj, true);
                    BoneAnimationUtil.ClearAnimationData(bone_anim, resource_name);
                }
            }
        }


        public bool HasResource(string resource_name)
        {
            // Checks the per-scene pool only; persistent entries and raw bundles are not found
            // here.
            if (!string.IsNullOrEmpty(resource_name) && m_resource_pool.ContainsKey(resource_name))
            {
                return true;
            }
            return false;
        }        

        //根据资源类型，以及assetbundle名称得到assetbundle路径
        public string GetResourcePath(ResourceType res_type, string res_name)
        {
            string path = string.Empty;
            // The default enum value means the name is already a relative path and is used as is;
            // any other type is prefixed with the bundle root and the type's subdirectory.
            if (res_type != default(ResourceType))
            {
                path = GetAssetbundleRootDirectoryForVersionUpdate() + GetAssetbundleDirectory(res_type) + res_name;
            }
            else
            {
                path = res_name;
            }
            return path;
        }

        /// <summary>
        /// 得到资源的完整加载URL，已更新到本地的资源优先
        /// </summary>
        /// <param name="res_type"></param>
        /// <param name="res_name"></param>
        /// <returns></returns>
        public string GetFullResourcePath(ResourceType res_type, string res_name)
        {
            string url = GetResourcePath(res_type, res_name);
            // A relative path the updater reports as cached is loaded from under the persistent
            // data path; otherwise the path is rebuilt under the shipped data path.
            if (ResourceUpdater.GetInstance().IsCached(url))
            {
                url = GetPersistentResourceRootURL() + url;
            }
            else if (res_type != default(ResourceType))
            {
                url = GetDataRootURL() + GetAssetbundleRootDirectory() + GetAssetbundleDirectory(res_type) + res_name;
            }
            else
            {
                url = GetDataRootURL() + res_name;
            }
            return url;
        }

        /// <summary>
        /// 根据资源类型，得到下一级的目录
        /// </summary>
        /// <param name="resource_type"></param>
        /// <returns></returns>
        private string GetAssetbundleDirectory(ResourceType resource_type)
        {
            string directory = string.Empty;
            // Four bundle-type cases share one subdirectory string. An unmapped type logs an error
            // and returns an empty string, so the path has no type subdirectory.
            switch (resource_type)
            {                
                case ResourceType.SmAnimationBundle:
                    directory = EncodedStringCache.GetString2566();
                    break;                
                case ResourceType.SmAnimation:
                    directory = EncodedStringCache.GetString2567();
                    break;
                case ResourceType.SmAnimationLite:
                    directory = EncodedStringCache.GetString2568();
                    break;
                case ResourceType.PrefabObject:
                    directory = EncodedStringCache.GetString2569();
                    break;
                case ResourceType.TextureSprite:
                    directory = EncodedStringCache.GetString2570();
                    break;
                case ResourceType.TextureMain:
                    directory = EncodedStringCache.GetString2571();
                    break;
                case ResourceType.TextAsset2:
                    directory = EncodedStringCache.GetString2572();
                    break;
                case ResourceType.TextureDetail:
                    directory = EncodedStringCache.GetString2573();
                    break;
                case ResourceType.TextureLow:
                    directory = EncodedStringCache.GetString2574();
                    break;
				case ResourceType.TextureAlpha:
					directory = EncodedStringCache.GetString2575();
					break;
				case ResourceType.TextureMask:
					directory = EncodedStringCache.GetString2576();
					break;
				case ResourceType.AudioClip2:
					directory = EncodedStringCache.GetString2577();
					break;
				case ResourceType.TextureHd:
                    directory = EncodedStringCache.GetString2578();
                    break;
                case ResourceType.TextureAtlasBundle:
                    directory = EncodedStringCache.GetString2579();
                    break;
                case ResourceType.DelayedBundle:
                    directory = EncodedStringCache.GetString2579();
                    break;
                case ResourceType.DelayedRawBundle:
                    directory = EncodedStringCache.GetString2579();
                    break;
                case ResourceType.ResourceRelationData:
                    directory = EncodedStringCache.GetString2579();
                    break;
				case ResourceType.TextAsset:
					directory = EncodedStringCache.GetString2580();
					break;
				case ResourceType.AudioClip:
					directory = EncodedStringCache.GetString2581();
					break;
				case ResourceType.TextureOther:
					directory = EncodedStringCache.GetString2582();
					break;
                default:
                    UnityMiddleWare.LogError("Resource Type is error:" + resource_type);
                    break;
            }
            return directory;
        }

        /// <summary>
        /// 得到资源包加载的所有资源的根路径
        /// </summary>
        /// <returns></returns>
        private string GetAssetbundleRootDirectory()
        {
            string root = string.Empty;
            root = EncodedStringCache.GetString2584();
            return root;
        }

        /// <summary>
        /// 版本更新资源的根路径
        /// </summary>
        /// <returns></returns>
        private string GetAssetbundleRootDirectoryForVersionUpdate()
        {
            string root = string.Empty;
            // Returns the same cached string as GetAssetbundleRootDirectory, so the updater's path
            // key and the shipped path share one layout.
            root = EncodedStringCache.GetString2584();
            return root;
        }
        
        /// <summary>
        /// Get the root address for streamingAsset path!
        /// </summary>
        /// <returns></returns>
        public string GetDataPath()
        {
            string streamingAssetPath = null;
            // Built from Application.dataPath plus a fixed suffix.
            streamingAssetPath = UnityEngine.Application.dataPath + EncodedStringCache.GetString2585();
            return streamingAssetPath;
        }

        /// <summary>
        /// Get the root address for persistentDataPath path!
        /// </summary>
        /// <returns></returns>
        public string GetPersistentDataPath()
        {
            string streamingAssetPath = null;
            streamingAssetPath = UnityEngine.Application.persistentDataPath + EncodedStringCache.GetString2586();
            return streamingAssetPath;
        }

        /// <summary>
        /// 持久资源加载
        /// </summary>
        /// <returns></returns>
        private string GetPersistentResourceRootURL()
        {
            // A fixed URL prefix is put in front of the persistent data path.
            string asset_url = EncodedStringCache.GetString2587() + GetPersistentDataPath();
            return asset_url;
        }

        /// <summary>
        /// assetbundle 加载URL前缀
        /// </summary>
        /// <returns></returns>
        public string GetDataRootURL()
        {
            string url = EncodedStringCache.GetString2588() + GetDataPath();
            return url;
        }

        /// <summary>
        /// 更新资源依赖关系
        /// </summary>
        /// <param name="rr_runtime"></param>
        public void MergeResourceRelation(ResourceRelation rr_runtime)
        {
            if (rr_runtime != null)
            {
                // Conversion empties rr_runtime's serialized key and value lists before merging,
                // and keys already in m_res_relation win. m_res_relation must already exist, which
                // ReloadPersistentResources ensures.
                rr_runtime.ConvertRelationDict();
                m_res_relation.Merge(rr_runtime);
				rr_runtime = null;
            }
        }

        /// <summary>
        /// 获取资源之间关系
        /// </summary>
        /// <returns></returns>
        private ResourceRelation GetResRelation()
        {
            // Stays null until ReloadPersistentResources first runs; the dependency walks call it
            // only for SmoothMoves animation entries.
            return m_res_relation;
        }

        /// <summary>
        /// 加载界面专用-得到加载进度
        /// </summary>
        /// <returns></returns>
        public float GetLoadProgress()
        {
            return ResourceLoadBehaviour.Instance.GetProgress();
        }
        
        /// <summary>
        /// Receives a list of resource names; the startup callbacks here ignore it.
        /// </summary>
        public delegate void LoadFinishDelegate(List<string> list_resource_names);
    }
}
