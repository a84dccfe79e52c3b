/*
 * Lists the gnome treasure invitations the player has received and lets them act on one. On enable
 * it stores the current server time under a per-player key, refreshes this screen's red point,
 * takes the active invitations from MineTreasureManager and builds a table whose rows
 * CommunicateWithTableManager fills. Each row's name carries its list index, which
 * OnConfirmBtnClick reads back to find the invitation. It then either opens the invite screen for
 * a mine the player has not joined, or switches the mine screen to the page of a mine already
 * joined.
 */
using System.Collections.Generic;
using System.Reflection;
using System;
using UnityEngine;
using GameProtocol;
using GameConfig;
using Strings;
using Traps;
using Display;
using App.Smithy;
using Activities;
using Battle2;

/// <summary>
/// 请求通知界面
/// </summary>
[Obfuscation(Exclude = true)]
public class GnomeTreasureInvitationsScreen : PopRegisteredInScreenType
{

    #region 自有属性
    /// <summary>
    /// Snapshot taken on enable; table row indices and the index parsed from row names both point
    /// into it.
    /// </summary>
    private List<InviteInfo> mAllInvitation;
    const string NAME_ITEM = "ItemDemo";
    const string ITEM_NAME_SPLIT = "%%";
    #endregion

    #region unity框架

    protected override void LogicOnEnable()
    {
        base.LogicOnEnable();
        EndLogic();
        PlayerPrefs.SetInt(GameContext.GetInstance().GetPlayerData().GetPlayerId() + EncodedStringCache.GnomeTreasureInvitationsKey(), GameUtility.GetServerTimestamp());
        RedPointManager.RefreshNotice(RedPointManager.NoticeType.GNOME_TREASURE_INVITATIONS);
        Transform view = transform.FindChild(EncodedStringCache.ViewTransform());
        UIEventListener.Get(view.FindChild(EncodedStringCache.CloseViewButton()).gameObject).onClick = OnCloseBtnClick;
        mAllInvitation = MineTreasureManager.GetActiveInvitations();

        GameObject itemDemo = view.FindChild(EncodedStringCache.ItemDemo()).gameObject;
        view.FindChild(EncodedStringCache.PlayerTable()).GetComponent<QMUITableManager>().StartManager(mAllInvitation.Count, 0,
            itemDemo,
            CommunicateWithTableManager);
    }

    protected override void LogicOnDisable()
    {
        base.LogicOnDisable();
    }
    #endregion

    #region 其他方法
    private void CommunicateWithTableManager(int index, GameObject obj)
    {
        InviteInfo info = mAllInvitation[index];
        // The row name is a cached prefix plus the index; OnConfirmBtnClick splits the button's
        // parent name to get this index back.
        obj.name = EncodedStringCache.Item() + index.ToString();
        string picIconName =
            QMConfigCenter.Instance.ProfileIconMgr.GetIconName(info.iPicID);
        obj.transform.FindChild(EncodedStringCache.HeadIconTransform()).GetComponent<QMUITextureLoader>().StartLoad(
                            ResourceType.TextureDetail, picIconName,
                            ResourceType.TextureDetail, EncodedStringCache.DefaultHeadIcon());

        obj.transform.FindChild(EncodedStringCache.HeadIconBgTransform()).GetComponent<HeadIconBgHandler>().Show(info.iVipLv);
        obj.transform.FindChild(EncodedStringCache.HeadIconLevelstringTransform()).GetComponent<QMUILabelExtend>().SetText(info.iLv.ToString());
        obj.transform.FindChild(EncodedStringCache.InviteeVipLvTransform()).GetComponent<QMUILabelExtend>().SetText(EncodedStringCache.VipPrefix() + info.iVipLv.ToString());

        ColorTag cardTalentType = TalentDisplay.GetTalentColorType(info.iTalentid);

        string inviteeName = new LocalizedText2(info.strName, cardTalentType).GetText();

        obj.transform.FindChild(EncodedStringCache.InviteeName()).GetComponent<QMUILabelExtend>().SetText(inviteeName);
        obj.transform.FindChild(EncodedStringCache.InviteeGuildTransform()).GetComponent<QMUILabelExtend>().
            SetText(string.IsNullOrEmpty(info.strGuildName)?string.Empty
            :EncodedStringCache.GoldLeft() + info.strGuildName + EncodedStringCache.GoldRight());
        int restTime = 0;
        // Elapsed seconds since the invitation time. Under 60 shows the cached MinutesOneLess
        // string with text 202083; under 3600 shows whole minutes, so 125 gives 2; otherwise whole
        // hours with text 202084, so 7300 gives 2.
        restTime = GameUtility.GetServerTimestamp() - info.iTime;
        string restTimeStr = string.Empty;
        if (restTime < 60)
        {
            restTimeStr = EncodedStringCache.MinutesOneLess() + LocalizedText2.GetTextById(202083);
        }
        else if (restTime < 3600)
        {
            restTimeStr = (restTime / 60).ToString() + LocalizedText2.GetTextById(202083);
        }
        else
        {
            restTimeStr = (restTime / 3600).ToString() + LocalizedText2.GetTextById(202084);
        }
        obj.transform.FindChild(EncodedStringCache.InviteeRestTimeTransform()).GetComponent<QMUILabelExtend>().SetText(LocalizedText2.GetTextById(17402) + restTimeStr);

        // The label takes the config's mine time title up to the first cached separator, wraps it
        // in two cached strings and colours it by the resource's font colour; the label's effect
        // colour also comes from the resource.
        GameConfig.QMGnomeTreasureTreasureConfig config =
            QMConfigCenter.Instance.GnomeTreasureTreasureConfigManager.GetConfig(info.iTreasureType);
        ECONOMY_RESOURCE_TYPE resourceType = ConfigTypeConverter.ConvertResourceType(config.iItemResourceType);
        string timeTitle = QMConfigCenter.Instance.TextConfigManager.GetStringByTextID(config.iMineTimeTitleID);
        string[] split = timeTitle.Split(new string[] { EncodedStringCache.GetString46() }, StringSplitOptions.None);
        string label = new LocalizedText2(EncodedStringCache.GoldLeft() + split[0] + EncodedStringCache.GoldRight(),
            QMNGUITools.GetFontColor(resourceType, config.iItemID)).GetText();
        Color32 scoreColor = QMNGUITools.GetEffectColor(resourceType, config.iItemID);
        QMUILabelExtend valueSpeed = obj.transform.FindChild(EncodedStringCache.InviteeUseTimeTransform()).GetComponent<QMUILabelExtend>();
        valueSpeed.SetText(label);
        valueSpeed.effectColor = scoreColor;
        UIEventListener.Get(obj.transform.FindChild(EncodedStringCache.FightDetailButtonTransform()).gameObject).onClick =
            OnConfirmBtnClick;
    }
    void OnConfirmBtnClick(GameObject go)
    {
        // Relies on the button's parent being the row object named in CommunicateWithTableManager,
        // with the index as the second piece after splitting on the cached separator.
        string[] splited = go.transform.parent.gameObject.name.Split(new string[] { EncodedStringCache.ItemNameSplit() },
            StringSplitOptions.None);
        int iwant = int.Parse(splited[1]);
        int treasureIdx = mAllInvitation[iwant].iTreasureIdx;
        // No mine joined for this treasure index yet: entry status 1 and 2 each pop their own
        // notice and stop, and only status 0 goes on to the invite screen.
        if (MineTreasureManager.FindParticipatingMine(treasureIdx) == null)
        {
            int teamState = MineTreasureManager.GetMineEntryStatus(mAllInvitation[iwant].iTreasureType);
            if (teamState == 1)
            {
                NoticeManager.Instance.PopNotice(string.Empty, 17773, ColorTag.Tone1, NoticeStyle.DefaultParam);
            }
            else if (teamState == 2)
            {
                NoticeManager.Instance.PopNotice(string.Empty, 17772, ColorTag.Tone1, NoticeStyle.DefaultParam);
            }

            if (teamState != 0)
            {
                return;
            }

            RootUIManager.Instance.SwitchTargetScreen((SCREEN_TYPE)(-1), SCREEN_TYPE.GNOME_TREASURE_TYPE);
            GameObject typeScreen = RootUIManager.Instance.GetPageGameObjectByType(SCREEN_TYPE.GNOME_TREASURE_TYPE);

            if (typeScreen == null)
            {
                return;
            }
            GnomeTreasureInviteMeScreen script = typeScreen.GetComponent<GnomeTreasureInviteMeScreen>();
            if (script == null)
            {
                return;
            }
            // The invite screen is told to reopen this invitations screen when it is disabled, and
            // only then given the treasure index.
            script.SetNeedOpenScreenWhenDisable(SCREEN_TYPE.GNOME_TREASURE_INVITATIONS);
            script.Init(treasureIdx);
            return;
        }
        GameObject gnomeScreen = RootUIManager.Instance.GetPageGameObjectByType(SCREEN_TYPE.GBOME_MINE);
        if (gnomeScreen == null)
        {
            return;
        }
        GnomeTreasureScreen gnomeTreasureScreen = gnomeScreen.GetComponent<GnomeTreasureScreen>();
        if (gnomeTreasureScreen == null)
        {
            return;
        }
        // Already joined: the page is chosen by the joined mine's start time converted to a
        // string, and this screen is closed after the switch.
        string btnName = MineTreasureManager.FindParticipatingMine(treasureIdx).iStartTime.ToString();
        gnomeTreasureScreen.SwicthToPage(btnName);
        RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.GNOME_TREASURE_INVITATIONS, (SCREEN_TYPE)(-1));
        NoticeManager.Instance.PopNotice(string.Empty, 17795, ColorTag.Tone1, NoticeStyle.DefaultParam);
    }
    #endregion

    void OnCloseBtnClick(GameObject go)
    {
        RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.GNOME_TREASURE_INVITATIONS, (SCREEN_TYPE)(-1));
    }
}
