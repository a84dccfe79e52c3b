/*
 * Shows the damage ranking for the guild level currently selected in GuildManager. On each enable,
 * InitTopTen reads the rank list for that level and fills up to TOP_COUNT rows under mTable. Rows
 * that already exist are reused by name, and missing ones are cloned from mDemo. Rows with no
 * entry or no positive damage are hidden. Each shown row gets rank art, the player summary and the
 * reward configured for its rank at that level. EndLogic runs only after the rows are filled, and
 * closing resets the scroll before switching screens.
 */
using GameConfig;
using GameProtocol;
using System.Collections.Generic;
using UnityEngine;
using Activities;
using Display;
using Traps;

[System.Reflection.Obfuscation(Exclude = true)]
public class GuildLevelHurtRankScreen : BaseUI
{
    /// <summary>
    /// Fixed number of row slots visited on each fill. Slots past the end of the rank list are
    /// hidden rather than removed.
    /// </summary>
    public const int TOP_COUNT = 20;  //只显示排名前二十的玩家

    private Transform mCloseBtn;   //关闭按钮
    private Transform mFinalBloodItem;  //公会血量条
    private Transform mTable;          //所有内容的父容器
    /// <summary>
    /// Template cloned for any row slot whose named child is not yet under mTable. It is never
    /// shown itself.
    /// </summary>
    private Transform mDemo;           //条目示例对象

    void Awake()
    {
        mCloseBtn = this.transform.FindChild(GUILDHALL_UI_CONST.S_CLOSE_BTN_NAME);
        mFinalBloodItem = this.transform.FindChild(GUILDHALL_UI_CONST.S_FINAL_BLOOD_ITEM_NAME);
        mTable = this.transform.FindChild(GUILDHALL_UI_CONST.S_RANK_TABLE_NAME);
        mDemo = this.transform.FindChild(GUILDHALL_UI_CONST.S_RANK_DEMO_NAME);
        // Assigned with "=" once here, so the close handler never stacks. That is why
        // LogicOnDisable has nothing to unhook.
        UIEventListener.Get(mCloseBtn.gameObject).onClick = OnCloseClick;
    }

    /// <summary>
    /// Rows are refilled from whatever rank list GuildManager already holds each time the screen is
    /// enabled. No request is sent here.
    /// </summary>
    protected override void LogicOnEnable()
    {
        InitTopTen();
        EndLogic();
    }

    /// <summary>
    /// Rows stay under mTable while disabled and are reused by name on the next enable.
    /// </summary>
    protected override void LogicOnDisable()
    {
        
    }

    //初始化前二十名
    void InitTopTen()
    {
        //一共20条
        List<GuildCrossHurt> infos = GuildManager.GetInstance().GetLevelHurtRank(GuildManager.GetInstance().GetCurrentSelectGuildLevel());
        // Becomes true only if at least one row had to be cloned in this pass. The relayout at the
        // end depends on it.
        bool newCreat = false;
        int index = 0;
        for (int i = 0; i < TOP_COUNT; i++)
        {
            // index equals i. The reward rank is index + 1, so the first row looks up rank 1.
            index = i;
            // A shorter list gives null for the missing ranks. For example, with 7 entries, slots
            // 0 to 6 may be filled and slots 7 to 19 are hidden.
            GuildCrossHurt curInfo = infos.Count > i ? infos[i] : null;
            // The lookup name must match the name given to a cloned row below, or a new row would
            // be cloned on every open.
            Transform tran = mTable.FindChild(GUILDHALL_UI_CONST.S_ITEM_NAME + index);
            if (tran == null)
            {
                GameObject go = UnityMiddleWare.InstantiateGameObject(mDemo);
                go.name = GUILDHALL_UI_CONST.S_ITEM_NAME + index;
                go.transform.parent = mTable;
                go.transform.localScale = Vector3.one;
                tran = go.transform;
                newCreat = true;
            }
            // An entry with zero or negative damage is treated like a missing one. The row is
            // hidden and its reward lookup is skipped.
            if (curInfo != null && curInfo.iHurt > 0)
            {
                tran.gameObject.SetActive(true);
                // Ranks 1 to 3 use medal sprites; lower ranks use a number image.
                if (i < 3)
                {
                    tran.FindChild(GUILDHALL_UI_CONST.S_RANK_NAME).gameObject.SetActive(false);
                    tran.FindChild(GUILDHALL_UI_CONST.S_RANK_SPRITE_NAME).gameObject.SetActive(true);
                    tran.FindChild(GUILDHALL_UI_CONST.S_RANK_SPRITE_NAME).GetComponent<UISprite>().spriteName = GetRankSpriteName(i + 1);
                }
                else
                {
                    tran.FindChild(GUILDHALL_UI_CONST.S_RANK_NAME).gameObject.SetActive(true);
                    tran.FindChild(GUILDHALL_UI_CONST.S_RANK_SPRITE_NAME).gameObject.SetActive(false);
					// Ranks from 4 upward are drawn as a number image of i + 1, so slot 5 shows 6.
					tran.FindChild(GUILDHALL_UI_CONST.S_RANK_NAME).GetComponent<QMUIPicLabel>().SetTex(i + 1, Tier.Unlocked);
                }
                tran.FindChild(GUILDHALL_UI_CONST.S_LEVEL_NAME).gameObject.SetActive(true);
                tran.FindChild(GUILDHALL_UI_CONST.S_LEVEL_LABEL_NAME).gameObject.SetActive(false);
                tran.FindChild(GUILDHALL_UI_CONST.S_LEVEL_LAB_NAME).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(GUILDHALL_UI_CONST.S_LEVEL_PIX + curInfo.stSummary.iRoleLevel));
                QMUILabelExtend nameLab = tran.FindChild(GUILDHALL_UI_CONST.S_NAME_NAME).GetComponent<QMUILabelExtend>();
                // The raw talent value is wrapped so that its TalentIndex can pick the colour tag
                // for the nickname.
                TeamTalentData color = new TeamTalentData((int)curInfo.stSummary.iTalent);
                ColorTag nameLabColor = TalentDisplay.GetTalentColorType(color.TalentIndex);
                nameLab.SetText(new LocalizedText2(curInfo.stSummary.strNickName, nameLabColor));
                tran.FindChild(GUILDHALL_UI_CONST.S_BLOOD_LABEL_NAME).gameObject.SetActive(true);
                tran.FindChild(GUILDHALL_UI_CONST.S_BLOOD_LAB_NAME).GetComponent<QMUILabelExtend>().SetText(curInfo.iHurt.ToString());
                // The icon name is taken from the profile icon config by the player's head image
                // id.
                tran.FindChild(GUILDHALL_UI_CONST.S_ICON_NAME).GetComponent<QMUITextureLoader>().StartLoad(ResourceType.TextureDetail, QMConfigCenter.Instance.ProfileIconMgr.GetIconName((int)curInfo.stSummary.iHeadImgId), ResourceType.TextureDetail, GUILDHALL_UI_CONST.S_JIAN_LAB_NAME);
                // The frame behind the icon is chosen from the player's iViplv.
                tran.FindChild(GUILDHALL_UI_CONST.S_ICON_BG_NAME).GetComponent<HeadIconBgHandler>().Show(curInfo.stSummary.iViplv);
            }
            else
            {
                tran.gameObject.SetActive(false);
                // Skips the reward section, so a hidden row keeps whatever reward slots it showed
                // before.
                continue;
            }
            // Looked up by the selected level and the 1-based rank. With no config, the row keeps
            // its reward slots as they were.
            QMGuildLevelHurtRankConfig config = QMConfigCenter.Instance.GuildLevelHurtRankManager.GetHurtRankRewardByIndex(GuildManager.GetInstance().GetCurrentSelectGuildLevel(), index + 1);
            if (config != null)
            {
                // All three reward slots are hidden first, so a reused row does not keep the
                // layout of another rank.
                tran.FindChild(GUILDHALL_UI_CONST.S_REWARD_ICON_NAME).gameObject.SetActive(false);
                tran.FindChild(GUILDHALL_UI_CONST.S_NO_REWARD_NAME).gameObject.SetActive(false);
                tran.FindChild(GUILDHALL_UI_CONST.S_ONE_AWARD_NAME).gameObject.SetActive(false);
                UnityEngine.Debug.LogError(GUILDHALL_UI_CONST.S_SHANG_WEI + config.iIcount);
                // With more than one award, only gold and enRebornCoinBind are drawn, each into
                // its own fixed slot. Other award types are ignored. With one award (or zero), the
                // single slot is used.
                if (config.iIcount > 1)
                {
                    tran.FindChild(GUILDHALL_UI_CONST.S_REWARD_ICON_NAME).gameObject.SetActive(true);
                    tran.FindChild(GUILDHALL_UI_CONST.S_NO_REWARD_NAME).gameObject.SetActive(true);
                    // Each matching entry writes its fixed slot. If two entries share a type, the
                    // later one overwrites the earlier one.
                    for (int j = 0; j < config.iIcount; j++)
                    {
                        GameConfig.enResourceType itemType = (GameConfig.enResourceType)config.astAward[j].iItype;
                        int itemConut = config.astAward[j].iIcount;
                        string itemIcon = QMNGUITools.GetResourceIconName((GameConfig.enResourceType)config.astAward[j].iItype);
                        if (itemType == enResourceType.enGold)
                        {
                            tran.FindChild(GUILDHALL_UI_CONST.S_FIRST_REWARD_LAB_NAME).GetComponent<QMUILabelExtend>().SetText(itemConut.ToString());
                            tran.FindChild(GUILDHALL_UI_CONST.S_FIRST_REWARD_ICON_NAME).GetComponent<QMUITextureLoader>().StartLoad(ResourceType.TextureLow, itemIcon);
                        }
                        else if (itemType == enResourceType.enRebornCoinBind)
                        {
                            tran.FindChild(GUILDHALL_UI_CONST.S_SECOND_REWARD_LAB_NAME).GetComponent<QMUILabelExtend>().SetText(itemConut.ToString());
                            tran.FindChild(GUILDHALL_UI_CONST.S_SECOND_REWARD_ICON_NAME).GetComponent<QMUITextureLoader>().StartLoad(ResourceType.TextureLow, itemIcon);
                        }
                    }
                }
                else
                {
                    // With a count of zero this slot is still shown, but the loop does not run, so
                    // its label and icon are not set.
                    tran.FindChild(GUILDHALL_UI_CONST.S_ONE_AWARD_NAME).gameObject.SetActive(true);
                    for (int j = 0; j < config.iIcount; j++)
                    {
                        GameConfig.enResourceType itemType = (GameConfig.enResourceType)config.astAward[j].iItype;
                        int itemConut = config.astAward[j].iIcount;
                        string itemIcon = QMNGUITools.GetResourceIconName((GameConfig.enResourceType)config.astAward[j].iItype);
                        UnityEngine.Debug.LogError(GUILDHALL_UI_CONST.S_TYPE + itemType);
                        if (itemType == enResourceType.enGold)
                        {
                            tran.FindChild(GUILDHALL_UI_CONST.S_ONE_REWARD_LAB_NAME).GetComponent<QMUILabelExtend>().SetText(itemConut.ToString());
                            tran.FindChild(GUILDHALL_UI_CONST.S_ONE_REWARD_ICON_NAME).GetComponent<QMUITextureLoader>().StartLoad(ResourceType.TextureLow, itemIcon);
                        }
                        else if (itemType == enResourceType.enRebornCoinBind)
                        {
                            // Gold and enRebornCoinBind share the single slot here, because only
                            // one award is expected in this branch.
                            tran.FindChild(GUILDHALL_UI_CONST.S_ONE_REWARD_LAB_NAME).GetComponent<QMUILabelExtend>().SetText(itemConut.ToString());
                            tran.FindChild(GUILDHALL_UI_CONST.S_ONE_REWARD_ICON_NAME).GetComponent<QMUITextureLoader>().StartLoad(ResourceType.TextureLow, itemIcon);
                        }
                    }
                }
            }
        }
        // The table is re-laid out only when a row was created. Later opens that just hide or show
        // existing rows skip Reposition.
        if (newCreat)
        {
            // The UITable is enabled before Reposition so that the newly parented rows are laid
            // out.
            mTable.GetComponent<UITable>().enabled = true;
            mTable.GetComponent<UITable>().Reposition();
        }
    }

    /// <summary>
    /// Returns a medal sprite for ranks 1 to 3 and an empty name for any other rank.
    /// </summary>
    string GetRankSpriteName(int index)
    {
        if (index == 1)
        {
            return GUILDHALL_UI_CONST.S_FIRST_NAME;
        }
        else if (index == 2)
        {
            return GUILDHALL_UI_CONST.S_SECOND_NAME;
        }
        else if (index == 3)
        {
            return GUILDHALL_UI_CONST.S_THIRD_NAME;
        }
        // Callers only pass ranks 1 to 3, so the empty name is not used here.
        return string.Empty;
    }

    void OnCloseClick(GameObject go)
    {
        // Scroll position is reset on close so the list opens at the top next time.
        if (mTable != null && mTable.parent.GetComponent<UIDragablePanelExtend>().panel != null)
        {
            mTable.parent.GetComponent<UIDragablePanelExtend>().ResetPosition();
        }
        // Leaves the rank screen for the default screen.
        RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.GUILD_LEVEL_RANK_SCREEN, SCREEN_TYPE.DEFAULT);
    }
}
