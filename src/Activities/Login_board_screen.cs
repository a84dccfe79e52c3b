/*
 * Keeps the login notice boards received from the server and decides which first-recharge board
 * the player should see. LoadFromProto replaces the whole list from a server message, and
 * UpsertBoard adds, replaces or removes one notice matched by board id. As each notice is stored,
 * its byte-array text fields are turned into strings through CommonTools. GetSortedBoards orders
 * the stored list by label and start time and hands out a copy. GetBoardType reads only the
 * player's state and the module unlock config, never the notice list.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using GameConfig;
using Battle2;
using Traps;
using PlayerData = Traps.PlayerData;
namespace Activities {
    /// <summary>
    /// Lazily created singleton holding the login notices received from the server. It is not
    /// thread-safe.
    /// </summary>
    public class LoginBoardManager {
        private static LoginBoardManager m_instance = null;
        public static LoginBoardManager Instance() {
            if (m_instance == null) {
                m_instance = new LoginBoardManager();
            }
            return m_instance;
        }
        //记录所有的数据信息config
        private System.Collections.Generic.List<LoginBoardItem> LoginBoardItemList = new System.Collections.Generic.List<LoginBoardItem>();
        //设置数据
        public void LoadFromProto(System.Collections.Generic.List<GameProtocol.ONEBOARD> netConfigs) {
            // Clearing first makes the list mirror the message exactly, so an empty message leaves
            // no boards and HasBoards returns false.
            LoginBoardItemList.Clear();
            for (int i = 0; i < netConfigs.Count; ++i) {
                LoginBoardItem temp_config = new LoginBoardItem();
                temp_config.SetBoardId(netConfigs[i].iBoardID);
                temp_config.SetIsButton(netConfigs[i].isBnt);
                temp_config.SetLabel(netConfigs[i].iLable);
                temp_config.SetStartTime(netConfigs[i].iStartTime);
                temp_config.SetLink(netConfigs[i].iLink);
                temp_config.SetEndTime(netConfigs[i].iEndTime);
                // A null link text or button text is skipped, which leaves that field null instead
                // of converting it; title and context are always converted.
                if (netConfigs[i].strLinkText != null) {
                    temp_config.SetLinkText(CommonTools.GetStringFromByteArr(netConfigs[i].strLinkText));
                }
                if (netConfigs[i].strBtnText != null) {
                    temp_config.SetBtnText(CommonTools.GetStringFromByteArr(netConfigs[i].strBtnText));
                }
                temp_config.SetContext(CommonTools.GetStringFromByteArr(netConfigs[i].strContext));
                temp_config.SetTitle(CommonTools.GetStringFromByteArr(netConfigs[i].strTitle));
                LoginBoardItemList.Add(temp_config);
            }
        }
        /// <summary>
        /// 用于更新公告信息
        /// </summary>
        /// <param name="netConfig"></param>
        public void UpsertBoard(GameProtocol.ONEBOARD netConfig) {
            LoginBoardItem temp_config = new LoginBoardItem();
            temp_config.SetBoardId(netConfig.iBoardID);
            temp_config.SetIsButton(netConfig.isBnt);
            temp_config.SetLabel(netConfig.iLable);
            temp_config.SetLink(netConfig.iLink);
            temp_config.SetEndTime(netConfig.iEndTime);
            temp_config.SetStartTime(netConfig.iStartTime);
            temp_config.SetLinkText(CommonTools.GetStringFromByteArr(netConfig.strLinkText));
            temp_config.SetBtnText(CommonTools.GetStringFromByteArr(netConfig.strBtnText));
            temp_config.SetContext(CommonTools.GetStringFromByteArr(netConfig.strContext));
            temp_config.SetTitle(CommonTools.GetStringFromByteArr(netConfig.strTitle));
            // need_cover stays true only when no stored board has this id, and in that case the
            // new notice is appended instead of replacing one.
            bool need_cover = true;
            int cover_number = 0;
            // The loop has no break, so if duplicate ids were present, the last match would be the
            // one replaced.
            for (int i = 0; i < LoginBoardItemList.Count; i++) {//这个列表中，不应该有重复id
                if (temp_config.GetBoardId() == LoginBoardItemList[i].GetBoardId()) {
                    need_cover = false;
                    cover_number = i;
                }
            }
            if (need_cover) {
                LoginBoardItemList.Add(temp_config);
            } else {
                LoginBoardItemList[cover_number] = temp_config;
            }
            // An end time of 0 deletes the notice just stored. For example, an upsert of id 7 with
            // end time 0 first puts id 7 in the list and then removes it. If id 7 was not stored
            // before, the list ends up unchanged. This removal search stops at the first match.
            if (temp_config.GetEndTime() == 0) {
                int need_remove_number = 0;
                bool need_remove = false;
                for (int i = 0; i < LoginBoardItemList.Count; i++) {
                    if (temp_config.GetBoardId() == LoginBoardItemList[i].GetBoardId()) {
                        need_remove_number = i;
                        need_remove = true;
                        break;
                    }
                }
                if (need_remove) {
                    LoginBoardItemList.RemoveAt(need_remove_number);
                }
            }
        }
        //排序后返回
        public System.Collections.Generic.List<LoginBoardItem> GetSortedBoards() {
            List<LoginBoardItem> temp_list = new List<LoginBoardItem>();
            // The sort runs on the stored list, so its order persists between calls. The returned
            // copy lets callers add or remove entries without touching the stored list, though
            // both lists share the same item objects.
            LoginBoardItemList.Sort(ComPareLoginBoardItem);
            temp_list.AddRange(LoginBoardItemList);
            return temp_list;
        }
        /// <summary>
        /// Higher label first, e.g. 2 (hot) before 1 (new) before 0. Within the same label, the
        /// later start time comes first. Equal start times never return 0.
        /// </summary>
        private int ComPareLoginBoardItem(LoginBoardItem ItemA, LoginBoardItem ItemB) {
            // Labels 2 and 1 give -1 here, so the label-2 board sorts ahead.
            if (ItemA.GetLabel() > ItemB.GetLabel()) {
                return -1;
            }
            if (ItemA.GetLabel() < ItemB.GetLabel()) {
                return 1;
            }
            if (ItemA.GetLabel() == ItemB.GetLabel()) {
                // With equal labels, start times 200 and 100 give -1, so the notice that started
                // later is listed first.
                if (ItemA.GetStartTime() > ItemB.GetStartTime()) {
                    return -1;
                }
                return 1;
            }
            return 0;
        }
        public bool HasBoards() {
            if (LoginBoardItemList.Count == 0) {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Decides which first-recharge board to show. Below the module's unlock level nothing is
        /// shown. After that the checks run in order: no recharge record, then not yet bought first
        /// recharge, then reward not yet collected. If all have passed, nothing is shown.
        /// </summary>
        public QM_GAME_BOARD_TYPE GetBoardType()
        {
            QMModuleOpenConfig open_config = QMConfigCenter.Instance.ModuleUnlockConfigMgr.GetModuleUnlockConf(QMModuleType.FIRST_RECHARGE_BOARD);
            PlayerData info = GameContext.Me.self_info;
            // The check is strict: with an open level of 10, a player at level 10 passes, and only
            // a player at level 9 or below gets INVALIED.
            if (open_config.iIModuleOpenLevel > info.GetLevel())
            {
                return QM_GAME_BOARD_TYPE.INVALIED;
            }
            if (GameContext.Me.self_info.GetFirstRechargeState() == 0)
            {
                return QM_GAME_BOARD_TYPE.NO_RECORDE;
            }
            // A buy count of 0 or less for RECHARGE_TYPE.FIRST means the first recharge has not
            // been bought yet.
            if (GameContext.Me.self_info.GetBuyTimes(RECHARGE_TYPE.FIRST) <= 0)
            {
                return QM_GAME_BOARD_TYPE.FIRST_RECHARGE;
            }
            bool isCollect = GameContext.Me.self_info.HasFirstReward();
            if (!isCollect)
            {
                return QM_GAME_BOARD_TYPE.FIRST_PACKAGE;
            }
            return QM_GAME_BOARD_TYPE.INVALIED;
        }
    }
    /// <summary>
    /// 一个Board的内容
    /// </summary>
    public class LoginBoardItem {
        int iBoardID;
        int iLable;
        /// <summary>
        /// Holds the isBnt value from the protocol as a plain int, and GetIsButton returns it
        /// unchanged.
        /// </summary>
        int iBtn;
        string strTitle;
        string strContext;
        string strBtnText;
        /// <summary>
        /// SetLink and GetLink write and read this field, which stores the protocol's iLink value.
        /// </summary>
        int iLinkType;
        string strLinkText;
        int iEndTime;
        int iStartTime;
        
        public int GetBoardId() { return iBoardID; }
        public void SetBoardId(int iboardId) { iBoardID = iboardId; }

        public int GetLabel() { return iLable; }
        public void SetLabel(int iLabel) { iLable = iLabel; }

        public int GetIsButton() { return iBtn; }
        public void SetIsButton(int iBtnOrNot) { iBtn = iBtnOrNot; }

        public string GetTitle() { return strTitle; }
        public void SetTitle(string strTitle) { this.strTitle = strTitle; }
        
        public string GetContext() { return strContext; }
        public void SetContext(string strContext) { this.strContext = strContext; }

        public string GetBtnText() { return strBtnText; }
        public void SetBtnText(string strBtnText) { this.strBtnText = strBtnText; }

        public int GetLink() { return iLinkType; }
        public void SetLink(int iLinkType) { this.iLinkType = iLinkType; }

        public string GetLinkText() { return strLinkText; }
        public void SetLinkText(string strLinkText) { this.strLinkText = strLinkText; }

        public void SetEndTime(int iEndTime) { this.iEndTime = iEndTime; }
        public int GetEndTime()
        {
            return iEndTime;
        }

        public void SetStartTime(int iStartTime) { this.iStartTime = iStartTime; }
        public int GetStartTime()
        {
            return iStartTime;
        }
    }
}
