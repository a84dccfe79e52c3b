/*
 * Runs a popup for changing the profile icon. On wake it finds its two mask objects and the icon
 * manager by fixed child names, fills the labels of the icon and icon-frame sections with
 * configured text, and makes a click on the back mask return to the profile setting screen. Each
 * time the screen's logic is enabled, the icon manager is asked to show its info again.
 */
using System.Reflection;
using GameProtocol;
using UnityEngine;

[Obfuscation(Exclude = true)]
public class ChangeProfileIconScreen : PopRegisteredInScreenType
{
        #region UI
        /// <summary>
        /// 背景遮罩
        /// </summary>
        private UnityEngine.GameObject mBackMask;
        /// <summary>
        /// 前景遮罩
        /// </summary>
        private UnityEngine.GameObject mFrontMask;
        /// <summary>
        /// 头像管理器
        /// </summary>
        private ProfileIconsManager mProfileIconsManager;
        #endregion
        #region 初始化
        private void Awake()
        {
                // All three lookups expect these children under this transform; a missing one
                // throws at .gameObject or GetComponent.
                this.mBackMask = base.transform.FindChild(EMTableFiledName.mask1).gameObject;
                this.mFrontMask = base.transform.FindChild(EMTableFiledName.mask2).gameObject;
                this.mProfileIconsManager = base.transform.FindChild(EMTableFiledName.profileIcons).GetComponent<ProfileIconsManager>();
                // Only the back mask gets a click handler, and that click leaves the popup.
                UIEventListener.Get(this.mBackMask).onClick = this.BackMaskClick;

                ShowConfigTexts();
        }

        /// <summary>
        /// 显示配置文件中的文本
        /// </summary>
        private void ShowConfigTexts()
        {
                UnityEngine.Transform profileTran = base.transform.FindChild(EMTableFiledName.profile);
                UnityEngine.Transform headIconTran = profileTran.FindChild(EMTableFiledName.icon);

                //更换ICON文本
                headIconTran.FindChild(EMTableFiledName.fromLabel).GetComponent<QMUILabelExtend>().SetText(13647);
                headIconTran.FindChild(EMTableFiledName.diamondLabel).GetComponent<QMUILabelExtend>().SetText(13644);
                headIconTran.FindChild(EMTableFiledName.conditionLabel).GetComponent<QMUILabelExtend>().SetText(13650);

                //更换ICON框文本
                UnityEngine.Transform headIconBgTran = profileTran.FindChild(EMTableFiledName.iconBg);
                // The frame section is searched with the same child names as the icon section, so
                // both subtrees must share that layout; both condition labels get the same text
                // id.
                headIconBgTran.FindChild(EMTableFiledName.fromLabel).GetComponent<QMUILabelExtend>().SetText(13646);
                headIconBgTran.FindChild(EMTableFiledName.diamondLabel).GetComponent<QMUILabelExtend>().SetText(13645);
                headIconBgTran.FindChild(EMTableFiledName.conditionLabel).GetComponent<QMUILabelExtend>().SetText(13650);
        }
        #endregion

        protected override void LogicOnEnable()
        {
                base.LogicOnEnable();
                // ShowInfo follows the base enable and EndLogic calls, so the icon manager
                // refreshes on every showing, not only the first.
                base.EndLogic();
                this.mProfileIconsManager.ShowInfo();
        }

        private void BackMaskClick(UnityEngine.GameObject go)
        {
                RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.COMMON_SCREEN_PROFILE_SETTING, SCREEN_TYPE.INVALID);
                OpenNeedOpenScreen();
        }
}
