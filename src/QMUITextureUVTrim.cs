/*
 * Crops the texture of the UITexture's material to a centred area of mTrimArea pixels by setting
 * uvRect, and sizes the transform to that area. The work runs once per enable or per
 * SetPictureOver call, in the editor as well.
 */
using UnityEngine;

[ExecuteInEditMode]
[System.Reflection.ObfuscationAttribute(Exclude = true)]
public class QMUITextureUVTrim : MonoBehaviour {

    public Vector2 mTrimArea;  //裁剪区域    
    private UITexture mTexture;
    private bool isReset = true;

    private void Awake()
    {
        mTexture = this.GetComponent<UITexture>();
    }

    void OnEnable()
    {
        isReset = true;
    }

    void Update()
    {
        //裁剪材质图

        if (mTexture != null && mTexture.material != null && isReset == true)
        {
            float mWidth = mTexture.material.mainTexture.width;
            float mHeight = mTexture.material.mainTexture.height;

            // Example: a 512x256 texture trimmed to 256x128 gives uvRect (0.25, 0.25, 0.5, 0.5).
            float uvX = (mWidth - mTrimArea.x) / 2 / mWidth;
            float uvY = (mHeight - mTrimArea.y) / 2 / mHeight;

            float uvW = mTrimArea.x / mWidth;
            float uvH = mTrimArea.y / mHeight;
            
            mTexture.uvRect = new Rect(uvX, uvY, uvW, uvH);
            this.transform.localScale = new Vector3(mTrimArea.x, mTrimArea.y, 1f);
            isReset = false;
        }
    }

    private void SetPictureOver()
    {
        isReset = true;
    }
}
