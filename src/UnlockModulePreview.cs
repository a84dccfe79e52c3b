/*
 * Shows the next locked module the player can preview on the main toolbar: its icon, its name and
 * its required level, taken from the preview config for the current level. It hides while the
 * toolbar is open, as reported through SetCurrentToolBarStatus. Clicking the item pops that
 * module's lock tip.
 */
using UnityEngine;
using System.Reflection;
using GameConfig;
using App.Smithy;
using Battle2;
using Display;

[Obfuscation(Exclude = true)]
public class UnlockModulePreview : MonoBehaviour
{
    /// <summary>
    /// 预览ICON
    /// </summary>
    GameObject mPreviewItem_go;

    /// <summary>
    /// 图片
    /// </summary>
    UITexture mIcon_texture;

    /// <summary>
    /// 模块名
    /// </summary>
    QMUILabelExtend mModuleName_label;

    /// <summary>
    /// 解锁等级
    /// </summary>
    QMUILabelExtend mUnlockLevel_label;

    /// <summary>
    /// 是否自我初始化了
    /// </summary>
    bool mSelfInited = false;

    /// <summary>
    /// 工具条是否开启了
    /// </summary>
    bool mToolBarIsOpen;

    void Awake()
    {
        if (!mSelfInited)
        {
            InitSelf();
        }
    }

    /// <summary>
    /// 初始化
    /// </summary>
    void InitSelf()
    {
        mSelfInited = true;
        mPreviewItem_go = transform.FindChild("PreviewItem").gameObject;
        mIcon_texture = mPreviewItem_go.transform.FindChild("icon").GetComponent<UITexture>();
        mModuleName_label = mPreviewItem_go.transform.FindChild("module_name_label").GetComponent<QMUILabelExtend>();
        mUnlockLevel_label = mPreviewItem_go.transform.FindChild("Level").GetComponent<QMUILabelExtend>();

        UIEventListener.Get(mPreviewItem_go).onClick = ModuleClick;
    }

    /// <summary>
    /// Refreshes on every enable so the preview matches the current level.
    /// </summary>
    void OnEnable()
    {
        RefreshPreview();
    }

    void ModuleClick(GameObject go)
    {
        // 解锁模块的预览图标的点击逻辑
        QMModuleOpenConfig mModulePreviewConf = QMConfigCenter.Instance.ModuleUnlockConfigMgr.GetCurrentPreviewModule(GameContext.GetInstance().GetPlayerInfo().GetLevel());
        // No preview config for this level means there is nothing to explain, so the click does
        // nothing.
        if (mModulePreviewConf != null)
        {
            NoticeManager.Instance.PopNotice(string.Empty, mModulePreviewConf.iILockTipTextID, ColorTag.Tone1, NoticeStyle.DefaultParam);
        }
    }


    /// <summary>
    /// 刷新（解锁时刷新）
    /// </summary>
    public void RefreshPreview()
    {
        // Awake doesn't run on an inactive object, and SetCurrentToolBarStatus can call in before
        // it, so the lookups are also initialised here.
        if (!mSelfInited)
        {
            InitSelf();
        }

        //刷新未解锁的模块预览
        QMModuleOpenConfig mModulePreviewConf = QMConfigCenter.Instance.ModuleUnlockConfigMgr.GetCurrentPreviewModule(GameContext.GetInstance().GetPlayerInfo().GetLevel());
        // The item shows only when a preview config exists and the toolbar is closed; otherwise it
        // is hidden.
        if (mModulePreviewConf != null && !mToolBarIsOpen)
        {
            mPreviewItem_go.SetActive(true);
            string iconName = CommonTools.GetStringFromByteArr(mModulePreviewConf.szIIconName);
            // An empty icon name only logs an error and leaves the previous texture in place; an
            // empty module name below is handled the same way.
            if (!string.IsNullOrEmpty(iconName))
            {
                Texture tempIcon = Resources.Load(iconName) as Texture;
                mIcon_texture.mainTexture = tempIcon;
                mIcon_texture.MakePixelPerfect();
            }
            else
            {
                UnityMiddleWare.LogError("工具栏解锁功能预览图标名不可为空 " + (QMModuleType)mModulePreviewConf.iIModuleNameType);
            }

            string moduleName = QMConfigCenter.Instance.TextConfigManager.GetStringByTextID(mModulePreviewConf.iIModuleNameID);
            if (!string.IsNullOrEmpty(moduleName))
            {
                mModuleName_label.SetText(moduleName);
            }
            else
            {
                UnityMiddleWare.LogError("工具栏解锁功能预览模块名字不可为空 " + (QMModuleType)mModulePreviewConf.iIModuleNameType);
            }

            // The required open level is filled into format text 13271.
            mUnlockLevel_label.SetText(LocalizedText2.GetTextByIdFormat(13271, new object[] { mModulePreviewConf.iIModuleOpenLevel }));
        }
        else
        {
            mPreviewItem_go.SetActive(false);
        }
    }
    public void SetCurrentToolBarStatus(bool isOpen)
    {
        // Stores the state and redraws at once, so opening the bar hides the item immediately.
        mToolBarIsOpen = isOpen;
        RefreshPreview();
    }

}
