using UnityEngine;

#if UNITY_EDITOR
using UnityEditor;
#endif

[AddComponentMenu("QMComponent/QMTextureUVAnimation")]
[ExecuteInEditMode()]
[System.Reflection.Obfuscation( Exclude= true)]
public class QMTextUVAnim : MonoBehaviour {


    private UITexture mTexture;

    public Vector2 mSpeed;

    private Vector2 mRealSpeed;
    void Awake() {
        mTexture = transform.GetComponent<UITexture>();
    }
	
	void Update () {

        if (mTexture.material != null)
        {
            CalculateSpeed();
            mTexture.material.mainTextureOffset += mRealSpeed;
        }
	}

    private void CalculateSpeed()
    {
        if (mTexture.material != null)
        {
            mRealSpeed = new Vector2(mSpeed.x / mTexture.material.mainTexture.width, mSpeed.y / mTexture.material.mainTexture.height);
        }
    }
}
