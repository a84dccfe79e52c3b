/*
 * Shows one stuff slot. Init stores the TailorStuff, and Show sets the background quality from the
 * stuff config, starts the icon load and turns mSharkMask on when the stuff's material matches a
 * drawing that still lacks it. A click forwards the stored data to OnStuffClick, which
 * TailorScreen assigns.
 */
using UnityEngine;
using System.Collections.Generic;
using GameProtocol;
using Activities;
using Traps;

[System.Reflection.ObfuscationAttribute(Exclude = true)]
public class TailorStuffItem : MonoBehaviour {

    bool mSelfInited = false;

    void Awake()
    {
        if (!mSelfInited)
        {
            InitSelf();
        }
    }

    void InitSelf()
    {
        if (mSelfInited == false)
        {
            mSelfInited = true;

            mTexLoader = transform.FindChild("IconTexture").GetComponent<QMUITextureLoader>();

            mSharkMask = transform.FindChild("SharkMask").gameObject;
            back = transform.FindChild("BG").GetComponent<UISprite>();
        }
    }

    TailorStuff mData;

    /// <summary>
    /// 初始化
    /// </summary>
    public void Init(TailorStuff data)
    {
        mData = data;
        Show();
    }

    public delegate void VoidDelegate(TailorStuff stuffData);
    public VoidDelegate OnStuffClick = null;

    QMUITextureLoader mTexLoader = null;
    GameObject mSharkMask = null;
    UISprite back = null;

    void Show()
    {
        // InitSelf also runs here so Init works before Awake. mData must already be set, because
        // the config lookup and the icon name both read it.
        if (!mSelfInited)
        {
            InitSelf();
        }

        QMNGUITools.SetItemQuality(back, ConfigTypeConverter.ConvertItemQuality(QMConfigCenter.Instance.TailorStuffConfigMgr.GetConfig(mData.GetMaterialId()).iStuffQuality));
        
        mTexLoader.StartLoad(ResourceType.TextureLow, mData.GetIconName(), Vector3.one);
        mSharkMask.SetActive(CanLightOneDrawing);
    }

    bool CanLightOneDrawing
    {
        get
        {
            bool can = false;
            List<TailorDrawing> drawings = TailorData.GetDrawings();
            for (int i = 0; i < drawings.Count; i++)
            {
                if (drawings[i].GetMaterialId() == mData.GetMaterialId())
                {
                    if (drawings[i].GetHasMaterial() == false)
                    {
                        can = true;
                        break;
                    }
                }
            }

            return can;
        }
    }



    void OnClick()
    {
        // Clicks do nothing until a handler is assigned.
        if (OnStuffClick != null)
        {
            OnStuffClick(mData);
        }
    }
}
