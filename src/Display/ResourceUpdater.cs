/*
 * Checks the client's app version and downloadable resources against a server, then downloads
 * changed asset and config files into persistent storage. StartUpdate reads the asset and config
 * lists saved by earlier runs and fetches the server version file. AnalyzeVersionXML then either
 * reports an app update or starts two parallel checks, one for assets and one for configs. These
 * checks fill mNeedUpdateAssetsList and mNeedUpdateConfigsList by comparing MD5s and versions, and
 * AllReady reports RESOURCE, NO_NEED or a logged error through the version delegate. The caller
 * then calls PrepareDownload, which runs downloads up to CHECK_LOAD_MAX at a time, records each
 * finished file in the cache lists and reports progress; ExportResourcePathXML saves the final
 * lists once every file is counted.
 */
using System;
using System.IO;
using System.Xml;
using System.Xml.Linq;
using System.Text;
using System.Collections;
using System.Collections.Generic;
using System.Security.Cryptography;

using UnityEngine;
using SmoothMoves;

using Strings;
using Battle2;
using Traps;
using Activities;

namespace Display
{
    /// <summary>
    /// Holds all update state in instance fields, so the coroutines it starts read and change the
    /// same lists, flags and counters; GetInstance returns the shared instance used by the flow.
    /// </summary>
    public class ResourceUpdater
    {
        #region 更新状态的枚举

        /// <summary>
        /// Outcome passed to the version delegate and stored by SetUpdateType. NET_ERROR comes from
        /// a failed version, asset-list or config-list load. APP_FORCE and APP_NOT_FORCE come from
        /// the version list in AnalyzeVersionXML. RESOURCE and NO_NEED come from AllReady, and
        /// NO_NEED is also reported when updating is off or a version element matches the client.
        /// </summary>
        public enum UPDATE_TYPE
        {
            NET_ERROR = 0,
            NO_NEED = 1,
            RESOURCE = 2,
            APP_FORCE = 3,
            APP_NOT_FORCE = 4
        }
        #endregion

        #region 热更新委托
        /// <summary>
        /// Progress callback invoked from PostProcess after each finished download: over is true
        /// once the loaded count reaches the total, has_download_size is the bytes counted so far
        /// converted to MB, and need_download_size is mUpdateSize from AllReady.
        /// </summary>
        public delegate void UpdateProcessDelegate(bool over, float has_download_size, float need_download_size);
        /// <summary>
        /// Receives each UPDATE_TYPE decision through UpdateCallback.
        /// </summary>
        public delegate void VersionUpdateDelegate(UPDATE_TYPE update_type);
        /// <summary>
        /// Both delegates are set by StartUpdate and cleared by ResetState; with no version
        /// delegate, UpdateCallback only logs an error.
        /// </summary>
        private UpdateProcessDelegate m_update_process_deleg = null;
        private VersionUpdateDelegate m_version_update_delg = null;
        #endregion

        #region 暂时不知道做什么用的变量
        //当前加载数量、总共加载数量等等
        private int mIsNeedUpdate = -1;
        /// <summary>
        /// Downloads finished, whether they succeeded or not; PostProcess compares it with
        /// mTotalNeedLoadCount to detect completion.
        /// </summary>
        private int mCurLoadedCount;
        /// <summary>
        /// Set once in PrepareDownload from both need lists, before RealLoad starts removing
        /// entries from them.
        /// </summary>
        private int mTotalNeedLoadCount;
        /// <summary>
        /// Downloads in flight: incremented at the start of LoadResourceCoroutine and decremented
        /// in PostProcess; RealLoad starts new ones only while it is below CHECK_LOAD_MAX.
        /// </summary>
        private int mCurWWWCount;
        /// <summary>
        /// Set by the asset side of the check (CheckLocalAssetsFile, CheckCacheAssetsFile or
        /// AssetFilesCheck); AllReady decides only when this and mIsConfigReady are both true.
        /// </summary>
        private bool mIsAssetsReady;
        /// <summary>
        /// Set only after all WWW_MAX_COUNT ConfigFilesCheck coroutines have finished.
        /// </summary>
        private bool mIsConfigReady;
        /// <summary>
        /// Set by any download that ends with an error or a rejected file name; PostProcess then
        /// stops scheduling and shows the exit message.
        /// </summary>
        private bool mHasLoadFailed;
        /// <summary>
        /// Set when a download still times out after its retries; the other downloads continue, but
        /// completion shows the exit message instead of saving the final lists.
        /// </summary>
        private bool mIsWWWTimeOut;
        //网络资源文件被md5检测出发生变化，需要更新资源的大小
        private float mUpdateSize;

        private const string ASSETS_PATH_FILE = "AssetsPath.xml";
        private const string CONFIGS_PATH_FILE = "ConfigsPath.xml";
        /// <summary>
        /// Number of blocks the server config list is split into in GetConfigUpdateList, and so the
        /// number of ConfigFilesCheck coroutines that must finish before configs count as ready.
        /// </summary>
        private const int WWW_MAX_COUNT = 10;
        /// <summary>
        /// Cap on simultaneous downloads checked in RealLoad.
        /// </summary>
        private const int CHECK_LOAD_MAX = 10;
        /// <summary>
        /// Bytes in one MiB (1048576): the periodic save threshold in LoadResourceCoroutine and the
        /// divisor in GetPreviousUpdateSizeMB.
        /// </summary>
        private const float SAVE_FACTOR = 1024f * 1024f;
        /// <summary>
        /// Seconds allowed per download attempt; the wait loop subtracts Time.deltaTime each frame.
        /// </summary>
        private const int CHECK_WWW_TIME = 50;

        #endregion

        /// <summary>
        /// Starts as true and no member of this class assigns it. When false, StartUpdate reports
        /// NO_NEED at once and IsCached returns false.
        /// </summary>
        private bool mIsOpenVersionUpdate = true;

        /// <summary>
        /// Folder name passed to CreateDirectory in ExportResourcePathXML before the config list is
        /// first written to persistent storage.
        /// </summary>
        private string mSaveFilePath = EncodedStringCache.aAQ();
        /// <summary>
        /// Config list file name, looked up in the packaged data and in persistent storage, and
        /// written to persistent storage by ExportResourcePathXML.
        /// </summary>
        private string mConfigVersionFileName = EncodedStringCache.aAq();
        /// <summary>
        /// Name of the packaged asset list file, read from ResourceManager's data root.
        /// </summary>
        private string mResourceFileName = EncodedStringCache.aAR();
        /// <summary>
        /// Base for the download URLs built in GetServerResourceURL; StartUpdate fills it, and
        /// AnalyzeVersionXML can replace it with mTestServerURLHead.
        /// </summary>
        private string mServerURLHead = string.Empty;
        private string mServerVersionFileURL = string.Empty;
        private string mServerResourceFileURL = string.Empty;
        private string mServerConfigFileURL = string.Empty;
        /// <summary>
        /// The mTest* URLs are read from the version file. When one is set, AnalyzeVersionXML
        /// copies the config, resource and head URLs over the mServer* ones and loads the version
        /// file again from the test URL.
        /// </summary>
        private string mTestServerURLHead = string.Empty;
        private string mTestServerVersionFileURL = string.Empty;
        private string mTestServerResourceFileURL = string.Empty;
        private string mTestServerConfigFileURL = string.Empty;
        /// <summary>
        /// Read from the version file and exposed through GetPlistUrl.
        /// </summary>
        private string mPlistURL = string.Empty;
        /// <summary>
        /// Server MD5s come from the version file. Client MD5s are computed from local files or
        /// read from the cached asset list, and an equal pair lets a whole side skip the per-file
        /// check.
        /// </summary>
        private string mServerAssetsFileMD5 = string.Empty;
        private string mServerConfigFileMD5 = string.Empty;
        private string mClientConfigFileMD5 = string.Empty;
        private string mClientAssetFileMD5 = string.Empty;

        /// <summary>
        /// Assets already downloaded to persistent storage: path to (MD5, version). Loaded from the
        /// cached asset list and updated after each download.
        /// </summary>
        private Dictionary<string, TupleClass<string, int>> mCacheAssets = new Dictionary<string, TupleClass<string, int>>();

        /// <summary>
        /// Names of config files saved in persistent storage. ConfigFilesCheck uses membership to
        /// decide whether to hash the persistent copy or the packaged one.
        /// </summary>
        private HashSet<string> mCacheConfigs = new HashSet<string>();
        //从MD5校验得到的要更新的资源列表
        private Dictionary<string, TupleClass<int, int, string>> mNeedUpdateAssetsList = new Dictionary<string, TupleClass<int, int, string>>();
        /// <summary>
        /// Both need lists map a path to (size in bytes, version, MD5), the order AddLoadAsset and
        /// AddLoadConfig write and LoadResourceCoroutine reads. RealLoad removes each entry as it
        /// starts its download.
        /// </summary>
        private Dictionary<string, TupleClass<int, int, string>> mNeedUpdateConfigsList = new Dictionary<string, TupleClass<int, int, string>>();

        /// <summary>
        /// Text of a config list downloaded from the server; ExportResourcePathXML writes it over
        /// the persistent config list when the update completes. It stays empty when the packaged
        /// or persistent list is used.
        /// </summary>
        private string mServerConfigsFileStream = string.Empty;

        #region 缓存  先不管是干嘛用的
        /// <summary>
        /// In-memory lists built by PrepareDownload from the current caches. Each finished download
        /// adds a node, and SaveCacheAssetListXML and SaveCacheConfListXML write them out.
        /// </summary>
        private XDocument m_cache_asset_list_xml = null;
        private XElement m_cache_asset_list_xml_root = null;
        private XDocument m_cache_conf_path_xml = null;
        private XElement m_cache_conf_list_xml_root = null;
        /// <summary>
        /// Byte counts: m_has_update_size grows by the size of every finished file, and
        /// m_last_save_size marks the count at the last periodic save.
        /// </summary>
        private float m_last_save_size = 0;
        private float m_has_update_size = 0;
        /// <summary>
        /// Bytes stored in PlayerPrefs by an earlier session that did not finish;
        /// ExportResourcePathXML sets the stored value back to zero.
        /// </summary>
        private float m_old_login_update_size = 0;
        /// <summary>
        /// Finished ConfigFilesCheck coroutines, reset in GetConfigUpdateList.
        /// </summary>
        private int m_conf_check_www_count = 0;
        #endregion
        
        #region 实现单例
        private static ResourceUpdater mInstance = null;

        /// <summary>
        /// Creates the shared instance on the first call and marks its state NO_NEED; later calls
        /// return the same object.
        /// </summary>
        public static ResourceUpdater GetInstance()
        {
            if (mInstance == null)
            {
                //创建一个变量对象
                mInstance = new ResourceUpdater();
                //将变量对象的更新类型设置为 不需要更新
                mInstance.SetUpdateType(UPDATE_TYPE.NO_NEED);
            }

            return mInstance;
        }

        /// <summary>
        /// Drops the delegates, need lists, URLs, MD5s and in-memory list documents, and zeroes the
        /// byte counters. mCacheAssets, mCacheConfigs, the ready flags and the download counters
        /// keep their values; StartUpdate resets the flags and byte counters itself.
        /// </summary>
        public void ResetState()
        {
            this.m_update_process_deleg = null;
            this.m_version_update_delg = null;

            this.mNeedUpdateAssetsList.Clear();

            this.mNeedUpdateConfigsList.Clear();
            
            this.mServerConfigsFileStream = null;
            
            this.mServerVersionFileURL = null;
            this.mServerResourceFileURL = null;
            this.mServerConfigFileURL = null;
            this.mServerURLHead = null;
            
            this.mTestServerVersionFileURL = null;
            this.mTestServerResourceFileURL = null;
            this.mTestServerConfigFileURL = null;
            
            this.mPlistURL = null;
            this.mServerURLHead = null;
            
            this.mServerAssetsFileMD5 = null;
            this.mServerConfigFileMD5 = null;
            this.mClientConfigFileMD5 = null;
            this.mClientAssetFileMD5 = null;

            this.m_cache_asset_list_xml = null;
            this.m_cache_asset_list_xml_root = null;

            this.m_cache_conf_path_xml = null;
            this.m_cache_conf_list_xml_root = null;

            this.m_last_save_size = 0f;
            this.m_has_update_size = 0f;
        }
        #endregion

        public bool IsVersionUpdateOpen()
        {
            return this.mIsOpenVersionUpdate;
        }

        #region _update_type 存储是否需要更新的状态 APP_FORCE和APP_NOT_FORCE是启动的时候检测的热更新是否需要
        /// <summary>
        /// Last decision passed to UpdateCallback, readable through GetUpdateType.
        /// </summary>
        private UPDATE_TYPE mUpdateType = UPDATE_TYPE.NO_NEED;

        public UPDATE_TYPE GetUpdateType()
        {
            return this.mUpdateType;
        }
        private void SetUpdateType(UPDATE_TYPE value)
        {
            this.mUpdateType = value;
        }

        #endregion

        #region 开始更新
        /// <summary>
        /// Stores the callbacks and clears the ready and failure flags and byte counters. It also
        /// blanks the server values in ApplicationConfigLoader, so only a matching version element
        /// sets them again, and copies the four server URLs. With updating on, it resets the loaded
        /// count, reads the bytes left by an unfinished earlier update and starts
        /// LoadResourcePathXMLCoroutine; otherwise it reports NO_NEED at once.
        /// </summary>
        public void StartUpdate(UpdateProcessDelegate update_process, VersionUpdateDelegate version_update)
        {
            //将update_process和version_update委托赋值
            this.m_update_process_deleg = update_process;
            this.m_version_update_delg = version_update;
            //修改一些变量的状态
            this.mIsAssetsReady = false;
            this.mIsConfigReady = false;
            this.mHasLoadFailed = false;
            this.mIsWWWTimeOut = false;
            this.m_last_save_size = 0f;
            this.m_has_update_size = 0f;
            //清空服务器版本信息
            ApplicationConfigLoader.ServerVersion = string.Empty;
            ApplicationConfigLoader.SessionToken = string.Empty;
            ApplicationConfigLoader.ConfigRevision = 0;
            //一些路径
            this.mServerVersionFileURL = ApplicationConfigLoader.ResourceUrl;
            this.mServerConfigFileURL = ApplicationConfigLoader.LoginUrl;
            this.mServerResourceFileURL = ApplicationConfigLoader.NoticeUrl;
            this.mServerURLHead = ApplicationConfigLoader.DownloadUrl;
            if (this.IsVersionUpdateOpen())
            {
                this.mCurLoadedCount = 0;

                //得到本地的大小
                this.m_old_login_update_size = PlayerPrefsStore.GetFloat(EncodedStringCache.aAr());

                //开启LoadResourcePathXMLCoroutine 协程
                CoroutineDriver.Instance.BeginCoroutine(LoadResourcePathXMLCoroutine());
                // Returning here keeps the NO_NEED report below for the disabled case only.
                return;
            }
            UnityMiddleWare.Log(EncodedStringCache.aAS());
            UpdateCallback(UPDATE_TYPE.NO_NEED);
        }
        #endregion


        /// <summary>
        /// Reports whether a name appears in either cache list, meaning a copy was saved to
        /// persistent storage; with updating off it always returns false.
        /// </summary>
        public bool IsCached(string file_name)
        {
            if (this.IsVersionUpdateOpen())
            {
                if (this.mCacheAssets.ContainsKey(file_name) || this.mCacheConfigs.Contains(file_name))
                {
                    return true;
                }
            }
            return false;
        }
        #region 得到资源总大小和已下载的资源大小
        /// <summary>
        /// Total MB to download, as summed in AllReady.
        /// </summary>
        public float GetUpdateSize()
        {
            return mUpdateSize;
        }
        /// <summary>
        /// Bytes from an earlier unfinished update converted to MiB; for example, 3145728 stored
        /// bytes give 3.0.
        /// </summary>
        public float GetPreviousUpdateSizeMB()
        {
            return (this.m_old_login_update_size / SAVE_FACTOR);
        }
        #endregion

        /// <summary>
        /// True once any download has failed; StartUpdate clears it.
        /// </summary>
        public bool HasLoadFailed()
        {
            return mHasLoadFailed;
        }

        #region   重点！！！  加载本地资源列表
        /// <summary>
        /// Reads the cached asset list and then the cached config list from persistent storage,
        /// then starts the version file download. A read error, such as on a first run with no
        /// saved lists, is only logged and leaves the caches empty, so every file is then judged
        /// against the packaged lists.
        /// </summary>
        private IEnumerator LoadResourcePathXMLCoroutine()
        {
            //得到本地资源的url
            string url = GetPersistentResourceURL(EncodedStringCache.aaS());
            {
                UnityEngine.WWW www = UnityMiddleWare.OpenURL(url);
                // Waits for the WWW to finish before reading text or error.
                yield return www;
                if (string.IsNullOrEmpty(www.error))
                {
                    ParseCacheAssetsXML(www.text);
                }
                else
                {
                    UnityMiddleWare.LogError(EncodedStringCache.avE() + www.error + EncodedStringCache.ave() + url);
                }
                www.Dispose();
            }
            //加载本地配置文件
            string conf_url = GetPersistentResourceURL(EncodedStringCache.aas());

            {
                UnityEngine.WWW www = UnityMiddleWare.OpenURL(conf_url);
                yield return www;
                if (string.IsNullOrEmpty(www.error))
                {
                    ParseCacheConfListXML(www.text);
                }
                else
                {
                    UnityMiddleWare.LogError(EncodedStringCache.avE() + www.error + EncodedStringCache.ave() + conf_url);
                }
                www.Dispose();
            }
            // The version URL passes through GameUtility.AppendServerSeconds before loading, and
            // the chain continues in LoadVersionXMLCoroutine.
            CoroutineDriver.Instance.BeginCoroutine(LoadVersionXMLCoroutine(GameUtility.AppendServerSeconds(mServerVersionFileURL)));
        }

        //解析资源文件，将资源的各个属性存放到字典里
        private void ParseCacheAssetsXML(string xml_content)
        {
            // Streams the cached asset list. Each file element adds or overwrites path to (MD5,
            // version), and the root-named element supplies mClientAssetFileMD5, which
            // ExportResourcePathXML sets to the server asset MD5.
            try
            {
                XmlReader www_xml_reader = XmlReader.Create(new System.IO.StringReader(xml_content));
                while (www_xml_reader.Read())
                {
                    if (www_xml_reader.NodeType == XmlNodeType.Element)
                    {
                        if (www_xml_reader.Name == EncodedStringCache.aAs())
                        {
                            string file_path = www_xml_reader.GetAttribute(EncodedStringCache.aAT());
                            string file_md5 = www_xml_reader.GetAttribute(EncodedStringCache.aAt());
                            // int.Parse throws on a missing or non-numeric version; the catch logs
                            // the content and keeps the entries read before that point.
                            int file_version = int.Parse(www_xml_reader.GetAttribute(EncodedStringCache.aAU()));
                            this.mCacheAssets[file_path] = new TupleClass<string, int>(file_md5, file_version);
                            continue;
                        }
                        if (www_xml_reader.Name == EncodedStringCache.aAu())
                        {
                            // This MD5 lets CheckCacheAssetsFile skip fetching the server list
                            // when the cached list was completed against the same server list.
                            this.mClientAssetFileMD5 = www_xml_reader.GetAttribute(EncodedStringCache.aAt());
                        }
                    }
                }
                www_xml_reader.Close();
            }
            catch (Exception ex)
            {
                UnityMiddleWare.LogError(EncodedStringCache.aAV() + ex.Message + EncodedStringCache.aAv() + xml_content);
            }
        }

        //本地的版本文件和完整性校验
        private IEnumerator LoadVersionXMLCoroutine(string url)
        {
            // Loads the version file, which must arrive as an asset bundle whose main asset is a
            // TextAsset. A network error reports NET_ERROR, and the chain goes no further.
            UnityEngine.WWW www = UnityMiddleWare.OpenURL(url);
            yield return www;
            if (string.IsNullOrEmpty(www.error))
            {
                //获取文件中的内容
                TextAsset text_asset = www.assetBundle.mainAsset as UnityEngine.TextAsset;
                //解析版本文件
                this.AnalyzeVersionXML(text_asset.text);
                // Unload(true) frees the bundle together with the text asset loaded from it, after
                // parsing.
                www.assetBundle.Unload(true);
            }
            else
            {
                UnityMiddleWare.LogError(EncodedStringCache.avF() + www.error + EncodedStringCache.yd() + url);
                UpdateCallback(UPDATE_TYPE.NET_ERROR);
            }
            www.Dispose();
        }

        /// <summary>
        /// Fetches the server asset list, which may be plain text or an asset bundle wrapping a
        /// TextAsset, and hands its text to GetAssetUpdateList. A failed load reports NET_ERROR.
        /// </summary>
        private IEnumerator LoadAssetsXMLCoroutine()
        {
            UnityMiddleWare.LogError(EncodedStringCache.avf() + mServerResourceFileURL);
            WWW server_res_xml_ww = UnityMiddleWare.OpenURL(GameUtility.AppendServerSeconds(mServerResourceFileURL));
            yield return server_res_xml_ww;
            if (string.IsNullOrEmpty(server_res_xml_ww.error))
            {
                string xml_content = null;
                if (server_res_xml_ww.assetBundle == null)
                {
                    xml_content = server_res_xml_ww.text;
                }
                else
                {
                    TextAsset text_asset = server_res_xml_ww.assetBundle.mainAsset as TextAsset;
                    xml_content = text_asset.text;
                }

                // The text is copied out before the bundle is unloaded below, so the started
                // coroutine only holds a string.
                CoroutineDriver.Instance.BeginCoroutine(GetAssetUpdateList(xml_content));
                if (server_res_xml_ww.assetBundle != null)
                {
                    server_res_xml_ww.assetBundle.Unload(true);
                }
            }
            else
            {
                UnityMiddleWare.LogError(EncodedStringCache.avG() + server_res_xml_ww.error + EncodedStringCache.ave() + mServerResourceFileURL);
                UpdateCallback(UPDATE_TYPE.NET_ERROR);
            }
            server_res_xml_ww.Dispose();
        }

        /// <summary>
        /// Reads a config list from url as text or as a bundle and passes it to
        /// GetConfigUpdateList. isServer marks a list downloaded from the server; only that text is
        /// kept in mServerConfigsFileStream, to be written out once the update completes.
        /// </summary>
        private IEnumerator LoadConfigsXMLCoroutine(string url, bool isServer)
        {
            WWW www = UnityMiddleWare.OpenURL(url);
            {
                yield return www;
                if (string.IsNullOrEmpty(www.error))
                {
                    string inpack = null;

                    if (www.assetBundle == null)
                    {
                        inpack = www.text;
                    }
                    else
                    {
                        TextAsset text_asset = www.assetBundle.mainAsset as UnityEngine.TextAsset;
                        inpack = text_asset.text;
                    }
                    if (isServer)
                    {
                        mServerConfigsFileStream = inpack;
                    }
                    GetConfigUpdateList(inpack);

                    if (www.assetBundle != null)
                    {
                        www.assetBundle.Unload(true);
                    }
                }
                else
                {
                    UnityMiddleWare.LogError(EncodedStringCache.avg() + www.error + EncodedStringCache.ave() + url);
                    // After a failed load no ConfigFilesCheck runs, so mIsConfigReady stays false.
                    UpdateCallback(UPDATE_TYPE.NET_ERROR);
                }
                www.Dispose();
            }
        }

        //解析配置文件，将数据存放到字典里
        private void ParseCacheConfListXML(string xml_content)
        {
            // Collects one attribute of every file element in the cached config list into
            // mCacheConfigs. These entries are names only, without MD5 or version.
            try
            {
                XmlReader www_xml_reader = XmlReader.Create(new System.IO.StringReader(xml_content));
                while (www_xml_reader.Read())
                {
                    if (www_xml_reader.NodeType == XmlNodeType.Element)
                    {
                        if (www_xml_reader.Name == EncodedStringCache.aAs())
                        {
                            this.mCacheConfigs.Add(www_xml_reader[EncodedStringCache.dt()]);
                        }
                    }
                }
                www_xml_reader.Close();
            }
            catch (Exception ex)
            {
                UnityMiddleWare.LogError(EncodedStringCache.aAW() + ex.Message + EncodedStringCache.aAv() + xml_content);
            }
        }
        #endregion

        #region 版本文件解析
        /// <summary>
        /// Streams the version file. A version element equal to
        /// ApplicationConfigLoader.ClientVersion publishes the server version, token and config
        /// revision, then ends the method: it reports NO_NEED, or switches to the test URLs and
        /// reloads when a test version URL was read earlier. Otherwise it gathers MD5s, URLs, the
        /// scale factor, the plist URL and the released versions with their force flags, then
        /// decides on an app update.
        /// </summary>
        private void AnalyzeVersionXML(string xml_content)
        {
            // Pairs of (version, force flag) in document order; the decision below compares their
            // positions.
            List<TupleClass<string, bool>> forenotforce_list = new List<TupleClass<string, bool>>();

            XmlReader www_xml_reader = XmlReader.Create(new System.IO.StringReader(xml_content));
            while (www_xml_reader.Read())
            {
                if (www_xml_reader.NodeType == XmlNodeType.Element)
                {
                    if (www_xml_reader.Name == EncodedStringCache.aAw())
                    {
                        string version = www_xml_reader[EncodedStringCache.aAX()];
                        // An empty or mismatched version falls through to the other name checks
                        // below.
                        if (!string.IsNullOrEmpty(version) && version == ApplicationConfigLoader.ClientVersion)
                        {
                            ApplicationConfigLoader.ServerVersion = version;
                            ApplicationConfigLoader.SessionToken = www_xml_reader[EncodedStringCache.aAx()];
                            // A missing revision attribute counts as 0.
                            ApplicationConfigLoader.ConfigRevision = string.IsNullOrEmpty(www_xml_reader[EncodedStringCache.aAY()]) ? 0 : int.Parse(www_xml_reader[EncodedStringCache.aAY()]);
                            UnityMiddleWare.Log(EncodedStringCache.aAy() + ApplicationConfigLoader.ClientVersion + EncodedStringCache.aAZ() + ApplicationConfigLoader.SessionToken + EncodedStringCache.aAz() + ApplicationConfigLoader.ConfigRevision);

                            // mTestServerVersionFileURL is filled only by an element read earlier
                            // in this stream or by an earlier call, so its position in the file
                            // decides which branch runs.
                            if (string.IsNullOrEmpty(mTestServerVersionFileURL))
                            {
                                UpdateCallback(UPDATE_TYPE.NO_NEED);
                            }
                            else
                            {
                                // Only the config, resource and head URLs are swapped here; the
                                // next version file comes from the test URL itself.
                                mServerConfigFileURL = mTestServerConfigFileURL;
                                mServerResourceFileURL = mTestServerResourceFileURL;
                                mServerURLHead = mTestServerURLHead;

                                CoroutineDriver.Instance.BeginCoroutine(LoadVersionXMLCoroutine(GameUtility.AppendServerSeconds(mTestServerVersionFileURL)));
                            }
                            return;
                        }

                    }
                    if (www_xml_reader.Name == EncodedStringCache.aaA())
                    {
                        mTestServerVersionFileURL = www_xml_reader[EncodedStringCache.aaa()];
                        continue;
                    }
                    if (www_xml_reader.Name == EncodedStringCache.aaB())
                    {
                        mServerAssetsFileMD5 = www_xml_reader[EncodedStringCache.aab()];
                        mTestServerResourceFileURL = www_xml_reader[EncodedStringCache.aaa()];
                        continue;
                    }
                    if (www_xml_reader.Name == EncodedStringCache.aaC())
                    {
                        mServerConfigFileMD5 = www_xml_reader[EncodedStringCache.aab()];
                        mTestServerConfigFileURL = www_xml_reader[EncodedStringCache.aaa()];
                        continue;
                    }
                    if (www_xml_reader.Name == EncodedStringCache.kZ())
                    {
                        mTestServerURLHead = www_xml_reader[EncodedStringCache.aaa()];
                        continue;
                    }
                    if (www_xml_reader.Name == EncodedStringCache.GetString185())
                    {
                        // Parsed with the invariant culture, so a decimal point reads the same
                        // under any device locale.
                        ApplicationConfigLoader.ScaleFactor = float.Parse(www_xml_reader[EncodedStringCache.aac()], System.Globalization.CultureInfo.InvariantCulture);
                        UnityMiddleWare.Log(EncodedStringCache.aaD() + www_xml_reader[EncodedStringCache.aac()]);
                        continue;
                    }
                    if (www_xml_reader.Name == EncodedStringCache.aad())
                    {
                        mPlistURL = www_xml_reader[EncodedStringCache.aaE()];
                        continue;
                    }
                    if (www_xml_reader.Name == EncodedStringCache.aae())
                    {
                        // bool.Parse accepts only true or false text, ignoring case; anything else
                        // throws out of this method, since no try surrounds this loop.
                        forenotforce_list.Add(new TupleClass<string, bool>(www_xml_reader[EncodedStringCache.aAX()], bool.Parse(www_xml_reader[EncodedStringCache.aaF()])));
                    }
                }
            }
            www_xml_reader.Close();

            // Finds the index of the last forced entry and the index of the client's version; a
            // repeated version resolves to its last occurrence.
            int current_version_index = -1;
            int force_version_index = -1;
            string force_version_value = string.Empty;

            for (int loop_index = 0; loop_index < forenotforce_list.Count; loop_index++)
            {
                string key = forenotforce_list[loop_index].Value1;
                bool is_force = forenotforce_list[loop_index].Value2;
                if (is_force)
                {
                    force_version_index = loop_index;
                    force_version_value = key;
                }
                if (key.Equals(ApplicationConfigLoader.ClientVersion))
                {
                    current_version_index = loop_index;
                }
            }

            // mIsNeedUpdate is 1 for a forced app update, 0 for an optional one and -1 when
            // current. Example with [1.0 forced, 1.1, 1.2 forced, 1.3]: client 1.1 has index 1,
            // below 2, so forced. 1.2 has index 2, not last, so optional. 1.3 is last, so
            // resources are checked. An unlisted version or an empty list is forced.
            mIsNeedUpdate = -1;
            if (current_version_index < 0)
            {
                mIsNeedUpdate = 1;
            }
            else if (current_version_index < force_version_index)
            {
                mIsNeedUpdate = 1;
            }
            else if (current_version_index == forenotforce_list.Count - 1)
            {
                mIsNeedUpdate = -1;
            }
            else
            {
                mIsNeedUpdate = 0;
            }
            if (mIsNeedUpdate == 1)
            {
                UnityMiddleWare.LogError(EncodedStringCache.aaf() + force_version_value);
                UpdateCallback(UPDATE_TYPE.APP_FORCE);
            }
            else if (mIsNeedUpdate == 0)
            {
                UpdateCallback(UPDATE_TYPE.APP_NOT_FORCE);
            }
            else
            {
                // Only an app found current continues to the resource check.
                StartLocalCheck();
            }
        }
        #endregion

        #region
        /// <summary>
        /// Starts the asset and config checks side by side. Each sets its own ready flag, and
        /// AllReady reports only when it finds both set.
        /// </summary>
        public void StartLocalCheck()
        {
            CoroutineDriver.Instance.BeginCoroutine(CheckLocalAssetsFile());
            CoroutineDriver.Instance.BeginCoroutine(CheckLocalConfigFile());
        }

        //比较本地和服务器的资源文件
        private IEnumerator CheckLocalAssetsFile()
        {
            //获取本地资源文件的路径
            string url = ResourceManager.Instance().GetDataRootURL() + mResourceFileName;
            //加载资源文件
            WWW asset_www = UnityMiddleWare.OpenURL(url);

            {
                // Hashes the raw bytes of the packaged asset list. A match with the server asset
                // MD5 drops all cached entries and marks assets ready without calling AllReady;
                // otherwise the per-file path runs. A load error is only logged, and
                // mIsAssetsReady stays false.
                yield return asset_www;
                if (string.IsNullOrEmpty(asset_www.error))
                {
                    //获取url中二进制内容的md5
                    string res_list_xml_md5 = this.GetBytesMD5(asset_www.bytes);
                    //比较本地和服务器资源的md5
                    if (res_list_xml_md5.Equals(this.mServerAssetsFileMD5))
                    {
                        this.mCacheAssets.Clear();
                        this.mIsAssetsReady = true;
                    }
                    else//若不相等则进行单个文件的md5比较
                    {
                        this.CheckCacheAssetsFile();
                    }
                }
                else
                {
                    UnityMiddleWare.LogError(EncodedStringCache.avH() + asset_www.error + EncodedStringCache.yd() + url);
                }
                asset_www.Dispose();
            }
        }

        //比较每个文件的md5
        private void CheckCacheAssetsFile()
        {
            // The cached list carries the server MD5 it was completed against, so a match means an
            // earlier update already covered this server list.
            if (!string.IsNullOrEmpty(this.mClientAssetFileMD5) && this.mClientAssetFileMD5.Equals(this.mServerAssetsFileMD5))
            {
                this.mIsAssetsReady = true;
                return;
            }
            // Otherwise the server list is fetched and compared file by file.
            CoroutineDriver.Instance.BeginCoroutine(this.LoadAssetsXMLCoroutine());
        }

        //比较本地和服务器的配置文件
        private IEnumerator CheckLocalConfigFile()
        {
            //获取本地config的url
            string url = GetLocalResourceURL(mConfigVersionFileName);
            //加载url到config_www
            UnityEngine.WWW config_www = UnityMiddleWare.OpenURL(url);

            {
                // Hashes the packaged config list and stores the result as mClientConfigFileMD5.
                // On a match, cached config names are dropped and the packaged list itself is
                // parsed; otherwise CheckCacheConfigFile looks at the persistent copy.
                yield return config_www;
                if (string.IsNullOrEmpty(config_www.error))
                {
                    //计算config的MD5
                    mClientConfigFileMD5 = GetBytesMD5(config_www.bytes);
                    //这里和服务器配置文件的MD5进行比较
                    if (mClientConfigFileMD5.Equals(mServerConfigFileMD5))
                    {
                        mCacheConfigs.Clear();
                        //继续加载配置文件
                        CoroutineDriver.Instance.BeginCoroutine(LoadConfigsXMLCoroutine(url, false));
                    }
                    else
                    {
                        CheckCacheConfigFile();
                    }
                }
                else
                {
                    UnityMiddleWare.LogError(EncodedStringCache.avh() + config_www.error + EncodedStringCache.yd() + url);
                }
                config_www.Dispose();
            }
        }


        /// <summary>
        /// Uses a persistent config list whose MD5 equals the server's. A mismatch or a missing
        /// file downloads the server list with isServer true. A missing file also clears
        /// mCacheConfigs, so every config is then checked against its packaged copy.
        /// </summary>
        private void CheckCacheConfigFile()
        {

            if (IsFileExist(GetPersistentResourceRootPath() + mConfigVersionFileName))
            {
                mClientConfigFileMD5 = GetFileMD5(GetPersistentResourceRootPath() + mConfigVersionFileName);
                if (mClientConfigFileMD5.Equals(mServerConfigFileMD5))
                {
                    string url = GetPersistentResourceURL(mConfigVersionFileName);
                    CoroutineDriver.Instance.BeginCoroutine(LoadConfigsXMLCoroutine(url, false));
                }
                else
                {
                    CoroutineDriver.Instance.BeginCoroutine(LoadConfigsXMLCoroutine(GameUtility.AppendServerSeconds(mServerConfigFileURL), true));
                }
            }
            else
            {
                mCacheConfigs.Clear();
                CoroutineDriver.Instance.BeginCoroutine(LoadConfigsXMLCoroutine(GameUtility.AppendServerSeconds(mServerConfigFileURL), true));
            }
        }

        /// <summary>
        /// Parses the config list and splits its elements into WWW_MAX_COUNT blocks of ceil(count /
        /// WWW_MAX_COUNT), one ConfigFilesCheck coroutine each. With 23 elements the block size is
        /// 3: blocks 0 to 6 get three each, block 7 gets indices 21 and 22, and blocks 8 and 9 are
        /// empty but still run and count. Parse errors are logged, and then no block starts.
        /// </summary>
        private void GetConfigUpdateList(string text)
        {
            try
            {
                XmlReader www_xml_reader = XmlReader.Create(new System.IO.StringReader(text));
                XDocument server_file_xml = XDocument.Load(www_xml_reader);
                XElement server_config_xml_root = server_file_xml.Root;
                if (server_config_xml_root != null)
                {
                    IEnumerable<XElement> xml_elements = server_config_xml_root.Elements();
                    List<XElement> xml_element_list = new List<XElement>();
                    foreach (XElement current_element in xml_elements) xml_element_list.Add(current_element);

                    // Reset here because each of the coroutines started below increments it once.
                    m_conf_check_www_count = 0;
                    int list_bolck_size = xml_element_list.Count / WWW_MAX_COUNT;
                    if (xml_element_list.Count % WWW_MAX_COUNT != 0) list_bolck_size++;

                    // Always WWW_MAX_COUNT iterations, even for short lists, because
                    // ConfigFilesCheck waits for exactly that many finished blocks.
                    for (int current_block = 0; current_block < WWW_MAX_COUNT; current_block++)
                    {
                        Dictionary<string, TupleClass<string, int, int>> server_config_dic = new Dictionary<string, TupleClass<string, int, int>>();
                        for (int loop_index = current_block * list_bolck_size; loop_index < (current_block + 1) * list_bolck_size && loop_index < xml_element_list.Count; loop_index++)
                        {
                            string file_path = xml_element_list[loop_index].Attribute(EncodedStringCache.aAT()).Value;
                            string file_md5 = xml_element_list[loop_index].Attribute(EncodedStringCache.aaG()).Value;
                            int file_version = int.Parse(xml_element_list[loop_index].Attribute(EncodedStringCache.aAU()).Value);
                            int file_size = int.Parse(xml_element_list[loop_index].Attribute(EncodedStringCache.aag()).Value);
                            // Server tuples are (MD5, version, size); a repeated path within one
                            // block keeps its last element.
                            server_config_dic[file_path] = new TupleClass<string, int, int>(file_md5, file_version, file_size);
                        }
                        CoroutineDriver.Instance.BeginCoroutine(ConfigFilesCheck(server_config_dic));
                    }
                }
                www_xml_reader.Close();
            }
            catch (Exception ex)
            {
                UnityMiddleWare.LogError(EncodedStringCache.aaH() + ex.Message + EncodedStringCache.aAv() + text);
            }
        }



        /// <summary>
        /// Checks one block of server configs. A name in mCacheConfigs with a persistent file is
        /// compared by that file's MD5 and queued on mismatch. Otherwise the packaged copy is
        /// loaded and hashed; a mismatch or a load error queues the download and drops the name
        /// from mCacheConfigs. The last block to finish sets mIsConfigReady and calls AllReady.
        /// </summary>
        private IEnumerator ConfigFilesCheck(Dictionary<string, TupleClass<string, int, int>> serverDic)
        {
            Dictionary<string, TupleClass<string, int, int>>.Enumerator it = serverDic.GetEnumerator();
            while (it.MoveNext())
            {
                KeyValuePair<string, TupleClass<string, int, int>> pair = it.Current;
                // Packaged location of this config, used whenever no persistent copy is compared.
                string package_path = GetLocalResourceURL(pair.Key);
                if (mCacheConfigs.Contains(pair.Key))
                {
                    string persistent_path = GetPersistentResourceRootPath() + pair.Key;
                    if (IsFileExist(persistent_path))
                    {
                        string md = GetFileMD5(persistent_path);
                        if (!md.Equals(pair.Value.Value1))
                        {
                            // The server tuple is (MD5, version, size), while AddLoadConfig takes
                            // size, version and MD5 in that order.
                            AddLoadConfig(pair.Key, pair.Value.Value3, pair.Value.Value2, pair.Value.Value1);
                        }

                    }
                    else
                    {
                        WWW config_www = UnityMiddleWare.OpenURL(package_path);
                        yield return config_www;
                        if (string.IsNullOrEmpty(config_www.error))
                        {
                            string md = GetBytesMD5(config_www.bytes);
                            if (!md.Equals(pair.Value.Value1))
                            {
                                AddLoadConfig(pair.Key, pair.Value.Value3, pair.Value.Value2, pair.Value.Value1);
                                mCacheConfigs.Remove(pair.Key);
                            }
                        }
                        else
                        {
                            AddLoadConfig(pair.Key, pair.Value.Value3, pair.Value.Value2, pair.Value.Value1);
                            mCacheConfigs.Remove(pair.Key);
                        }
                        config_www.Dispose();
                    }
                }
                else
                {
                    WWW config_www = UnityMiddleWare.OpenURL(package_path);
                    yield return config_www;
                    if (string.IsNullOrEmpty(config_www.error))
                    {
                        string md = GetBytesMD5(config_www.bytes);
                        if (!md.Equals(pair.Value.Value1))
                        {
                            AddLoadConfig(pair.Key, pair.Value.Value3, pair.Value.Value2, pair.Value.Value1);
                            mCacheConfigs.Remove(pair.Key);
                        }
                    }
                    else
                    {
                        AddLoadConfig(pair.Key, pair.Value.Value3, pair.Value.Value2, pair.Value.Value1);
                        mCacheConfigs.Remove(pair.Key);
                    }
                    config_www.Dispose();
                }
            }
            // Counts finished blocks; only the call that reaches WWW_MAX_COUNT goes on.
            m_conf_check_www_count++;
            if (m_conf_check_www_count >= WWW_MAX_COUNT)
            {
                mIsConfigReady = true;
                AllReady();
            }
        }

        /// <summary>
        /// Builds the client view of assets. It starts from the cached entries; a packaged entry
        /// missing from the cache, or newer than the cached version, replaces it and is dropped
        /// from mCacheAssets. clientDic thus holds the newer of cached and packaged per path, with
        /// cached winning ties, and is passed with the parsed server list to AssetFilesCheck.
        /// </summary>
        private IEnumerator GetAssetUpdateList(string server_res_list)
        {
            // A copy, because mCacheAssets is changed while comparing.
            Dictionary<string, TupleClass<string, int>> clientDic = new Dictionary<string, TupleClass<string, int>>(mCacheAssets);
            UnityEngine.WWW inpack_res_xml = UnityMiddleWare.OpenURL(ResourceManager.Instance().GetDataRootURL() + mResourceFileName);
            yield return inpack_res_xml;
            try
            {
                if (string.IsNullOrEmpty(inpack_res_xml.error))
                {
                    TextAsset text_asset = inpack_res_xml.assetBundle.mainAsset as UnityEngine.TextAsset;

                    XmlReader www_xml_reader = XmlReader.Create(new System.IO.StringReader(text_asset.text));
                    while (www_xml_reader.Read())
                    {
                        if (www_xml_reader.NodeType == XmlNodeType.Element)
                        {
                            if (www_xml_reader.Name == EncodedStringCache.aAs())
                            {
                                string file = www_xml_reader[EncodedStringCache.aAT()];
                                string fileMd5 = www_xml_reader[EncodedStringCache.aaG()];
                                int fileVersion = int.Parse(www_xml_reader[EncodedStringCache.aAU()]);
                                // Example: cached version 5 and packaged version 7 means the
                                // packaged entry wins and the path leaves mCacheAssets, so
                                // IsCached no longer reports it. Cached 7 and packaged 5 keeps the
                                // cached entry.
                                if (!mCacheAssets.ContainsKey(file) || mCacheAssets[file].Value2 < fileVersion)
                                {
                                    clientDic[file] = new TupleClass<string, int>(fileMd5, fileVersion);
                                    mCacheAssets.Remove(file);
                                }
                            }
                        }
                    }
                    inpack_res_xml.assetBundle.Unload(true);
                    inpack_res_xml.Dispose();
                }


                // Server entries keyed by path as (MD5, version, size); a repeated path keeps the
                // last one.
                XmlReader server_res_xml_reader = XmlReader.Create(new System.IO.StringReader(server_res_list));
                Dictionary<string, TupleClass<string, int, int>> serverDic = new Dictionary<string, TupleClass<string, int, int>>();
                while (server_res_xml_reader.Read())
                {
                    if (server_res_xml_reader.NodeType == XmlNodeType.Element)
                    {
                        if (server_res_xml_reader.Name == EncodedStringCache.aAs())
                        {
                            string filePath = server_res_xml_reader[EncodedStringCache.aAT()];
                            string fileMd5 = server_res_xml_reader[EncodedStringCache.aaG()];
                            int fileVersion = int.Parse(server_res_xml_reader[EncodedStringCache.aAU()]);
                            int size = int.Parse(server_res_xml_reader[EncodedStringCache.aag()]);
                            serverDic[filePath] = new TupleClass<string, int, int>(fileMd5, fileVersion, size);
                        }
                    }
                }
                AssetFilesCheck(serverDic, clientDic);

            }
            catch (Exception ex)
            {
                // An exception in either list is logged and ends the method, so AssetFilesCheck
                // does not run.
                UnityMiddleWare.LogError(EncodedStringCache.avI() + ex.Message);
            }
        }

        /// <summary>
        /// Queues each server asset that the client lacks, or whose server version is at least the
        /// client's and whose MD5 differs; a lower server version is never queued. Queued paths are
        /// dropped from mCacheAssets, then assets are marked ready and AllReady is called.
        /// </summary>
        private void AssetFilesCheck(Dictionary<string, TupleClass<string, int, int>> serverDic, Dictionary<string, TupleClass<string, int>> clientDic)
        {
            Dictionary<string, TupleClass<string, int, int>>.Enumerator it = serverDic.GetEnumerator();
            while (it.MoveNext())
            {
                KeyValuePair<string, TupleClass<string, int, int>> pair = it.Current;
                if (clientDic.ContainsKey(pair.Key))
                {
                    // Example: client (abc, 4) and server (abd, 4) is queued; server (abd, 3) is
                    // skipped; server (abc, 6) is skipped because the MD5 matches.
                    if (pair.Value.Value2 >= clientDic[pair.Key].Value2)
                    {
                        if (!pair.Value.Value1.Equals(clientDic[pair.Key].Value1))
                        {
                            AddLoadAsset(pair.Key, pair.Value.Value3, pair.Value.Value2, pair.Value.Value1);
                            mCacheAssets.Remove(pair.Key);
                        }
                    }
                }
                else
                {
                    AddLoadAsset(pair.Key, pair.Value.Value3, pair.Value.Value2, pair.Value.Value1);
                }
            }

            mIsAssetsReady = true;
            AllReady();
        }

        /// <summary>
        /// Called by both checks, which finish in either order. Only a call that sees both flags
        /// set decides; an earlier call ends in the last branch, which only logs.
        /// </summary>
        private void AllReady()
        {
            UnityMiddleWare.Log(EncodedStringCache.aah() + mIsConfigReady + EncodedStringCache.aaI() + mIsAssetsReady);
            if (mIsAssetsReady && mIsConfigReady && mNeedUpdateAssetsList.Count + mNeedUpdateConfigsList.Count > 0)
            {
                mUpdateSize = 0f;
                using (Dictionary<string, TupleClass<int, int, string>>.ValueCollection.Enumerator asset_enumerator = mNeedUpdateAssetsList.Values.GetEnumerator())
                {
                    while (asset_enumerator.MoveNext())
                    {
                        TupleClass<int, int, string> asset_entry = asset_enumerator.Current;
                        // Sizes are bytes, and dividing by 1024 twice gives MB; for example,
                        // 524288 and 1572864 bytes add up to 0.5 + 1.5 = 2.0.
                        mUpdateSize += (float)asset_entry.Value1 / 1024.0f / 1024.0f;
                    }
                }
                using (Dictionary<string, TupleClass<int, int, string>>.ValueCollection.Enumerator config_enumerator = mNeedUpdateConfigsList.Values.GetEnumerator())
                {
                    while (config_enumerator.MoveNext())
                    {
                        TupleClass<int, int, string> config_entry = config_enumerator.Current;
                        mUpdateSize += (float)config_entry.Value1 / 1024.0f / 1024.0f;
                    }
                }
                UnityMiddleWare.Log(EncodedStringCache.aai() + mUpdateSize + EncodedStringCache.aaJ() + mNeedUpdateAssetsList.Count + EncodedStringCache.aaj() + mNeedUpdateConfigsList.Count);
                UpdateCallback(UPDATE_TYPE.RESOURCE);//当全部资源确定了之后，就开始下载

            }
            else if (mIsAssetsReady && mIsConfigReady && mNeedUpdateAssetsList.Count + mNeedUpdateConfigsList.Count <= 0)
            {
                UnityMiddleWare.Log(EncodedStringCache.aaK() + mNeedUpdateAssetsList.Count + EncodedStringCache.aak() + mNeedUpdateConfigsList.Count);
                UpdateCallback(UPDATE_TYPE.NO_NEED);
            }
            else
            {
                UnityMiddleWare.LogError(EncodedStringCache.aaL() + mIsAssetsReady + EncodedStringCache.aal() + mIsConfigReady);
            }
        }



        /// <summary>
        /// Adds a download to the asset need list as (size, version, MD5). A path already queued
        /// keeps its first entry, and the repeat is logged as an error.
        /// </summary>
        private void AddLoadAsset(string fileName, int size, int svntag, string md5)
        {
            if (!mNeedUpdateAssetsList.ContainsKey(fileName))
            {
                mNeedUpdateAssetsList[fileName] = new TupleClass<int, int, string>(size, svntag, md5);
                UnityMiddleWare.Log(EncodedStringCache.aaM() + fileName + EncodedStringCache.aam() + size);
                return;
            }
            UnityMiddleWare.LogError(EncodedStringCache.aaN() + fileName);
        }

        /// <summary>
        /// Same rule for configs: the first entry for a path stays.
        /// </summary>
        private void AddLoadConfig(string fileName, int size, int svntag, string md5)
        {
            if (!mNeedUpdateConfigsList.ContainsKey(fileName))
            {
                mNeedUpdateConfigsList[fileName] = new TupleClass<int, int, string>(size, svntag, md5);
                UnityMiddleWare.Log(EncodedStringCache.aan() + fileName + EncodedStringCache.aam() + size);
                return;
            }
            UnityMiddleWare.LogError(EncodedStringCache.aaO() + fileName);
        }

        private bool IsFileExist(string fileName)
        {
            return File.Exists(fileName);
        }

        /// <summary>
        /// Creates path and any missing parent folders. A null or empty path returns false without
        /// trying; an exception is logged, reported through AnalyticsManager and returned as false.
        /// </summary>
        private bool CreateDirectory(string path)
        {
            if (!string.IsNullOrEmpty(path))
            {
                try
                {
                    Directory.CreateDirectory(path);
                    return true;
                }
                catch (Exception ex)
                {
                    UnityMiddleWare.LogError(EncodedStringCache.aao() + ex.Message + EncodedStringCache.aaP() + path);

                    AnalyticsManager.Instance().ReportErrorEvent(EncodedStringCache.aap(), path);
                    return false;
                }
            }
            return false;
        }

        private bool CheckNetwork()
        {
            return TcpConnectionManager.IsNetworkReachable();
        }

        /// <summary>
        /// Hashes a file's whole contents with MD5 and formats each of the 16 bytes with the same
        /// format string as GetBytesMD5, so file hashes and in-memory hashes compare as equal
        /// strings. The FileStream constructor throws for a missing file; both callers check
        /// IsFileExist first.
        /// </summary>
        private string GetFileMD5(string fileName)
        {
            FileStream fs = new FileStream(fileName, FileMode.Open, FileAccess.Read);
            MD5 md5 = new MD5CryptoServiceProvider();
            byte[] encryption_result = md5.ComputeHash(fs);
            fs.Close();
            fs.Dispose();
            StringBuilder result = new StringBuilder();
            for (int loop_index = 0; loop_index < encryption_result.Length; loop_index++)
            {
                result.Append(encryption_result[loop_index].ToString(EncodedStringCache.aaQ()));
            }
            return result.ToString();
        }

        /// <summary>
        /// MD5 of a byte array, formatted byte by byte like GetFileMD5.
        /// </summary>
        private string GetBytesMD5(byte[] assets)
        {
            string result = string.Empty;

            StringBuilder md5_result = new StringBuilder();
            MD5 MD5_client = new MD5CryptoServiceProvider();
            byte[] enc_result = MD5_client.ComputeHash(assets);
            for (int loop_index = 0; loop_index < enc_result.Length; loop_index++)
            {
                md5_result.Append(enc_result[loop_index].ToString(EncodedStringCache.aaQ()));
            }
            result = md5_result.ToString();

            return result;
        }
        #endregion
        #region
        //开始更新文件，首先获得了资源总数，再根据更新时的资源文件和配置文件生成新文件，最后开始下载资源文件
        public void PrepareDownload()
        {
            //开始加载资源
            mTotalNeedLoadCount = mNeedUpdateConfigsList.Count + mNeedUpdateAssetsList.Count;
            //修改资源文件对应的各种获取到的变量
            if (mNeedUpdateAssetsList.Count > 0)
            {
                // Starts a fresh document listing the current mCacheAssets. LoadResourceCoroutine
                // appends each downloaded asset to this root, and only the save methods write it
                // to disk.
                m_cache_asset_list_xml = new XDocument();
                m_cache_asset_list_xml_root = new XElement(EncodedStringCache.aAu());
                m_cache_asset_list_xml.Add(m_cache_asset_list_xml_root);
                foreach (string key in mCacheAssets.Keys)
                {
                    XElement node = new XElement(EncodedStringCache.aAs());
                    node.SetAttributeValue(EncodedStringCache.aAT(), key);
                    node.SetAttributeValue(EncodedStringCache.aAU(), mCacheAssets[key].Value2.ToString());
                    node.SetAttributeValue(EncodedStringCache.aAt(), mCacheAssets[key].Value1);
                    m_cache_asset_list_xml_root.Add(node);
                }
            }
            //修改配置文件对应的各种获取到的变量
            if (mNeedUpdateConfigsList.Count > 0)
            {
                // Same for configs: the document lists only the names in mCacheConfigs, matching
                // what ParseCacheConfListXML reads back.
                m_cache_conf_path_xml = new XDocument();
                m_cache_conf_list_xml_root = new XElement(EncodedStringCache.aAu());
                m_cache_conf_path_xml.Add(m_cache_conf_list_xml_root);
                using (HashSet<string>.Enumerator it = mCacheConfigs.GetEnumerator())
                {
                    while (it.MoveNext())
                    {
                        string file_name = it.Current;
                        XElement node = new XElement(EncodedStringCache.aAs());
                        node.SetAttributeValue(EncodedStringCache.dt(), file_name);
                        m_cache_conf_list_xml_root.Add(node);
                    }
                }
            }

            // RealLoad removes each started entry from the need lists, so the total above must be
            // taken before this call.
            RealLoad();//进行真正的加载，继续调用LoadResourceCoroutine协程
        }

        /// <summary>
        /// Starts downloads while mCurWWWCount is below CHECK_LOAD_MAX, assets first and then
        /// configs, and removes each started entry from its need list so it runs once. Called once
        /// from PrepareDownload and again from PostProcess after every finished download, which
        /// refills the freed slots.
        /// </summary>
        private void RealLoad()
        {
            //若当前同时下载的数量小于上限
            if (mCurWWWCount < CHECK_LOAD_MAX)
            {
                //资源文件中已经加载过，和现在的资源文件中不同的资源文件
                if (mNeedUpdateAssetsList.Count > 0)
                {
                    //将要更新的资源文件名保存到datelist中
                    List<string> datelist = new List<string>();
                    // mCurWWWCount is raised inside LoadResourceCoroutine, not here, so this check
                    // only counts coroutines that have already begun running.
                    foreach (string asset_name in mNeedUpdateAssetsList.Keys)
                    {
                        //下载要更新的资源文件
                        if (mCurWWWCount < CHECK_LOAD_MAX)
                        {
                            datelist.Add(asset_name);
                            //开始下载资源文件的协程
                            CoroutineDriver.Instance.BeginCoroutine(LoadResourceCoroutine(asset_name, true, this.mNeedUpdateAssetsList[asset_name]));
                        }
                        else
                        {
                            break;
                        }
                    }
                    // Keys are removed after the loop because changing a Dictionary while
                    // enumerating it throws InvalidOperationException.
                    for (int i = 0; i < datelist.Count; i++)
                    {
                        mNeedUpdateAssetsList.Remove(datelist[i]);
                    }
                }
                //配置文件中已经加载过，和现在的配置文件文件中不同的配置文件
                if (mNeedUpdateConfigsList.Count > 0)
                {
                    List<string> datelist = new List<string>();
                    foreach (string config_name in mNeedUpdateConfigsList.Keys)
                    {
                        //下载要更新的配置文件
                        if (mCurWWWCount < CHECK_LOAD_MAX)
                        {
                            datelist.Add(config_name);
                            //开始下载配置文件的协程
                            CoroutineDriver.Instance.BeginCoroutine(LoadResourceCoroutine(config_name, false, this.mNeedUpdateConfigsList[config_name]));
                        }
                        else
                        {
                            break;
                        }
                    }
                    for (int i = 0; i < datelist.Count; i++)
                    {
                        mNeedUpdateConfigsList.Remove(datelist[i]);
                    }
                }
            }
        }
        #endregion
        #region 重点！！！    下载更新资源的协程
        /// <summary>
        /// Downloads one file with up to three attempts, each given CHECK_WWW_TIME seconds. It
        /// always counts the file's size and one finished load, even on failure. A file that
        /// arrived without error or timeout and with a relative name is saved and recorded in the
        /// caches. PostProcess runs last to free the slot, schedule more downloads and report
        /// progress.
        /// </summary>
        private IEnumerator LoadResourceCoroutine(string fileName, bool isAsset, TupleClass<int, int, string> res_info)
        {
            //获取该资源文件的大小、版本和MD5码
            int size = res_info.Value1;
            int svnTag = res_info.Value2;
            string md5 = res_info.Value3;
            //获取资源文件的网络路径
            string url = GetServerResourceURL(fileName, svnTag);
            int loadTimes = 0;
            WWW www = null;
            //统计当前加载的资源
            mCurWWWCount++;
            float wwwLoadTime = CHECK_WWW_TIME;
            bool isTimeOut = false;
            // A new attempt follows an error or a timeout. Example: two timeouts then a success
            // end after the third attempt with isTimeOut false; three timeouts end at loadTimes 3
            // with isTimeOut true.
            do
            {
                isTimeOut = false;
                wwwLoadTime = CHECK_WWW_TIME;
                //将要更新的资源加载进入www中
                www = UnityMiddleWare.OpenURL(url);
                // Polls once per frame instead of yielding the WWW, so the elapsed time can be
                // checked.
                while (www != null && !www.isDone && string.IsNullOrEmpty(www.error))
                {
                    yield return new WaitForEndOfFrame();
                    wwwLoadTime -= Time.deltaTime;
                    if ((double)wwwLoadTime <= 0.0)
                    {
                        isTimeOut = true;
                        break;
                    }
                }
                loadTimes++;
                // Stops after the third attempt whatever its result.
                if (loadTimes >= 3) break;
            } while (www != null && (!string.IsNullOrEmpty(www.error) || isTimeOut));

            //统计下载的资源
            m_has_update_size += size;
            //统计已加载的资源
            mCurLoadedCount++;
            
            //检查是否加载了资源文件
            if (string.IsNullOrEmpty(www.error) && !isTimeOut && IsRelativeResourceName(fileName))
            {
                //首先创建资源文件夹
                int index = fileName.LastIndexOf('/');
                // Folder part of the path: for "ui/main/a.bundle" the last '/' is at index 7,
                // giving "ui/main". A name with no '/' gives an empty string, meaning the
                // persistent root.
                string folder = GetPersistentResourcePath(fileName.Substring(0, index >= 0 ? index : 0));
                if (!Directory.Exists(folder))
                {
                    CreateDirectory(folder);
                }
                //写入资源
                File.WriteAllBytes(GetPersistentResourcePath(fileName), www.bytes);
                // The cache and the in-memory list are updated only after the file has been
                // written.
                if (isAsset)//记录资源文件
                {
                    AddCacheAsset(fileName, md5, svnTag);
                    XElement xml_element = new XElement(EncodedStringCache.aAs());
                    xml_element.SetAttributeValue(EncodedStringCache.aAT(), fileName);
                    xml_element.SetAttributeValue(EncodedStringCache.aAU(), svnTag.ToString());
                    xml_element.SetAttributeValue(EncodedStringCache.aAt(), md5);
                    m_cache_asset_list_xml_root.Add(xml_element);
                }
                else//记录配置文件
                {
                    AddCacheConfig(fileName);
                    XElement xml_element = new XElement(EncodedStringCache.aAs());
                    xml_element.SetAttributeValue(EncodedStringCache.dt(), fileName);
                    m_cache_conf_list_xml_root.Add(xml_element);
                }
                // Saves both lists and the byte count about once per MiB. Example: files of 700000
                // and 500000 bytes bring the count to 1200000, at least 1048576 above a last save
                // at 0, so both lists are written and PlayerPrefs gets the earlier session's bytes
                // plus 1200000.
                if (m_has_update_size - m_last_save_size >= SAVE_FACTOR)
                {
                    SaveCacheAssetListXML();
                    SaveCacheConfListXML();
                    m_last_save_size = m_has_update_size;
                    PlayerPrefsStore.SetFloat(EncodedStringCache.aAr(), m_old_login_update_size + m_last_save_size);
                    PlayerPrefsStore.Save();
                }
            }
            else if (!isTimeOut)
            {
                mHasLoadFailed = true;
                UnityMiddleWare.LogError(EncodedStringCache.avi() + www.error + EncodedStringCache.ave() + url);
            }
            else
            {
                // A timeout alone does not stop the run; PostProcess shows the exit message once
                // everything is counted.
                mIsWWWTimeOut = true;
            }
            PostProcess();
            www.Dispose();
        }

        private void AddCacheConfig(string fileName)
        {
            mCacheConfigs.Add(fileName);
        }

        /// <summary>
        /// Null or empty names are ignored; an existing entry is overwritten with the new MD5 and
        /// version.
        /// </summary>
        private void AddCacheAsset(string fileName, string md5, int svntag)
        {
            if (!string.IsNullOrEmpty(fileName))
            {
                mCacheAssets[fileName] = new TupleClass<string, int>(md5, svntag);
            }
        }


        /// <summary>
        /// Frees a download slot. Unless a download has failed, it refills slots, finishes the run
        /// when the loaded count reaches the total and reports progress in MB. After a failure it
        /// shows the message box with UnityMiddleWare.ForceExit as its OK action, and starts no
        /// more downloads.
        /// </summary>
        private void PostProcess()
        {
            mCurWWWCount--;
            if (!mHasLoadFailed)
            {
                RealLoad();
                if (mCurLoadedCount >= mTotalNeedLoadCount)
                {
                    UnityMiddleWare.Log(EncodedStringCache.aaq());
                    if (!mIsWWWTimeOut)
                    {
                        // Only an update with no timeouts writes the final lists. A timed-out run
                        // shows the exit message without them, leaving the periodic saves and the
                        // stored byte count in place.
                        ExportResourcePathXML();
                    }
                    else
                    {
                        MessageBox.ShowMessage(EncodedStringCache.aaR(), new MessageBox.OKDelegate(UnityMiddleWare.ForceExit));
                    }
                }
                if (m_update_process_deleg != null)
                {
                    m_update_process_deleg(mCurLoadedCount >= mTotalNeedLoadCount, m_has_update_size / 1024.0f / 1024.0f, mUpdateSize);
                }
            }
            else
            {
                MessageBox.ShowMessage(EncodedStringCache.aaR(), new MessageBox.OKDelegate(UnityMiddleWare.ForceExit));
            }
        }

        /// <summary>
        /// Writes the downloaded server config list over the persistent one and stamps the asset
        /// list root with the server asset MD5, so CheckCacheAssetsFile can skip the next check.
        /// Then it saves both lists and clears the stored partial byte count.
        /// </summary>
        private void ExportResourcePathXML()
        {
            string fileName = string.Empty;
            if (!string.IsNullOrEmpty(mServerConfigsFileStream))
            {
                fileName = GetPersistentResourcePath(mConfigVersionFileName);
                if (IsFileExist(fileName))
                {
                    File.Delete(fileName);
                }
                else
                {
                    // The folder is created only when no earlier file exists; its path joins the
                    // persistent root and mSaveFilePath.
                    CreateDirectory(GetPersistentResourcePath(mSaveFilePath));
                }
                File.WriteAllText(fileName, mServerConfigsFileStream);
            }
            if (m_cache_asset_list_xml_root != null)
            {
                m_cache_asset_list_xml_root.SetAttributeValue(EncodedStringCache.aAt(), mServerAssetsFileMD5);
            }
            SaveCacheAssetListXML();
            SaveCacheConfListXML();

            PlayerPrefsStore.SetFloat(EncodedStringCache.aAr(), 0f);
            PlayerPrefsStore.Save();
        }

        #endregion
        #region 多个资源文件加载路径类似的工具类
        //得到资源文件的确切url
        private string GetServerResourceURL(string fileName, int svntag)
        {
            // Joins the base, a separator, the path, then a suffix and the file's version number,
            // so a new version of a file gives a different URL.
            string url = mServerURLHead + EncodedStringCache.GetString46() + fileName;
            return url + EncodedStringCache.aar() + svntag;
        }

        private string GetLocalResourcePath(string fileName)
        {
            string file_path = GetResourceRootPath() + fileName;
            return file_path;
        }
        /// <summary>
        /// URL of the packaged copy of a file: a prefix from EncodedStringCache, then
        /// ResourceManager's data path and the name.
        /// </summary>
        private string GetLocalResourceURL(string fileName)
        {
            string url = EncodedStringCache.yU() + GetResourceRootPath() + fileName;
            return url;
        }
        /// <summary>
        /// Same for the persistent data path, used for WWW reads of the saved lists.
        /// </summary>
        private string GetPersistentResourceURL(string fileName)
        {
            string url = EncodedStringCache.yt() + GetPersistentResourceRootPath() + fileName;
            return url;
        }


        private string GetResourceRootPath()
        {
            return ResourceManager.Instance().GetDataPath();
        }

        private string GetPersistentResourceRootPath()
        {
            return ResourceManager.Instance().GetPersistentDataPath();
        }

        private string GetPersistentResourcePath(string file_name)
        {
            return GetPersistentResourceRootPath() + file_name;
        }

        /// <summary>
        /// Accepts only a non-empty, non-rooted path with no ".." segment, splitting on both '/'
        /// and '\'. Example: "ui/a.bundle" passes, while "/tmp/a", "ui/../x" and "" fail.
        /// </summary>
        private bool IsRelativeResourceName(string file_name)
        {
            if (string.IsNullOrEmpty(file_name) || Path.IsPathRooted(file_name))
            {
                return false;
            }
            foreach (string part in file_name.Split('/', '\\'))
            {
                if (part == "..")
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Writes the asset list document to persistent storage, replacing any file
        /// (FileMode.Create), as indented UTF-8 without a byte order mark. Does nothing until
        /// PrepareDownload has created the document.
        /// </summary>
        private void SaveCacheAssetListXML()
        {
            if (m_cache_asset_list_xml != null)
            {
                XmlWriterSettings xml_settings = new XmlWriterSettings();
                xml_settings.Indent = true;
                xml_settings.Encoding = new UTF8Encoding(false);
                FileStream strm = new FileStream(GetPersistentResourcePath(EncodedStringCache.aaS()), FileMode.Create);
                XmlWriter xml_writer = XmlWriter.Create(strm, xml_settings);
                m_cache_asset_list_xml.Save(xml_writer);
                xml_writer.Close();
                strm.Close();
            }
        }

        /// <summary>
        /// Same for the config name list, written to its own persistent file.
        /// </summary>
        private void SaveCacheConfListXML()
        {
            if (m_cache_conf_path_xml != null)
            {
                XmlWriterSettings xml_settings = new XmlWriterSettings();
                xml_settings.Indent = true;
                xml_settings.Encoding = new UTF8Encoding(false);
                FileStream strm = new FileStream(GetPersistentResourcePath(EncodedStringCache.aas()), FileMode.Create);
                XmlWriter xml_writer = XmlWriter.Create(strm, xml_settings);
                m_cache_conf_path_xml.Save(xml_writer);
                xml_writer.Close();
                strm.Close();
            }
        }
        #endregion
        /// <summary>
        /// Returns an empty string instead of null, since ResetState sets the URL to null.
        /// </summary>
        public string GetPlistUrl()
        {
            if (mPlistURL == null)
            {
                return string.Empty;
            }
            return mPlistURL;
        }

        /// <summary>
        /// Records the decision first, so GetUpdateType already matches what the delegate receives.
        /// </summary>
        private void UpdateCallback(UPDATE_TYPE update_type)
        {
            SetUpdateType(update_type);
            if (m_version_update_delg != null)
            {
                m_version_update_delg(update_type);
            }
            else
            {
                UnityMiddleWare.LogError(EncodedStringCache.aaT());
            }
        }
    }
}
