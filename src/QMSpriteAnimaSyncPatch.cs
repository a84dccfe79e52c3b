/// <summary>
/// Keeps UISpriteAnimation components that share a tag in step. The component is fetched once in
/// Awake. A static dictionary maps each tag to the components currently enabled under it. On
/// enable, a component joins its tag's list and every component in that list is reset, so they
/// restart together. On disable, it leaves the list.
/// </summary>
[System.Reflection.ObfuscationAttribute(Exclude = true)] //混淆声明
public class QMSpriteAnimaSyncPatch : UnityEngine.MonoBehaviour
{

    public string CurrentAnimaTag;

    private UISpriteAnimation mAnimaComponent;
    /// <summary>
    /// This dictionary is static, so every instance shares it. A tag's key stays after its last
    /// component is removed, leaving an empty list.
    /// </summary>
    private static System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<UISpriteAnimation>> AnimaCompentsPool
            = new System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<UISpriteAnimation>>();

    private void Awake()
    {
        mAnimaComponent = GetComponent<UISpriteAnimation>();
    }

    private void OnEnable()
    {
        if (!string.IsNullOrEmpty(CurrentAnimaTag) && mAnimaComponent != null)
        {
            //收集进记录中
            if (AnimaCompentsPool.ContainsKey(CurrentAnimaTag))
            {
                AnimaCompentsPool[CurrentAnimaTag].Add(mAnimaComponent);
            }
            else
            {
                AnimaCompentsPool.Add(CurrentAnimaTag, new System.Collections.Generic.List<UISpriteAnimation>() { mAnimaComponent });
            }

            //所有都执行一遍把触发标记清除
            System.Collections.Generic.List<UISpriteAnimation> currentList = AnimaCompentsPool[CurrentAnimaTag];

            for (int i = 0; i < currentList.Count; i++)
            {
                // Destroyed components compare equal to null in Unity and are skipped.
                if (currentList[i] != null)
                {
                    currentList[i].Reset();
                }
            }
        }
        else
        {
            // With no tag or no component, the object is not registered, and its OnDisable then
            // does nothing.
            UnityMiddleWare.LogError(Strings.EncodedStringCache.aer());
        }
    }

    private void OnDisable()
    {
        if (!string.IsNullOrEmpty(CurrentAnimaTag) && mAnimaComponent != null)
        {
            //移除记录
            if (AnimaCompentsPool.ContainsKey(CurrentAnimaTag))
            {
                AnimaCompentsPool[CurrentAnimaTag].Remove(mAnimaComponent);
            }
        }
    }
}
