/*
 * Lists the guild applications the player has sent and lets each one be cancelled. Opening the
 * screen sends a request, and ResponeAppliedList later rebuilds the rows from the manager's
 * applied list. Rows are pooled: ReleaseAllChild parks every row under the pool and hides it, and
 * GetChildDemo hands back the pool's first child or a fresh clone of the template. A cancel click
 * turns the row name back into an index into mSelfApplys and sends that application's id.
 * ResponeCancelApply then shows a notice and rebuilds, so row names and list indices stay in step.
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

//我的申请列表界面
[Obfuscation(Exclude = true)]
public class SelfApplyListScreen : BaseUI
{
    /// <summary>
    /// Each row is named with this prefix plus its index in mSelfApplys, and OnCancelClick reads
    /// that index back.
    /// </summary>
    private const string ITEM_NAME = "Item_";

    private Transform mTran;
    private Transform mDemo;
    private Transform mPool;
    private Transform mTable;
    private List<ApplyGuildInfo> mSelfApplys = new List<ApplyGuildInfo>();

    private void Awake()
    {
        mTran = transform;

        mDemo = mTran.FindChild(EncodedStringCache.GetApplyDemo());
        mPool = mTran.FindChild(EncodedStringCache.GetApplyPool());
        mTable = mTran.FindChild(EncodedStringCache.GetApplyTable());
        
        UIEventListener.Get(mTran.FindChild(EncodedStringCache.GetBackground()).gameObject).onClick = OnCloseClick;

        //监听公会数据状态
        GuildManager.GetInstance().RegisterScreen(this);
    }
    
    protected override void LogicOnEnable()
    {
        // The list is built when the reply reaches ResponeAppliedList.
        GuildManager.GetInstance().SendGuildRequestT2();
    }

    private void InitApplyList()
    {
        // Rows from the previous build return to the pool before the list is read again, so a
        // rebuild never stacks new rows on top of old ones.
        ReleaseAllChild();
        
        // The field is replaced here, and OnCancelClick indexes into whatever list this line last
        // stored.
        mSelfApplys = GuildManager.GetInstance().GetAllAppliedList();
        // An empty list leaves the table empty. ResponeAppliedList shows the notice for that case.
        if (mSelfApplys.Count > 0)
        {
            for (int i = 0; i < mSelfApplys.Count; i++)
            {
                // The row is reparented to mTable just below, which takes it out of the pool, so
                // the next call returns a different pooled row or a new clone.
                Transform mTempTran = GetChildDemo();

                if (null != mTempTran)
                {
                    mTempTran.gameObject.SetActive(true);
                    // Row i gets the prefix plus i. For example, the third application becomes
                    // "Item_2", which OnCancelClick parses back to 2.
                    mTempTran.name = ITEM_NAME + i;
                    mTempTran.parent = mTable;
                    mTempTran.localScale = Vector3.one;
                    mTempTran.localPosition = Vector3.zero;
                    
                    FillApply(mTempTran, mSelfApplys[i]);
                }
            }
            
            // Layout runs once, after every row has been placed and filled.
            mTable.GetComponent<UITable>().Reposition();
        }
    }

    private void FillApply(Transform itemTran, ApplyGuildInfo apply)
    {
        if (null != itemTran && null != apply)
        {
            // The flag picture loads only when the application's flag id has a config. Otherwise
            // the icon loader on this row is left untouched.
            QMGuildFlagConfig mFlagConfig = QMConfigCenter.Instance.GuildFlagConfigManager.GetFlagConfigByID(apply.iFlag);
            if (null != mFlagConfig)
            {
                itemTran.FindChild(EncodedStringCache.GetApplyFlag()).GetComponent<QMUITextureLoader>().StartLoad(ResourceType.TextureMask, CommonTools.GetStringFromByteArr(mFlagConfig.szFlagPicName));
            }

            QMUILabelExtend lb_name = itemTran.FindChild(EncodedStringCache.GetGuildNameLabel()).GetComponent<QMUILabelExtend>();
            lb_name.SetText(new LocalizedText2(apply.strGuildName));

            QMUILabelExtend lb_memeber = itemTran.FindChild(EncodedStringCache.GetMemberTitleLabel()).GetComponent<QMUILabelExtend>();
            lb_memeber.SetText(new LocalizedText2(17319) + new LocalizedText2(EncodedStringCache.GetLabelSeparator()));

            // A guild already at the member cap shows its count in a different colour.
            ColorTag mColorType = apply.iGuildMemberAmt == QMConfigCenter.Instance.GuildConfigManager.GetGuildMaxMembersCount ? ColorTag.Tone32 : ColorTag.Tone7;
            
            QMUILabelExtend lb_info = itemTran.FindChild(EncodedStringCache.GetMemberInfoLabel()).GetComponent<QMUILabelExtend>();
            // Shows the member count, the separator and the cap. For example, 18 members with a
            // cap of 20 shows 18 in Tone7, and 20 members shows 20 in Tone32.
            lb_info.SetText(new LocalizedText2(apply.iGuildMemberAmt.ToString(), mColorType) + 
                            new LocalizedText2(EncodedStringCache.GetString46() +
                                              QMConfigCenter.Instance.GuildConfigManager.GetGuildMaxMembersCount
                                                  .ToString()));

            QMUILabelExtend lb_president_title = itemTran.FindChild(EncodedStringCache.GetPresidentTitleLabel()).GetComponent<QMUILabelExtend>();
            lb_president_title.SetText(new LocalizedText2(202109));

            // Both the president name's text colour and its effect colour come from the
            // president's talent id.
            ColorTag mTitleType = TalentDisplay.GetTalentColorType(apply.iPresidentTanletId);
            Color32 mColor = TalentDisplay.GetTalentColor(apply.iPresidentTanletId);
            
            QMUILabelExtend lb_president = itemTran.FindChild(EncodedStringCache.GetPresidentLabel()).GetComponent<QMUILabelExtend>();
            lb_president.SetText(new LocalizedText2(apply.strPresidentName, mTitleType));
            lb_president.effectColor = mColor;

            QMUILabelExtend lb_needTitle = itemTran.FindChild(EncodedStringCache.GetNeedTitleLabel()).GetComponent<QMUILabelExtend>();
            lb_needTitle.SetText(new LocalizedText2(17320) + new LocalizedText2(EncodedStringCache.GetLabelSeparator()));

            QMUILabelExtend lb_needDesc = itemTran.FindChild(EncodedStringCache.GetNeedDescLabel()).GetComponent<QMUILabelExtend>();
            lb_needDesc.SetText(new LocalizedText2(apply.strDeclaration));

            // The handler is assigned with '=', so refilling a pooled row replaces its handler
            // instead of adding a second one.
            UIEventListener.Get(itemTran.FindChild(EncodedStringCache.GetCancelButton()).gameObject).onClick = OnCancelClick;
        }
    }
    
    private void OnCancelClick(GameObject go)
    {
        if (null != go)
        {
            // The cancel button sits directly under the row object, so the parent's name carries
            // the row index.
            string itemName = go.transform.parent.name;
            itemName = itemName.Substring(ITEM_NAME.Length);
            int index = -1;
            if (Int32.TryParse(itemName, out index))
            {
                // The index is checked against the list loaded at the last build.
                if (index < mSelfApplys.Count)
                {
                    // The request carries the application's own id, not the row index.
                    GuildManager.GetInstance().SendGuildRequestS(mSelfApplys[index].iId);
                }
            }
        }
    }

    private Transform GetChildDemo()
    {
        if (null != mPool)
        {
            if (mPool.childCount > 0)
            {
                // A row that is still pooled is always child 0, because taking one moves it out of
                // the pool.
                return mPool.GetChild(0);
            }
            else
            {
                // A clone is only created when the pool is empty. It is not parented here, because
                // the caller places it under mTable.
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
        List<Transform> mTranList = new List<Transform>();
        // Children are collected first, because reparenting them during the loop would change
        // mTable's child count and indices.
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

    public void ResponeAppliedList()
    {
        EndLogic();
        
        InitApplyList();

        // The notice comes after the rebuild, so the table is already empty when it shows.
        if (GuildManager.GetInstance().GetAllAppliedList().Count <= 0)
        {
            NoticeManager.Instance.PopNotice(String.Empty, new LocalizedText2(17406), NoticeStyle.DefaultParam);   
            return;
        }
    }

    public void ResponeCancelApply()
    {
        NoticeManager.Instance.PopNotice(String.Empty, new LocalizedText2(17391), NoticeStyle.DefaultParam);
        // Rebuilds from the manager's list after the cancel reply.
        InitApplyList();
    }
    
    private void OnCloseClick(GameObject go)
    {
        // Closing leads to the guild launch screen instead of only hiding this one.
        RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.SELF_APPLY_LIST_SCREEN, SCREEN_TYPE.GUILD_LAUNCH_SCREEN);
    }

    protected override void LogicOnDisable()
    {
        // Rows go back to the pool when the screen hides, so the next open starts empty.
        ReleaseAllChild();
    }
}
