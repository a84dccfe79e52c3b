/*
 * Shows stacked popup messages. PopMessage clones the mDemo template under this object at its
 * origin and pushes earlier popups upward. It then fades the new label after a delay and destroys
 * the clone once the fade ends. mFlyList holds the live popups oldest first. Destroyed entries are
 * pruned before each new message, and all popups are destroyed on disable.
 */
using System.Collections.Generic;
using System.Collections;
using UnityEngine;

[AddComponentMenu("QMComponent/QMPopUpWarnning")]
[System.Reflection.Obfuscation( Exclude= true)]
public class QMPopUpWarnning : MonoBehaviour {
    public GameObject mDemo;
    private float mFontHeight = 22;
    private float mAlphaTime = 0.6f;
    private float mMoveTime = 0.1f;

    private List<GameObject> mFlyList = new List<GameObject>();
  
    void OnEnable(){
        if(mDemo != null)
        {
            // Row spacing comes from the template's label font size and stays 22 when no template
            // is set.
            mFontHeight = transform.FindChild("Label1").GetComponent<QMUILabelExtend>().font.size;
        }

    }
    public void PopMessage(string text)
    {
        ClearNullObj();
        if(mDemo != null)
        {
            GameObject go = GameObject.Instantiate(mDemo) as GameObject;
            if(go != null)
            {
                go.transform.FindChild("Label").GetComponent<QMUILabelExtend>().SetText(new Display.LocalizedText2(text));
                go.transform.parent = transform;
                go.transform.localScale = Vector3.one;
                go.transform.localPosition = Vector3.zero;
                int tTemp = 0;
                foreach (GameObject m in mFlyList)
                {
                    if (m != null)
                    {
                        // With three live popups, the oldest moves to 3×height, then 2×, then 1×,
                        // which leaves y=0 for the new one.
                        TweenPosition.Begin(m, mMoveTime, new Vector3(0, (mFlyList.Count - tTemp) * mFontHeight, 0));
                        tTemp ++;
                    }
                }
                go.SetActive(true);
                mFlyList.Add(go);
                TweenAlpha tFadeOut = TweenAlpha.Begin(go.transform.FindChild("Label").gameObject, mAlphaTime, 0.1f);
                tFadeOut.delay = 6;
                tFadeOut.onFinished = OnFinishMove;
            }
        }
    }
    void OnDisable()
    {
        for (int i = 0; i < mFlyList.Count;i++ )
        {
            if(mFlyList[i] != null)
            {
                Destroy(mFlyList[i].gameObject);
            }
        }
        mFlyList.Clear();

    }
    private void OnFinishMove(UITweener tween)
    {
        // The fade tween runs on the Label child, so its parent is the cloned popup root.
        StartCoroutine(RemoveUnuse(tween.transform.parent.gameObject));
    }

    IEnumerator RemoveUnuse(GameObject go)
    {
        // Yielding any plain value waits one frame.
        yield return 5;
        GameObject.DestroyImmediate(go);
    }
    
    private void ClearNullObj()
    {
        for (int i = 0; i < mFlyList.Count;i++ )
        {
            if(mFlyList[i] == null)
            {
                mFlyList.RemoveAt(i);
                // Stepping back keeps the element that shifted into slot i from being skipped.
                i -- ;
            }
        } 
    }

}
