/*
 * Base for managers that fill themselves from a list of config files. A subclass registers names
 * with LoadConfigFile. Init then stores the completion callback, and StartLoad starts a
 * ConfigWWWLoader for each name in turn, each reporting back through FinishLoadFile. LoadOver
 * drops the prerequisite list, invokes the callback and releases the name and loader lists.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

public abstract class BaseConfManager
{
    public delegate void LoadOverDelegate(BaseConfManager conf_mgr);

    protected List<String> m_conf_file_names = new List<String>();
    protected List<ConfigWWWLoader> m_conf_loaders = new List<ConfigWWWLoader>();
    protected LoadOverDelegate m_load_over_delg;
    /// <summary>
    /// Null means there are no prerequisite managers, in which case PreConfMgrLoadOver returns
    /// true.
    /// </summary>
    protected System.Type[] m_pre_conf_mgrs = null;

    // 构造函数
    public BaseConfManager()
    {
        m_conf_file_names.Clear();
        m_conf_loaders.Clear();
    }

    // 当表加载完成以后，manager应该调用此接口来完成一些特殊的工作
    // 继承类一定要实现此接口
    protected abstract void FinishLoadFile(ConfigWWWLoader loader);

    public virtual void Init(LoadOverDelegate load_over_delg)
    {
        m_load_over_delg = load_over_delg;
        StartLoad();
    }

    // 开始加载
    protected void StartLoad()
    {
        for(int i = 0; i < m_conf_file_names.Count; i++)
        {
            ConfigWWWLoader item_loader = new ConfigWWWLoader(FinishLoadFile);
            m_conf_loaders.Add(item_loader);

            String file_name  = m_conf_file_names[i];
            int ret = item_loader.LoadConfigFile(file_name);
            // A nonzero return ends loading at once. Later names get no loader, but LoadOver still
            // runs the callback, so the callback fires on failure as well as on success.
            if(ret != 0)
            {
                UnityMiddleWare.LogError("BaseConfManager StartLoad, failed to load config file: " + file_name);
                LoadOver();
                return;
            }
        }
    }

    protected virtual void LoadConfigFile(String file_name)
    {
        // Names are unique per manager; a repeated name is logged and ignored.
        if(!m_conf_file_names.Contains(file_name))
        {
            m_conf_file_names.Add(file_name);
        }
        else
        {
            UnityMiddleWare.LogError("BaseConfigManager LoadConfigFile, the file has beed added, " + file_name);
        }
    }

    protected virtual void LoadOver()
    {
        ClearPreConfMgr();

        // The lists are released only when a callback is present. After the first call the
        // callback is null, so a later LoadOver does not invoke it again.
        if(m_load_over_delg != null)
        {
            m_load_over_delg(this);
            m_load_over_delg = null;

            m_conf_file_names = null;
            m_conf_loaders = null;
        }
    }

    public void AddPreConfMgr(Type[] pre_conf_mgrs)
    {
        m_pre_conf_mgrs = pre_conf_mgrs;
    }

    protected void ClearPreConfMgr()
    {
        m_pre_conf_mgrs = null;
    }

    // 判断前置conf_mgr是否已经加载了数据，如果是，返回true,否则返回false
    public bool PreConfMgrLoadOver()
    {
        if(m_pre_conf_mgrs != null)
        {
            for(int i = 0; i < m_pre_conf_mgrs.Length; i++)
            {
                // A prerequisite counts as unfinished if the config center reports it as either
                // loading or still needing a load. An empty array gives true.
                if(QMConfigCenter.Instance.IsLoading(m_pre_conf_mgrs[i]) || QMConfigCenter.Instance.NeedLoad(m_pre_conf_mgrs[i]))
                {
                    return false;
                }
            }

            return true;
        }

        return true;
    }

    // 检查此次以来所有加载的配置文件是否正常(no modified since load from apk)
    public bool CheckLoaderGenuine()
    {
        bool check_genuine = true;
        // Null loaders are skipped, the loop stops at the first failed check, and an empty list
        // gives true.
        for (int i = 0; i < m_conf_loaders.Count; ++i)
        {
            if (m_conf_loaders[i] != null)
            {
                check_genuine = m_conf_loaders[i].CheckGenuine();
                if (!check_genuine)
                {
                    break;
                }
            }
        }

        return check_genuine;
    }
}
