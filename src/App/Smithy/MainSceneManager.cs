/*
 * Builds and manages the main hub scene, held in one lazily created instance. LoadMainScene clears
 * earlier objects and asks MainSceneSoldierManager for soldier names, then gets the Map.xml layout
 * as PlacedObjectData entries, downloading it only when it has not been parsed yet. It requests
 * the listed asset bundles and soldier prefabs from ResourceManager, and LoadOver fills a
 * per-asset pool with one instance per entry before calling the caller's callback. InitializeScene
 * then finds the child objects under "Scene Root", sets the camera and calls
 * CreateMainSceneObject, which takes instances from the pools, wraps each in a new GameObject and
 * adds a behaviour chosen by the entry's BehaviourType. The instance also holds the scene bounds,
 * the camera lock flag, load progress and cached collider sizes. ShowMainScene and HideMainScene
 * toggle the black cover, the soldiers and the locked entries' objects.
 */
namespace App.Smithy
{
    using System.Collections;
    using System.Collections.Generic;
    using System.Globalization;
    using System.IO;
    using System.Xml;
    using System.Xml.Linq;
    using UnityEngine;
    using Traps;
    using Display;
    using Activities;
    using Strings;

    public class MainSceneManager
    {
        #region Delegates

        /// <summary>
        /// Signature of the callback that LoadMainScene stores and LoadOver invokes once the
        /// requested resources have been instantiated.
        /// </summary>
        public delegate void ResourcePreparedDelegate();
        #endregion

        #region Fields

        /// <summary>
        /// Pending callback. LoadOver sets it to null right after calling it, so each LoadMainScene
        /// triggers it at most once.
        /// </summary>
        private ResourcePreparedDelegate mOnResourcePrepared;
        /// <summary>
        /// Loaded in InitializeScene from SceneAnimationPath with Resources.Load and an as-cast, so
        /// it is null if nothing loads or the asset is not an AnimationClip.
        /// </summary>
        public AnimationClip SceneAnimationClip;

        /// <summary>
        /// Created on the first GetInstance call and reused afterwards.
        /// </summary>
        private static MainSceneManager mInstance;

        /// <summary>
        /// mMaxObjectCount and mLastObjectCount both start at the entry count in
        /// CreateMainSceneObject; PostLoadProcess decrements the second to derive the progress
        /// fraction.
        /// </summary>
        private int mMaxObjectCount = 0;

        private int mLastObjectCount = 0;

        /// <summary>
        /// Cached "Soldiers" child of the root; InitializeScene sets it, and GetSoldierRoot
        /// resolves it on demand otherwise.
        /// </summary>
        private GameObject mSoldierRoot;

        private MainSceneScript mRootScript;

        private GameObject mSceneRoot;

        private GameObject mSkyBox;

        /// <summary>
        /// Full-screen black cover. It is active while loading and while the scene is hidden, and
        /// deactivated once objects exist or the scene is shown.
        /// </summary>
        private GameObject mUIBack;

        /// <summary>
        /// Single backdrop object that ShowBuildingBackFor re-parents and resizes behind whichever
        /// building it is given.
        /// </summary>
        private GameObject mBuildingBack;

        private bool mIsMainsceneShown = false;

        #endregion

        #region Properties

        /// <summary>
        /// One entry per object element of Map.xml, in document order. The list index is passed to
        /// each behaviour's InitObject. ImportXML skips the download while this list and
        /// mNeedLoadAssets are both non-empty.
        /// </summary>
        private List<PlacedObjectData> mMainSceneObj = new List<PlacedObjectData>();

        /// <summary>
        /// Distinct asset names from the layout. Duplicates are filtered with Contains, so each
        /// bundle is requested once however many entries use it.
        /// </summary>
        private List<string> mNeedLoadAssets = new List<string>();

        /// <summary>
        /// Soldier prefab names, replaced by MainSceneSoldierManager on every LoadMainScene.
        /// </summary>
        private List<string> mNeedLoadSoldiers = new List<string>();

        /// <summary>
        /// Keyed by download id. OnDownloadFinished checks ContainsKey before removing, so an
        /// unknown id leaves it unchanged.
        /// </summary>
        private Dictionary<int, string> mDownLoadSigns = new Dictionary<int, string>();

        /// <summary>
        /// Pool of instantiated prefabs per asset name. LoadOver appends one instance per entry and
        /// GetGameObject removes from the front, so two entries sharing an asset get separate
        /// instances.
        /// </summary>
        private Dictionary<string, List<GameObject>> mMainSceneObjects = new Dictionary<string, List<GameObject>>();

        /// <summary>
        /// Wrapper objects made by CreateMainSceneObject. Its first element comparing equal to null
        /// (Unity's overload for destroyed objects) is the readiness test in ShowMainScene and
        /// IsMainSceneReady.
        /// </summary>
        private List<GameObject> mAllMainSceneBehaviour = new List<GameObject>();

        /// <summary>
        /// nameBoardPath values whose object has shouldHide exactly "true". It is cleared each time
        /// the XML is parsed.
        /// </summary>
        public List<string> HiddenNameBoards = new List<string>();

        public static bool IsEnabled = true;

        public static string PrimaryKey = "Camera(Clone)";

        public static string SecondaryKey = "MainScene";

        public static string SceneAnimationPath = "Assets/Animations/Monkey_test.anim";

        public static string TertiaryKey = EncodedStringCache.GetTertiaryKeyText();

        #endregion


        /// <summary>
        /// Lock flag that is only stored and returned by SetCameraLocked and IsCameraLocked.
        /// </summary>
        private bool mIsCameraLocked = false;

        /// <summary>
        /// Scene bounds in unscaled layout units. LoadXMLCoroutine sets X from the group's x1 and
        /// x2 and Y to plus or minus half the screen height.
        /// </summary>
        private float mMinX = 0.0f;

        private float mMinY = 0.0f;

        private float mMaxX = 0.0f;

        private float mMaxY = 0.0f;

        #region Public

        /// <summary>
        /// Fraction in the range 0 to 1 as computed by PostLoadProcess; SetLoadProgress can also
        /// overwrite it from outside.
        /// </summary>
        private float mLoadProgress = 0.0f;

        public void SetLoadProgress(float value)
        {
            mLoadProgress = value;
        }

        public float GetLoadProgress()
        {
            return mLoadProgress;
        }

        /// <summary>
        /// Caches keyed by building name. The first lookup fixes the values, so buildings sharing a
        /// name share one entry and later collider changes are not seen.
        /// </summary>
        private Dictionary<string, Vector3> mBuildingColliderSize = new Dictionary<string, Vector3>();
        private Dictionary<string, Vector3> mBuildingTranSize = new Dictionary<string, Vector3>();

        #endregion

        public void SetCameraLocked(bool value)
        {
            mIsCameraLocked = value;
        }

        public bool IsCameraLocked()
        {
            return mIsCameraLocked;
        }

        public float GetMinX()
        {
            return mMinX;
        }

        public void SetMinX(float value)
        {
            mMinX = value;
        }

        public float GetMinY()
        {
            return mMinY;
        }

        public void SetMinY(float value)
        {
            mMinY = value;
        }

        public float GetMaxX()
        {
            return mMaxX;
        }

        public void SetMaxX(float value)
        {
            mMaxX = value;
        }

        public float GetMaxY()
        {
            return mMaxY;
        }

        public void SetMaxY(float value)
        {
            mMaxY = value;
        }

        /// <summary>
        /// Scales the bounds by GameConstant.SceneAdjust, the same factor InitializeScene applies
        /// to SceneRoot's localScale, so the result is in scaled scene units.
        /// </summary>
        public Vector2 GetMinScenePoint()
        {
            return new Vector2(GetMinX() * GameConstant.SceneAdjust, GetMinY() * GameConstant.SceneAdjust);
        }

        public Vector2 GetMaxScenePoint()
        {
            return new Vector2(GetMaxX() * GameConstant.SceneAdjust, GetMaxY() * GameConstant.SceneAdjust);
        }

        #region Singleton

        /// <summary>
        /// Creates the instance on the first call; every later call returns that same object.
        /// </summary>
        public static MainSceneManager GetInstance()
        {
            if (mInstance == null)
            {
                mInstance = new MainSceneManager();
            }

            return mInstance;
        }

        #endregion

        public MainSceneScript GetRootScript()
        {
            return mRootScript;
        }

        /// <summary>
        /// Needs mRootScript, which InitializeScene sets; called before that, the FindChild call
        /// dereferences null.
        /// </summary>
        public GameObject GetSoldierRoot()
        {
            if (mSoldierRoot == null)
            {
                mSoldierRoot = mRootScript.transform.FindChild("Soldiers").gameObject;
            }

            return mSoldierRoot;
        }

        #region public method

        //附近建筑物遮罩的代码
        public void ShowBuildingBackFor(bool isShow, GameObject building)
        {
            // The backdrop is placed 10 units further along z than the building and lowered by a
            // quarter of the collider height. It is scaled by collider size times collider scale
            // times 1.4/188. Example: a 200×100 collider at scale 1 gives sx = 200·1.4/188 ≈ 1.49
            // and sy = 100·1.4/188 ≈ 0.74.
            if (isShow)
            {
                Vector3 localPos = building.transform.localPosition;
                Vector3 cSize = Vector3.zero;

                Vector3 cSca = Vector3.one;

                // The first call for a building name needs a BoxCollider somewhere under the
                // building. Later calls read the cached value.
                if (!mBuildingColliderSize.ContainsKey(building.name))
                {
                    cSize = building.GetComponentInChildren<BoxCollider>().size;
                    mBuildingColliderSize.Add(building.name, cSize);
                }
                else
                {
                    cSize = mBuildingColliderSize[building.name];
                }

                if (!mBuildingTranSize.ContainsKey(building.name))
                {
                    cSca = building.GetComponentInChildren<BoxCollider>().transform.localScale;
                    mBuildingTranSize.Add(building.name, cSca);
                }
                else
                {
                    cSca = mBuildingTranSize[building.name];
                }

                mBuildingBack.SetActive(true);
                localPos.z += 10;

                localPos.y -= cSize.y / 4.0f;
                // Re-parenting to the building's parent puts the backdrop in the same space as the
                // building's localPosition, so the copied coordinates line up.
                mBuildingBack.transform.parent = building.transform.parent;
                mBuildingBack.transform.localPosition = localPos;

                float sx = cSize.x * cSca.x * 1.4f / 188.0f;

                float sy = cSize.y * cSca.y * 1.4f / 188.0f;

                Vector3 v = new Vector3(sx, sy, 1);
                mBuildingBack.transform.localScale = v;


            }
            else
            {
                mBuildingBack.SetActive(false);
            }
        }

        /// <summary>
        /// Finds the root by the name "Scene Root" and resolves its children by name. Each child
        /// named here must exist, or gameObject is read from a null transform.
        /// </summary>
        public void InitializeScene(MainSceneScript script)
        {
            mRootScript = GameObject.Find("Scene Root").GetComponent<MainSceneScript>();
            mSoldierRoot = mRootScript.transform.FindChild("Soldiers").gameObject;
            mSceneRoot = mRootScript.transform.FindChild("SceneRoot").gameObject;
            mSkyBox = mRootScript.transform.FindChild("Sky_box").gameObject;
            mUIBack = mRootScript.transform.FindChild("ScreenBlack").gameObject;
            mBuildingBack = mRootScript.transform.FindChild("BuildingBlack").gameObject;

            SceneAnimationClip = Resources.Load(SceneAnimationPath) as AnimationClip;

            // A uniform scale on SceneRoot means layout coordinates become layout × SceneAdjust,
            // which matches GetMinScenePoint and GetMaxScenePoint.
            mSceneRoot.transform.localScale = new Vector3(GameConstant.SceneAdjust, GameConstant.SceneAdjust, GameConstant.SceneAdjust);
            SetCameraPostion();

            // The cover stays on until CreateMainSceneObject actually creates at least one object.
            mUIBack.SetActive(true);

            // Uses the pools that LoadOver filled. If LoadMainScene has not finished, the pools
            // are empty, nothing is created and the cover stays visible.
            CreateObjectsIfReady();

        }

        /// <summary>
        /// 主场景的build过程
        /// </summary>
        public void CreateObjectsIfReady()
        {
            if (mRootScript != null)
            {

                //创建主场景
                CreateMainSceneObject();
            }
        }

        private void SetCameraPostion()
        {
            if (mRootScript != null)
            {
                // Starting camera position is fixed at x = 888, y = 0.
                mRootScript.SetCameraPostion(new Vector2(888, 0));
            }
        }

        /// <summary>
        /// Returns the global Find result unless the root has a child with that name. In that case
        /// it returns the child and centres the camera on its x, clamped to [halfX, maxSceneX −
        /// halfX] with halfX = min(1024, Screen.width)/2. Example: a 1280-wide screen gives halfX
        /// 512, so x = 300 becomes 512, and with maxSceneX 3000 the upper limit is 2488.
        /// </summary>
        public GameObject FocusOnObject(string name)
        {
            GameObject cameraGo = GameObject.Find(name);
            if (mRootScript != null)
            {
                Transform cameraTrans = mRootScript.transform.FindChild(name);
                if (cameraTrans != null)
                {
                    cameraGo = cameraTrans.gameObject;
                    Vector3 pos = cameraGo.transform.localPosition;

                    float halfX = Mathf.Min(1024f, Screen.width) / 2f;
                    float x = Mathf.Max(halfX, pos.x);
                    x = Mathf.Min(x, GetMaxScenePoint().x - halfX);
                    mRootScript.SetCameraPostion(new Vector2(x, 0));
                }
            }
            return cameraGo;
        }

        /// <summary>
        /// 获取声明碰撞盒的大小位置
        /// </summary>
        /// <param name="building"></param>
        /// <returns></returns>
        public Rect GetObjectScreenRect(GameObject building)
        {
            // Without a building, root script or camera, the rect covers the whole screen.
            if (building != null && mRootScript != null && mRootScript.SceneCamera != null)
            {
                Vector3 localPos = building.transform.localPosition;
                // Uses the first Collider found on the building or its children.
                Collider c = building.GetComponentInChildren<Collider>();

                Vector2 cSize = Vector2.zero;

                Vector3 cCenter = Vector3.zero;

                if (c != null)
                {
                    if (c is BoxCollider)
                    {
                        cSize = (c as BoxCollider).size;
                        cCenter = (c as BoxCollider).center;
                    }
                    else
                    {
                        // Non-box colliders get a fixed 100×100 size and a zero centre offset
                        // before scaling.
                        cSize = new Vector2(100.0f, 100.0f);
                    }
                    //计算碰撞盒的偏移
                    GetBuildingColliderSize(building, c.gameObject, ref cSize);
                    //计算碰撞盒中心点的偏移量
                    cCenter += c.transform.localPosition;
                    //转移世界坐标
                    cCenter = UnityMiddleWare.LocalToWorldPoint(c.transform.parent, cCenter);

                    //转移到建筑物的局部坐标上
                    cCenter = UnityMiddleWare.WorldToLocalPoint(building.transform.parent, cCenter);
                }
                else
                {
                    // With no collider, the size and centre stay zero, so the result collapses to
                    // an empty rect at the parent-local origin.
                    UnityMiddleWare.LogError("在建筑物上找不到碰撞盒组件,保重 " + building.name);
                }

                //把碰撞盒中心点偏移到建筑物碰撞盒的位置上
                localPos.x = cCenter.x;
                // Keeps the building's z but takes x and y from the collider centre, so the box is
                // centred on the collider rather than the building's pivot.
                localPos.y = cCenter.y;

                //把碰撞盒的实际大小转屏幕坐标
                Vector3 minCpos =
                    new Vector3(localPos.x - Mathf.Abs(cSize.x) / 2, localPos.y + Mathf.Abs(cSize.y) / 2);
                Vector3 maxCpos =
                    new Vector3(localPos.x + Mathf.Abs(cSize.x) / 2, localPos.y - Mathf.Abs(cSize.y) / 2);

                // minCpos is the top-left corner and maxCpos the bottom-right. Each goes from
                // parent-local to world, then through SceneCamera to screen, and is then brought
                // back into the camera's local space.
                Vector3 minPos = UnityMiddleWare.WorldToScreenPoint(mRootScript.SceneCamera, UnityMiddleWare.LocalToWorldPoint(building.transform.parent, minCpos));
                Vector3 maxPos = UnityMiddleWare.WorldToScreenPoint(mRootScript.SceneCamera, UnityMiddleWare.LocalToWorldPoint(building.transform.parent, maxCpos));

                // 把屏幕坐标转换到camera本地坐标上
                Vector3 realScreenMinPos = UnityMiddleWare.WorldToLocalPoint(mRootScript.SceneCamera.transform, UnityMiddleWare.ScreenToWorldPoint(mRootScript.SceneCamera, minPos));
                Vector3 realScreenMaxPos = UnityMiddleWare.WorldToLocalPoint(mRootScript.SceneCamera.transform, UnityMiddleWare.ScreenToWorldPoint(mRootScript.SceneCamera, maxPos));

                // The rect origin is the top-left corner in camera-local units. Width and height
                // are absolute differences, so corner order does not give negative sizes.
                return new Rect(realScreenMinPos.x, realScreenMinPos.y, Mathf.Abs(realScreenMinPos.x - realScreenMaxPos.x), Mathf.Abs(realScreenMinPos.y - realScreenMaxPos.y));
            }
            else
            {
                return new Rect(0, 0, Screen.width, Screen.height);
            }
        }

        /// <summary>
        /// Multiplies the size by the x and y localScale of current and of every ancestor up to and
        /// including root. current must be root or below it, or the walk reaches a null parent.
        /// Example: collider scale 2 under a building of scale 0.5 turns 100 into 100.
        /// </summary>
        private void GetBuildingColliderSize(GameObject root, GameObject current, ref Vector2 cSize)
        {
            cSize.x *= current.transform.localScale.x;
            cSize.y *= current.transform.localScale.y;
            if (current != root)
            {
                GetBuildingColliderSize(root, current.transform.parent.gameObject, ref cSize);
            }
            else
            {
                return;
            }
        }

        #endregion

        /// <summary>
        /// Destroys earlier wrappers, refreshes the soldier list, empties the pools and stores
        /// handler before loading. The handler runs from LoadOver, possibly several frames later,
        /// and is never called if the XML download fails.
        /// </summary>
        public void LoadMainScene(ResourcePreparedDelegate handler)
        {
            DestroyMainSceneBehaviours();

            //加载小兵数据
            mNeedLoadSoldiers = MainSceneSoldierManager.Instance().PrepareNeedLoadSoldiers();

            mMainSceneObjects.Clear();
            mAllMainSceneBehaviour.Clear();

            mOnResourcePrepared = handler;

            ImportXML();
        }

        /// <summary>
        /// 读取xml文件的协成
        /// </summary>
        /// <param name="url"></param>
        /// <returns></returns>
        private IEnumerator LoadXMLCoroutine(string url)
        {
            // Clearing first means a failed download leaves the lists empty, so the next ImportXML
            // downloads again.
            mMainSceneObj.Clear();
            mNeedLoadAssets.Clear();
            HiddenNameBoards.Clear();

            // Yielding the WWW suspends the coroutine until the request completes.
            WWW xmlData = UnityMiddleWare.OpenURL(url);
            yield return xmlData;
            if (string.IsNullOrEmpty(xmlData.error))
            {
                //开始分析XML文件配置
                XmlReader xr = XmlReader.Create(new StringReader(xmlData.text));
                XDocument xd = XDocument.Load(xr);
                // Expected shape: root, then group elements (name "Scene Root", x1, x2), then
                // layers (name), then objects (assetname, name), then attribute elements. A wrong
                // group name only logs, and parsing continues.
                XElement scene = xd.Root;

                //开始Scene Node分析
                IEnumerable<XElement> groupElements = scene.Elements();
                int groupCount = 0;
                List<XElement> group = new List<XElement>();

                foreach (XElement groupArea in groupElements)
                {
                    groupCount++;
                    group.Add(groupArea);
                }

                for (int i = 0; i < groupCount; i++)
                {
                    if (!group[i].Attribute("name").Value.Equals("Scene Root"))
                    {
                        UnityMiddleWare.LogError("Scene root node's name must be \"Scene Root\", object in scene will not be created");
                    }

                    // InvariantCulture makes "12.5" parse the same on every device locale. x1 and
                    // x2 are required, since Attribute returns null when absent and reading Value
                    // throws, which ends the coroutine. Each group overwrites the bounds, so the
                    // last group's values win. A 720-pixel-high screen gives Y bounds of −360 to
                    // 360.
                    SetMinX(float.Parse(group[i].Attribute("x1").Value, CultureInfo.InvariantCulture));
                    SetMinY(-Screen.height * 0.5f);
                    SetMaxX(float.Parse(group[i].Attribute("x2").Value, CultureInfo.InvariantCulture));
                    SetMaxY(Screen.height * 0.5f);

                    //开始Layer Node分析
                    IEnumerable<XElement> layerElements = group[i].Elements();
                    List<XElement> layer = new List<XElement>();
                    int layerCount = 0;
                    foreach (XElement layerArea in layerElements)
                    {
                        layerCount++;
                        layer.Add(layerArea);
                    }

                    for (int j = 0; j < layerCount; j++)
                    {
                        // The layer name is stored as the entry's note, which
                        // CreateMainSceneObject hands to SetLayerParent.
                        string layerName = layer[j].Attribute("name").Value;

                        IEnumerable<XElement> objectElements = layer[j].Elements();
                        List<XElement> obj = new List<XElement>();
                        int objectCount = 0;
                        foreach (XElement objectArea in objectElements)
                        {
                            objectCount++;
                            obj.Add(objectArea);
                        }

                        for (int k = 0; k < objectCount; k++)
                        {
                            string assetName = obj[k].Attribute("assetname").Value;
                            string objName = obj[k].Attribute("name").Value;

                            // If an object has no attribute child, these defaults apply, including
                            // a zero scale.
                            Vector3 pos = Vector3.zero;
                            Vector3 rot = Vector3.zero;
                            Vector3 sca = Vector3.zero;

                            bool isUseCollider = false;

                            bool isUseAnim = false;
                            string animName = string.Empty;

                            // The defaults are enum member names as strings, the same form the XML
                            // supplies.
                            string screenFunc = SCREEN_TYPE.eScreenNone.ToString();

                            string behaviourType = BehaviourType.e_Default.ToString();

                            //开始Attribute节点分析
                            IEnumerable<XElement> attributeElements = obj[k].Elements();
                            List<XElement> attribute = new List<XElement>();
                            int attributeCount = 0;
                            foreach (XElement attributeArea in attributeElements)
                            {
                                attributeCount++;
                                attribute.Add(attributeArea);
                            }

                            // Only the first attribute child is read, because the loop body ends
                            // with break.
                            for (int l = 0; l < attributeCount; l++)
                            {
                                // x, y, z, the rotation and scaling values, hasCollider, hasAnim,
                                // screenFunc and behaviourType are required. nameBoardPath and
                                // shouldHide are null-checked and optional.
                                pos.x = float.Parse(attribute[l].Attribute("x").Value, CultureInfo.InvariantCulture);
                                pos.y = float.Parse(attribute[l].Attribute("y").Value, CultureInfo.InvariantCulture);
                                pos.z = float.Parse(attribute[l].Attribute("z").Value, CultureInfo.InvariantCulture);

                                rot.x = float.Parse(attribute[l].Attribute("rotationX").Value, CultureInfo.InvariantCulture);
                                rot.y = float.Parse(attribute[l].Attribute("rotationY").Value, CultureInfo.InvariantCulture);
                                rot.z = float.Parse(attribute[l].Attribute("rotationZ").Value, CultureInfo.InvariantCulture);

                                sca.x = float.Parse(attribute[l].Attribute("scalingX").Value, CultureInfo.InvariantCulture);
                                sca.y = float.Parse(attribute[l].Attribute("scalingY").Value, CultureInfo.InvariantCulture);
                                sca.z = float.Parse(attribute[l].Attribute("scalingZ").Value, CultureInfo.InvariantCulture);

                                //是否拥有碰撞盒
                                isUseCollider = false;
                                // The comparison is exact and case-sensitive, so "True" counts as
                                // false; hasAnim works the same way.
                                if (attribute[l].Attribute("hasCollider").Value.Equals("true"))
                                {
                                    isUseCollider = true;
                                }

                                //是否拥有动画
                                if (attribute[l].Attribute("hasAnim").Value.Equals("true"))
                                {
                                    isUseAnim = true;
                                }

                                //如果拥有动
                                if (isUseAnim)
                                {
                                    animName = attribute[l].Attribute("animName").Value;
                                }

                                //获取关于界面联动部分属性值
                                screenFunc = attribute[l].Attribute("screenFunc").Value;
                                behaviourType = attribute[l].Attribute("behaviourType").Value;

                                //场景NPC头顶的名字面板
                                string nameBoardPath = null;
                                //场景NPC是否需要隐藏在界面的情况
                                string shouldHide_str = null;

                                if (attribute[l].Attribute("nameBoardPath") != null)
                                {
                                    nameBoardPath = attribute[l].Attribute("nameBoardPath").Value;
                                }

                                if (attribute[l].Attribute("shouldHide") != null)
                                {
                                    shouldHide_str = attribute[l].Attribute("shouldHide").Value;
                                }

                                //判断是否需要隐藏
                                if (!string.IsNullOrEmpty(nameBoardPath) && !string.IsNullOrEmpty(shouldHide_str) && shouldHide_str.Equals("true"))
                                {
                                    HiddenNameBoards.Add(nameBoardPath);
                                }

                                break;
                            }

                            // One entry per object element, including objects that share an asset.
                            PlacedObjectData assetObj = new PlacedObjectData(objName, assetName, pos, rot, sca, isUseCollider, layerName, isUseAnim, animName, screenFunc, behaviourType);

                            mMainSceneObj.Add(assetObj);
                            // Records each asset name once, so the bundle is requested only once.
                            if (!mNeedLoadAssets.Contains(assetName))
                            {
                                mNeedLoadAssets.Add(assetName);
                            }
                        }
                    }
                }

                //开始加载图片资源
                LoadAllResources();
            }
            else
            {
                // On a download error only the message is logged. No resources are requested and
                // the stored callback stays pending.
                UnityMiddleWare.LogError("error:" + xmlData.error);
            }

            // Runs after both branches, releasing the request either way.
            xmlData.Dispose();
        }

        /// <summary>
        /// 读取主场景的XML配置文件
        /// </summary>
        private void ImportXML()
        {
            // Resolves Map.xml under the DataXml resource location.
            string url = ResourceManager.Instance().GetFullResourcePath(ResourceType.DataXml, "Map.xml");
            // Downloads again if either list is empty. Otherwise it reuses the parsed layout and
            // only reloads the resources.
            if (mMainSceneObj.Count <= 0 || mNeedLoadAssets.Count <= 0)
            {
                CoroutineDriver.Instance.BeginCoroutine(LoadXMLCoroutine(url));
            }
            else
            {
                //开始加载图片资源
                LoadAllResources();
            }
        }

        /// <summary>
        /// 开始加载资源
        /// </summary>
        private void LoadAllResources()
        {
            // Layout assets are requested as SmAnimationBundle and soldier names as SmAnimation,
            // all in one batch with LoadOver as the completion callback.
            List<ResourceEntry> mLoadList = new List<ResourceEntry>();

            for (int i = 0; i < mNeedLoadAssets.Count; i++)
            {
                ResourceEntry info = new ResourceEntry(ResourceType.SmAnimationBundle, mNeedLoadAssets[i]);
                mLoadList.Add(info);
            }

            //加载小兵的预制代码
            for (int i = 0; i < mNeedLoadSoldiers.Count; i++)
            {
                ResourceEntry soldierInfo = new ResourceEntry(ResourceType.SmAnimation, mNeedLoadSoldiers[i]);
                mLoadList.Add(soldierInfo);
            }

            ResourceManager.Instance().LoadResources(mLoadList, LoadOver);
        }

        /// <summary>
        /// Instantiates one copy per entry, so three entries using one asset put three instances in
        /// its pool. Entries with an empty identifier are skipped. A missing resource is logged and
        /// leaves that entry without an instance, so no wrapper is made for it. DontDestroyOnLoad
        /// keeps the instances across scene loads.
        /// </summary>
        private void LoadOver(List<string> names)
        {
            foreach (PlacedObjectData loadedObj in mMainSceneObj)
            {
                if (!loadedObj.Identifier.Equals(string.Empty))
                {
                    if (ResourceManager.Instance().HasResource(loadedObj.Identifier))
                    {
                        GameObject loadBack = ResourceManager.Instance().InstantiateResource(loadedObj.Identifier);
                        Object.DontDestroyOnLoad(loadBack);
                        if (mMainSceneObjects.ContainsKey(loadedObj.Identifier))
                        {
                            mMainSceneObjects[loadedObj.Identifier].Add(loadBack);
                        }
                        else
                        {
                            mMainSceneObjects[loadedObj.Identifier] = new List<GameObject> { loadBack };
                        }
                    }
                    else
                    {
                        UnityMiddleWare.LogError("Failed to load resource named " + loadedObj.Identifier + " correctly.");
                    }
                }
            }

            // Calls the stored handler once and clears it so a later LoadOver does not call it
            // again.
            if (mOnResourcePrepared != null)
            {
                mOnResourcePrepared();
                mOnResourcePrepared = null;
            }
        }

        /// <summary>
        /// 创建主场景要用到的物体
        /// </summary>
        private void CreateMainSceneObject()
        {
            // Both counters start equal, so progress reads 0 until OnDownloadFinished is called.
            mMaxObjectCount = mMainSceneObj.Count;
            mLastObjectCount = mMainSceneObj.Count;

            bool isCreate = false;

            for (int i = 0; i < mMainSceneObj.Count; i++)
            {
                //创建每一个场景物体的全局对象
                GameObject prefabs = GetGameObject(mMainSceneObj[i].Identifier);

                // Entries whose pool is empty are skipped, so their LinkedObject is never set.
                if (prefabs != null)
                {
                    isCreate = true;
                    // An empty wrapper named by the entry's Label carries the layout transform and
                    // the behaviour. The pooled instance is handed to InitObject.
                    GameObject obj = new GameObject(mMainSceneObj[i].Label);

                    mAllMainSceneBehaviour.Add(obj);

                    // The link lets ShowMainScene and HideMainScene toggle locked entries.
                    mMainSceneObj[i].SetLinkedObject(obj);

                    obj.SetActive(true);

                    // The parent is set before the local transform, so position, rotation and
                    // scale apply relative to the layer parent.
                    mRootScript.SetLayerParent(mMainSceneObj[i].Note, obj);
                    obj.transform.localPosition = mMainSceneObj[i].Position;
                    obj.transform.localEulerAngles = mMainSceneObj[i].Rotation;
                    obj.transform.localScale = mMainSceneObj[i].Scale;

                    MainSceneBaseBehaviour behaviour = null;

                    //根据具体不同的NPC脚本，将脚本绑定到对象上
                    switch (mMainSceneObj[i].Behaviour)
                    {
                        // A BehaviourType not listed in these cases adds no component; the wrapper
                        // is still created and tracked.
                        case BehaviourType.e_Default:
                            behaviour = obj.AddComponent<MainSceneBaseBehaviour>() as MainSceneBaseBehaviour;
                            behaviour.InitObject(mMainSceneObj[i], i, prefabs);
                            break;
                        case BehaviourType.e_NPC:
                            behaviour = obj.AddComponent<MainSceneNPCBehaviour>() as MainSceneNPCBehaviour;
                            behaviour.InitObject(mMainSceneObj[i], i, prefabs);
                            break;
                        // The black-market entry also gets a BlackMarkEnterBehavior pointing at
                        // the pooled instance. ShowMainScene calls its SetEnterState for NPCs
                        // whose screen type is eScreenMystery.
                        case BehaviourType.e_BlackMarket:
                            //黑市商人要做一些特殊处理
                            behaviour = obj.AddComponent<MainSceneNPCBehaviour>() as MainSceneNPCBehaviour;
                            behaviour.InitObject(mMainSceneObj[i], i, prefabs);
                            BlackMarkEnterBehavior blackmark = UnityMiddleWare.AddOnlyComponent<BlackMarkEnterBehavior>(obj);
                            blackmark.mBuilding_go = prefabs;

                            blackmark.enabled = true;
                            break;
                        case BehaviourType.e_WorldBoss:
                            behaviour = obj.AddComponent<MainSceneWorldBossBehaviour>() as MainSceneWorldBossBehaviour;
                            behaviour.InitObject(mMainSceneObj[i], i, prefabs);
                            break;
                        case BehaviourType.e_Ninja:
                            behaviour = obj.AddComponent<MainSceneFlyManBehaviour>() as MainSceneFlyManBehaviour;
                            behaviour.InitObject(mMainSceneObj[i], i, prefabs);
                            break;
                        case BehaviourType.e_Player:
                            behaviour = obj.AddComponent<MainSceneBaseBehaviour>() as MainSceneBaseBehaviour;
                            behaviour.InitObject(mMainSceneObj[i], i, prefabs);
                            break;
                        case BehaviourType.e_Feiting:
                        case BehaviourType.e_Monkey:
                        case BehaviourType.e_MovePeople:
                            behaviour = obj.AddComponent<MainSceneBaseBehaviour>() as MainSceneBaseBehaviour;
                            behaviour.InitObject(mMainSceneObj[i], i, prefabs);
                            break;
                    }
                }
            }

            // The cover is removed only if at least one wrapper was created in this pass.
            if (isCreate)
            {
                if (mUIBack != null)
                {
                    mUIBack.SetActive(false);
                }
            }
        }

        /// <summary>
        /// Takes and removes the first pooled instance, so repeated calls return distinct objects.
        /// It returns null for an unknown or exhausted asset.
        /// </summary>
        private GameObject GetGameObject(string assetName)
        {
            if (mMainSceneObjects.ContainsKey(assetName))
            {
                if (mMainSceneObjects[assetName].Count > 0)
                {
                    GameObject obj = mMainSceneObjects[assetName][0];
                    mMainSceneObjects[assetName].RemoveAt(0);
                    return obj;
                }
            }

            return null;
        }

        /// <summary>
        /// Counts one finished download per call, whether or not the id was recorded.
        /// </summary>
        public void OnDownloadFinished(int singId)
        {
            if (mDownLoadSigns.ContainsKey(singId))
            {
                mDownLoadSigns.Remove(singId);
            }

            PostLoadProcess();
        }

        /// <summary>
        /// Progress is (max − remaining)/max. Example: max 20 with 15 remaining gives 5/20 = 0.25.
        /// </summary>
        private void PostLoadProcess()
        {
            mLastObjectCount--;

            SetLoadProgress((mMaxObjectCount - mLastObjectCount) * 1.0f / mMaxObjectCount);
        }

        /// <summary>
        /// DestroyImmediate removes the wrappers within the current frame, before the list is
        /// cleared.
        /// </summary>
        public void DestroyMainSceneBehaviours()
        {
            foreach (GameObject behaviour in mAllMainSceneBehaviour)
            {
                Object.DestroyImmediate(behaviour);
            }

            mAllMainSceneBehaviour.Clear();
        }

        #region Properties

        public bool IsMainSceneShown()
        {
            return mIsMainsceneShown;
        }

        #endregion

        #region methods

        private void SetMainsceneState(bool value)
        {
            mIsMainsceneShown = value;
        }

        /// <summary>
        /// Returns false when there is no root. It also returns false when the wrappers are missing
        /// or destroyed, after tearing down and reloading with a user-facing message. Otherwise it
        /// returns true, even if missing child objects meant nothing was shown.
        /// </summary>
        public bool ShowMainScene()
        {
            if (mRootScript != null)
            {
                // Only the first wrapper is tested. Destroyed Unity objects compare equal to null.
                if (mAllMainSceneBehaviour.Count <= 0 || (mAllMainSceneBehaviour.Count > 0 && mAllMainSceneBehaviour[0] == null))
                {
                    DestroyMainSceneBehaviours();
                    GameUtility.LoadSceneAndUnload("加载异常，请重新登录");
                    return false;
                }
                if (mSceneRoot != null && mSkyBox != null && mUIBack != null)
                {
                    mUIBack.SetActive(false);
                    if (mBuildingBack != null)
                    {
                        mBuildingBack.SetActive(false);
                    }

                    MainSceneSoldierManager.Instance().ShowSoldierModels();

                    for (int i = 0; i < mMainSceneObj.Count; i++)
                    {
                        // Only locked entries are toggled here; unlocked entries' objects are left
                        // as they are.
                        if (mMainSceneObj[i].IsLocked)
                        {
                            GameObject go = mMainSceneObj[i].LinkedObject;
                            MainSceneNPCBehaviour npc = go != null ? go.GetComponent<MainSceneNPCBehaviour>() : null;
                            // For an NPC whose screen type is eScreenMystery, the object must
                            // carry BlackMarkEnterBehavior; SetEnterState runs before activation.
                            if (npc != null && npc.mItem.ScreenType == SCREEN_TYPE.eScreenMystery)
                            {
                                go.GetComponent<BlackMarkEnterBehavior>().SetEnterState();
                                go.SetActive(true);
                            }
                            else if (go != null)
                            {
                                go.SetActive(true);
                            }
                        }
                    }
                    SetMainsceneState(true);

                    // The selection screen is handled only once its page is open, enabled and done
                    // animating.
                    if (RootUIManager.Instance.GetIsPageOpen(SCREEN_TYPE.eScreenMainsceneSelection) &&
                        RootUIManager.Instance.GetIsPageEnableOver(SCREEN_TYPE.eScreenMainsceneSelection) &&
                        RootUIManager.Instance.GetIsPageAnimationOver(SCREEN_TYPE.eScreenMainsceneSelection))
                    {
                        FeatureSwitches.Instance().HandleScreen(SCREEN_TYPE.eScreenMainsceneSelection);
                    }
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// Returns true in every case, including when the root or child objects are missing and
        /// nothing is hidden.
        /// </summary>
        public bool HideMainScene()
        {
            if (mRootScript != null && mSceneRoot != null && mSkyBox != null && mUIBack != null)
            {
                mUIBack.SetActive(true);

                if (mBuildingBack != null)
                {
                    mBuildingBack.SetActive(false);
                }

                MainSceneSoldierManager.Instance().HideSoldiersAndNameBars();

                for (int i = 0; i < mMainSceneObj.Count; i++)
                {
                    if (mMainSceneObj[i].IsLocked)
                    {
                        GameObject go = mMainSceneObj[i].LinkedObject;
                        if (go != null)
                        {
                            go.SetActive(false);
                        }

                    }
                }

                SetMainsceneState(false);

            }

            return true;
        }

        /// <summary>
        /// Ready means at least one wrapper exists and the first is not destroyed, the same test
        /// ShowMainScene uses before showing.
        /// </summary>
        public bool IsMainSceneReady()
        {
            if (mAllMainSceneBehaviour.Count <= 0 || (mAllMainSceneBehaviour.Count > 0 && mAllMainSceneBehaviour[0] == null))
            {
                return false;
            }


            return true;
        }

        #endregion

    }
}
