/*
 * Creates soldier model objects by name: right away when the resource is already loaded, otherwise
 * after an asynchronous load. Callbacks waiting on a name are kept in s_download_dic. When the
 * load completes, OnLoadSoldierFinish gives each of them its own instance and then drops the
 * entry. ClearSoldierDelegate discards all pending callbacks.
 */
using UnityEngine;
using System.Collections.Generic;
using Traps;

public class UISoldierFactory
{
    public delegate void CreateSoldierDelegate(string model_name, GameObject go);

    /// <summary>
    /// Maps a model name to the callbacks waiting for it. Entries are added only for names that
    /// were not loaded when requested.
    /// </summary>
    static Dictionary<string, List<CreateSoldierDelegate>> s_download_dic = new Dictionary<string, List<CreateSoldierDelegate>> ();

    public static void CreateSoldier(string model_name, CreateSoldierDelegate create_soldier_delegate)
    {
        ResourceManager bundle_loader = ResourceManager.Instance ();

        List<ResourceEntry> loadNameList = new List<ResourceEntry>();
        ResourceEntry nameToLoad = new ResourceEntry(ResourceType.SmAnimation, model_name);
        loadNameList.Add (nameToLoad);
        // A loaded resource is instantiated and handed over synchronously, before this method
        // returns, and no load is started.
        if (bundle_loader.HasResource(model_name))
        {
            GameObject soldier_parent_go = bundle_loader.InstantiateResource (model_name);
            create_soldier_delegate (model_name, soldier_parent_go);
            return;
        }

        // A second request for a name that is already loading joins the existing list, and each
        // call still asks the loader for the resource.
        if (s_download_dic.ContainsKey (model_name)) {
            s_download_dic [model_name].Add (create_soldier_delegate);
        } else {
            List<CreateSoldierDelegate> soldier_delegate_list = new List<CreateSoldierDelegate> ();
            soldier_delegate_list.Add (create_soldier_delegate);
            s_download_dic.Add (model_name, soldier_delegate_list);
        }

        bundle_loader.LoadResources (loadNameList, OnLoadSoldierFinish);
    }

    public static void CreateSoldierList(List<string> loadNameList, CreateSoldierDelegate create_soldier_delegate)
    {
        ResourceManager bundle_loader = ResourceManager.Instance ();

        List<ResourceEntry> BundleToLoad = new List<ResourceEntry>();
        for (int i = 0; i < loadNameList.Count; i++)
        {
            if (bundle_loader.HasResource(loadNameList[i])){
                GameObject soldier_parent_go = bundle_loader.InstantiateResource(loadNameList[i]);
                create_soldier_delegate(loadNameList[i], soldier_parent_go);
                continue;
            }
            ResourceEntry bundl = new ResourceEntry(ResourceType.SmAnimation, loadNameList[i]);
            BundleToLoad.Add(bundl);

            // Duplicate names in loadNameList register the callback once per occurrence, so it
            // runs once per occurrence.
            if (s_download_dic.ContainsKey(loadNameList[i]))
            {
                s_download_dic[loadNameList[i]].Add(create_soldier_delegate);
            }
            else
            {
                List<CreateSoldierDelegate> soldier_delegate_list = new List<CreateSoldierDelegate>();
                soldier_delegate_list.Add(create_soldier_delegate);
                s_download_dic.Add(loadNameList[i], soldier_delegate_list);
            }
        }
        // All missing names go to the loader in a single request.
        bundle_loader.LoadResources(BundleToLoad, OnLoadSoldierFinish);
    }

    static void OnLoadSoldierFinish(List<string> name_list)
    {
        List<string> already_do_name = new List<string>();
        for (int i = 0; i < name_list.Count; i++)
        {
            string model_name = name_list[i];
            // A name reported more than once in one batch is handled only the first time.
            if (already_do_name.Contains(model_name))
                continue;
            already_do_name.Insert(0,model_name);

            if (s_download_dic.ContainsKey(model_name))
            {
                // Each waiting callback gets its own instantiated object. The count is read before
                // the loop, so callbacks added during this pass are not run here. If the resource
                // is still absent, an error is logged per callback and nothing is created.
                int len = s_download_dic[model_name].Count;
                for (int j = 0; j < len; j++)
                {
                    CreateSoldierDelegate create_soldier_delegate = s_download_dic[model_name][j];

                    ResourceManager bundle_loader = ResourceManager.Instance ();

                    if (bundle_loader.HasResource(model_name))
                    {
                        GameObject soldier_parent_go = bundle_loader.InstantiateResource (model_name);
                        if (create_soldier_delegate != null)
                        {
                            create_soldier_delegate(model_name, soldier_parent_go);
                        }
                    }
                    else
                    {
                        UnityMiddleWare.LogError (Strings.EncodedStringCache.vY() + model_name);
                    }
                }
                s_download_dic.Remove(model_name);
            }
        }
    }

    public static void ClearSoldierDelegate()
    {
        var ie = s_download_dic.Values.GetEnumerator ();
        while (ie.MoveNext ()) {
            List<CreateSoldierDelegate> soldier_delegate_list = ie.Current;
            if (soldier_delegate_list != null) {
                for(int i = 0; i < soldier_delegate_list.Count; i++) {
                    soldier_delegate_list[i] = null;
                }
            }
        }
        // Emptying the dictionary and unregistering OnLoadSoldierFinish leaves no callback to run
        // for loads that finish later.
        s_download_dic.Clear ();
        ResourceManager.Instance ().RemoveLoadFinishCallback (OnLoadSoldierFinish);
    }
}
