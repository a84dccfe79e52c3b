using UnityEngine;

#if UNITY_EDITOR
using UnityEditor;
#endif
[ExecuteInEditMode()]
[AddComponentMenu("QMComponent/QMSpriteTrim")]
[System.Reflection.Obfuscation( Exclude= true)]
public class QMSpriteTrim : MonoBehaviour {

    private enum widgetType
    {
        eSprite,
        eTexture,
    }

    public Vector2 mTrimArea;

    public bool mResetPicture;

    private UIWidget mWidget;

    public Vector2 mSpriteOriginalSize;

    private Vector2 mSpriteScale = Vector2.one;

    private widgetType mWidgetType;

    void Awake() {
        mWidget = transform.GetComponent<UIWidget>();


        if (mWidget is UISprite)
        {
            mWidgetType = widgetType.eSprite;
            SpriteAwake();
        }

        else if (mWidget is UITexture)
        {
            mWidgetType = widgetType.eTexture;
            TextureAwake();
        }

        mTrimArea = mWidget.transform.localScale;
    }

    private void SpriteAwake()
    {
        UISprite tSprite = mWidget as UISprite;
        mSpriteOriginalSize = new Vector2(tSprite.atlas.GetSprite(tSprite.spriteName).outer.width, tSprite.atlas.GetSprite(tSprite.spriteName).outer.height);
    }

    private void TextureAwake()
    {
        UITexture tTexture = mWidget as UITexture;
        if (tTexture.mainTexture != null)
        {
            Texture tt = tTexture.mainTexture;

            mSpriteOriginalSize = new Vector2(tt.width * tTexture.uvRect.width, tt.height * tTexture.uvRect.height);
        }
    }

    private void CalculateScale()
    {
        mSpriteScale = new Vector2(mTrimArea.x / mSpriteOriginalSize.x, mTrimArea.y / mSpriteOriginalSize.y);
    }

    void Update () {
        if(mWidget != null && mWidget.material != null)
        {
            if (mWidgetType == widgetType.eTexture)
            {
                CalculateScale();
                mWidget.material.mainTextureScale = mSpriteScale;
                mWidget.material.mainTextureOffset = new Vector2(((-mTrimArea.x) + mSpriteOriginalSize.x) / mSpriteOriginalSize.x / 2, ((-mTrimArea.y) + mSpriteOriginalSize.y) / mSpriteOriginalSize.y / 2);
                mWidget.transform.localScale = mTrimArea;
            }
            else if (mWidgetType == widgetType.eSprite)
            {
                CalculateScale();
                mWidget.material.mainTextureOffset = new Vector2(((-mTrimArea.x) + mSpriteOriginalSize.x) / mSpriteOriginalSize.x / 2, ((-mTrimArea.y) + mSpriteOriginalSize.y) / mSpriteOriginalSize.y / 2);
                mWidget.transform.localScale = mTrimArea;
            }
        }

        if(mResetPicture)
        {
            ResetPicture();
            mResetPicture = false;
        }
	}
    public void ResetPicture()
    {
        mTrimArea = mSpriteOriginalSize;
        if (mWidget != null && mWidget.material != null)
        {
            CalculateScale();
            mWidget.material.mainTextureScale = mSpriteScale;
            mWidget.material.mainTextureOffset = new Vector2(((-mTrimArea.x) + mSpriteOriginalSize.x) / mSpriteOriginalSize.x / 2, ((-mTrimArea.y) + mSpriteOriginalSize.y) / mSpriteOriginalSize.y / 2);
            mWidget.transform.localScale = mTrimArea;
        }
    }

    public void SetPictureOver()
    {
        if (mWidget is UISprite)
        {
            mWidgetType = widgetType.eSprite;
            SpriteAwake();
        }

        else if (mWidget is UITexture)
        {
            mWidgetType = widgetType.eTexture;
            TextureAwake();
        }
    }
}
