/*
 * Typed base managers built on BaseConfManager. GenericBaseConfManager turns each finished loader
 * into T rows, hands each row to AddConfigUnit, and calls LoadOver once the last registered file
 * is done. GenuineBaseConfManager adds a sign that is zeroed in Init and computed after loading;
 * CheckGenuine compares a fresh ComputeSign against it.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using GameConfig;

// 某个class的manager类，如QMMonsterAttrConfigManager, 其内部有一个MonsterAttr的字典
// 保存了monster attribute类的所有load进来的数据
public abstract class GenericBaseConfManager<T> : BaseConfManager
    where T : tsf4g_csharp_interface, new()
{
    protected abstract void AddConfigUnit(T config_unity);

    // 继承类会自动调用此函数
    protected GenericBaseConfManager() {}
   
    // 每个表加载完以后，会调用一下此函数
    protected override void FinishLoadFile(ConfigWWWLoader loader)
    {
        if(loader != null)
        {
            for(int i = 0; i < loader.GetUnitCount(); i++)
            {
                T item_config = new T();
                int ret = loader.ReadOneUnitFromConfig(item_config);
                // A row that fails to read is logged and skipped, and the file's remaining rows
                // are still read.
                if(ret != 0)
                {
                    UnityMiddleWare.LogError("BaseConfManager FinishLoadFile, failed to read unit from config file " + loader.LoadedFile + ", ret " + ret);
                    continue;
                }

                AddConfigUnit(item_config);
            }

            m_conf_loaders.Remove(loader);
            // Removing the file name is what counts completion: once every registered name has
            // been removed, LoadOver runs.
            m_conf_file_names.Remove(loader.LoadedFile);

            if(m_conf_file_names.Count <= 0)
            {
                LoadOver();
            }
        }
    }
}

public abstract class GenuineBaseConfManager<T> : GenericBaseConfManager<T>, ConfGenuineInterface
    where T : tsf4g_csharp_interface, new()
{
    protected int SignCode { get; set; }

    protected GenuineBaseConfManager() { }

    #region ConfGenuineInterface
    public bool CheckGenuine()
    {
        int compute_sign_code = ComputeSign();
        return (compute_sign_code == SignCode);
    }
    #endregion // ConfGenuineInterface

    protected abstract int ComputeSign();

    public override void Init(LoadOverDelegate load_over_delg)
    {
        // Until loading ends, CheckGenuine compares against this zero.
        SignCode = 0;
        base.Init(load_over_delg);
    }

    protected override void LoadOver()
    {
        // The sign is computed before base.LoadOver runs the callback, so a CheckGenuine made
        // inside the callback compares the loaded data against its own sign.
        SignCode = ComputeSign();
        base.LoadOver();
    }
}
