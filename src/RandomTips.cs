/*
 * Cycles loading-screen tips on a label. Each pass sets the text, tweens alpha toward 1 over one
 * second, waits three seconds, tweens toward 0 and waits one more second, looping until the
 * component is disabled.
 */
using System.Collections;
using UnityEngine;
using System.Reflection;

/// <summary>
/// 设置载入界面的提示文本（随机出现）
/// [警告] 方法名和字段名要与原版完全一致，否则混淆后会出现问题。
/// </summary>
[Obfuscation(Exclude = true)]
public class RandomTips : MonoBehaviour
{
    public QMUILabelExtend mTip;    // 提示文本框

    public static string loadTipstring;       //静态变量存储当前随机值
    public string sceneName;                  //当前切换场景名
    private void Awake()
    {
        if (mTip != null)
        {
            StartCoroutine(StartShowTips());
            mTip.alpha = 1f;
        }
    }

    private IEnumerator StartShowTips()
    {
        while (true)
        {
            // For the one scene name matched here no new tip is drawn, so the static value left by
            // an earlier instance is shown again.
            if (!sceneName.Equals(Strings.EncodedStringCache.wn()))
            {
                loadTipstring = QMConfigCenter.Instance.LoadingSceneTipsConfigMgr.GetRandomTip();
            }
            mTip.SetText(loadTipstring);
            TweenAlpha.Begin(this.mTip.gameObject, 1f, 1f);
            yield return new WaitForSeconds(3.0f);
            TweenAlpha.Begin(this.mTip.gameObject, 1f, 0f);
            yield return new WaitForSeconds(1.0f);
        }
    }

    private void OnDisable()
    {
        StopAllCoroutines();
    }
}
