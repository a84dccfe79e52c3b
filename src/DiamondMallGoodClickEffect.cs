/*
 * Plays a one-shot click effect. Enabling the object adds a UIPanel and starts a per-frame
 * scale-up; once the scale passes 1.05 the panel fades out, and when its alpha reaches zero the
 * object destroys itself.
 */
using UnityEngine;
using System.Reflection;

[Obfuscation(Exclude = true)]
public class DiamondMallGoodClickEffect : MonoBehaviour
{
    private UIPanel mPanel;
    private bool mCanPlayAnim;


    private float Alpha_Speed = 0.08f;
    private float Scale_Speed = 0.007f;


	private void OnEnable () 
    {
        mCanPlayAnim = false;
        AddComponentHere();
	}

    private void AddComponentHere()
    {
        mPanel = gameObject.AddComponent<UIPanel>();
        mCanPlayAnim = true;
    }

    private void Update()
    {
        if (mCanPlayAnim)
        {
            if (mPanel != null)
            {
                // Fading is checked before this frame's growth, so starting from scale 1 it begins
                // on the ninth frame.
                if (transform.localScale.x > 1.05f)
                {
                    mPanel.alpha -= Alpha_Speed;
                }
            }
            //播放放大动画
            {
                Vector3 scale = transform.localScale;
                scale = new Vector3(scale.x + Scale_Speed, scale.y + Scale_Speed, scale.z + Scale_Speed);
                transform.localScale = scale;
            }

            if (mPanel.alpha <= 0)
            {
                mCanPlayAnim = false;
                // The flag is cleared before destruction so no further animation step runs.
                DoDestroy();
            }
        }
    }

    private void DoDestroy()
    {
        DestroyImmediate(gameObject);
    }
}
