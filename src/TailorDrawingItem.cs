/*
 * Shows one drawing (TailorDrawing) as an item: Init stores the data, and Show paints its quality
 * frame, loads its icon and sets its mask. The child references are looked up once, either in
 * Awake or lazily from Show, so Init also works when it is called before Awake has run.
 */
using System;
using System.Reflection;
using Activities;
using Traps;
using UnityEngine;
using Object = UnityEngine.Object;

[Obfuscation(Exclude = true)]
public class TailorDrawingItem : MonoBehaviour
{
    /// <summary>
    /// Guards InitSelf so the child lookups run only once.
    /// </summary>
    private bool mSelfInited;
    private TailorDrawing mData;
    private QMUITextureLoader mTexLoader;
    private GameObject mSharkMask;
    private UISprite back;

    private void Awake()
    {
        if (!mSelfInited)
        {
            InitSelf();
        }
    }

    private void InitSelf()
    {
        if (!mSelfInited)
        {
            mSelfInited = true;

            mTexLoader = transform.FindChild("PicLoader").GetComponent<QMUITextureLoader>();
            mSharkMask = transform.FindChild("Shark").gameObject;
            back = transform.FindChild("back").GetComponent<UISprite>();
        }
    }

    // 外部调用的初始化
    public void Init(TailorDrawing data)
    {
        mData = data;

        Show();
    }

    private void Show()
    {
        if (!mSelfInited)
        {
            InitSelf();
        }

        // The frame quality comes from the tailor stuff config looked up by the drawing's material
        // id, not from the drawing itself.
        QMNGUITools.SetItemQuality(back, ConfigTypeConverter.ConvertItemQuality(QMConfigCenter.Instance.TailorStuffConfigMgr.GetConfig(mData.GetMaterialId()).iStuffQuality));
        mTexLoader.StartLoad(ResourceType.TextureLow, mData.GetIconName(), Vector3.one);

        // The mask is shown when the drawing already has its material.
        mSharkMask.SetActive(mData.GetHasMaterial());
    }
}
