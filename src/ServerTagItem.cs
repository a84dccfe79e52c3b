/*
 * One area tab in the server list. It shows its tag name on both its selected and unselected
 * buttons, and forwards clicks on the unselected button to its GameServerListPanel. It switches to
 * the selected look only when told the clicked name matches its own.
 */
using System.Reflection;
using UnityEngine;

[Obfuscation(Exclude = true)]
public class ServerTagItem : MonoBehaviour
{
    private Transform mTran;
    private Transform mUnSelectTran;
    private Transform mSelectTran;
    private string mTagName;
    private GameServerListPanel mTagManager;

    private void Awake()
    {
        this.InitSelf();
    }

    /// <summary>
    /// The null check lets Init run before or after Awake while the lookup and click wiring happen
    /// only once.
    /// </summary>
    private void InitSelf()
    {
        if (this.mTran == null)
        {
            this.mTran = base.transform;
            this.mUnSelectTran = this.mTran.FindChild("AreaButton_UNSELECTED");
            this.mSelectTran = this.mTran.FindChild("AreaButton_SELECTED");
            UIEventListener.Get(this.mUnSelectTran.gameObject).onClick = new UIEventListener.VoidDelegate(this.OnTagClick);
        }
    }

    public void Init(string tagName, GameServerListPanel tagManager)
    {
        this.InitSelf();
        this.mTagName = tagName;
        this.mTagManager = tagManager;
        this.mUnSelectTran.FindChild("Area").GetComponent<QMUILabelExtend>().SetText(tagName);
        this.mSelectTran.FindChild("Area").GetComponent<QMUILabelExtend>().SetText(tagName);
    }

    private void OnTagClick(GameObject go)
    {
        this.mTagManager.OnTagClick(this.mTagName);
    }

    /// <summary>
    /// Shows the selected button when tagName equals this tag's name, otherwise the unselected one.
    /// </summary>
    public void OnTagClick(string tagName)
    {
        if (this.mTagName == tagName)
        {
            this.mSelectTran.gameObject.SetActive(true);
            this.mUnSelectTran.gameObject.SetActive(false);
        }
        else
        {
            this.mSelectTran.gameObject.SetActive(false);
            this.mUnSelectTran.gameObject.SetActive(true);
        }
    }
}
