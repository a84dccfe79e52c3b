/*
 * Shows a list of guilds the player can apply to, plus a search view, as rows built from one
 * template object and recycled through two pools. On enable it registers with GuildManager and
 * either asks it for a fresh guild list or, if the last fetch was within 5 seconds, builds the
 * list at once from GuildManager's data. GuildManager calls back into ShowScreen, ApplyRespone and
 * ResponeFindGuilds. Each row is named with a prefix plus its position, and the apply handler
 * parses that position back out to find which guild was clicked. mIsListPart records which view is
 * showing, so the click is matched against the right collection.
 */
using GameConfig;
using UnityEngine;
using System.Collections.Generic;
using GameProtocol;
using Activities;
using App.Smithy;
using Display;
using Strings;
using Traps;

/// <summary>
/// 公会大厅
/// </summary>
[System.Reflection.Obfuscation(Exclude = true)]
public class GuildHallScreen : BaseUI
{
    /// <summary>
    /// Prefix for row object names; OnApplyClick and refrashGuildListOfIndex depend on rows being
    /// named this prefix followed by a zero-based position.
    /// </summary>
    const string GUILD_OBJECT_NAME = "GUILD_";
    GameObject mBackBtn;            //返回按钮
    GameObject mCreateBtn;          //创建按钮
    GameObject mViewBtn;            //查看全部按钮
    GameObject mFindBtn;            //搜索按钮
    GameObject mListPart;           //公会列表界面
    GameObject mFindPart;           //搜索界面

    /// <summary>
    /// Holds inactive list rows for reuse; ReleaseAll parks rows here and GetPoolObj(true) takes
    /// them back.
    /// </summary>
    GameObject mPool;               //对象池
    GameObject mTable;              //表格
    /// <summary>
    /// Template cloned when either pool is empty, so list rows and search rows share one layout.
    /// </summary>
    GameObject mDemo;               //示例对象
    GameObject mFindBackBtn;        //搜索界面返回按钮
    GameObject mFindPool;           //搜索条目池
    GameObject mFindTable;          //搜索列表
    /// <summary>
    /// Keyed by guild name, so only the first guild seen with a given name gets a row.
    /// </summary>
    Dictionary<string, ApplyGuildInfo> mAllGuildsList = new Dictionary<string, ApplyGuildInfo>();     //工会列表
    List<ApplyGuildInfo> mCurFindGuilds = new List<ApplyGuildInfo>();   //搜索公会列表
    UIInput mInput;                 //输入搜索文字
    Transform mTran;
    /// <summary>
    /// Chooses whether OnApplyClick resolves a row index against mAllGuildsList or mCurFindGuilds.
    /// </summary>
    bool mIsListPart = true;        //标识是否是列表界面
    void Awake()
    {
        mTran = this.transform;
        mBackBtn = mTran.FindChild(GUILDHALL_UI_CONST.S_BACK_BTN_NAME).gameObject;
        mCreateBtn = mTran.FindChild(GUILDHALL_UI_CONST.S_CREATE_BTN_NAME).gameObject;
        mViewBtn = mTran.FindChild(GUILDHALL_UI_CONST.S_VIEW_BTN_NAME).gameObject;
        mFindBtn = mTran.FindChild(GUILDHALL_UI_CONST.S_FIND_BTN_NAME).gameObject;
        mListPart = mTran.FindChild(GUILDHALL_UI_CONST.S_LIST_PART_NAME).gameObject;
        mFindPart = mTran.FindChild(GUILDHALL_UI_CONST.S_FIND_PART_NAME).gameObject;

        mFindBackBtn = mFindPart.transform.FindChild(GUILDHALL_UI_CONST.S_FIND_BACK_BTN_NAME).gameObject;
        mFindPool = mFindPart.transform.FindChild(GUILDHALL_UI_CONST.S_FIND_POOL_NAME).gameObject;
        mFindTable = mFindPart.transform.FindChild(GUILDHALL_UI_CONST.S_FATHER_TABLE_NAME).gameObject;
        mPool = mTran.FindChild(GUILDHALL_UI_CONST.S_POOL_NAME).gameObject;
        mTable = mTran.FindChild(GUILDHALL_UI_CONST.S_TABLE_NAME).gameObject;
        mDemo = mTran.FindChild(GUILDHALL_UI_CONST.S_DEMO_NAME).gameObject;
        // The input is looked up under the screen root, not under the search part.
        mInput = mTran.FindChild(GUILDHALL_UI_CONST.S_INPUT_NAME).GetComponent<UIInput>();
		mInput.defaultText = new LocalizedText2(17304).GetText();
        // Assigned with = rather than +=, so LogicOnDisable does not remove it and re-running
        // Awake would not stack handlers.
        UIEventListener.Get(mTran.FindChild(GUILDHALL_UI_CONST.S_BACK_BTN_NAME).gameObject).onClick = OnCloseClick;
        mCreateBtn.GetComponentInChildren<QMUILabelExtend>().SetText(new LocalizedText2(17301));
        mViewBtn.GetComponentInChildren<QMUILabelExtend>().SetText(new LocalizedText2(17317));
        mFindBtn.GetComponentInChildren<QMUILabelExtend>().SetText(new LocalizedText2(17318));
    }

    /// <summary>
    /// Registering first lets GuildManager call back into this screen when a requested list
    /// arrives.
    /// </summary>
    protected override void LogicOnEnable()
    {
        GuildManager.GetInstance().RegisterScreen(this);
        // The list is re-requested only when more than 5 seconds have passed since the last fetch;
        // otherwise the list GuildManager already holds is drawn directly.
        if (TimeScale.RealtimeSinceStartup() - GuildManager.GetInstance().GetLastGetGuildListTime() > 5f)
        {
            GuildManager.GetInstance().SendGuildRequestI();
        }
        else
        {
            ShowScreen();
        }
    }

    /// <summary>
    /// Rebuilds the list view from GuildManager's current data and then runs the base class's
    /// EndLogic.
    /// </summary>
    public void ShowScreen()
    {
        InitScreen();
        EndLogic();
    }

    //申请工会回调
    public void ApplyRespone(int applyGuildID)
    {
        // The notice shows first; then only the view that is currently active is redrawn, so the
        // clicked row can switch to its applied look.
        NoticeManager.Instance.PopNotice(string.Empty, new LocalizedText2(202108), NoticeStyle.DefaultParam);
        if (mListPart != null && mListPart.activeInHierarchy)
        {
            refrashGuildListOfIndex(applyGuildID);
        }
        else if (mFindPart != null && mFindPart.activeInHierarchy)
        {
            ShowFindGuild();
        }
    }

    /// <summary>
    /// 初始化工会大厅界面
    /// </summary>
    void InitScreen()
    {
        // Added with +=, and removed again in LogicOnDisable, so each enable and disable pair
        // leaves one subscription per button.
        UIEventListener.Get(mFindBtn).onClick += OnFindClick;
        UIEventListener.Get(mCreateBtn).onClick += OnCreateClick;
        UIEventListener.Get(mViewBtn).onClick += OnViewClick;
        if (mListPart != null)
        {
            mListPart.SetActive(true);
        }
        if (mFindPart != null)
        {
            mFindPart.SetActive(false);
        }
        InitGuildList();
    }

    //初始化所有公会列表
    void InitGuildList()
    {
        // Rows are released to the pools before the dictionary is rebuilt, so no row is left
        // pointing at an old entry.
        mIsListPart = true;
        ReleaseAll();
        mAllGuildsList.Clear();
        // Duplicate names are dropped: for guilds A, B, A the dictionary holds the first A and B,
        // giving rows GUILD_0 and GUILD_1.
        for (int i = 0; i < GuildManager.GetInstance().GetAllGuildsList().Count; i++)
        {
            ApplyGuildInfo info = GuildManager.GetInstance().GetAllGuildsList()[i];
            if (!mAllGuildsList.ContainsKey(info.strGuildName))
            {
                mAllGuildsList[info.strGuildName] = info;
            }
        }
        int index = 0;
        foreach (var item in mAllGuildsList.Values)
        {
            // GetPoolObj returns the pool's first child; reparenting it to the table below is what
            // moves the next call on to a different object.
            Transform trans = GetPoolObj(true);
            trans.name = GUILD_OBJECT_NAME + index;
            trans.parent = mTable.transform;
            trans.localScale = Vector3.one;
            trans.gameObject.SetActive(true);
            FillOneGuildInfo(item, trans);
            index++;
        }
        // The table lays out its children only when Reposition is called, so this runs after every
        // row is added.
        mTable.GetComponent<UITable>().Reposition();
    }

    /// <summary>
    /// Walks the dictionary values in the same order InitGuildList used, so the position of the
    /// guild with this id matches its row name. This holds only while the dictionary is unchanged
    /// since the rows were built.
    /// </summary>
    void refrashGuildListOfIndex(int guildID)
    {
        int index = 0;
        foreach (var item in mAllGuildsList.Values)
        {
            if (item.iId == guildID)
            {
                Transform trans = mTable.transform.FindChild(GUILD_OBJECT_NAME + index);
                if (trans != null)
                {
                    FillOneGuildInfo(item, trans);
                }
            }
            index++;
        }
    }

    /// <summary>
    /// Does nothing if either argument is null. It sets all text, colors and the apply button
    /// state, so a pooled row keeps nothing from the guild it showed before.
    /// </summary>
    void FillOneGuildInfo(ApplyGuildInfo info, Transform guildTrans)
    {
        if (info != null && guildTrans != null)
        {
            guildTrans.localScale = Vector3.one;
            // The flag image loads only when the flag id has a config entry; otherwise the row
            // keeps whatever texture it last had.
            QMGuildFlagConfig flag = QMConfigCenter.Instance.GuildFlagConfigManager.GetFlagConfigByID(info.iFlag);
            if (flag != null)
            {
                guildTrans.FindChild(GUILDHALL_UI_CONST.S_FLAG_PIC_NAME).GetComponent<QMUITextureLoader>().StartLoad(ResourceType.TextureMask, CommonTools.GetStringFromByteArr(flag.szFlagPicName));
            }
            guildTrans.FindChild(GUILDHALL_UI_CONST.S_NAME_LABEL_NAME).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(info.strGuildName));
            guildTrans.FindChild(GUILDHALL_UI_CONST.S_LEADER_STATIC_NAME).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(202109));
            // The leader name's tag color and its effect color both come from the president's
            // talent id.
            ColorTag leaderColor = TalentDisplay.GetTalentColorType(info.iPresidentTanletId);
            Color32 nameColor = TalentDisplay.GetTalentColor(info.iPresidentTanletId);
            guildTrans.FindChild(GUILDHALL_UI_CONST.S_LEADER_NAME_NAME).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(info.strPresidentName, leaderColor));
            guildTrans.FindChild(GUILDHALL_UI_CONST.S_LEADER_NAME_NAME).GetComponent<QMUILabelExtend>().effectColor = nameColor;
            guildTrans.FindChild(GUILDHALL_UI_CONST.S_LEVEL_STATIC_NAME).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(17319) + new LocalizedText2(GUILDHALL_UI_CONST.S_STATIC_SUFFIX));

            // Red only on exact equality with the configured maximum: with a maximum of 30, 30
            // members shows red and 29 shows green.
            ColorTag tankType = (info.iGuildMemberAmt == QMConfigCenter.Instance.GuildConfigManager.GetGuildMaxMembersCount) ? ColorTag.RED : ColorTag.GREEN;
            guildTrans.FindChild(GUILDHALL_UI_CONST.S_COUNT_LABEL_NAME).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(info.iGuildMemberAmt.ToString(), tankType) + new LocalizedText2(EncodedStringCache.GetString46() + QMConfigCenter.Instance.GuildConfigManager.GetGuildMaxMembersCount.ToString()));
            guildTrans.FindChild(GUILDHALL_UI_CONST.S_CONDITION_STATIC_NAME).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(17320) + new LocalizedText2(GUILDHALL_UI_CONST.S_STATIC_SUFFIX));
            guildTrans.FindChild(GUILDHALL_UI_CONST.S_DESC_LABEL_NAME).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(info.strDeclaration));
            // State 0 makes the row clickable. Any other state shows the applied label, clears the
            // click handler and turns off the button animation, so a second application cannot be
            // sent from that row.
            if (info.iState == 0)
            {
                //申请状态
                guildTrans.FindChild(GUILDHALL_UI_CONST.S_STATE_STATIC_NAME).gameObject.SetActive(true);
                guildTrans.FindChild(GUILDHALL_UI_CONST.S_APPLY_LAB_NAME).gameObject.SetActive(false);
                guildTrans.FindChild(GUILDHALL_UI_CONST.S_APPLY_BTN_LAB_NAME).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(17321));
                guildTrans.FindChild(GUILDHALL_UI_CONST.S_APPLY_BTN_LAB_NAME).GetComponent<QMUILabelExtend>().effectColor = new Color32(26, 82, 47, 255);
                UIEventListener.Get(guildTrans.FindChild(GUILDHALL_UI_CONST.S_APPLY_BTN_NAME).gameObject).onClick = OnApplyClick;
                guildTrans.FindChild(GUILDHALL_UI_CONST.S_APPLY_BTN_NAME).GetComponent<QMButtonPlayAnimation>().enabled = true;
            }
            else
            {
                //申请中
                guildTrans.FindChild(GUILDHALL_UI_CONST.S_STATE_STATIC_NAME).gameObject.SetActive(false);
                guildTrans.FindChild(GUILDHALL_UI_CONST.S_APPLY_LAB_NAME).gameObject.SetActive(true);
                guildTrans.FindChild(GUILDHALL_UI_CONST.S_APPLY_BTN_LAB_NAME).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(17322));
                guildTrans.FindChild(GUILDHALL_UI_CONST.S_APPLY_BTN_LAB_NAME).GetComponent<QMUILabelExtend>().effectColor = new Color32(81, 82, 81, 255);
                UIEventListener.Get(guildTrans.FindChild(GUILDHALL_UI_CONST.S_APPLY_BTN_NAME).gameObject).onClick = null;
                guildTrans.FindChild(GUILDHALL_UI_CONST.S_APPLY_BTN_NAME).GetComponent<QMButtonPlayAnimation>().enabled = false;
            }
        }
    }

    /// <summary>
    /// 显示搜索结果 
    /// </summary>
    void ShowFindGuild()
    {
        if (mListPart != null)
        {
            mListPart.SetActive(false);
        }
        if (mFindPart != null)
        {
            mFindPart.SetActive(true);
        }
        // Set before the rows are built, so any apply click from now on indexes mCurFindGuilds.
        mIsListPart = false;
        ReleaseAll();
        // With no results the search part is shown but left empty, and the back button's text and
        // handler are not set here.
        if (mCurFindGuilds != null && mCurFindGuilds.Count > 0)
        {
            // Finds the same object as mFindTable, which Awake already looked up with this name.
            Transform findTable = mFindPart.transform.FindChild(GUILDHALL_UI_CONST.S_FATHER_TABLE_NAME);
            for (int i = 0; i < mCurFindGuilds.Count; i++)
            {
                Transform trans = GetPoolObj(false);
                // Row names use the list index, which OnApplyClick parses back to index
                // mCurFindGuilds directly.
                trans.name = GUILD_OBJECT_NAME + i;
                trans.parent = mFindTable.transform;
                trans.localScale = Vector3.one;
                trans.localPosition = Vector3.zero;
                trans.gameObject.SetActive(true);
                FillOneGuildInfo(mCurFindGuilds[i], trans);
            }
            mFindBackBtn.GetComponentInChildren<QMUILabelExtend>().SetText(new LocalizedText2(17323));
            findTable.GetComponent<UITable>().Reposition();
            // The back button returns to the full list through OnBackListClick.
            UIEventListener.Get(mFindBackBtn).onClick = OnBackListClick;
        }
    }

    /// <summary>
    /// 获取对象池的物体
    /// </summary>
    Transform GetPoolObj(bool isList)
    {
        if (isList)
        {
            if (mPool.transform.childCount > 0)
            {

                return mPool.transform.GetChild(0);
            }
            else
            {
                GameObject go = UnityMiddleWare.InstantiateGameObject(mDemo);
                if (go != null)
                {
                    return go.transform;
                }
                return null;
            }
        }
        else
        {
            if (mFindPool.transform.childCount > 0)
            {
                return mFindPool.transform.GetChild(0);
            }
            else
            {
                GameObject go = UnityMiddleWare.InstantiateGameObject(mDemo);
                if (go != null)
                {
                    return go.transform;
                }
                return null;
            }
        }
    }

    /// <summary>
    /// The field now refers to the list passed in.
    /// </summary>
    public void ResponeFindGuilds(List<ApplyGuildInfo> infos)
    {
        mCurFindGuilds = infos;
        // An empty result keeps the current view and shows a notice. mCurFindGuilds holds the
        // empty list, so rows of an earlier search are released.
        if (mCurFindGuilds.Count > 0)
        {
            // ShowFindGuild also calls ReleaseAll, so the earlier rows are released in either
            // case.
            ReleaseAll();
            ShowFindGuild();
        }
        else
        {
            if (!mIsListPart)
            {
                ReleaseAll();
            }
            NoticeManager.Instance.PopNotice(UIConstString.S_TEMP_CONST, new LocalizedText2(17324), NoticeStyle.DefaultParam);
        }
    }

    /// <summary>
    /// 释放所有物体到对象池
    /// </summary>
    void ReleaseAll()
    {
        // Children are copied to a list before reparenting, because moving a child out while
        // looping by index would shift the later ones down and skip some.
        if (mTable != null)
        {
            List<Transform> childTran = new List<Transform>();
            for (int i = 0; i < mTable.transform.childCount; i++)
            {
                childTran.Add(mTable.transform.GetChild(i));
            }
            for (int i = 0; i < childTran.Count; i++)
            {
                childTran[i].parent = mPool.transform;
                childTran[i].gameObject.SetActive(false);
            }
            childTran.Clear();
            for (int i = 0; i < mFindTable.transform.childCount; i++)
            {
                childTran.Add(mFindTable.transform.GetChild(i));
            }
            for (int i = 0; i < childTran.Count; i++)
            {
                // The search back button sits under the search table, so it is skipped to keep it
                // in place.
                if (childTran[i].gameObject != mFindBackBtn)
                {
                    childTran[i].parent = mFindPool.transform;
                    childTran[i].gameObject.SetActive(false);
                }
            }

        }

    }


    //申请加入按钮点击
    void OnApplyClick(GameObject go)
    {
        if (go != null)
        {
            // The clicked button is a direct child of its row, whose name carries the index:
            // "GUILD_3" loses the 6-character prefix, leaving "3", which parses to 3.
            string applyGuildName = go.transform.parent.name;
            applyGuildName = applyGuildName.Substring(GUILD_OBJECT_NAME.Length);
            int index = -1;
            // A name that does not parse, or an index out of range, sends nothing.
            if (int.TryParse(applyGuildName, out index))
            {
                if (mIsListPart)
                {
                    if (index >= 0 && index < mAllGuildsList.Count)
                    {
                        int indexIn = 0;
                        // A dictionary cannot be indexed by position, so its values are counted in
                        // the order InitGuildList used to name the rows.
                        foreach (var item in mAllGuildsList.Values)
                        {
                            if (indexIn == index)
                            {
                                GuildManager.GetInstance().SendGuildRequestP(item.iId);
                                break;
                            }
                            indexIn++;
                        }
                    }
                }
                else
                {
                    if (index >= 0 && index < mCurFindGuilds.Count)
                    {
                        GuildManager.GetInstance().SendGuildRequestP(mCurFindGuilds[index].iId);
                    }
                }
            }
        }
    }

    //点击搜索按钮
    void OnFindClick(GameObject go)
    {
        if (mInput != null)
        {
            // The emptiness check runs on the raw text before Trim, so input made only of spaces
            // is sent as an empty string.
            if (!string.IsNullOrEmpty(mInput.text))
            {
                string text = mInput.text.Trim();
                if (mAllGuildsList != null)
                {
                    // Old results are cleared and the input is emptied as soon as the request is
                    // sent; the results arrive later through ResponeFindGuilds.
                    mCurFindGuilds.Clear();
                    GuildManager.GetInstance().SendGuildRequestL(text);
                    mInput.text = string.Empty;
                }
            }
            else
            {
                NoticeManager.Instance.PopNotice(string.Empty, new LocalizedText2(17306), NoticeStyle.DefaultParam);
            }
        }
    }

    //点击创建按钮
    void OnCreateClick(GameObject go)
    {
        RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.DEFAULT, SCREEN_TYPE.GUILD_CREATEORFIND_SCREEN);
    }

    //点击查看按钮
    void OnViewClick(GameObject go)
    {
        RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.GUILD_MAIN_SCREEN, SCREEN_TYPE.GUILD_RECEIVE_APPLY_SCREEN);
    }

    /// <summary>
    /// Rebuilds the list from GuildManager's data rather than reusing old rows; InitGuildList also
    /// sets mIsListPart back to true.
    /// </summary>
    void OnBackListClick(GameObject go)
    {
        if (mListPart != null)
        {
            mListPart.SetActive(true);
        }
        if (mFindPart != null)
        {
            mFindPart.SetActive(false);
        }
        InitGuildList();
    }

    /// <summary>
    /// Leaves the guild hall for the main screen.
    /// </summary>
    void OnCloseClick(GameObject go)
    {
        RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.GUILD_MAIN_SCREEN, SCREEN_TYPE.MAIN_SCREEN);
    }

    /// <summary>
    /// Removes the handlers InitScreen added and returns every row to its pool, so the next enable
    /// starts from empty tables.
    /// </summary>
    protected override void LogicOnDisable()
    {
        if (mFindBtn != null)
        {
            UIEventListener.Get(mFindBtn).onClick -= OnFindClick;
        }
        if (mCreateBtn != null)
        {
            UIEventListener.Get(mCreateBtn).onClick -= OnCreateClick;
        }
        if (mViewBtn != null)
        {
            UIEventListener.Get(mViewBtn).onClick -= OnViewClick;
        }
        ReleaseAll();
    }
}
