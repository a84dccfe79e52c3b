/*
 * Shows the player's buddy messages in a scrolling table and lets the player act on them.
 * PlayerMessageList fetches the messages from BuddyMessageManager when enabled, lays them out
 * through QMUITableManager, and hands each row to a PlayerMessageItem. The item draws the row
 * according to the message kind and sends the matching request when a button is clicked. The list
 * registers callbacks for four response ids, and each successful response fetches the messages
 * again and refills the table. The rows share the list's mSendCount and mSendTotal, so a single
 * collect from a row and a bulk collect both end in one notice with the total energy.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Traps;
using Display;
using Battle2;
using System.Reflection;
using GameProtocol;
using App.Smithy;
using GameConfig;
using ProgressRequests;
using Strings;
using PlayerData = Battle2.PlayerData;

/// <summary>
/// One table row, created or reused by the list, which calls the public Init every time the row is
/// filled, so the message and parent are replaced on each fill.
/// </summary>
[Obfuscation(Exclude = true)]
public class PlayerMessageItem : MonoBehaviour
{
        private Transform mTran;
        private BuddyMessage mPlayerMessage;
        /// <summary>
        /// The owning list, used to reset its energy counter before a single collect.
        /// </summary>
        private PlayerMessageList mParent;

        private void Awake()
        {
                // Init's FindChild calls depend on this cached transform being set first.
                mTran = transform;
        }

        /// <summary>
        /// Stores the message and the owning list, then redraws the whole row.
        /// </summary>
        public void Init(BuddyMessage pi, PlayerMessageList pml)
        {
                mPlayerMessage = pi;
                mParent = pml;

                Init();
        }

        private void Init()
        {
                // Name, icon and frame are filled later by ONPlayerSimpleInfoLoadOver when the
                // cache hands back the player's data; everything below is drawn right away.
                PlayerSimpleInfoCache.Instance().Load(mPlayerMessage.PlayerId, ONPlayerSimpleInfoLoadOver);

                Transform applyTran = mTran.FindChild(EMTableFiledName.applyTran);
                Transform commonBtnTran = mTran.FindChild(EMTableFiledName.commonBtnTran);
                // The common button is hidden unless the friend function is open, but its look and
                // click handler are still set below.
                commonBtnTran.gameObject.SetActive(QMConfigCenter.Instance.GeneralConfigManager.IsFunctionOpen(FUNC_TYPE.FUNC_FRIEND));

                QMUILabelExtend messageLabel = mTran.FindChild(EMTableFiledName.message).GetComponent<QMUILabelExtend>();

                // Each known kind sets the apply button's visibility, the common button's sprite,
                // flower and label, and the message text; any other kind leaves all of these
                // untouched, so a reused row keeps what the previous fill set.
                switch (mPlayerMessage.Kind)
                {
                case BuddyMessage.MessageType.BUDDY_APPLY:
                        {
                                applyTran.gameObject.SetActive(true);
                                applyTran.FindChild(EMTableFiledName.label).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(13458, ColorTag.Tone1));

                                commonBtnTran.FindChild(EMTableFiledName.btnBg).GetComponent<UISprite>().spriteName = EMSpriteName.ButtonBlue_Red;
                                commonBtnTran.FindChild(EMTableFiledName.flower).gameObject.SetActive(false);
                                commonBtnTran.FindChild(EMTableFiledName.label).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(13459, ColorTag.Tone1));

                                messageLabel.SetText(new LocalizedText2(13441, ColorTag.Tone15));

                                // Only an apply message wires the apply button, which accepts
                                // through OnAgreeBtnClick.
                                UIEventListener.Get(applyTran.gameObject).onClick = OnAgreeBtnClick;
                        }
                        break;
                case BuddyMessage.MessageType.BUDDY_SEND:
                        {
                                applyTran.gameObject.SetActive(false);

                                commonBtnTran.FindChild(EMTableFiledName.btnBg).GetComponent<UISprite>().spriteName = EMSpriteName.ButtonBlue;
                                commonBtnTran.FindChild(EMTableFiledName.flower).gameObject.SetActive(true);
                                commonBtnTran.FindChild(EMTableFiledName.label).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(13463, ColorTag.Tone1));

                                messageLabel.SetText(new LocalizedText2(13443, ColorTag.Tone15));
                        }
                        break;
                case BuddyMessage.MessageType.BUDDY_ASK:
                        {
                                applyTran.gameObject.SetActive(false);

                                commonBtnTran.FindChild(EMTableFiledName.btnBg).GetComponent<UISprite>().spriteName = EMSpriteName.BlueBig;
                                commonBtnTran.FindChild(EMTableFiledName.flower).gameObject.SetActive(true);
                                commonBtnTran.FindChild(EMTableFiledName.label).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(13457, ColorTag.Tone1));

                                messageLabel.SetText(new LocalizedText2(13442, ColorTag.Tone15));
                        }
                        break;
                default:
                        break;
                }

                // The handler branches on the kind again at click time, so one handler serves all
                // kinds.
                UIEventListener.Get(commonBtnTran.gameObject).onClick = OnCommonBtnClick;

                Transform timeTran = mTran.FindChild(EMTableFiledName.time);
                // Zero days picks a fixed text; otherwise the day count is formatted into another
                // text, e.g. Days = 3 puts 3 into that format.
                string daysStr = mPlayerMessage.Days == 0 ? LocalizedText2.GetTextById(200373) : LocalizedText2.GetTextByIdFormat(200309, new object[] { mPlayerMessage.Days });
                timeTran.FindChild(EncodedStringCache.GetString338()).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(daysStr, ColorTag.Tone20));
        }
        /// <summary>
        /// 玩家基本信息加载完毕
        /// </summary>
        private void ONPlayerSimpleInfoLoadOver(PlayerData simpleInfo)
        {
                // Unity's overloaded == treats a destroyed component as null, so a load that
                // finishes after the row was destroyed stops here instead of touching a dead
                // transform.
                if (this == null)
                {
                        return;
                }

                // Writes fields of the loaded data into the row's labels, then loads the icon
                // whose name ProfileIconMgr maps from a data field, and passes another field to
                // the frame handler.
                mTran.FindChild(EMTableFiledName.name).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(simpleInfo.FightValue.ToString()));
                // The second label's color comes from TalentDisplay for the player's Honor value.
                ColorTag color = TalentDisplay.GetTalentColorType(simpleInfo.Honor);
                mTran.FindChild(EMTableFiledName.personLevelTran).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(simpleInfo.Guild, color));

                QMUITextureLoader loader = mTran.FindChild(EMTableFiledName.icon).GetComponent<QMUITextureLoader>();
                string iconName = QMConfigCenter.Instance.ProfileIconMgr.GetIconName(simpleInfo.Diamond);
                loader.StartLoad(ResourceType.TextureDetail, iconName, ResourceType.TextureDetail, EMSpriteName.HeadIconBg2);

                mTran.FindChild(EMTableFiledName.headIconBgTran).GetComponent<HeadIconBgHandler>().Show(simpleInfo.Stamina);
        }

        private void OnAgreeBtnClick(GameObject go)
        {
                GameConfig.QMBuddyEnergyLimitConfig buddyLimitConfig = QMConfigCenter.Instance.BuddyEnergyLimitConfigManager.GetBuddyEnergyLimitConfig();
                int buddyCount = BuddyManager.Instance.BuddyCount();

                // Accepting stops with a notice once the buddy count has reached iMaxBuddyCount,
                // e.g. 50 of 50; below the cap the acceptance goes out with true.
                if (buddyCount >= buddyLimitConfig.iMaxBuddyCount)
                {
                        NoticeManager.Instance.PopNotice(EMSpriteName.NoticeIcon2, 13454, ColorTag.Tone9, NoticeStyle.DefaultParam);

                        return;
                }

                HandleFriendApplyRequest.Send(mPlayerMessage.PlayerId, true);

        }

        private void OnCommonBtnClick(GameObject go)
        {
                GameConfig.QMBuddyEnergyLimitConfig buddyLimitConfig = QMConfigCenter.Instance.BuddyEnergyLimitConfigManager.GetBuddyEnergyLimitConfig();

                switch (mPlayerMessage.Kind)
                {
                case BuddyMessage.MessageType.BUDDY_APPLY:
                        {
                                // An apply handled from the common button is sent with false, the
                                // opposite of the agree button's true.
                                HandleFriendApplyRequest.Send(mPlayerMessage.PlayerId, false);
                        }
                        break;
                case BuddyMessage.MessageType.BUDDY_SEND:
                        {
                                // When GetTimes already equals or exceeds iGetTimesMax, a notice
                                // is shown and nothing is sent.
                                if (BuddyManager.Instance.GetTimes >= buddyLimitConfig.iGetTimesMax)
                                {
                                        //超过获取体力次数
                                        NoticeManager.Instance.PopNotice(EMSpriteName.NoticeIcon2, 13434, ColorTag.Tone9, NoticeStyle.DefaultParam);
                                        return; 
                                }

                                // Resets the list's counter to one before sending, so the list's
                                // GetEnergySuccess reaches zero on this single response and
                                // reports iEachGetEnergyValue times 1.
                                mParent.SetSendCount(1);
                                GetFriendEnergyRequest.Send(mPlayerMessage.PlayerId);
                        }
                        break;
                case BuddyMessage.MessageType.BUDDY_ASK:
                        {
                                PlayerRecord energyInfo = BuddyManager.Instance.GetRecord(mPlayerMessage.PlayerId);
                                // A null record lets the request go out; an existing record that
                                // reports Enabled blocks it with a notice.
                                if (energyInfo != null && energyInfo.Enabled())
                                {
                                        NoticeManager.Instance.PopNotice(EMSpriteName.NoticeIcon2, 13432, ColorTag.Tone9, NoticeStyle.DefaultParam);
                                        return;
                                }

                                SendEnergyRequest.Send(mPlayerMessage.PlayerId);
                        }
                        break;
                default:
                        break;
                }
        }
}
/// <summary>
/// Owns the message table. It keeps the scroll panel's starting state from wake, refills the table
/// from BuddyMessageManager on enable and after each successful response, and runs the bulk
/// collect.
/// </summary>
[Obfuscation(Exclude = true)]
public class PlayerMessageList : MonoBehaviour
{
        private const string INFO_ITEM_NAME = "ITEM_INFO_";
        Transform mTran;
        Transform mPanel;
        Transform mTable;
        List<BuddyMessage> mPlayerInformationList;
        Vector3 mPanelPosition = Vector3.zero;
        Vector4 mPanelRange = Vector4.zero;
        /// <summary>
        /// mSendCount counts the collect responses still awaited; mSendTotal is the size of that
        /// batch and sets the amount in the final notice.
        /// </summary>
        int mSendCount = 1;
        int mSendTotal = 1;

        private void Awake()
        {
                mTran = transform;
                mPanel = mTran.FindChild(EMTableFiledName.panel);
                mTable = mTran.FindChild(EMTableFiledName.table);

                // Start position and clip range are saved so each refill can return the panel to
                // its state at wake.
                mPanelPosition = mPanel.localPosition;
                mPanelRange = mPanel.GetComponent<UIPanel>().clipRange;

                mTran.FindChild(EMTableFiledName.t_label).GetComponent<QMUILabelExtend>().SetText(202191, ColorTag.Tone12);

                Transform get_rong_liang = mTran.FindChild(EMTableFiledName.getRongLiangTran);
                get_rong_liang.FindChild(EMTableFiledName.label).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(202192, ColorTag.Tone1));
                // The collect-all button shows only when the friend function is open.
                get_rong_liang.gameObject.SetActive(QMConfigCenter.Instance.GeneralConfigManager.IsFunctionOpen(FUNC_TYPE.FUNC_FRIEND));
                UIEventListener.Get(get_rong_liang.gameObject).onClick = OnAllGetClick;
        }

        private void OnEnable()
        {
                // Messages are fetched anew on each enable; mSendCount goes back to 1, while
                // mSendTotal keeps its last value.
                mPlayerInformationList = BuddyMessageManager.Instance.GetMessages();
                mSendCount = 1;

                // The Init coroutine waits until the end of the frame before filling the table.
                StartCoroutine(Init());

                // Each of these four responses refreshes the table when it reports success.
                HandlerRegistry.GetInstance().AddProtocolCallback(ProtocolMsgID.Zone_BuddyAskEnergy_Response, HandlyAddBuddySuccess);
                HandlerRegistry.GetInstance().AddProtocolCallback(ProtocolMsgID.Zone_BuddyRefuse_Response, DeleteMessageSuccess);
                HandlerRegistry.GetInstance().AddProtocolCallback(ProtocolMsgID.Zone_BuddyGetEnergyTimesMax_Response, GetEnergySuccess);
                HandlerRegistry.GetInstance().AddProtocolCallback(ProtocolMsgID.Zone_RemoveUserFriend_Response, DeleteBuddySuccess);

        }

        private void OnDisable()
        {
                HandlerRegistry.GetInstance().TriggerHandler(ProtocolMsgID.Zone_BuddyAskEnergy_Response);
                HandlerRegistry.GetInstance().TriggerHandler(ProtocolMsgID.Zone_BuddyRefuse_Response);
                HandlerRegistry.GetInstance().TriggerHandler(ProtocolMsgID.Zone_BuddyGetEnergyTimesMax_Response);
                HandlerRegistry.GetInstance().TriggerHandler(ProtocolMsgID.Zone_RemoveUserFriend_Response);
        }

        IEnumerator Init()
        {
                yield return new WaitForEndOfFrame();

                FillInformationList();
        }

        //消息处理成功
        private void HandlyAddBuddySuccess(int result, object obj)
        {
                if (result == (int)XErrorCode.SUCCESS)
                {
                        // The list is fetched again from the manager instead of being edited here,
                        // so the table shows whatever the manager now holds.
                        mPlayerInformationList = BuddyMessageManager.Instance.GetMessages();
                        FillInformationList();
                }
        }

        //删除消息成功处理
        private void DeleteMessageSuccess(int result, object obj)
        {
                if (result == (int)XErrorCode.SUCCESS)
                {
                        mPlayerInformationList = BuddyMessageManager.Instance.GetMessages();
                        FillInformationList();
                }
        }

        //获取体力成功处理
        private void GetEnergySuccess(int result, object obj)
        {
                if (result == (int)XErrorCode.SUCCESS)
                {
                        // One awaited collect response has arrived. With a batch of 3, the notice
                        // shows only on the third success, giving iEachGetEnergyValue times 3,
                        // e.g. 5 × 3 = 15; every success still refreshes the table.
                        mSendCount--;
                        if (mSendCount <= 0)
                        {
                                GameConfig.QMBuddyEnergyLimitConfig buddyLimitConfig = QMConfigCenter.Instance.BuddyEnergyLimitConfigManager.GetBuddyEnergyLimitConfig();
                                ColorTag tmpColor = ColorTag.Tone9;

                                LocalizedText2 friendInfo = new LocalizedText2(134503, tmpColor);
                                // The amount sits between two fixed texts, in its own color.
                                friendInfo += new LocalizedText2((buddyLimitConfig.iEachGetEnergyValue * mSendTotal).ToString(), ColorTag.Tone23);
                                friendInfo += new LocalizedText2(134504, tmpColor);

                                NoticeManager.Instance.PopNotice(EMSpriteName.NoticeIcon2, friendInfo, NoticeStyle.DefaultParam);
                        }

                        mPlayerInformationList = BuddyMessageManager.Instance.GetMessages();
                        FillInformationList();
                }
        }

        //删除好友成功处理
        private void DeleteBuddySuccess(int result, object obj)
        {
                if (result == (int)XErrorCode.SUCCESS)
                {
                        mPlayerInformationList = BuddyMessageManager.Instance.GetMessages();
                        FillInformationList();
                }
        }

        private void FillInformationList()
        {
                // The header shows the message count and the collects left, iGetTimesMax minus
                // GetTimes, e.g. 10 − 4 = 6.
                mTran.FindChild(EMTableFiledName.invitationNumber).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(mPlayerInformationList.Count.ToString(), ColorTag.Tone1));
                GameConfig.QMBuddyEnergyLimitConfig buddyLimitConfig = QMConfigCenter.Instance.BuddyEnergyLimitConfigManager.GetBuddyEnergyLimitConfig();
                int remainTimes = buddyLimitConfig.iGetTimesMax - BuddyManager.Instance.GetTimes;
                mTran.FindChild(EMTableFiledName.getRongLiangNumber).GetComponent<QMUILabelExtend>().SetText(LocalizedText2.GetTextByIdColoredFormat(202193, ColorTag.Tone1, new object[] { remainTimes }));

                // Restoring position and clip range returns the panel to its state at wake; any
                // SpringPanel is destroyed at once so it cannot pull the panel away again.
                mPanel.localPosition = mPanelPosition;
                mPanel.GetComponent<UIPanel>().clipRange = mPanelRange;

                SpringPanel springPanel = mPanel.GetComponent<SpringPanel>();
                if (springPanel != null)
                {
                        GameObject.DestroyImmediate(springPanel);
                }

                // The table's first child is the row template, so the table must always keep at
                // least one child.
                Transform itemTran = mTable.GetChild(0);
                mTable.GetComponent<QMUITableManager>().StartManager(mPlayerInformationList.Count, 0, itemTran.gameObject, OnFillInformationContent);
        }

        private void OnFillInformationContent(int index, GameObject go)
        {
                // Indices outside the current list are ignored, so a request for a row after the
                // list shrank does nothing.
                if (index < 0 || index >= mPlayerInformationList.Count)
                {
                        return;
                }

                BuddyMessage infoMessage = mPlayerInformationList[index];
                // Rows are named by index, and a PlayerMessageItem is added only when the object
                // lacks one, so reused rows keep theirs.
                go.name = EMTableFiledName.item + index;
                PlayerMessageItem item = go.GetComponent<PlayerMessageItem>();
                if (item == null)
                {
                        item = go.AddComponent<PlayerMessageItem>();
                }

                item.Init(infoMessage, this);
        }

        private void OnAllGetClick(GameObject go)
        {
                GameConfig.QMBuddyEnergyLimitConfig buddyLimitConfig = QMConfigCenter.Instance.BuddyEnergyLimitConfigManager.GetBuddyEnergyLimitConfig();
                int remainTimes = buddyLimitConfig.iGetTimesMax - BuddyManager.Instance.GetTimes;
                // Only exactly zero stops here with a notice; a negative remainder passes this
                // check but collects nothing below, since index < remainTimes never holds.
                if (remainTimes == 0)
                {
                        NoticeManager.Instance.PopNotice(EMSpriteName.NoticeIcon2, 13434, ColorTag.Tone9, NoticeStyle.DefaultParam);
                        return;
                }
                //获取全部
                int index = 0;
                List<int> bIDList = new List<int>();
                for (int i = 0; i < mPlayerInformationList.Count; i++)
                {
                        BuddyMessage pm = mPlayerInformationList[i];
                        // Takes BUDDY_SEND messages in list order up to the remaining count, e.g.
                        // with 5 such messages and 3 collects left, only the first 3 are sent.
                        if (pm.Kind == BuddyMessage.MessageType.BUDDY_SEND && index < remainTimes)
                        {
                                index++;
                                bIDList.Add(pm.PlayerId);
                        }
                }

                if (bIDList.Count > 0)
                {
                        // The batch size is stored before sending, so GetEnergySuccess shows one
                        // notice for the whole batch.
                        mSendCount = bIDList.Count;
                        mSendTotal = mSendCount;

                        for (int i = 0; i < bIDList.Count; i++)
                        {
                                GetFriendEnergyRequest.Send(bIDList[i]);
                                // For each collected player, an energy send also goes out when
                                // there is no record or the record is not Enabled.
                                PlayerRecord droneInfo = BuddyManager.Instance.GetRecord(bIDList[i]);
                                if (droneInfo == null || (droneInfo.Enabled() == false))
                                {
                                        SendEnergyRequest.Send(bIDList[i]);
                                }
                        }
                }
        }
        /// <summary>
        /// Sets both the awaited count and the batch total; rows call it with 1 before a single
        /// collect.
        /// </summary>
        public void SetSendCount(int count)
        {
                mSendCount = count;
                mSendTotal = mSendCount;
        }

}
