/*
 * Like UIBackOnePartAdjustor, scales a pixel-perfect UISprite or UITexture on Awake. It also
 * combines the aspect-ratio factor with a fit of the image to the standard screen size, adds a
 * margin, and exposes the combined factor through AdjustScale.
 */
using UnityEngine;

[System.Reflection.ObfuscationAttribute(Exclude = true)]
public class UIBackgroundAdjustor : MonoBehaviour {

    private float sprite_width;
    private float sprite_height;
    private float m_adjust_scale;
    private float standard_width = GameConstant.BASE_SCREEN_WIDTH;
    private float standard_height = GameConstant.BASE_SCREEN_HEIGHT;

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

    /*
     1) cur_scale > standerScale; => device_scale *= (cur_scale / standerScale);
     2) else => device_scale *= (standerScale / cur_scale);
     3) sprite_scale > standerScale;
     4) set standard_width = 960 && standard_height = 640
     */

    void SetBackgroundSize(Transform back_trans)
    {
        // The +1 tolerance keeps images of exactly the standard size from warning.
        if (sprite_width + 1 < standard_width || sprite_height + 1 < standard_height)
        {
            Debug.LogWarning("[UIBackgroundAdjustor] It may be too small");
        }
        //设备横纵坐标比
        float standerdScale = GameConstant.STANDARD_ASPECT; // 960 / 640
        float cur_scale = GameConstant.DEVICE_ASPECT; // in android & ios & win8 ,in unity editor = 1.77f
        // The image's width-to-height ratio, compared below with both the standard ratio and the
        // device ratio.
        float sprite_scale = sprite_width / sprite_height;
        float adjust_scale = 1.0f;
        float device_scale = 1.0f;
        //横向尺寸可以跨屏（相对于标准宽尺寸大小）
        if (cur_scale > standerdScale)
        {
            device_scale *= (cur_scale / standerdScale);
        }
        else
        {
            device_scale *= (standerdScale / cur_scale);
        }
        //如果图片的横纵坐标比大于屏幕的横纵坐标比
        if (sprite_scale > standerdScale)
        {
            // Image wider than standard: fit its height to standard_height by default.
            adjust_scale = standard_height / sprite_height;
            //屏幕方向为横
            if (cur_scale > standerdScale)
            {
                //屏幕方向比图片方向要更窄更长或相等
                if (sprite_scale > cur_scale)
                {
                    // Image wider still than the device: the height fit already covers the screen,
                    // so the device factor is dropped.
                    device_scale = 1.0f;
                }
                //屏幕方向比图片方法要更宽更短
                else
                {
                    // Device wider than the image: fit the width instead and keep the device
                    // factor. Example: a 1136x640 image on a 1.777 device gives 960/1136 times
                    // 1.185, about 1.0016.
                    adjust_scale = standard_width / sprite_width;
                }
            }
        }
        else
        {
            // Image not wider than standard: fit its width to standard_width by default.
            adjust_scale = standard_width / sprite_width;
            //屏幕方向更竖
            if (cur_scale < standerdScale)
            {
                //图片方向更竖
                if (sprite_scale < cur_scale)
                {
                    // device_scale was standard/device here, so multiplying by device/standard
                    // brings it back to 1.
                    device_scale *= (cur_scale / standerdScale);
                }
                //图片方向更横
                else
                {
                    // Otherwise fit the height instead.
                    adjust_scale = standard_height / sprite_height;
                }
            }
        }

        //原图尺寸：sprite_width, sprite_height
        //实现尺寸：width, height
        m_adjust_scale = device_scale * adjust_scale;
        Vector3 scale = new Vector3(sprite_width, sprite_height, 1.0f) * m_adjust_scale;
        // Adds 10 units to width and height after scaling; AdjustScale does not include this
        // margin.
        back_trans.localScale = scale + new Vector3(10, 10, 0);
    }

    /// <summary>
    /// Combined factor from the last SetBackgroundSize; it stays 0 if Adjust found no valid sprite
    /// or texture.
    /// </summary>
    public float AdjustScale
    {
        get
        {
            return m_adjust_scale;
        }
    }
}
