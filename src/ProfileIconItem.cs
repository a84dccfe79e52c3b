/*
 * One cell in the avatar picker grid. ShowIcon binds the cell to an icon id, shows or hides the
 * lock overlay, tints the texture, and starts loading the icon texture by its configured name.
 * Clicking the cell asks the owning ProfileIconsManager to change to this icon. Clicking the lock
 * overlay instead pops a notice describing how the icon is unlocked.
 */
using System;
using System.Reflection;
using GameConfig;
using GameProtocol;
using UnityEngine;
using App.Smithy;
using Display;
using Strings;
using Traps;
using Object = UnityEngine.Object;

[Obfuscation(Exclude = true)]
public class ProfileIconItem : MonoBehaviour
{
    private GameObject mConfirmBtn;
    private GameObject mLock;
    private UITexture mIcon;
    private QMUITextureLoader mTexLoader;

    private int mProfileIconID;
    /// <summary>
    /// ConfirmBtnClick sends the change through this reference, so it must point to the picker
    /// manager before the cell is clicked.
    /// </summary>
    public ProfileIconsManager mProfileIconManager;

    void Awake()
    {
        // The cell's own object acts as the confirm button, while the lock overlay child gets its
        // own handler.
        mConfirmBtn = transform.gameObject;
        mLock = transform.FindChild(StringKeysWapper.kSTR_Lock).gameObject;
        mIcon = transform.FindChild(StringKeysWapper.kSTR_Icon).GetComponent<UITexture>();
        mTexLoader = transform.FindChild(StringKeysWapper.kSTR_Icon).GetComponent<QMUITextureLoader>();

        UIEventListener.Get(mConfirmBtn).onClick = ConfirmBtnClick;
        UIEventListener.Get(mLock).onClick = LockClick;
    }

    public void ShowIcon(int iconID, bool unlockOrNot)
    {
        mProfileIconID = iconID;

        // Unlocked icons get a white tint with the lock hidden; locked ones are tinted gray with
        // the lock shown.
        if (unlockOrNot)
        {
            mLock.SetActive(false);
            mIcon.color = Color.white;
        }
        else
        {
            mLock.SetActive(true);
            mIcon.color = Color.gray;
        }

        string iconName = QMConfigCenter.Instance.ProfileIconMgr.GetIconName(mProfileIconID);
        mTexLoader.StartLoad(ResourceType.TextureDetail, iconName, ResourceType.TextureDetail, StringKeysWapper.kSTR_Default_Texture);
    }

    /// <summary>
    /// 点击确定修改头像按钮的响应
    /// </summary>
    /// <param name="go"></param>
    void ConfirmBtnClick(GameObject go)
    {
        mProfileIconManager.ChangeProfileIcon(mProfileIconID);
    }

    /// <summary>
    /// 点击锁的响应，弹出tip
    /// </summary>
    /// <param name="go"></param>
    void LockClick(GameObject go)
    {
        // When the icon has no config, no notice is shown.
        QMProfileIconConfig iconInfo = QMConfigCenter.Instance.ProfileIconMgr.GetIconInfo(mProfileIconID);
        if (iconInfo != null)
        {
            string popStr = string.Empty;
            // Money and level types build the same pattern: a lead text, the first unlock
            // parameter wrapped on both sides in one cached string and coloured Tone8, then
            // closing text. The hero type formats the hero's coloured name into text 13651. Any
            // other type leaves the string empty but still pops the notice.
            QMHeadImgUnLockType unlockType = (QMHeadImgUnLockType)iconInfo.iUnlockType;
            if (unlockType == QMHeadImgUnLockType.QM_HEAD_IMG_UNLOCK_TYPE_GAMEMONEY)
            {
                popStr = LocalizedText2.GetTextById(15296) + LocalizedText2.ApplyColor(EncodedStringCache.GetString226() + iconInfo.iUnlockParamOne.ToString() + EncodedStringCache.GetString226(), ColorTag.Tone8) + LocalizedText2.GetTextById(200179);
            }
            else if (unlockType == QMHeadImgUnLockType.QM_HEAD_IMG_UNLOCK_TYPE_LV)
            {
                popStr = LocalizedText2.GetTextById(200178) + LocalizedText2.ApplyColor(EncodedStringCache.GetString226() + iconInfo.iUnlockParamOne.ToString() + EncodedStringCache.GetString226(), ColorTag.Tone8) + LocalizedText2.GetTextById(200179);
            }
            else if (unlockType == QMHeadImgUnLockType.QM_HEAD_IMG_UNLOCK_TYPE_HERO)
            {
                string heroName = QMNGUITools.GetColoredName(ECONOMY_RESOURCE_TYPE.ECONOMY_RESOURCE_HERO, iconInfo.iUnlockParamOne);
                LocalizedText2 uiStr = new LocalizedText2(13651, ColorTag.Tone1, new object[] { heroName });
                popStr = uiStr.GetText();
            }
            NoticeManager.Instance.PopNotice(string.Empty, popStr, ColorTag.Tone1, NoticeStyle.DefaultParam);
        }
    }
}
