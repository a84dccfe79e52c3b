/*
 * Shows the hero's degree stage as a set of identical sprites. Every direct child of the object is
 * collected once, then Init either hides them all for stage 0 or shows all of them with one of
 * three icons chosen by the stage.
 */
using UnityEngine;
using System.Collections.Generic;
using GameConfig;

/// <summary>
/// 升阶标志
/// </summary>
[System.Reflection.ObfuscationAttribute(Exclude = true)]
public class HeroDegreeSign : MonoBehaviour
{
    private Transform mTran;
    /// <summary>
    /// Direct child objects, filled once by SetChildList and reused by every Init.
    /// </summary>
    List<GameObject> mChildList = new List<GameObject>();

    /// <summary>
    /// 初始化组件
    /// </summary>
    void Awake()
    {
        mTran = transform;
        SetChildList();
    }

    /// <summary>
    /// 获得不处于隐藏状态的子窗体
    /// </summary>
    private void SetChildList()
    {
        // Fills the list only while it is empty, so calling it from both Awake and Init adds no
        // duplicates. Every direct child is added, whether or not it is active.
        if (mChildList.Count <= 0)
        {
            mChildList.Clear();
            for (int i = 0; i < this.transform.childCount; i++)
            {
                mChildList.Add(this.transform.GetChild(i).gameObject);
            }
        }
    }

    /// <summary>
    /// 设置升阶标志
    /// </summary>
    /// <param name="degreeStage">英雄升阶阶数</param>
    public void Init(int degreeStage)
    {
        // Called again here in case Init runs before this component's Awake.
        SetChildList();
        // Stage 0 hides all children; stage 1 uses the first icon; stages 2 to 5 use the second;
        // any other value, including negatives, uses the third.
        if (degreeStage == 0)
        {
            SetChildSprite(false, null);
        }
        else if (degreeStage > 0 && degreeStage <= 1)
        {
            SetChildSprite(true, CommonDefineManager.Instance.KeyIconPath.ZeroToOneStep);
        }
        else if (degreeStage > 1 && degreeStage <= 5)
        {
            SetChildSprite(true, CommonDefineManager.Instance.KeyIconPath.OneToTwoStep);
        }
        else 
        {
            SetChildSprite(true, CommonDefineManager.Instance.KeyIconPath.TwoToThreeStep);
        }
    }

    /// <summary>
    /// 对升阶小块进行赋值
    /// </summary>
    /// <param name="isActive">是否显示</param>
    /// <param name="spriteName">使用图片名字</param>
    private void SetChildSprite(bool isActive, string spriteName)
    {
        // Every child receives the same sprite name, so the whole set always shows one icon.
        if (isActive)
        {
            for (int i = 0; i < mChildList.Count; i++)
            {
                mChildList[i].SetActive(true);
                mChildList[i].GetComponent<UISprite>().spriteName = spriteName;
            }
        }
        else
        {
            for (int i = 0; i < mChildList.Count; i++)
            {
               mChildList[i].SetActive(false);
            }
        }
    }
}
