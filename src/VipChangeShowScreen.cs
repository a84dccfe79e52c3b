/*
 * Shows the player's displayed VIP level in two formatted texts, plus a paged grid of the reward
 * box linked to the current VIP level. LogicOnEnable caches the player data, looks up the child
 * transforms and wires the four buttons. It then fills the texts and the reward grid in that
 * order, because every later step uses the cached player and transforms. The left and right
 * buttons move a page index clamped to the rows in use. The go-to button switches to the diamond
 * mall screen and opens its VIP view.
 */
using UnityEngine;
using System.Reflection;
using Strings;

[Obfuscation(Exclude = true)] 
public class VipChangeShowScreen : BaseUI
{
    UnityEngine.Transform m_total_title;
    UnityEngine.Transform mCloseBtn;
    //先定义出来要取得的界面元素如下
    //其他的和玩家自身相关的每一处都需要修改的数据
    UnityEngine.Transform mList;
    UnityEngine.Transform mTextshow;
    /// <summary>
    /// Cached on each enable. SetTitle, SetFirstShow, Refresh_Vip_Info and OnRightPageClick all
    /// read it.
    /// </summary>
    Traps.PlayerData my_self_player;

    UnityEngine.Transform mTable;
    UnityEngine.Transform mComeToBtn;
    UnityEngine.Transform mLeft;
    UnityEngine.Transform mRight;

    /// <summary>
    /// Page index into the reward rows. It is reset to 0 on every enable and kept between 0 and the
    /// item count divided by 5.
    /// </summary>
    int mCurrentIndex;//表示在第几页的位置

    protected override void LogicOnEnable()
    {
        my_self_player = Battle2.GameContext.GetInstance().GetSelfPlayerData();
        mCurrentIndex = 0;
        // Lookups and button handlers are redone on every enable. The handlers are assigned rather
        // than added, so they do not pile up.
        FindResource();
        SetTitle();
        SetFirstShow();
        Refresh_Vip_Info();
        mComeToBtn.FindChild(Strings.EncodedStringCache.hr()).GetComponent<QMUILabelExtend>().SetText(136085, Display.ColorTag.DefaultNoticeText);
        EndLogic();
    }

    private void FindResource()
    {
        mCloseBtn = transform.FindChild(EncodedStringCache.jK());

        mList = transform.FindChild(EncodedStringCache.aRP());
        mTextshow = transform.FindChild(EncodedStringCache.aRp());
        mTable = transform.FindChild(EncodedStringCache.aRQ());

        m_total_title = transform.FindChild(EncodedStringCache.aRq());

        mComeToBtn = transform.FindChild(EncodedStringCache.aRR());
        mLeft = transform.FindChild(EncodedStringCache.aRr());
        mRight = transform.FindChild(EncodedStringCache.aRS());

        UIEventListener.Get(mCloseBtn.gameObject).onClick = CloseScreenBtn;
        UIEventListener.Get(mComeToBtn.gameObject).onClick = ComeToScreenBtn;
        UIEventListener.Get(mLeft.gameObject).onClick = OnLeftPageClick;
        UIEventListener.Get(mRight.gameObject).onClick = OnRightPageClick;
    }

    protected override void LogicOnDisable()
    {

    }
    
    protected override void EndLogic()
    {
        base.EndLogic();
    }

    private void CloseScreenBtn(GameObject go)
    {
        RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.SCREEN_102_VIP_SHOW_CHANGED, SCREEN_TYPE.NONE);
    }

    private void ComeToScreenBtn(GameObject go)
    {
        GameObject go1 = RootUIManager.Instance.GetPageGameObjectByType(SCREEN_TYPE.SCREEN_62_DIAMOND_MALL);
        // If the diamond mall page object is not available, the click does nothing. Otherwise the
        // screen switch happens before ComeToVipShow is called on it.
        if (go1 != null)
        {
            RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.SCREEN_102_VIP_SHOW_CHANGED, SCREEN_TYPE.SCREEN_62_DIAMOND_MALL);
            go1.GetComponent<DiamondMallScreen>().ComeToVipShow();
        }
    }

    private void Refresh_Vip_Info()
    {
        // The grid is filled only when the current VIP level has a reward config, but the table is
        // repositioned at the end in either case.
        GameConfig.QMVipRewardConfig vipRewardConfig = QMConfigCenter.Instance.VipRewardConfigManager.GetVipRewardConfig(my_self_player.GetVipLevel());
        if (vipRewardConfig != null)
        {
            GameConfig.QMRewardBoxConfig rewardBoxConfig = QMConfigCenter.Instance.RewardBoxConfigManager.GetQMRewardBoxConfig(vipRewardConfig.iBoxId);
            int countTag = 0;
            for (int i = 0; i < mTable.GetChildCount(); i++)
            {
                // Rows up to item count / 5 are shown and filled slot by slot through countTag,
                // while leftover slots in those rows and all later rows are hidden. Example: 7
                // items give a limit of 1, so row 0 shows items 0 to 4, row 1 shows items 5 and 6
                // and hides its other slots, and rows from 2 on are hidden.
                if (i <= (rewardBoxConfig.iRewardBoxItemCount / 5))
                {
                    Transform nextRow = mTable.GetChild(i);
                    nextRow.gameObject.SetActive(true);
                    for (int j = 0; j < nextRow.GetChildCount(); j++)
                    {
                        if (countTag < rewardBoxConfig.iRewardBoxItemCount)
                        {
                            Transform butter = nextRow.GetChild(j);
                            butter.gameObject.SetActive(true);
                            ECONOMY_RESOURCE_TYPE resourceType = ConfigTypeConverter.ConvertResourceType(rewardBoxConfig.astRewardBoxItemList[countTag].iType);
                            // An equipment config is found directly for equip rewards, or through
                            // the prop's use parameter for props of equip type. Other rewards
                            // leave it null.
                            EquipConfig config = null;
                            if (resourceType == ECONOMY_RESOURCE_TYPE.PROP)
                            {
                                PropConfig propConfig = QMConfigCenter.Instance.PropConfigManager.GetPropConfig(rewardBoxConfig.astRewardBoxItemList[countTag].iItemId);
                                if (propConfig.Type == PROP_TYPE.Equip)
                                {
                                    config = QMConfigCenter.Instance.EquipmentConfigManager.GetEquipmentConfig(propConfig.UseParam);
                                }
                            }
                            else if (resourceType == ECONOMY_RESOURCE_TYPE.EQUIP)
                            {
                                config = QMConfigCenter.Instance.EquipmentConfigManager.GetEquipmentConfig(rewardBoxConfig.astRewardBoxItemList[countTag].iItemId);
                            }
                            UnityEngine.Transform tagTra = butter.FindChild("SuitShow");
                            tagTra.gameObject.SetActive(false);
                            // The suit marker is hidden first and shown only for normal equipment
                            // with a nonzero suit id, so a reused slot does not keep an old
                            // marker.
                            if (config != null && config is NormalEquipConfig && ((NormalEquipConfig)config).SuitId != 0)
                            {
                                tagTra.gameObject.SetActive(true);
                            }
                            butter.FindChild(Strings.EncodedStringCache.go()).GetComponent<QuaAndIconAttach>().Init(resourceType, rewardBoxConfig.astRewardBoxItemList[countTag].iItemId, QuaAndIconAttach.CheckType.PREVIEW);
                            //属性会在quaandiconattach里面显示出来
                            butter.FindChild(Strings.EncodedStringCache.It()).GetComponent<QMUILabelExtend>().SetText(rewardBoxConfig.astRewardBoxItemList[countTag].iItemCount.ToString());
                            //物品名称请自己查表获得
                            Display.LocalizedText2 qName = new Display.LocalizedText2(rewardBoxConfig.astRewardBoxItemList[countTag].iItemId);
                            QMUILabelExtend tex = butter.FindChild(Strings.EncodedStringCache.Hx()).GetComponent<QMUILabelExtend>();
                            // The name label is set from the converted resource type and the item
                            // id.
                            Display.GameUtility.SetResourceLabel(tex, ConfigTypeConverter.ConvertResourceType(rewardBoxConfig.astRewardBoxItemList[countTag].iType), rewardBoxConfig.astRewardBoxItemList[countTag].iItemId);
                            countTag++;
                        }
                        else
                        {
                            mTable.GetChild(i).GetChild(j).gameObject.SetActive(false);
                        }
                    }
                }
                else
                {
                    mTable.GetChild(i).gameObject.SetActive(false);
                }

            }

        }
        ///////////刷新的时候强制刷新
        mTable.GetComponent<UITable>().Reposition();
    }
    /// <summary>
    /// tag 1  标题
    /// </summary>
    private void SetTitle()
    {
        m_total_title.FindChild(Strings.EncodedStringCache.aRs()).GetComponent<QMUILabelExtend>().SetText(Display.LocalizedText2.GetTextByIdColoredFormat(136081, Display.ColorTag.DefaultNoticeText, new object[] { my_self_player.GetDisplayVipLevel().ToString() }));
    }

    /// <summary>
    /// tag 2  首次到什么等级
    /// </summary>
    private void SetFirstShow()
    {
        mTextshow.FindChild(Strings.EncodedStringCache.aRT()).GetComponent<QMUILabelExtend>().SetText(Display.LocalizedText2.GetTextByIdColoredFormat(136083, Display.ColorTag.DefaultNoticeText, new object[] { my_self_player.GetDisplayVipLevel().ToString() }));
    }

    private void OnLeftPageClick(GameObject go)
    {
        // Stepping below 0 clamps back to 0 and returns without moving the table.
        --mCurrentIndex;
        if (mCurrentIndex < 0)
        {
            mCurrentIndex = 0;
            return;
        }
        mTable.GetComponent<QMUICenterOnChildCenter>().MoveToTargetIndex(mCurrentIndex);
    }

    private void OnRightPageClick(GameObject go)
    {
        GameConfig.QMVipRewardConfig vipRewardConfig = QMConfigCenter.Instance.VipRewardConfigManager.GetVipRewardConfig(my_self_player.GetVipLevel());
        if (vipRewardConfig != null)
        {
            GameConfig.QMRewardBoxConfig rewardBoxConfig = QMConfigCenter.Instance.RewardBoxConfigManager.GetQMRewardBoxConfig(vipRewardConfig.iBoxId);
            ++mCurrentIndex;
            // Clamped to item count / 5, the same last row index that Refresh_Vip_Info fills, and
            // at the limit the click is ignored. Example: 7 items allow indexes 0 and 1.
            if (mCurrentIndex > (rewardBoxConfig.iRewardBoxItemCount / 5))
            {
                mCurrentIndex = (rewardBoxConfig.iRewardBoxItemCount / 5);
                return;
            }
            mTable.GetComponent<QMUICenterOnChildCenter>().MoveToTargetIndex(mCurrentIndex);
        }
    }
}
