/*
 * On Awake, makes the UISprite or UITexture on this object pixel perfect and reads the resulting
 * scale as its native size. It then enlarges that size uniformly by how far the device aspect
 * ratio departs from the standard one.
 */
using UnityEngine;

[System.Reflection.ObfuscationAttribute(Exclude = true)]
public class UIBackOnePartAdjustor : MonoBehaviour {

    private float sprite_width;
    private float sprite_height;

    void Awake()
    {
        Adjust();
    }

    void Adjust()
    {
        //UISprite
        if (this.GetComponent<UISprite>() != null)
        {
            UISprite uisprite = this.GetComponent<UISprite>();
            // Without an atlas, or below without a main texture, nothing is scaled and only a
            // warning is logged.
            if (uisprite.atlas != null)
            {
                uisprite.MakePixelPerfect();
                sprite_width = uisprite.transform.localScale.x;
                sprite_height = uisprite.transform.localScale.y;
                SetBackgroundSize(uisprite.transform);
            }
            else
            {
                Debug.LogWarning("[UIBackgroundAdjustor] set sprite_width and sprite_height failed,invalid UISprite!");
            }
        }
        //UITexture
        else if (this.GetComponent<UITexture>() != null)
        {
            UITexture uitexture = this.GetComponent<UITexture>();
            if (uitexture.mainTexture != null)
            {
                uitexture.MakePixelPerfect();
                sprite_width = uitexture.transform.localScale.x;
                sprite_height = uitexture.transform.localScale.y;
                SetBackgroundSize(uitexture.transform);
            }
            else
            {
                Debug.LogWarning("[UIBackgroundAdjustor] set sprite_width and sprite_height failed,invalid UITexture!");
            }
        }
        else
        {
            Debug.LogWarning("[UIBackgroundAdjustor] it's not UISprite or UITexture");
        }
    }

    //等比例适配处理 , 根据屏幕的宽高比 来设置
    void SetBackgroundSize(Transform back_trans)
    {
        float standerdScale = GameConstant.STANDARD_ASPECT; // 960 / 640
        float cur_scale = GameConstant.DEVICE_ASPECT; // in android & ios & win8 ,in unity editor = 1.77f
        float adjust_scale = 1.0f;
        float device_scale = 1.0f;
        // The factor is the larger aspect divided by the smaller, so it is at least 1 whether the
        // device is wider or narrower than standard. Example: standard 1.5 and device 1.77 give
        // 1.18, turning 960x640 into about 1133x755.
        if (cur_scale > standerdScale)
        {
            device_scale *= (cur_scale / standerdScale);
        }
        else
        {
            device_scale *= (standerdScale / cur_scale);
        }

        //原图尺寸：sprite_width, sprite_height
        //实现尺寸：width, height
        back_trans.localScale = new Vector3(sprite_width, sprite_height, 1.0f) * device_scale * adjust_scale;
    }
}
