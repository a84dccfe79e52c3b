/*
 * Builds and refreshes the avatar picker. ShowInfo fills two sections, icons unlocked by game
 * money and icons unlocked by heroes; each lists the player's unlocked icons first, then the
 * locked ones, under an unlocked/total label. Item cells are cloned from a template only the first
 * time a section's table is empty, and are reused afterwards. While enabled, the panel sits far
 * off-screen until the table layouts finish. Avatar changes go out as a request, and its response
 * updates player data and returns to the profile screen.
 */
using System;
using System.Collections.Generic;
using GameConfig;
using GameProtocol;
using System.Reflection;
using UnityEngine;
using Object = UnityEngine.Object;
using GameProtocol;
using App.Smithy;
using Battle2;
using Display;
using ProgressRequests;

[Obfuscation(Exclude = true)]
public class ProfileIconsManager : MonoBehaviour
{
    /// <summary>
    /// Lets ShowInfo run the lookups itself when it is called before Awake.
    /// </summary>
    private bool mAwakeDone = false;
    /// <summary>
    /// Captured in OnAwake; ResetPanelPosition restores both values.
    /// </summary>
    private Vector3 mOriginPanelPos;
    private Vector4 mOriginPanelClip;

    private Transform mPanel;
    private Transform mTable;

    private Transform mBasicPart;
    private Transform mHeroPart;

    private GameObject mItemDemo;
    /// <summary>
    /// Blocking mask shown while a change request is pending and hidden when the response arrives.
    /// </summary>
    GameObject mFrontMask = null;

    void Awake()
    {
        OnAwake();
    }

    void OnAwake()
    {
        mPanel = transform.FindChild(StringKeysWapper.kSTR_Panel);
        mTable = mPanel.FindChild(StringKeysWapper.kSTR_Table);
        mBasicPart = mTable.FindChild(StringKeysWapper.kSTR_BasicPart);

        mHeroPart = mTable.FindChild(StringKeysWapper.kSTR_HeroPart);
        mItemDemo = transform.FindChild(StringKeysWapper.kSTR_ItemDemo).gameObject;
        // Looked up by a literal name two levels up the hierarchy, so this object must stay nested
        // at that depth.
        mFrontMask = transform.parent.parent.FindChild("FrontMask").gameObject;

        mOriginPanelPos = mPanel.localPosition;
        mOriginPanelClip = mPanel.GetComponent<UIPanel>().clipRange;

        mAwakeDone = true;
    }

    void OnEnable()
    {
        HandlerRegistry.GetInstance().AddProtocolCallback(ProtocolMsgID.Zone_ChangeHeadImg, OnReceiveResponse);

        // Keeps the panel out of view until ResetPanelPosition runs after layout.
        mPanel.localPosition = new Vector3(1000000, 1000000, 0);
    }

    void OnDisable()
    {
        HandlerRegistry.GetInstance().TriggerHandler(ProtocolMsgID.Zone_ChangeHeadImg);
        // Restores the panel so it is not left off-screen for the next enable.
        ResetPanelPosition();
    }

    void OnReceiveResponse(int result, object res)
    {
        // A result of 0 means success.
        if (result == 0)
        {
            Zone_ChangeHeadImg_Response msg = (Zone_ChangeHeadImg_Response)res;
            // Adds the id from the response to the player's icon list, then refreshes the main
            // screen's avatar and switches back to the profile screen.
            GameContext.GetInstance().GetSelfPlayerData().AddProfileIcon((int)msg.iHeadImgId);
            NoticeManager.Instance.PopNotice(string.Empty, LocalizedText2.GetTextById(13594), ColorTag.Tone1, NoticeStyle.DefaultParam);
            MainUIScreen.Instance.RefreshProfileIcon();
            RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.SCREEN_CHANGEPROFILEICON, SCREEN_TYPE.SCREEN_PLAYERINFO);
        }
        else
        {
            //修改失败
            NoticeManager.Instance.PopNotice(string.Empty, LocalizedText2.GetTextById(202220), ColorTag.Tone1, NoticeStyle.DefaultParam);
        }

        // Runs for both outcomes, releasing the mask that ChangeProfileIcon showed.
        mFrontMask.SetActive(false);
    }


    public void ShowInfo()
    {
        if (!mAwakeDone)
        {
            OnAwake();
        }

        // Only the money and hero sections are filled; icons unlocked by level are not listed
        // here.
        DoShow(QMHeadImgUnLockType.QM_HEAD_IMG_UNLOCK_TYPE_GAMEMONEY);
        DoShow(QMHeadImgUnLockType.QM_HEAD_IMG_UNLOCK_TYPE_HERO);
    }

    private void DoShow(QMHeadImgUnLockType unlockType)
    {
        List<int> unlockIconIds = GetIcons(unlockType, true);
        List<int> lockIconIds = GetIcons(unlockType, false);
        if (unlockIconIds != null && lockIconIds != null)
        {
            QMUILabelExtend label = null;
            if (unlockType == QMHeadImgUnLockType.QM_HEAD_IMG_UNLOCK_TYPE_GAMEMONEY)
            {
                label = mBasicPart.FindChild(StringKeysWapper.kSTR_Label).GetComponent<QMUILabelExtend>();
            }
            else if (unlockType == QMHeadImgUnLockType.QM_HEAD_IMG_UNLOCK_TYPE_HERO)
            {
                label = mHeroPart.FindChild(StringKeysWapper.kSTR_Label).GetComponent<QMUILabelExtend>();
            }

            int UnlockedCount = unlockIconIds.Count;
            // Example: 3 unlocked and 5 locked icons give the label 3/8, with the 3 coloured, and
            // 8 cells.
            int Count = unlockIconIds.Count + lockIconIds.Count;
            if (label != null)
            {
                string totalStr = new LocalizedText2(UnlockedCount.ToString(), ColorTag.Tone11).GetText() + UsefulWordsConst.kstrSlash + Count.ToString();
                label.SetText(totalStr);
            }

            Transform table = null;
            if (unlockType == QMHeadImgUnLockType.QM_HEAD_IMG_UNLOCK_TYPE_GAMEMONEY)
            {
                table = mBasicPart.FindChild(StringKeysWapper.kSTR_Table);
            }
            else if (unlockType == QMHeadImgUnLockType.QM_HEAD_IMG_UNLOCK_TYPE_HERO)
            {
                table = mHeroPart.FindChild(StringKeysWapper.kSTR_Table);
            }

            if (table != null)
            {
                // Cells 0 to UnlockedCount-1 show unlocked icons and the rest show locked ones, so
                // in the example cells 0-2 are unlocked and 3-7 locked.
                List<GameObject> items = GetItemGameObjects(Count, table);

                for (int i = 0; i < UnlockedCount; ++i)
                {
                    int iconID = unlockIconIds[i];
                    ProfileIconItem item = items[i].GetComponent<ProfileIconItem>();
                    item.ShowIcon(iconID, true);
                }

                for (int i = 0; i < Count - UnlockedCount; ++i)
                {
                    int iconID = lockIconIds[i];
                    ProfileIconItem item = items[UnlockedCount + i].GetComponent<ProfileIconItem>();
                    item.ShowIcon(iconID, false);
                }
            }
        }
    }

    /// <summary>
    /// Keeps config order. It filters all configured icons by unlock type, then drops those whose
    /// unlocked state does not match the request.
    /// </summary>
    private List<int> GetIcons(QMHeadImgUnLockType unlockType, bool unlockOrNot)
    {
        List<int> iconIds = new List<int>();

        List<int> list = QMConfigCenter.Instance.ProfileIconMgr.GetAllIcons();
        for (int i = 0; i < list.Count; ++i)
        {
            QMProfileIconConfig config = QMConfigCenter.Instance.ProfileIconMgr.GetIconInfo(list[i]);
            QMHeadImgUnLockType _unlockType = (QMHeadImgUnLockType)config.iUnlockType;
            if (_unlockType == unlockType)
            {
                iconIds.Add(list[i]);
            }
        }

        List<int> unlockIconIds = GameContext.GetInstance().GetSelfPlayerData().GetProfileIcons();
        // Iterates backward so that RemoveAt does not shift entries that have not been visited
        // yet.
        for (int i = iconIds.Count - 1; i >= 0; --i)
        {
            if (unlockOrNot)
            {
                // 需要显示已解锁的
                if (!unlockIconIds.Contains(iconIds[i]))
                {
                    iconIds.RemoveAt(i);
                }
            }
            else
            {
                // 需要显示未解锁的
                if (unlockIconIds.Contains(iconIds[i]))
                {
                    iconIds.RemoveAt(i);
                }
            }
        }

        return iconIds;
    }

    /// <summary>
    /// 创建所有的头像item
    /// </summary>
    private List<GameObject> GetItemGameObjects(int totalCount, Transform table)
    {
        List<GameObject> result = new List<GameObject>();

        // Cells are created only when the table has no children. Later calls reuse the existing
        // children by index, which requires at least totalCount of them.
        if (table.childCount == 0)
        {
            for (int i = 0; i < totalCount; ++i)
            {
                GameObject icon = UnityMiddleWare.InstantiateGameObject(mItemDemo);
                icon.SetActive(true);
                icon.transform.parent = table;
                icon.transform.localPosition = Vector3.zero;
                icon.transform.localScale = Vector3.one;
            }

            // The section layout chains into RepositionTable, which lays out the outer table and
            // then restores the panel, so the panel only returns once both layouts are done.
            table.GetComponent<UITable>().onReposition = RepositionTable;
            table.GetComponent<UITable>().Reposition();
        }
        else
        {
            // With cells already built there is no layout to wait for, so the panel is restored at
            // once.
            ResetPanelPosition();
        }

        for (int i = 0; i < totalCount; ++i)
        {
            result.Add(table.GetChild(i).gameObject);
        }

        return result;
    }

    private void RepositionTable()
    {
        mTable.GetComponent<UITable>().onReposition = ResetPanelPosition;
        mTable.GetComponent<UITable>().Reposition();
    }

    private void ResetPanelPosition()
    {
        mPanel.localPosition = mOriginPanelPos;
        mPanel.GetComponent<UIPanel>().clipRange = mOriginPanelClip;

        SpringPanel springPanel = mPanel.GetComponent<SpringPanel>();
        if (springPanel != null)
        {
            // A leftover SpringPanel would keep pulling the panel after the restore, so it is
            // destroyed.
            Destroy(springPanel);
        }
    }

    public void ChangeProfileIcon(int newId)
    {
        // The mask goes up before sending; OnReceiveResponse takes it down.
        mFrontMask.SetActive(true);
        ChangeHeadImgRequest.Send(newId);
    }
}
