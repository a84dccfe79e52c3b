/*
 * Loads a binary config table through a WWW request on a coroutine, keeps its record bytes in
 * memory and lets the caller read the records one at a time. LoadConfigFile only starts the
 * coroutine and returns at once. The coroutine downloads the bundle, waits while QMConfigCenter
 * holds loaders, parses the fixed-size header, copies the record block, hashes it and invokes the
 * finish callback whether or not loading succeeded. The caller then reads the records with
 * GetUnitCount and ReadOneUnitFromConfig, and can call CheckGenuine to test whether the in-memory
 * records changed after load.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using tsf4g_tdr_csharp;
using System.Security.Cryptography;

public class ConfigWWWLoader
{
    public delegate void LoadFinishDelegate(ConfigWWWLoader loader);
    public delegate string GetResourceURLDelegate(string file_name);
    /// <summary>
    /// Static, so every loader instance resolves file URLs through the same delegate; when it is
    /// unset GetFileURL returns null.
    /// </summary>
    public static GetResourceURLDelegate ResourceURLDelegate { get; set; }

    private LoadFinishDelegate m_finish_delegate = null;
    private MiniTdrResHead m_tdr_head;
    private byte[] m_buff_units = null;
    private byte[] m_buff_sign = null;
    private TdrReadBuf m_tdr_read_buff = null;
    private string m_cur_load_file;

    public ConfigWWWLoader(LoadFinishDelegate finish_delegate)
    {
        m_finish_delegate = finish_delegate;
    }

    /// <summary>
    /// The return value is always 0, so load success is only known inside the finish callback; a
    /// second call before the first finishes overwrites the same fields that the first coroutine
    /// writes.
    /// </summary>
    public int LoadConfigFile(string file_name)
    {
        m_cur_load_file = file_name;
        CoroutineDriver.Instance.BeginCoroutine(LoadCoroutine(file_name));

        return 0;
    }

    protected IEnumerator LoadCoroutine(string file_name)
    {
        string file_path = GetFileURL(file_name);
        WWW www = UnityMiddleWare.OpenURL(file_path);
        yield return www;

        // Polls once per frame until the hold flag clears, so parsing and the callback can be
        // deferred well after the download completes.
        while (QMConfigCenter.NeedHoldLoader)
        {
            yield return null;
        }

        if (www.isDone && string.IsNullOrEmpty(www.error))
        {
            TextAsset text_asset = www.assetBundle.mainAsset as TextAsset;
            int file_length = text_asset.bytes.Length;

            int head_size = Marshal.SizeOf(typeof(MiniTdrResHead));
            // The file must be strictly longer than the header, otherwise there are no records to
            // copy and the head stays empty.
            if (head_size < file_length)
            {
                IntPtr mem_ptr = Marshal.AllocHGlobal(head_size);
                Marshal.Copy(text_asset.bytes, 0, mem_ptr, head_size);
                m_tdr_head = (MiniTdrResHead)Marshal.PtrToStructure(mem_ptr, typeof(MiniTdrResHead));
                Marshal.FreeHGlobal(mem_ptr);

                // For example, iUnitSize 40 and iCount 10 give 400 bytes, copied from file bytes
                // 136 to 535; the file must hold that many bytes past offset 136, or Array.Copy
                // throws.
                int buff_size = m_tdr_head.iUnitSize * m_tdr_head.iCount;
                m_buff_units = new byte[buff_size];
                Array.Copy(text_asset.bytes, 136, m_buff_units, 0, buff_size);
                /*初始化buff之后计算其signature，用于之后判断数据有没有被修改*/
                m_buff_sign = SignData(m_buff_units);
                m_tdr_read_buff = new TdrReadBuf(ref m_buff_units, buff_size);
            }
            else
            {
                UnityMiddleWare.LogError("ConfigWWWLoader LoadConfigFile, " +
                                     "Failed to read config file header, invalid file size: " + file_length);
            }

            // Safe to unload with its assets because the records were already copied into
            // m_buff_units.
            www.assetBundle.Unload(true);
        }
        else
        {
            UnityMiddleWare.LogError("ConfigWWWLoader LoadConfigFile, " +
                                 "Failed to load config file: " + file_path + ", " +
                                 "error msg: " + www.error);
        }

        www.Dispose();

        // Runs on success and on failure alike, so the callback should check GetUnitCount before
        // reading.
        if (m_finish_delegate != null)
        {
            m_finish_delegate.Invoke(this);
        }
    }

    /// <summary>
    /// Returns 0 if the header was never parsed, so a missing file gives no records.
    /// </summary>
    public int GetUnitCount()
    {
        return m_tdr_head.iCount;
    }

    /// <summary>
    /// Every call reads from the same m_tdr_read_buff built in LoadCoroutine, decoding with the
    /// header's version, so it belongs after the finish callback; a load error logs the file name
    /// and returns -4, otherwise 0.
    /// </summary>
    public int ReadOneUnitFromConfig(GameConfig.tsf4g_csharp_interface one_unit)
    {
        TdrError.ErrorType ret =
            one_unit.load(ref m_tdr_read_buff, (uint)m_tdr_head.iVersion);
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            UnityMiddleWare.LogError("Failed to load config units from config file " + m_cur_load_file);
            return -4;
        }

        return 0;
    }

    string GetFileURL(string file_name)
    {
        if (ResourceURLDelegate != null)
            return ResourceURLDelegate(file_name);
        return null;
    }

    public string LoadedFile
    {
        get { return m_cur_load_file; }
    }

    //校验签名
    byte[] SignData(byte[] data)
    {
        SHA1Managed sha1 = new SHA1Managed();
        return sha1.ComputeHash(data);
    }

    /// <summary>
    /// SHA-1 output is always 20 bytes, so the length check only fails for a signature of another
    /// size.
    /// </summary>
    bool VerifySign(byte[] data, byte[] sign)
    {
        SHA1Managed sha1 = new SHA1Managed();
        byte[] sign2 = sha1.ComputeHash(data);

        if (sign2.Length == sign.Length)
        {
            for (int i = 0; i < sign.Length; i++)
            {
                if (sign2[i] != sign[i])
                    return false;
            }

            return true;
        }

        return false;
    }

    //检测配置数据有没有被修改
    public bool CheckGenuine()
    {
        // Returns true when nothing was loaded, so a failed load still passes this check.
        if (m_buff_units == null || m_buff_sign == null)
            return true;
        return VerifySign(m_buff_units, m_buff_sign);
    }
}
