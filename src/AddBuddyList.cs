/*
 * A friend-add panel: enabling it registers handlers for two server replies, clears the search
 * box, shows the hint, hides the result table and asks for recommendations. A refresh reply
 * supplies a list of ids from RankBoards.RoleIdCache, and a search reply supplies a single id.
 * Each id in the batch is loaded through PlayerSimpleInfoCache, and mLoadCount is checked against
 * the list size after every load callback. When they match, EndLogic shows the table and Init
 * fills up to five rows with CommendPlayerItem components. mCommendPlayerIdList and mLoadCount are
 * shared by these callbacks and reset at the start of each batch.
 */
using UnityEngine;
using System.Collections.Generic;

using Display;
using ProgressRequests;
using App.Smithy;
using Battle2;
using Traps;
using Strings;
using PlayerData = Battle2.PlayerData;

[System.Reflection.Obfuscation(Exclude = true)]
public class AddBuddyList : BaseUI
{
    public AddBuddyList()
    {
    }
    /// <summary>
    /// Caches the child transforms and records the panel's starting position and clip range so Init
    /// can restore the scroll view later. It also sets the static labels, shows the current user's
    /// role id, and wires the search, refresh and input-focus handlers.
    /// </summary>
    private void Awake()
    {
        mTran = transform;

        mPanel = mTran.FindChild(EncodedStringCache.GetString1270());
        mTable = mTran.FindChild(EncodedStringCache.GetString1271());

        mPanelPosition = mPanel.localPosition;
        mPanelRange = mPanel.GetComponent<UIPanel>().clipRange;

        mInputLabel = mTran.FindChild(EncodedStringCache.GetString4339()).GetComponent<QMUILabelExtend>();

        Transform title = mTran.FindChild(EncodedStringCache.GetString4340());
        title.GetComponent<QMUILabelExtend>().SetText(13461);

        Transform numTitle = mTran.FindChild(EncodedStringCache.GetString4342());
        numTitle.GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(15138, ColorTag.Tone8) + new LocalizedText2(EncodedStringCache.GetString4343(), ColorTag.Tone8));

        mTran.FindChild(EncodedStringCache.GetString4344()).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(GameContext.Instance().CurrentUser().RoleId().ToString(), ColorTag.Tone1));

        Transform searchBtn = mTran.FindChild(EncodedStringCache.GetString4341());
        searchBtn.FindChild(EncodedStringCache.GetString595()).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(13462, ColorTag.Tone1));
        UIEventListener.Get(searchBtn.gameObject).onClick = OnSearchBtnClick;

        Transform refreshBtn = mTran.FindChild(EncodedStringCache.GetString4345());
        refreshBtn.FindChild(EncodedStringCache.GetString595()).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(17833, ColorTag.Tone1));
        UIEventListener.Get(refreshBtn.gameObject).onClick = OnRefreshBtnClick;

        UIEventListener.Get(mTran.FindChild(EncodedStringCache.GetString4346()).gameObject).onSelect = OnInputSelect;
    }

    private void OnInputSelect(GameObject go, bool isSelect)
    {
        // The hint is hidden once the input gains focus, and losing focus does not bring it back;
        // only enabling the panel or pressing refresh shows it again.
        if (isSelect)
            mTran.FindChild(EncodedStringCache.GetString4347()).gameObject.SetActive(false);
    }

    protected override void LogicOnEnable()
    {
        // Both reply handlers are registered before RecommendFriendsRequest is sent at the end of
        // this method.
        HandlerRegistry.GetInstance().AddProtocolCallback(GameProtocol.ProtocolMsgID.SC_GET_BUDDY_RECOMMAND, SearchSuccess);

        HandlerRegistry.GetInstance().AddProtocolCallback(GameProtocol.ProtocolMsgID.SC_BUDDY_REFRESH_RECOMMAND, RefreshSuccess);

        mInputLabel.SetText(new LocalizedText2());

        mTran.FindChild(EncodedStringCache.GetString4347()).gameObject.SetActive(true);
        // The table stays hidden until a batch of player infos has been loaded and EndLogic runs.
        mTable.gameObject.SetActive(false);

        base.EndLogic();

        RecommendFriendsRequest.Send();
    }

    /// <summary>
    /// Reached when the counted loads match the list size, or straight from RefreshSuccess when the
    /// list is empty; either way it reveals the table and rebuilds the rows.
    /// </summary>
    protected override void EndLogic()
    {
        base.EndLogic();

        mTable.gameObject.SetActive(true);

        Init();
    }

    protected override void LogicOnDisable()
    {
        HandlerRegistry.GetInstance().TriggerHandler(GameProtocol.ProtocolMsgID.SC_GET_BUDDY_RECOMMAND);

        HandlerRegistry.GetInstance().TriggerHandler(GameProtocol.ProtocolMsgID.SC_BUDDY_REFRESH_RECOMMAND);
    }

    /// <summary>
    /// A result of 0 means obj holds a BasicPlayerSummary, and the explicit cast throws if it holds
    /// another type. For a found id the checks run in order: a pending apply from that player is
    /// accepted, an existing buddy gets a notice, the current user is ignored, and any other id
    /// becomes a one-entry batch. For example, finding id 1001 while it has a pending apply sends
    /// the accept and leaves the table untouched.
    /// </summary>
    void SearchSuccess(int result, object obj)
    {
        if (result == 0)
        {
            GameProtocol.BasicPlayerSummary info = (GameProtocol.BasicPlayerSummary)obj;

            if (info != null)
            {
                int id = (int)info.iRoleId;

                if (BuddyMessageManager.Instance.HasMessage(id, BuddyMessage.MessageType.BUDDY_APPLY))
                {
                    HandleFriendApplyRequest.Send(id, true);
                }
                else if (BuddyManager.Instance.IsBuddy(id))
                {
                    NoticeManager.Instance.PopNotice(EncodedStringCache.GetString732(), LocalizedText2.GetTextById(202160), ColorTag.Tone9, NoticeStyle.DefaultParam);
                }
                else if (id != (int)GameContext.Instance().CurrentUser().RoleId())
                {
                    // A fresh list replaces the previous batch, and the count is zeroed so the
                    // load callbacks compare against this single entry.
                    mCommendPlayerIdList = new List<int>();
                    mCommendPlayerIdList.Add(id);

                    mLoadCount = 0;

                    for (int i = 0; i < mCommendPlayerIdList.Count; i++)
                    {
                        PlayerSimpleInfoCache.Instance().Load(mCommendPlayerIdList[i], OnPlayerSimpleInfoLoadOver);
                    }
                }
            }
        }
        else
        {
            NoticeManager.Instance.PopNotice(EncodedStringCache.GetString732(), 13437, ColorTag.Tone9, NoticeStyle.DefaultParam);
        }
    }

    /// <summary>
    /// The result code and payload are not read; the ids come from RankBoards.RoleIdCache. For
    /// example, three ids start three loads, while an empty list goes straight to EndLogic, which
    /// hides all five rows.
    /// </summary>
    void RefreshSuccess(int result, object obj)
    {
        mLoadCount = 0;
        mCommendPlayerIdList = RankBoards.RoleIdCache.ToIdList();

        if (mCommendPlayerIdList.Count > 0)
        {
            for (int i = 0; i < mCommendPlayerIdList.Count; i++)
            {
                PlayerSimpleInfoCache.Instance().Load(mCommendPlayerIdList[i], OnPlayerSimpleInfoLoadOver);
            }
        }
        else
        {
            EndLogic();
        }
    }

    void OnPlayerSimpleInfoLoadOver(PlayerData info)
    {
        // Load callbacks that arrive before any batch exists are dropped.
        if (mCommendPlayerIdList == null)
        {
            return;
        }

        if (mCommendPlayerIdList.Contains(info.VipLevel))
        {
            mLoadCount++;
        }

        // Equality, not greater-or-equal, is tested, so EndLogic fires when the count first
        // reaches the list size.
        if (mLoadCount == mCommendPlayerIdList.Count)
        {
            EndLogic();
        }
    }

    /// <summary>
    /// Resetting the position and clip range and removing any SpringPanel returns the scroll view
    /// to its saved start. Row i, named from a fixed prefix plus i, shows list entry i-1. For
    /// example, three ids activate rows 1–3 and hide rows 4 and 5, and ids past the fifth are not
    /// shown.
    /// </summary>
    void Init()
    {
        mPanel.localPosition = mPanelPosition;
        mPanel.GetComponent<UIPanel>().clipRange = mPanelRange;

        SpringPanel sp = mPanel.GetComponent<SpringPanel>();
        if (sp != null)
            DestroyImmediate(sp);

        for (int i = 1; i <= 5; i++)
        {
            GameObject go = mTable.FindChild(EncodedStringCache.GetString1527() + i.ToString()).gameObject;
            if (i <= mCommendPlayerIdList.Count)
            {
                go.SetActive(true);

                CommendPlayerItem item = go.GetComponent<CommendPlayerItem>();

                // The item component is added on the first fill and reused on later ones.
                if (item == null)
                {
                    item = go.AddComponent<CommendPlayerItem>();
                }

                item.Init(mCommendPlayerIdList[i - 1]);
            }
            else
            {
                go.SetActive(false);
            }
        }
    }

    /// <summary>
    /// Input that is blank or not an integer, or that matches the current user's own role id, only
    /// raises a notice. Any other integer is sent as a QueryBasicPlayerRequest.
    /// </summary>
    void OnSearchBtnClick(GameObject go)
    {
        string str = mInputLabel.GetText();

        if (string.IsNullOrEmpty(str))
        {
            NoticeManager.Instance.PopNotice(EncodedStringCache.GetString732(), 134370, ColorTag.Tone9, NoticeStyle.DefaultParam);
        }
        else
        {
            int id = 0;
            // TryParse rejects text such as "12a" and numbers outside the int range, so both get
            // the invalid-input notice.
            if (int.TryParse(str, out id))
            {
                if (id == GameContext.Instance().CurrentUser().RoleId())
                {
                    NoticeManager.Instance.PopNotice(EncodedStringCache.GetString732(), LocalizedText2.GetTextById(202161), ColorTag.Tone9, NoticeStyle.DefaultParam);
                    return;
                }

                QueryBasicPlayerRequest.Send(id);
            }
            else
            {
                NoticeManager.Instance.PopNotice(EncodedStringCache.GetString732(), LocalizedText2.GetTextById(202162), ColorTag.Tone9, NoticeStyle.DefaultParam);
            }
        }
    }

    /// <summary>
    /// The input and hint are reset, but the table keeps its old rows visible until the new reply
    /// arrives.
    /// </summary>
    void OnRefreshBtnClick(GameObject go)
    {
        mInputLabel.SetText(new LocalizedText2());
        mTran.FindChild(EncodedStringCache.GetString4347()).gameObject.SetActive(true);

        RecommendFriendsRequest.Send();
    }

    private Transform mTran;
    private Transform mPanel;
    private Transform mTable;

    /// <summary>
    /// Captured in Awake and written back in Init before every fill.
    /// </summary>
    private Vector3 mPanelPosition = Vector3.zero;
    private Vector4 mPanelRange = Vector4.zero;

    private QMUILabelExtend mInputLabel;

    /// <summary>
    /// Ids of the current batch; null until the first search or refresh reply, and Init assumes it
    /// is set.
    /// </summary>
    private List<int> mCommendPlayerIdList;

    /// <summary>
    /// Number of load callbacks counted for the current batch, compared with the list size.
    /// </summary>
    private int mLoadCount;
}
