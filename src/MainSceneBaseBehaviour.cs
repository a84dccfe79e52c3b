/*
 * Base behaviour for objects placed in the main scene. InitObject stores the placed-object data,
 * the index and an already loaded GameObject. LocateAsset then parents that object under this
 * transform with identity local values and calls LocateOver. For locked items, LocateOver starts a
 * BoneAnimation clip and possibly a looping Animation clip, then reports the index to
 * MainSceneManager. OnLoadFinish can instead instantiate the asset once a bundle named by the
 * item's Identifier has loaded. Update keeps a locked item's bone animation going.
 */
using System.Collections.Generic;
using System.Reflection;
using App.Smithy;
using SmoothMoves;
using Strings;
using Traps;
using UnityEngine;

/// <summary>
/// the behaviour of Every object in MainScene
/// </summary>
[Obfuscation(Exclude = true)]
public class MainSceneBaseBehaviour : MonoBehaviour
{
    /// <summary>
    /// This flag is read by MainSceneFlyManBehaviour.Start.
    /// </summary>
    public bool mIsLocateOverStart = false;
    /// <summary>
    /// the object info of this GameObject
    /// </summary>
    public PlacedObjectData mItem;

    /// <summary>
    /// the index of this object in configData file
    /// </summary>
    protected int mIndex = -1;

    /// <summary>
    /// this GameObject
    /// </summary>
    protected GameObject mObject;
    protected BoneAnimation boneAnimation;

    // 非动态帧动画
    private Animation mFeitingAnimation;

    virtual protected void OnEnable()
    {
        if (mItem != null)
        {
            // When data is already set, re-enabling runs placement again. If mObject is null, this
            // only logs an error.
            GetAssetResource();
        }

        // When the FUNC_OPENTASK function is closed in config, the object with this specific name
        // is hidden, together with a sibling if one exists.
        if (gameObject.name == EncodedStringCache.GetString1408() && false == QMConfigCenter.Instance.GeneralConfigManager.IsFunctionOpen(FUNC_TYPE.FUNC_OPENTASK))
        {
            gameObject.SetActive(false);

            Transform pTran = transform.parent.FindChild(EncodedStringCache.GetString1409());
            if (null != pTran)
            {
                pTran.gameObject.SetActive(false);
            }
        }
    }

    /// <summary>
    ///  initialize this GameObject
    /// </summary>
    /// <param name="sceneObj">object config info</param>
    /// <param name="index">the object index in configData file</param>
    virtual public void InitObject(PlacedObjectData sceneObj, int index, GameObject loadObject)
    {
        mObject = loadObject;
        mItem = sceneObj;
        // mIndex stays -1 until InitObject runs, and LocateOver passes it on as is.
        mIndex = index;

        GetAssetResource();
    }

    /// <summary>
    /// instantiate asset
    /// </summary>
    private void GetAssetResource()
    {
        if (null != mObject)
        {
            LocateAsset();
        }
        else
        {
            UnityMiddleWare.LogError(EncodedStringCache.GetString1410() + mItem.Identifier);
        }
    }

    /// <summary>
    /// When Load Bundle Finished, this function will be call
    /// </summary>
    /// <param name="names">the Bundle Names Which have been loaded</param>
    virtual protected void OnLoadFinish(List<string> names)
    {
        foreach (string tmpN in names)
        {
            if (tmpN.Equals(mItem.Identifier))
            {
                // Only the first name that matches is instantiated; the loop stops after it.
                mObject = ResourceManager.Instance().InstantiateResource(tmpN);
                LocateAsset();
                break;
            }
        }
    }

    /// <summary>
    ///  set the model position
    /// </summary>
    private void LocateAsset()
    {
        if (null != mObject)
        {
            mObject.SetActive(true);
            // Parenting happens before the local values are reset, so zero position, zero rotation
            // and unit scale are relative to this object.
            mObject.transform.parent = this.transform;
            mObject.transform.localPosition = Vector3.zero;
            mObject.transform.localEulerAngles = Vector3.zero;
            mObject.transform.localScale = Vector3.one;
            LocateOver();
        }
        else
        {
            UnityMiddleWare.LogError(EncodedStringCache.GetString1411() + mItem.Identifier + EncodedStringCache.GetString1412());
        }
    }

    virtual protected void LocateOver()
    {
        if (mItem.IsLocked)
        {
            //播放自带E3D动作
            boneAnimation = gameObject.GetComponentInChildren<BoneAnimation>();
            if (null != boneAnimation)
            {
                // A Description that is empty or only whitespace falls back to
                // MainSceneManager.PrimaryKey.
                if (mItem.Description.Trim().Equals(string.Empty))
                {
                    boneAnimation.Play(MainSceneManager.PrimaryKey);
                }
                else
                {
                    boneAnimation.Play(mItem.Description);
                }
            }

            // 非动态帧
            if (null != mObject && mItem.Identifier.Contains(EncodedStringCache.GetString1413()))
            {
                mFeitingAnimation = mObject.GetComponent<Animation>();
                if (null == mFeitingAnimation)
                {
                    mFeitingAnimation = mObject.AddComponent<Animation>();
                }
            }
            if (null != mFeitingAnimation && null != MainSceneManager.GetInstance().SceneAnimationClip)
            {
                if (mFeitingAnimation.GetClipCount() <= 0)
                {
                    mFeitingAnimation.AddClip(MainSceneManager.GetInstance().SceneAnimationClip, MainSceneManager.SceneAnimationPath);
                }

                mFeitingAnimation.wrapMode = WrapMode.Loop;
                mFeitingAnimation.Play(MainSceneManager.SceneAnimationPath);
            }
        }

        // Every item reports here, whether locked or not.
        MainSceneManager.GetInstance().OnDownloadFinished(mIndex);
    }

    virtual protected void OnClickv(GameObject go)
    {
    }

    void Update()
    {
        // When a locked item's bone animation stops, it crossfades back to its Description clip.
        if (null != boneAnimation && mItem.IsLocked)
        {
            if (!boneAnimation.isPlaying)
            {
                boneAnimation.Stop();
                // An empty Description is overwritten permanently with PrimaryKey before the
                // crossfade.
                if (mItem.Description.Equals(string.Empty))
                {
                    mItem.Description = MainSceneManager.PrimaryKey;
                }

                boneAnimation.CrossFade(mItem.Description);
            }
        }
    }

    virtual protected void OnDisable()
    {
        ResourceManager.Instance().RemoveLoadFinishCallback(OnLoadFinish);
    }
}
