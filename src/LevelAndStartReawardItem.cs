/*
 * Renders one reward row for a pass-level, powder or recharge RewardBoxEntry and lets the player
 * claim it. InitSelf looks up the child labels and state objects once, guarded by mSelfInited, so
 * it works whether Awake or Init runs first. Init stores the entry, and InitDetailReward fills the
 * title, the progress text, the visible state object and up to five reward slots. The active claim
 * button runs OnPullClick, which maps the category to a reward module, checks the unlock and the
 * bag using GetDropList, sets analytics sources and sends the request. HasgetReward swaps the
 * claim button for the claimed marker.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using Activities;
using App.Smithy;
using Battle2;
using Display;
using Game.Requests;
using Strings;

[ObfuscationAttribute(Exclude = true)]
public class LevelAndStartReawardItem : MonoBehaviour
{
    /// <summary>
    /// Entry shown by this row. Init sets it, and every rendering and claim method reads it, so it
    /// must be set before the claim button can be clicked.
    /// </summary>
    private RewardBoxEntry m_box;

    private Transform m_transform;

    private QMUILabelExtend mItem1_label;

    private QMUILabelExtend mProtextValue_label;

    private GameObject mBtn_haved;

    private GameObject mBtn_having;

    private GameObject mBtn_noHave;

    private GameObject mBtn_hasGotten;

    private GameObject mOverdueTag;

    /// <summary>
    /// Set by InitSelf so that the child lookups and click wiring run once, whichever of Awake and
    /// InitDetailReward gets there first.
    /// </summary>
    private bool mSelfInited = false;

    void Awake()
    {
        // Init can already have run InitSelf, because Unity delays Awake on an inactive object
        // until it is activated.
        if (!mSelfInited)
        {
            InitSelf();
        }
    }

    private void InitSelf()
    {
        if (!mSelfInited)
        {
            // The flag is set before the lookups, so a second call returns at once even if a
            // lookup below throws.
            mSelfInited = true;
            m_transform = transform;
            // Each FindChild result is used directly, so a missing child ends in a
            // NullReferenceException rather than a skipped label.
            mItem1_label = m_transform.FindChild(EncodedStringCache.Item1LabelPath()).GetComponent<QMUILabelExtend>();
            mProtextValue_label = m_transform.FindChild(EncodedStringCache.ProgressValueLabelPath()).GetComponent<QMUILabelExtend>();
            Transform tran_btnGrp = m_transform.FindChild(EncodedStringCache.ButtonGroupPath());
            mBtn_haved = tran_btnGrp.FindChild(EncodedStringCache.HavedButtonPath()).gameObject;
            mBtn_having = tran_btnGrp.FindChild(EncodedStringCache.HavingButtonPath()).gameObject;
            mBtn_noHave = tran_btnGrp.FindChild(EncodedStringCache.NoHaveButtonPath()).gameObject;
            // The overdue tag sits under the button group, while the claimed marker on the next
            // line is found from the row root.
            mOverdueTag = tran_btnGrp.FindChild(EncodedStringCache.OverdueTagPath()).gameObject;
            mBtn_hasGotten = m_transform.FindChild(EncodedStringCache.HasGottenPath()).gameObject;
            // The having button is the only state object given a click handler; the others are
            // display only.
            UIEventListener.Get(mBtn_having).onClick = OnPullClick;
            //button text
            mBtn_noHave.transform.FindChild(EncodedStringCache.ButtonTextPath()).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(27006, ColorTag.Tone1));
            // The no-have and having buttons get the same text, id 27006.
            mBtn_having.transform.FindChild(EncodedStringCache.ButtonTextPath()).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(27006, ColorTag.Tone1));
        }
    }

    /// <summary>
    /// 領取完成後，顯示已領取
    /// </summary>
    public void HasgetReward()
    {
        // Only the two objects change; m_box.State is left as it is, so a later InitDetailReward
        // redraws from the entry's stored state.
        mBtn_having.SetActive(false);
        mBtn_hasGotten.SetActive(true);
    }

    /// <summary>
    /// Stores the entry and redraws at once; it can be called again to reuse the row for another
    /// entry.
    /// </summary>
    public void Init(RewardBoxEntry box, RewardScreen rs)
    {
        m_box = box;
        InitDetailReward();
    }

    private void InitDetailReward()
    {
        if (!mSelfInited)
        {
            InitSelf();
        }
        #region item1
        // A category other than these three leaves both labels as they were, but the buttons and
        // reward slots below are still updated.
        RewardCategory type = m_box.Category;
        switch (type)
        {
            case RewardCategory.PassLevel:
                mItem1_label.SetText(new LocalizedText2(15199, ColorTag.Tone1, new object[] { m_box.Level.ToString() }));
                // Below the target, the text is plain current level, separator, target; for
                // example level 12 against 20 gives 12, the separator, then 20. At or above the
                // target, the else branch shows the target twice instead of the current level, the
                // first in Tone23.
                if (GameContext.Instance().GetPlayer().GetLevel() < m_box.Level)
                {
                    mProtextValue_label.SetText(GameContext.Instance().GetPlayer().GetLevel() + EncodedStringCache.GetString46() + m_box.Level);
                }
                else
                {
                    mProtextValue_label.SetText(new LocalizedText2(m_box.Level.ToString(), ColorTag.Tone23) + new LocalizedText2(EncodedStringCache.GetString46(), ColorTag.Tone1) + new LocalizedText2(m_box.Level.ToString(), ColorTag.Tone1));
                }
                break;
            case RewardCategory.Powder:
                // The box level is coloured Tone11 first and then inserted into template 13244,
                // which is coloured Tone1.
                string template_1 = LocalizedText2.GetTextByIdColoredFormat(13244, ColorTag.Tone1, new object[] { LocalizedText2.ApplyColor(m_box.Level.ToString(), ColorTag.Tone11) });
                mItem1_label.SetText(template_1);
                // Uses the same two progress forms as the pass-level case, but compares against
                // the powder level.
                if (GameContext.Instance().GetPlayer().GetPowderLevel() < m_box.Level)
                {
                    mProtextValue_label.SetText(GameContext.Instance().GetPlayer().GetPowderLevel() + EncodedStringCache.GetString46() + m_box.Level);
                }
                else
                {
                    mProtextValue_label.SetText(new LocalizedText2(m_box.Level.ToString(), ColorTag.Tone23) + new LocalizedText2(EncodedStringCache.GetString46(), ColorTag.Tone1) + new LocalizedText2(m_box.Level.ToString(), ColorTag.Tone1));
                }
                break;
            case RewardCategory.Recharge:
                // For recharge, Level serves as the key into the week sign-in config, and the
                // config returned is dereferenced without a check.
                int textId = QMConfigCenter.Instance.WeekSignInRewardsConfigManager.GetConfig(m_box.Level).iTextID;
                mItem1_label.SetText(textId);
                // Hides the parent of the progress label, so its whole container goes away for
                // recharge rows.
                mProtextValue_label.transform.parent.gameObject.SetActive(false);
                break;
        }
        #endregion

        #region btn
        // The haved object is always hidden. Each of the other four compares State with a
        // different value, so at most one is shown, and a state that matches none hides all four.
        mBtn_haved.SetActive(false);
        mBtn_having.SetActive(m_box.State == Alignment.Center);
        mBtn_hasGotten.SetActive(m_box.State == Alignment.Left);
        mBtn_noHave.SetActive(m_box.State == Alignment.Right);
        mOverdueTag.SetActive(m_box.State == Alignment.Justify);

        #endregion

        #region rewards
        // There are five fixed slots. A slot is shown only if i is no greater than Items.Count, so
        // two items show slots 1 and 2, and any items after the fifth are not shown.
        for (int i = 1; i <= 5; i++)
        {
            GameObject item = m_transform.FindChild(EncodedStringCache.IconPrefix() + i.ToString()).gameObject;
            item.SetActive(i <= m_box.Items.Count);
            // activeSelf reflects the SetActive call just made, since the slot itself is the
            // object toggled.
            if (item.activeSelf == true)
            {
                // Slot numbers start at 1 and Items starts at 0, hence i - 1.
                GameConfig.QMRewardBoxItem rewarData = m_box.Items[i - 1];
                Transform iconTransf = item.transform.FindChild(EncodedStringCache.IconTransformPath());
                iconTransf.FindChild(EncodedStringCache.ButtonTextPath()).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(rewarData.iItemCount.ToString(), ColorTag.Tone1));
                // Asks the back-fit layout to refit, because the count text under it has just
                // changed.
                iconTransf.GetComponent<BackFitLabel>().repositionNow = true;
                ECONOMY_RESOURCE_TYPE m_itemType = ConfigTypeConverter.ConvertResourceType(rewarData.iType);
                item.transform.FindChild(EncodedStringCache.QualityAndIconPath()).GetComponent<QuaAndIconAttach>().Init(m_itemType, rewarData.iItemId, QuaAndIconAttach.CheckType.PREVIEW);

                QMUILabelExtend label = item.transform.FindChild(EncodedStringCache.NamePath()).GetComponent<QMUILabelExtend>();
                string colorName = QMNGUITools.GetColoredName(m_itemType, rewarData.iItemId);
                // The name text is cleared, and only the label's effect colour is set from the
                // item quality.
                label.SetText(string.Empty);
                label.effectColor = GetEffectColor(i);
            }
        }
        #endregion
    }
    /// <summary>
    /// index is 1-based like the slots. Equipment and props take their effect colour from the
    /// quality in their config. Any other resource type gets the fixed colour at the end.
    /// </summary>
    private Color32 GetEffectColor(int index)
    {
        if (m_box.Items[index - 1].iType == (int)GameConfig.enResourceType.Equip)
        {
            EquipConfig config = QMConfigCenter.Instance.EquipmentConfigManager.GetEquipmentConfig(m_box.Items[index - 1].iItemId);
            return QMNGUITools.GetEquipQualityEffectColor(config.Quality);
        }
        else if (m_box.Items[index - 1].iType == (int)GameConfig.enResourceType.Item)
        {
            PropConfig pConfig = QMConfigCenter.Instance.PropConfigManager.GetPropConfig(m_box.Items[index - 1].iItemId);
            return QMNGUITools.GetEquipQualityEffectColor(pConfig.Quality);
        }
        return new Color32(57, 41, 27, 255);
    }

    /// <summary>
    /// Click handler for the having button.
    /// </summary>
    private void OnPullClick(GameObject go)
    {
        // Any category the switch does not list maps to PassLevelReward.
        GameConfig.QMRewardModule type = ConvertRewardType(m_box.Category);
        // A recharge claim stops here if the monthly-card recharge module is locked.
        if (type == GameConfig.QMRewardModule.Recharge &&
            !RootUIManager.Instance.ModuleUnlockCheck(GameConfig.QMModuleType.MONTHLY_CARD_RECHARGE, true))
        {
            return;
        }
        // Checks whether the drops from the box config would overflow the bag. If they would,
        // nothing is sent and this method shows nothing itself.
        bool isBagFull = GameContext.Instance().GetPlayer().GetBag().CheckDropOverflow(GetDropList());
        if (!isBagFull)
        {
            // The analytics sources are set just before the request, with matching diamond, gold
            // and item keys for each of the three modules.
            if (type == GameConfig.QMRewardModule.PassLevelReward)
            {
                AnalyticsManager.Instance().SetDiamondSource(ClaimKind.ClanBannerSmallLevel, string.Empty);
                AnalyticsManager.Instance().SetGoldSource(ChatEventKey.ClanBannerSmallLevel, string.Empty);
                AnalyticsManager.Instance().SetItemSource(ClaimStateKind.ClanBannerSmallLevel, string.Empty);
            }
            else if (type == GameConfig.QMRewardModule.PowderReward)
            {
                AnalyticsManager.Instance().SetDiamondSource(ClaimKind.ClanBannerPowder, string.Empty);
                AnalyticsManager.Instance().SetGoldSource(ChatEventKey.ClanBannerPowder, string.Empty);
                AnalyticsManager.Instance().SetItemSource(ClaimStateKind.ClanBannerPowder, string.Empty);
            }
            else if (type == GameConfig.QMRewardModule.Recharge)
            {
                AnalyticsManager.Instance().SetDiamondSource(ClaimKind.ClanBannerRecharge, string.Empty);
                AnalyticsManager.Instance().SetGoldSource(ChatEventKey.ClanBannerRecharge, string.Empty);
                AnalyticsManager.Instance().SetItemSource(ClaimStateKind.ClanBannerRecharge, string.Empty);
            }
            // The module and the box Level identify the claim.
            GetRewardRequest.SendGetReward(type, m_box.Level);
        }
    }

    /// <summary>
    /// Builds the drop list from the config for m_box.BoxId, not from m_box.Items. Item entries
    /// with the same ID are merged, so item 501 x2 followed by item 501 x3 becomes one drop of 501
    /// x5. Entries of any other type are always appended separately.
    /// </summary>
    private List<GameProtocol.SingleDropInfo> GetDropList()
    {
        List<GameProtocol.SingleDropInfo> dropList = new List<GameProtocol.SingleDropInfo>();
        GameConfig.QMRewardBoxConfig rewardConfig = QMConfigCenter.Instance.RewardBoxConfigManager.GetQMRewardBoxConfig(m_box.BoxId);
        // If there is no config for the box, the list comes back empty.
        if (rewardConfig != null)
        {
            // The loop count comes from iRewardBoxItemCount, not from the array length.
            for (int i = 0; i < rewardConfig.iRewardBoxItemCount; i++)
            {
                GameConfig.QMRewardBoxItem itemData = rewardConfig.astRewardBoxItemList[i];
                GameConfig.enResourceType type = (GameConfig.enResourceType)itemData.iType;
                GameProtocol.SingleDropInfo drop = null;
                switch (type)
                {
                    default:
                        drop = new GameProtocol.SingleDropInfo();
                        drop.iDropID = itemData.iItemId;
                        drop.iDropType = itemData.iType;
                        drop.iDropAmt = itemData.iItemCount;
                        dropList.Add(drop);
                        break;
                    case GameConfig.enResourceType.Item:
                        // The search compares only iDropID against every drop already in the list,
                        // whatever its type.
                        for (int j = 0; j < dropList.Count; j++)
                        {
                            if (dropList[j].iDropID == itemData.iItemId)
                            {
                                drop = dropList[j];
                                drop.iDropAmt += itemData.iItemCount;
                                break;
                            }
                        }
                        // drop is still null here only when no existing entry matched.
                        if (drop == null)
                        {
                            drop = new GameProtocol.SingleDropInfo();
                            drop.iDropID = itemData.iItemId;
                            drop.iDropType = itemData.iType;
                            drop.iDropAmt = itemData.iItemCount;
                            dropList.Add(drop);
                        }
                        break;
                }
            }
        }
        return dropList;
    }

    /// <summary>
    /// Starts at PassLevelReward, so any category outside the three cases keeps that value.
    /// </summary>
    private GameConfig.QMRewardModule ConvertRewardType(RewardCategory type)
    {
        GameConfig.QMRewardModule rewardModul = GameConfig.QMRewardModule.PassLevelReward;
        switch (type)
        {
            case RewardCategory.PassLevel:
                rewardModul = GameConfig.QMRewardModule.PassLevelReward;
                break;
            case RewardCategory.Powder:
                rewardModul = GameConfig.QMRewardModule.PowderReward;
                break;
            case RewardCategory.Recharge:
                rewardModul = GameConfig.QMRewardModule.Recharge;
                break;
        }
        return rewardModul;
    }
}
