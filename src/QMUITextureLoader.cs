/*
 * Loads textures for the UITexture on the same object and applies them. A texture can come from
 * ResourceManager's cache, from an asynchronous ResourceManager load, or from Resources.Load; a
 * main and mask pair is instead combined into a new material using one of two shaders. Each
 * StartLoad or StartLoadGred entry resets the retry counter and scale and records what is wanted
 * in fields. It then applies at once if ResourceManager already holds the resource, or requests a
 * load whose finish callback applies it later. mShouldSet stays true until something is applied,
 * so OnEnable can re-issue an unfinished request. Every successful apply clears the material or
 * texture, calls MakePixelPerfect, multiplies the scale by mTextureScale and optionally sends
 * LoadOverMessage.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Traps;

[RequireComponent(typeof(UITexture))]
[AddComponentMenu("QMComponent/QMTextureLoader")]
[System.Reflection.ObfuscationAttribute(Exclude = true)]
public class QMUITextureLoader : MonoBehaviour
{
    private enum SOURCE_TYPE
    {
        UNKNOWN,
        RESOURCES_FOLDER,
        ASSETBUNDLES,
    }
    
    /// <summary>
    /// Cap on load requests between counter resets. Each public entry point, OnEnable and each
    /// successful apply put the counter back to 0; hitting the cap logs the name and resets the
    /// counter.
    /// </summary>
    const int MAX_TRY_LOAD_TIME = 3;
    /// <summary>
    /// Name of the pending single texture. The two-texture entry points set it to empty, which is
    /// what steers OnEnable into the pair branch.
    /// </summary>
    private string mLoadTexturName = string.Empty;
    private UITexture mText;
    private ResourceType m_resource_type;
    private SOURCE_TYPE m_source_type;
    /// <summary>
    /// True from the moment a load is requested until a texture or material is applied. OnEnable
    /// uses it to tell an unfinished request from a finished one.
    /// </summary>
    private bool mShouldSet = false;
    private int m_try_load_count = 0;
    public string LoadOverMessage = string.Empty;
    public GameObject m_loadOverMsgReciver = null;
    private bool mHadDestroyed = false;
    /// <summary>
    /// Multiplied component-wise into localScale after MakePixelPerfect. Only the scale overload of
    /// StartLoad sets a value other than one.
    /// </summary>
    private Vector3 mTextureScale = Vector3.one;
    /// <summary>
    /// Names of the pair still outstanding. Each is removed when found cached or reported loaded,
    /// and an empty list triggers building the material.
    /// </summary>
    private List<string> mNeedLoadResourceName = new List<string>();
    private string mMainTex = string.Empty;
    private string mMaskTex = string.Empty;
    private ResourceType mMainTexType;
    private ResourceType mMaskTexType;
    /// <summary>
    /// Chooses which pair path OnEnable re-runs: true for the GrayInner shader path, false for
    /// TransparencyMask.
    /// </summary>
    private bool mGreyLoad = false;

    /// <summary>
    /// Re-fetches the UITexture whenever the cached reference is null.
    /// </summary>
    private UITexture MTexture
    {
        get
        {
            if (this.mText == null)
            {
                this.mText = this.transform.GetComponent<UITexture>();
            }
            return this.mText;
        }
    }

    private void Awake()
    {
        mHadDestroyed = false;

        this.mText = this.transform.GetComponent<UITexture>();
    }

    void OnEnable()
    {
        // Enabling grants a fresh set of attempts. Example: a load requested while inactive went
        // out with a null callback, so mShouldSet is still true; DoStartLoad now finds the
        // resource in ResourceManager and applies it directly.
        m_try_load_count = 0;
        
        if (mShouldSet == true && !string.IsNullOrEmpty(mLoadTexturName))
        {
            this.DoStartLoad(m_resource_type, mLoadTexturName, m_source_type);
        }
        else if (mShouldSet == true && mNeedLoadResourceName.Count > 0)
        {
            if (mGreyLoad)
            {
                this.StartLoadGred(mMainTexType, mMainTex, mMaskTexType, mMaskTex);
            }
            else
            {
                this.StartLoad(mMainTexType, mMainTex, mMaskTexType, mMaskTex);
            }
        }
    }

    void OnDisable()
    {
        // Calls RemoveLoadFinishCallback with OnLoadFinish while the object is disabled; OnEnable
        // requests again if the load is still pending.
        ResourceManager.Instance().RemoveLoadFinishCallback(OnLoadFinish);
    }

    void OnDestroy()
    {
        // Marks the component so every later apply path logs and returns without touching the
        // UITexture.
        mHadDestroyed = true;
        ResourceManager.Instance().RemoveLoadFinishCallback(OnLoadFinish);
    }

    /// <summary>
    /// Finish callback of the single-texture load. It compares the reported names with the current
    /// mLoadTexturName, so a finish for a name replaced by a newer request is ignored.
    /// </summary>
    private void OnLoadFinish(List<string> names)
    {
        foreach (string str in names)
        {
            if (str == mLoadTexturName)
            {
                Texture2D tex = ResourceManager.Instance().GetResource(mLoadTexturName) as Texture2D;
                this.SetTexture(tex);
                break;
            }
        }
    }

    /// <summary>
    /// Applies a single texture. A null texture, from a failed cast or a missing resource, and a
    /// destroyed component both end in the log with no change.
    /// </summary>
    private void SetTexture(Texture2D texture)
    {
        if (true == mHadDestroyed || null == texture)
        {
            UnityMiddleWare.LogError("mLoadTexturName_"+ mLoadTexturName +"_maybe not loaded! iLuaBehaviour maded me destroyed before!");
            return;
        }

        if (null != this.MTexture)
        {
            m_try_load_count = 0;

            mShouldSet = false;

            // Clearing the material makes the widget draw mainTexture rather than a mask material
            // left by a pair load.
            MTexture.material = null;
            MTexture.mainTexture = texture;
            MTexture.MakePixelPerfect();
            // Example: a scale of (256,128,1) after MakePixelPerfect, with mTextureScale
            // (0.5,0.5,1), becomes (128,64,1).
            transform.localScale = Vector3.Scale(transform.localScale, mTextureScale);

            if (string.IsNullOrEmpty(this.LoadOverMessage) == false)
            {
                if (m_loadOverMsgReciver == null)
                {
                    // The receiver defaults to this object and is stored, so later sends go to the
                    // same place.
                    m_loadOverMsgReciver = this.gameObject;
                }
                m_loadOverMsgReciver.SendMessage(this.LoadOverMessage);
            }
        }
    }
    
    /// <summary>
    /// Loads the name with Resources.Load under the UI sprite type, at unscaled size.
    /// </summary>
    public void StartLoad(string name)
    {
        m_try_load_count = 0;
        mTextureScale = Vector3.one;
        
        DoStartLoad(ResourceType.RES_TYPE_UI_SPRITE, name, SOURCE_TYPE.RESOURCES_FOLDER);
    }

    /// <summary>
    /// Loads from asset bundles through ResourceManager, at unscaled size.
    /// </summary>
    public void StartLoad(ResourceType type, string textureName)
    {
        m_try_load_count = 0;
        mTextureScale = Vector3.one;
        
        DoStartLoad(type, textureName, SOURCE_TYPE.ASSETBUNDLES);
    }

    /// <summary>
    /// Pair load drawn with the Hidden/MyMasks/GrayInner shader. Both names must be non-empty;
    /// otherwise the list holds fewer than two names and nothing is requested, though mMainTex or
    /// mMaskTex may still be overwritten.
    /// </summary>
    public void StartLoadGred(ResourceType mainTexType, string mainTexName, ResourceType maskType, string maskName)
    {
        m_try_load_count = 0;
        mTextureScale = Vector3.one;
        
        mNeedLoadResourceName.Clear();

        if (string.IsNullOrEmpty(mainTexName) == false)
        {
            mNeedLoadResourceName.Add(mainTexName);
            mMainTex = mainTexName;
        }

        if (string.IsNullOrEmpty(maskName) == false)
        {
            mNeedLoadResourceName.Add(maskName);
            mMaskTex = maskName;
        }

        // Both requests share m_try_load_count, so one pair uses two of the three attempts.
        if (mNeedLoadResourceName.Count == 2)
        {
            // Emptying the single name makes OnEnable take the pair branch.
            mLoadTexturName = string.Empty;
            mMainTexType = mainTexType;
            mMaskTexType = maskType;
            mGreyLoad = true;

            //  加载两张图片.

            DoStartLoadGredPicCutOff(mainTexType, mainTexName);

            DoStartLoadGredPicCutOff(maskType, maskName);
        }
    }


    //  1.控制灰色 （是当前图片）
    void DoStartLoadGredPicCutOff(ResourceType type, string textureName)
    {
        // Requests one texture of the grey pair, or counts it as ready when it is already cached.
        // On an inactive object the load goes out with no callback; the name then stays in the
        // list until OnEnable restarts the pair and finds both textures cached.
        if (string.IsNullOrEmpty(textureName) == false)
        {
            m_resource_type = type;
            mShouldSet = true;

            if (ResourceManager.Instance().HasResource(textureName))
            {
                this.RemoveLoadGredRes(textureName);
            }
            else
            {
                if (m_try_load_count < MAX_TRY_LOAD_TIME)
                {
                    m_try_load_count++;

                    //  2.控制灰色 （ 是当前的给定的）

                    ResourceEntry resLoad = new ResourceEntry(m_resource_type, textureName);

                    if (gameObject.activeInHierarchy)
                    {
                        ResourceManager.Instance().LoadResources(new List<ResourceEntry>() { resLoad }, OnPicCutOffGredLoadFinish);
                    }
                    else
                    {
                        ResourceManager.Instance().LoadResources(new List<ResourceEntry>() { resLoad }, null);
                    }
                }
                else
                {
                    m_try_load_count = 0;

                    //  for 策划配表错误的log输出.

                    UnityMiddleWare.LogError("response_name_error_please_check_it_" + textureName);
                }
            }
        }
    }


    /// <summary>
    /// Finish callback for grey pair requests. Names not in the outstanding list, including repeats
    /// already removed, are skipped.
    /// </summary>
    private void OnPicCutOffGredLoadFinish(List<string> names)
    {
        foreach (string str in names)
        {
            if (mNeedLoadResourceName.Contains(str))
            {
                RemoveLoadGredRes(str);
            }
        }
    }

    //  1.控制灰色 （移除当前图片）
    private void RemoveLoadGredRes(string resName)
    {
        // Removes one name. Only the removal that empties the list applies the material, so the
        // apply happens once per pair whichever texture finishes last.
        if (mNeedLoadResourceName.Contains(resName))
        {
            mNeedLoadResourceName.Remove(resName);

            if (mNeedLoadResourceName.Count == 0)
            {
                //  2.控制灰色 （最终图片控制灰色）

                SetGreyTexture(mMainTex, mMaskTex);
            }
        }
    }

    //  2.控制灰色 （灰色控制加载处理）
    private void SetGreyTexture(string mainTex, string maskTex)
    {
        // Builds the grey material from both cached textures. If a texture is missing or not a
        // Texture2D, the cast yields null and null is passed to the material.
        Texture2D mainTexture = ResourceManager.Instance().GetResource(mainTex) as Texture2D;
        Texture2D maskTexture = ResourceManager.Instance().GetResource(maskTex) as Texture2D;

        
        Material material = new Material(Shader.Find("Hidden/MyMasks/GrayInner"));
        material.SetTexture("_MainTex", mainTexture);
        material.SetTexture("_MaskTexture", maskTexture);

        //  2.控制灰色 （灰色控制加载处理获取图片成功 图片赋值处理）
        if (true == mHadDestroyed)
        {
            UnityMiddleWare.LogError("SetTexture_" + mLoadTexturName + "_maybe not loaded! iLuaBehaviour maded me destroyed before!");
            return;
        }

        if (null != MTexture)
        {
            m_try_load_count = 0;

            mShouldSet = false;

            // Clearing mainTexture leaves the widget drawing only through the material, whose
            // _MainTex carries the picture.
            MTexture.mainTexture = null;
            MTexture.material = material;
            MTexture.MakePixelPerfect();
            transform.localScale = Vector3.Scale(transform.localScale, mTextureScale);

            if (string.IsNullOrEmpty(this.LoadOverMessage) == false)
            {
                if (m_loadOverMsgReciver == null)
                {
                    m_loadOverMsgReciver = this.gameObject;
                }
                m_loadOverMsgReciver.SendMessage(this.LoadOverMessage);
            }
        }
    }

    /// <summary>
    /// Same as the two-argument overload, but keeps the given scale for the apply step.
    /// </summary>
    public void StartLoad(ResourceType type, string textureName, Vector3 scale)
    {
        m_try_load_count = 0;

        mTextureScale = scale;
        DoStartLoad(type, textureName, SOURCE_TYPE.ASSETBUNDLES);
    }

    /// <summary>
    /// Pair load drawn with Masks/TransparencyMask; otherwise it matches StartLoadGred, including
    /// the need for two non-empty names.
    /// </summary>
    public void StartLoad(ResourceType mainTexType, string mainTexName, ResourceType maskType, string maskName)
    {
        m_try_load_count = 0;
        mTextureScale = Vector3.one;

        mNeedLoadResourceName.Clear();

        if (string.IsNullOrEmpty(mainTexName) == false)
        {
            mNeedLoadResourceName.Add(mainTexName);
            mMainTex = mainTexName;
        }

        if (string.IsNullOrEmpty(maskName) == false)
        {
            mNeedLoadResourceName.Add(maskName);
            mMaskTex = maskName;
        }

        if (mNeedLoadResourceName.Count == 2)
        {
            mLoadTexturName = string.Empty;
            mMainTexType = mainTexType;
            mMaskTexType = maskType;
            mGreyLoad = false;

            DoStartLoadPicCutOff(mainTexType, mainTexName);

            DoStartLoadPicCutOff(maskType, maskName);
        }
    }

    /// <summary>
    /// Pair counterpart of DoStartLoadGredPicCutOff whose finish callback is OnPicCutOffLoadFinish.
    /// </summary>
    void DoStartLoadPicCutOff(ResourceType type, string textureName)
    {
        if (string.IsNullOrEmpty(textureName) == false)
        {
            m_resource_type = type;
            mShouldSet = true;

            if (ResourceManager.Instance().HasResource(textureName))
            {
                this.RemoveLoadOverRes(textureName);
            }
            else
            {
                if (m_try_load_count < MAX_TRY_LOAD_TIME)
                {
                    m_try_load_count++;
                    ResourceEntry resLoad = new ResourceEntry(m_resource_type, textureName);

                    if (gameObject.activeInHierarchy)
                    {
                        ResourceManager.Instance().LoadResources(new List<ResourceEntry>() { resLoad }, OnPicCutOffLoadFinish);
                    }
                    else
                    {
                        ResourceManager.Instance().LoadResources(new List<ResourceEntry>() { resLoad }, null);
                    }
                }
                else
                {
                    m_try_load_count = 0;

                    //  for 策划配表错误的log输出.

                    UnityMiddleWare.LogError("response_name_error_please_check_it_" + textureName);
                }
            }
        }
    }

    private void RemoveLoadOverRes(string resName)
    {
        if (mNeedLoadResourceName.Contains(resName))
        {
            mNeedLoadResourceName.Remove(resName);

            if (mNeedLoadResourceName.Count == 0)
            {
                SetTexture(mMainTex, mMaskTex);
            }
        }
    }

    /// <summary>
    /// Same steps as SetGreyTexture, using the Masks/TransparencyMask shader.
    /// </summary>
    private void SetTexture(string mainTex, string maskTex)
    {
        Texture2D mainTexture = ResourceManager.Instance().GetResource(mainTex) as Texture2D;
        Texture2D maskTexture = ResourceManager.Instance().GetResource(maskTex) as Texture2D;

        Material material = new Material(Shader.Find("Masks/TransparencyMask"));
        material.SetTexture("_MainTex", mainTexture);
        material.SetTexture("_MaskTexture", maskTexture);

        if (true == mHadDestroyed)
        {
            UnityMiddleWare.LogError("mLoadTexturName_" + mLoadTexturName + "_maybe not loaded! iLuaBehaviour maded me destroyed before!");
            return;
        }

        if (null != MTexture)
        {
            m_try_load_count = 0;

            mShouldSet = false;

            MTexture.mainTexture = null;
            MTexture.material = material;
            MTexture.MakePixelPerfect();
            transform.localScale = Vector3.Scale(transform.localScale, mTextureScale);

            if (string.IsNullOrEmpty(this.LoadOverMessage) == false)
            {
                if (m_loadOverMsgReciver == null)
                {
                    m_loadOverMsgReciver = this.gameObject;
                }
                m_loadOverMsgReciver.SendMessage(this.LoadOverMessage);
            }
        }
    }

    private void OnPicCutOffLoadFinish(List<string> names)
    {
        foreach(string str in names)
        {
            if (mNeedLoadResourceName.Contains(str))
            {
                RemoveLoadOverRes(str);
            }
        }
    }

    /// <summary>
    /// Core single-texture path. Cached resources are applied at once. Otherwise ASSETBUNDLES asks
    /// ResourceManager and waits for OnLoadFinish, while RESOURCES_FOLDER loads synchronously with
    /// Resources.Load and applies the result in the same call. UNKNOWN matches neither branch and
    /// only records the fields.
    /// </summary>
    private void DoStartLoad(ResourceType type, string texture_name, SOURCE_TYPE source_type)
    {
        if (string.IsNullOrEmpty(texture_name) == false)
        {
            m_resource_type = type;
            // Recorded before any load so OnEnable can repeat the request with the same type, name
            // and source.
            mLoadTexturName = texture_name;
            mShouldSet = true;
            m_source_type = source_type;

            if (ResourceManager.Instance().HasResource(mLoadTexturName))
            {
                Texture2D tex = ResourceManager.Instance().GetResource(mLoadTexturName) as Texture2D;
                this.SetTexture(tex);
            }
            else
            {
                if (source_type == SOURCE_TYPE.ASSETBUNDLES)
                {
                    if (m_try_load_count < MAX_TRY_LOAD_TIME)
                    {
                        m_try_load_count++;
                        ResourceEntry resLoad = new ResourceEntry(m_resource_type, mLoadTexturName);

                        // An inactive object passes no callback; OnEnable later picks the texture
                        // up from the cache.
                        if (gameObject.activeInHierarchy)
                        {
                            ResourceManager.Instance().LoadResources(new List<ResourceEntry>() { resLoad }, OnLoadFinish);
                        }
                        else
                        {
                            ResourceManager.Instance().LoadResources(new List<ResourceEntry>() { resLoad }, null);
                        }
                    }
                    else
                    {
                        m_try_load_count = 0;

                        //for 策划配表错误的log输出.

                        UnityMiddleWare.LogError("response_name_error_please_check_it_" + mLoadTexturName);
                    }
                }
                else if (source_type == SOURCE_TYPE.RESOURCES_FOLDER)
                {
                    if (m_try_load_count < MAX_TRY_LOAD_TIME)
                    {
                        m_try_load_count++;
                        // A failed load gives null, which SetTexture logs without resetting the
                        // counter, so repeated failures between resets reach the cap.
                        Texture2D tex = Resources.Load(mLoadTexturName) as Texture2D;
                        this.SetTexture(tex);
                    }
                    else
                    {
                        m_try_load_count = 0;
                            
                        //for 策划配表错误的log输出.

                        UnityMiddleWare.LogError("response_name_error_please_check_it_" + mLoadTexturName);
                    }
                }
            }
        }
    }
}
