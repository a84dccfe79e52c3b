/*
 * Shows the guild flag picker: one pooled, clickable icon per flag config in a table. On enable it
 * reads all flag configs, picks the title by whether GuildManager reports the player in a guild,
 * stores the pending flag id as mOldFlag, builds the icons and ends the loading logic. Clicking an
 * icon stores that config's flag id through SetFlagChangeCount and closes the screen. Closing
 * sends a change request when in a guild and the pending id is positive and differs from the
 * guild's current flag, or, outside a guild, shows a notice if the pending id changed; it then
 * switches the screen away and calls OnFlagChangeRequested.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using Activities;
using App.Smithy;
using Display;
using GameConfig;
using GameProtocol;
using Strings;
using Traps;
using UnityEngine;

/// <summary>
/// 选择公会旗帜界面
/// </summary>
[Obfuscation(Exclude = true)]
public class SelectFlagScreen : BaseUI
{
    /// <summary>
    /// Items are named this prefix plus their index in mAllFlags so OnFlagClick can parse the
    /// position back.
    /// </summary>
    private const string FLAG_NAME = "flag_";
    /// <summary>
    /// Holds the IsInGuild result taken on enable; true selects the request path on close, false
    /// the notice path.
    /// </summary>
    private bool mIsNotCreateGuild = false;

    private List<QMGuildFlagConfig> mAllFlags = new List<QMGuildFlagConfig>();
    private Transform mTran;
    private Transform mPool;
    private Transform mTable;
    private Transform mDemo;
    /// <summary>
    /// The pending flag id as it was on enable, compared on close to detect a new selection.
    /// </summary>
    private int mOldFlag = -1;
    
    private void Awake()
    {
        mTran = transform;
        mTable = mTran.FindChild(EncodedStringCache.GetFlagTable());
        mPool = mTran.FindChild(EncodedStringCache.GetFlagPool());
        mDemo = mTran.FindChild(EncodedStringCache.GetFlagDemo());


        UIEventListener.Get(mTran.FindChild(EncodedStringCache.GetBackground()).gameObject).onClick = OnCloseClick;
        UIEventListener.Get(mTran.FindChild(EncodedStringCache.GetCloseButton()).gameObject).onClick = OnCloseClick;
    }

    protected override void LogicOnEnable()
    {
        mAllFlags = QMConfigCenter.Instance.GuildFlagConfigManager.GetAllFlagConfigs();

        // Read on every enable, so it follows the player's guild state at opening time.
        mIsNotCreateGuild = GuildManager.GetInstance().IsInGuild();
        if (mIsNotCreateGuild)
        {
            mTran.FindChild(EncodedStringCache.GetTitleLabel()).GetComponent<QMUILabelExtend>().SetText(17396);
        }
        else
        {
            mTran.FindChild(EncodedStringCache.GetTitleLabel()).GetComponent<QMUILabelExtend>().SetText(17395);
        }

        mOldFlag = GuildManager.GetInstance().GetFlagChangeCount();
        InitFlags();
        EndLogic();
    }

    private void InitFlags()
    {
        if (null != mAllFlags)
        {
            // All earlier icons return to the pool before the list is rebuilt.
            ReleaseAllChild();
            for (int i = 0; i < mAllFlags.Count; i++)
            {
                Transform tempTran = GetChildDemo();
                if (null != tempTran && null != mAllFlags[i])
                {
                    tempTran.gameObject.SetActive(true);
                    // Named by list index, not by flag id; a skipped null config leaves its index
                    // without an icon.
                    tempTran.name = FLAG_NAME + i;
                    tempTran.parent = mTable;
                    tempTran.localScale = Vector3.one;
                    tempTran.localPosition = Vector3.zero;
                    // The texture name is converted from the config's byte array before loading.
                    tempTran.FindChild(EncodedStringCache.GetFlagIcon()).GetComponent<QMUITextureLoader>()
                        .StartLoad(ResourceType.TextureMask,
                            CommonTools.GetStringFromByteArr(mAllFlags[i].szFlagPicName));
                    UIEventListener.Get(tempTran.gameObject).onClick = OnFlagClick;
                }
            }

            // One layout pass after all icons are parented.
            mTable.GetComponent<UITable>().Reposition();
        }
        else
        {
            UnityMiddleWare.LogError(EncodedStringCache.GetNoFlagConfigMessage());
        }
    }

    private Transform GetChildDemo()
    {
        // Reuses the pool's first child, which leaves the pool when InitFlags reparents it;
        // otherwise clones the template, and returns null when the pool is missing or cloning
        // fails.
        if (null != mPool)
        {
            if (mPool.childCount > 0)
            {
                return mPool.GetChild(0);
            }
            else
            {
                GameObject mTempObj = UnityMiddleWare.InstantiateGameObject(mDemo.gameObject);
                if (null != mTempObj)
                {
                    return mTempObj.transform; 
                }
            }
        }

        return null;
    }
    
    private void ReleaseAllChild()
    {
        // Children are copied first because reparenting during the index loop would shift the rest
        // and skip some.
        List<Transform> mTranList = new List<Transform>();
        for (int i = 0; i < mTable.childCount; i++)
        {
            mTranList.Add(mTable.GetChild(i));
        }

        for (int i = 0; i < mTranList.Count; i++)
        {
            mTranList[i].parent = mPool;
            mTranList[i].gameObject.SetActive(false);
        }
    }

    private void OnFlagClick(GameObject go)
    {
        string flagName = go.name;
        // A name such as flag_4 leaves 4, which selects mAllFlags[4]; a name that does not parse
        // is ignored.
        flagName = flagName.Substring(FLAG_NAME.Length);
        int index = 0;
        if (Int32.TryParse(flagName,out index))
        {
            GuildManager.GetInstance().SetFlagChangeCount(mAllFlags[index].iFlagID);
            // Closing right away lets OnCloseClick decide whether to send the change or show the
            // notice.
            OnCloseClick(null);       
        }
    }

    private void OnCloseClick(GameObject go)
    {
        // In a guild the request is sent only for a positive pending id that differs from the
        // guild's current flag, so reselecting the current flag sends nothing.
        if (mIsNotCreateGuild && GuildManager.GetInstance().GetFlagChangeCount() > 0 && GuildManager.GetInstance().GetFlagChangeCount() != GuildManager.GetInstance().GetSelfGuildFlagId())
        {
            GuildManager.GetInstance().SendGuildRequestV2(GuildManager.GetInstance().GetFlagChangeCount());
        }
        else if (!mIsNotCreateGuild && mOldFlag != GuildManager.GetInstance().GetFlagChangeCount() && GuildManager.GetInstance().GetFlagChangeCount() > 0)
        {
            // Outside a guild the choice stays pending and only a notice appears when it changed
            // since enable.
            NoticeManager.Instance.PopNotice(String.Empty, new LocalizedText2(17392), NoticeStyle.DefaultParam);    
        }
        
        // The screen switches away first and the change callback runs after it, on every close
        // path.
        RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.SELECT_FLAG_SCREEN, SCREEN_TYPE.INVALID);
        GuildManager.GetInstance().OnFlagChangeRequested();
    }

    protected override void LogicOnDisable()
    {

    }
}
