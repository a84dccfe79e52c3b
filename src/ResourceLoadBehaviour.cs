/*
 * Downloads queued asset bundles by resource name through one persistent component and registers
 * what each yields with ResourceManager. Callers queue names with AddLoadItem or AddHaveLoadItem
 * and then call StartLoad with a callback, which launches up to five DownloadCoroutine chains
 * sharing one queue. Each chain takes the head item, downloads it and converts it by type, then
 * either chains another coroutine or, when no download remains in flight, finishes or restarts the
 * batch. Once a texture atlas item is taken, animation items wait at the head until in-flight
 * downloads drain, and atlas bundles stay loaded until the queue empties.
 */
using Traps;
using Strings;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[System.Reflection.Obfuscation(Exclude=true)]
public class ResourceLoadBehaviour : MonoBehaviour
{
    private const string GAMEOBJECT_NAME = "ResourceLoader";
    private const string SM_DATA_SUFFIX = "_smdata";
    /// <summary>
    /// Items waiting to start; coroutines always take index 0, so items start in the order they
    /// were added.
    /// </summary>
    private List<LoadItem> m_need_load_item_list = new List<LoadItem>();
    private bool m_is_loading;
    /// <summary>
    /// Queue length captured by the latest StartLoad call and used as the denominator in
    /// GetProgress.
    /// </summary>
    private int m_resource_count;
    /// <summary>
    /// Multicast callback fired once by FinishLoad; StartLoad adds to it, and ScreenDestroy and
    /// RemoveLoadFinishDelegate take from it.
    /// </summary>
    private ResourceManager.LoadFinishDelegate m_load_finish_delegate;
    /// <summary>
    /// Names whose download has started but not completed; checked together with the queue to
    /// reject duplicate requests.
    /// </summary>
    private HashSet<string> m_loading_asset = new HashSet<string>();
    /// <summary>
    /// Names whose download returned an error; AddLoadItem refuses them until ClearErrorAsset is
    /// called.
    /// </summary>
    private HashSet<string> m_error_asset = new HashSet<string>();
    /// <summary>
    /// Set when a coroutine takes a texture atlas item; while it is set, a coroutine that finds an
    /// animation item at the head stops without taking it.
    /// </summary>
    private bool m_is_loading_atlas;
    /// <summary>
    /// Downloads in flight across all coroutine chains; when it reaches zero, the batch either
    /// finishes or restarts.
    /// </summary>
    private int m_current_www_count;
    /// <summary>
    /// Every name queued or reported through AddHaveLoadItem since the last finish; FinishLoad
    /// hands a copy to the callback.
    /// </summary>
    private List<string> m_resouce_names = new List<string>();
    /// <summary>
    /// Atlas bundles kept loaded after download and released only when the queue empties or loading
    /// stops.
    /// </summary>
    private List<AssetBundle> m_delay_assetbundles = new List<AssetBundle>();

    private ResourceLoadBehaviour()
    {
    }

    private static ResourceLoadBehaviour m_instace = null;

    /// <summary>
    /// One queued download: the type chooses how the bundle is converted, and the name keys
    /// ResourceManager and the duplicate and error sets.
    /// </summary>
    private class LoadItem
    {
        public ResourceType type;
        public string resource_name;
        public WWW www;
        public string url;

        public LoadItem(ResourceType type, string resource_name, string url)
        {
            this.type = type;
            this.resource_name = resource_name;
            this.url = url;
            this.www = null;
        }

        /// <summary>
        /// True only for the three SM animation types; a null item gives false.
        /// </summary>
        public static bool IsSMAnimation(ResourceLoadBehaviour.LoadItem load_item)
        {
            if (load_item != null)
            {
                ResourceType type = load_item.type;
                if ((type == ResourceType.SmAnimation) || ((type == ResourceType.SmAnimationLite) || (type == ResourceType.SmAnimationBundle)))
                {
                    return true;
                }
                return false;
            }
            return false;
        }

        /// <summary>
        /// True only for TextureAtlasBundle, the type that switches on the atlas ordering rule in
        /// DownloadCoroutine.
        /// </summary>
        public static bool IsTextureAtlas(ResourceLoadBehaviour.LoadItem load_item)
        {
            if (load_item != null)
            {
                ResourceType type = load_item.type;
                if (type == ResourceType.TextureAtlasBundle)
                {
                    return true;
                }
                return false;
            }
            return false;
        }
    }

    /// <summary>
    /// Creates the component lazily: it finds the holder GameObject by name or makes one, attaches
    /// this component, and marks the holder to survive scene loads, so queued work and callbacks
    /// persist across scenes.
    /// </summary>
    public static ResourceLoadBehaviour Instance
    {
        get
        {
            if (null == m_instace)
            {
                GameObject holder = GameObject.Find(EncodedStringCache.Yz());
                if (holder == null)
                {
                    holder = UnityMiddleWare.AddGameObject(EncodedStringCache.Yz());
                }
                m_instace = holder.AddComponent<ResourceLoadBehaviour>();
                UnityEngine.Object.DontDestroyOnLoad(holder);
            }
            return m_instace;
        }
    }

    /// <summary>
    /// Reports whether the singleton exists without creating it, as Instance would.
    /// </summary>
    public static bool IsExistResourceLoad()
    {
        if (m_instace == null)
        {
            return false;
        }
        return true;
    }

    /// <summary>
    /// Runs from Awake, so a new component starts idle with an empty queue and empty sets; the
    /// callback and the download count are not reset here.
    /// </summary>
    private void Init()
    {
        this.m_is_loading = false;
        this.m_is_loading_atlas = false;
        this.m_need_load_item_list.Clear();
        this.m_loading_asset.Clear();
        this.m_error_asset.Clear();
        this.m_resouce_names.Clear();
        this.m_delay_assetbundles.Clear();
        this.m_resource_count = 0;
    }

    public void ClearErrorAsset()
    {
        this.m_error_asset.Clear();
    }

    public void RemoveLoadFinishDelegate(ResourceManager.LoadFinishDelegate load_finish_delegate)
    {
        this.m_load_finish_delegate = (ResourceManager.LoadFinishDelegate) Delegate.Remove(this.m_load_finish_delegate, load_finish_delegate);
    }

    /// <summary>
    /// Only when items are queued and no batch is running does it start five coroutines. Each runs
    /// until its first download yields, so up to five downloads overlap, and coroutines that find
    /// the queue empty end at once. The callback is added even while a batch runs and fires with
    /// that batch. With nothing queued and nothing in flight the callback fires immediately; with
    /// nothing queued but downloads in flight it waits for them. Passing null, as LoadAtlasOver
    /// does, only restarts.
    /// </summary>
    public void StartLoad(ResourceManager.LoadFinishDelegate load_finish_delegate)
    {
        int i = 5;
        // Recomputed on every call, so a restart from LoadAtlasOver makes progress relative to the
        // items still queued.
        this.m_resource_count = this.m_need_load_item_list.Count;
        this.m_load_finish_delegate = (ResourceManager.LoadFinishDelegate) Delegate.Combine(this.m_load_finish_delegate, load_finish_delegate);
        if (this.m_need_load_item_list.Count > 0)
        {
            if (!this.m_is_loading)
            {
                this.m_is_loading = true;
                while (i > 0)
                {
                    base.StartCoroutine(this.DownloadCoroutine());
                    i--;
                }
            }
        }
        else if (this.m_loading_asset.Count <= 0)
        {
            this.FinishLoad();
        }
    }

    /// <summary>
    /// Removes every callback whose target's exact runtime type equals screenType; static methods,
    /// which have no target, and instances of subclasses are kept. Matches are collected first and
    /// removed afterwards, so the delegate is not changed during the scan.
    /// </summary>
    public void ScreenDestroy(Type screenType)
    {
        if (this.m_load_finish_delegate != null)
        {
            List<Delegate> list = new List<Delegate>();
            for (int i = 0; i < this.m_load_finish_delegate.GetInvocationList().Length; i++)
            {
                if ((this.m_load_finish_delegate.GetInvocationList()[i].Target != null) && (this.m_load_finish_delegate.GetInvocationList()[i].Target.GetType() == screenType))
                {
                    list.Add(this.m_load_finish_delegate.GetInvocationList()[i]);
                }
            }
            for (int j = 0; j < list.Count; j++)
            {
                this.m_load_finish_delegate = (ResourceManager.LoadFinishDelegate) Delegate.Remove(this.m_load_finish_delegate, (ResourceManager.LoadFinishDelegate) list[j]);
            }
        }
    }

    /// <summary>
    /// Drops callbacks and pending work and then tells ResourceManager to release the names
    /// recorded for this load.
    /// </summary>
    public void StopAllLoad()
    {
        this.m_load_finish_delegate = null;
        // Ends every DownloadCoroutine mid-download; their names are dropped from the in-flight
        // set below, so they can be requested again.
        base.StopAllCoroutines();
        this.m_is_loading = false;
        this.m_is_loading_atlas = false;
        for (int i = 0; i < this.m_delay_assetbundles.Count; i++)
        {
            if (this.m_delay_assetbundles[i] != null)
            {
                // Unload(false) frees the bundle but leaves objects already loaded from it alive.
                this.m_delay_assetbundles[i].Unload(false);
            }
        }
        this.m_delay_assetbundles.Clear();
        this.m_loading_asset.Clear();
        this.m_need_load_item_list.Clear();
        this.m_resource_count = 0;
        this.m_current_www_count = 0;
        // The name list is not cleared here, so it still holds every name recorded since the last
        // FinishLoad; the error set is also kept.
        ResourceManager.Instance().KeepOnlyResources(this.m_resouce_names);
    }

    /// <summary>
    /// Resets the loading state and then fires the callback once. The callback and the name list
    /// are copied and cleared before the call, so a callback that queues a new batch and calls
    /// StartLoad gets a fresh list and is not fired again by it. With no callback registered, the
    /// names are kept and carry into the next batch.
    /// </summary>
    private void FinishLoad()
    {
        this.m_is_loading = false;
        this.m_is_loading_atlas = false;
        this.m_need_load_item_list.Clear();
        this.m_resource_count = 0;
        if (this.m_load_finish_delegate != null)
        {
            ResourceManager.LoadFinishDelegate finish_delegate = this.m_load_finish_delegate;
            this.m_load_finish_delegate = null;
            List<string> resouce_names = new List<string>(this.m_resouce_names);
            this.m_resouce_names.Clear();
            finish_delegate(resouce_names);
        }
    }

    /// <summary>
    /// Runs when in-flight downloads have drained but items remain, such as animation items held
    /// back behind an atlas. Clearing both flags lets StartLoad launch new coroutines for the rest
    /// while the atlas bundles stay loaded.
    /// </summary>
    private void LoadAtlasOver()
    {
        this.m_is_loading_atlas = false;
        this.m_is_loading = false;
        this.StartLoad(null);
    }

    private void Awake()
    {
        this.Init();
    }

    private void OnDestroy()
    {
        // Clears the static so the next access to Instance builds a new component.
        m_instace = null;
    }

    /// <summary>
    /// Queues a download unless the name is already queued, in flight or failed earlier; only names
    /// that get queued are recorded for the callback. Names already present in ResourceManager are
    /// still queued, and the coroutine skips their download.
    /// </summary>
    public void AddLoadItem(ResourceType resource_type, string resource_name, string url)
    {
        LoadItem item = new LoadItem(resource_type, resource_name, url);
        if (!this.HasLoadItemInLoading(resource_name) && !this.m_error_asset.Contains(resource_name))
        {
            this.m_need_load_item_list.Add(item);
            this.m_resouce_names.Add(item.resource_name);
        }
    }

    private bool HasLoadItemInLoading(string resource_name)
    {
        for (int i = 0; i < this.m_need_load_item_list.Count; i++)
        {
            LoadItem item = this.m_need_load_item_list[i];
            if (item.resource_name == resource_name)
            {
                return true;
            }
        }
        if (this.m_loading_asset.Contains(resource_name))
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Records a name for the callback without queuing any download; duplicates are not filtered.
    /// </summary>
    public void AddHaveLoadItem(string resource_name)
    {
        this.m_resouce_names.Add(resource_name);
    }

    private void RemoveLoadItem(LoadItem load_item)
    {
        this.m_need_load_item_list.Remove(load_item);
    }

    /// <summary>
    /// An out-of-range index logs an error instead of throwing.
    /// </summary>
    private void RemoveLoadItem(int index)
    {
        if ((index >= 0) && (index < this.m_need_load_item_list.Count))
        {
            this.m_need_load_item_list.RemoveAt(index);
        }
        else
        {
            UnityMiddleWare.LogError(EncodedStringCache.yA() + index);
        }
    }

    /// <summary>
    /// Takes one item from the head of the queue and downloads it only if ResourceManager lacks it
    /// and no other coroutine is fetching it. It then converts the bundle by type and decides what
    /// runs next.
    /// </summary>
    private IEnumerator DownloadCoroutine()
    {
        if (this.m_need_load_item_list.Count > 0)
        {
            LoadItem load_item = this.m_need_load_item_list[0];
            // The animation item is left at the head and this chain ends; the item is picked up
            // after LoadAtlasOver restarts the coroutines.
            if (this.m_is_loading_atlas && LoadItem.IsSMAnimation(load_item))
            {
                yield break;
            }
            if (!this.m_is_loading_atlas && LoadItem.IsTextureAtlas(load_item))
            {
                this.m_is_loading_atlas = true;
            }
            // Removed before any yield so that parallel coroutines never take the same item.
            this.RemoveLoadItem(0);
            bool is_delay_assebundle = false;
            if (!ResourceManager.Instance().HasResource(load_item.resource_name) && !this.m_loading_asset.Contains(load_item.resource_name))
            {
                // Counted and marked as in flight before yielding, so other coroutines and
                // AddLoadItem see the pending download.
                this.m_current_www_count++;
                string url = load_item.url;
                this.m_loading_asset.Add(load_item.resource_name);
                WWW www = UnityMiddleWare.OpenURL(url);
                yield return www;
                if (www.error == null)
                {
                    AssetBundle assetBundle = null;
                    UnityEngine.Object obj = null;
                    switch (load_item.type)
                    {
                        case ResourceType.SmAnimation:
                        case ResourceType.SmAnimationLite:
                        case ResourceType.SmAnimationBundle:
                        {
                            // The companion data asset is named by appending a fixed suffix to the
                            // resource name and is registered under that combined name.
                            string sm_data_name = load_item.resource_name + EncodedStringCache.ya();
                            SMAnimationData data = www.assetBundle.Load(sm_data_name, typeof(SMAnimationData)) as SMAnimationData;
                            if (data != null)
                            {
                                int i;
                                // Each trigger frame rebuilds its bones from the shared reused
                                // list and each clip builds its bone dictionary before the data is
                                // registered; a null clip is logged and skipped.
                                for (i = 0; i < data.triggerFrames.Length; i++)
                                {
                                    SmoothMoves.TriggerFrame frame = data.triggerFrames[i];
                                    frame.RebuildTriggerFrameBones(data.reusedTriggerFrameBones);
                                }
                                for (i = 0; i < data.mAnimationClips.Length; i++)
                                {
                                    SmoothMoves.AnimationClipSM_Lite lite = data.mAnimationClips[i];
                                    if (lite != null)
                                    {
                                        lite.BuildBoneDict();
                                    }
                                    else
                                    {
                                        UnityMiddleWare.LogError(EncodedStringCache.auN() + load_item.resource_name);
                                    }
                                }
                                ResourceManager.Instance().AddResource(ResourceType.SmAnimationDataAsset, sm_data_name, data);
                            }
                            else
                            {
                                UnityMiddleWare.LogError(EncodedStringCache.aun() + load_item.resource_name + EncodedStringCache.auO() + load_item.type);
                            }
                            // The inactive instantiated copy is what gets registered, and it
                            // outlives the Unload(false) below.
                            GameObject instance = UnityMiddleWare.InstantiateGameObject(www.assetBundle.Load(load_item.resource_name, typeof(GameObject)));
                            if (instance != null)
                            {
                                instance.SetActive(false);
                                obj = instance;
                            }
                            else
                            {
                                UnityMiddleWare.LogError(EncodedStringCache.auo() + load_item.resource_name + EncodedStringCache.auP() + www.assetBundle.Contains(load_item.resource_name));
                            }
                            assetBundle = www.assetBundle;
                            break;
                        }
                        case ResourceType.TextureSprite:
                        case ResourceType.TextureMain:
                        case ResourceType.TextureDetail:
                        case ResourceType.TextureHd:
                        case ResourceType.TextureLow:
                        case ResourceType.TextureAlpha:
                        case ResourceType.TextureMask:
                        case ResourceType.TextureOther:
                        {
                            assetBundle = www.assetBundle;
                            // If the main asset is not a Texture2D, the cast yields null and null
                            // is registered.
                            obj = www.assetBundle.mainAsset as Texture2D;
                            break;
                        }
                        case ResourceType.TextureAtlasBundle:
                        {
                            // Atlas bundles leave obj null; the bundle itself is kept in the
                            // delayed list and skipped by the unload after the switch.
                            is_delay_assebundle = true;
                            assetBundle = www.assetBundle;
                            this.m_delay_assetbundles.Add(assetBundle);
                            break;
                        }
                        case ResourceType.DelayedBundle:
                        case ResourceType.DelayedRawBundle:
                        {
                            // The bundle itself is the registered resource, and this class never
                            // unloads it.
                            is_delay_assebundle = true;
                            obj = www.assetBundle;
                            break;
                        }
                        case ResourceType.TextAsset2:
                        {
                            TextAsset text_asset = www.assetBundle.mainAsset as TextAsset;
                            obj = text_asset;
                            assetBundle = www.assetBundle;
                            break;
                        }
                        case ResourceType.AudioClip2:
                        {
                            AudioClip clip = www.assetBundle.mainAsset as AudioClip;
                            obj = clip;
                            assetBundle = www.assetBundle;
                            break;
                        }
                        case ResourceType.ResourceRelationData:
                        {
                            ResourceRelation relation = www.assetBundle.mainAsset as ResourceRelation;
                            ResourceManager.Instance().MergeResourceRelation(relation);
                            // Unload(true) also destroys the objects loaded from the bundle, after
                            // the relation has been merged; obj stays null.
                            www.assetBundle.Unload(true);
                            break;
                        }
                        case ResourceType.PrefabObject:
                        {
                            // Prefab and unhandled types both register an instantiated copy of the
                            // main asset, which outlives Unload(false).
                            obj = UnityEngine.Object.Instantiate(www.assetBundle.mainAsset);
                            break;
                        }
                        default:
                        {
                            obj = UnityEngine.Object.Instantiate(www.assetBundle.mainAsset);
                            break;
                        }
                    }
                    // Every successful download is registered, including types that leave obj
                    // null.
                    ResourceManager.Instance().AddResource(load_item.type, load_item.resource_name, obj);
                    if (!is_delay_assebundle)
                    {
                        www.assetBundle.Unload(false);
                    }
                    this.m_loading_asset.Remove(load_item.resource_name);
                }
                else
                {
                    // The failed name moves to the error set so that AddLoadItem refuses it; the
                    // in-flight count still goes down below.
                    this.m_loading_asset.Remove(load_item.resource_name);
                    this.m_error_asset.Add(load_item.resource_name);
                    UnityMiddleWare.LogError(EncodedStringCache.aup() + www.error);
                }
                this.m_current_www_count--;
                www.Dispose();
            }
            // Reached whether or not this coroutine downloaded anything. Example: with three
            // downloads in flight and items still queued, the first to finish sees a count of 2
            // and chains a new coroutine; the last to finish sees 0 and either finishes (queue
            // empty) or calls LoadAtlasOver.
            if (this.m_current_www_count <= 0)
            {
                if (this.m_need_load_item_list.Count <= 0)
                {
                    this.m_need_load_item_list.Clear();
                    for (int i = 0; i < this.m_delay_assetbundles.Count; i++)
                    {
                        if (this.m_delay_assetbundles[i] != null)
                        {
                            this.m_delay_assetbundles[i].Unload(false);
                        }
                        else
                        {
                            UnityMiddleWare.LogError(EncodedStringCache.auQ());
                        }
                    }
                    this.m_delay_assetbundles.Clear();
                    this.FinishLoad();
                }
                else
                {
                    this.LoadAtlasOver();
                }
            }
            else
            {
                base.StartCoroutine(this.DownloadCoroutine());
            }
        }
    }

    /// <summary>
    /// Measures the fraction of items taken from the queue, not of downloads completed, because
    /// items leave the queue when a coroutine starts them. Example: 10 items at StartLoad with 4
    /// still queued gives 1 − 4/10 = 0.6. It returns 1 when not loading. After LoadAtlasOver the
    /// denominator resets to the remaining count, so progress can drop.
    /// </summary>
    public float GetProgress()
    {
        float f = 0f;
        if (this.m_is_loading)
        {
            float count = this.m_need_load_item_list.Count;
            f = 1f - (count / ((float) this.m_resource_count));
        }
        else
        {
            f = 1f;
        }
        return f;
    }
}
