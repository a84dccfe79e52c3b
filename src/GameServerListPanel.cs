/*
 * Runs the server picker on the login screen: a box showing the chosen server and, when clicked, a
 * panel with tags on one side and the servers of the active tag on the other. Init fills a lookup
 * of servers by world ID. It makes one tag for the list it is given, plus one empty tag for each
 * block of twenty server numbers. A range tag is filled the first time it is opened, by a fetch
 * request whose reply comes back through OnServerListSuccess. Items are bound to grid children
 * only in UITable reposition callbacks, after layout. Picking a server updates the box and copies
 * its connection details into GameContext.
 */
using UnityEngine;
using System.Collections.Generic;
using Display;
using App.Smithy;
using Battle2;
using Game.Requests;

[System.Reflection.Obfuscation(Exclude = true)]
public class GameServerListPanel : MonoBehaviour {
    /// <summary>
    /// Width of each range tag. An empty range tag also asks for exactly this many server indices.
    /// </summary>
    private const int GROUP_ITEM_COUNT = 20;//20个一组
    /// <summary>
    /// Key of the group that holds the list passed to Init. Init reads the text again, so the key
    /// matches the text in use when the groups are built.
    /// </summary>
    string NEAR_TAG_NAME = LocalizedText2.GetTextById(200357);    //最近登录的服务器的tag名字
    /// <summary>
    /// Key of the group now on screen. OnTagClick sets it, and OnServerItemReposition reads its
    /// group by index.
    /// </summary>
    string mCurrentViewListName = string.Empty; //当前显示的服务器标记
    /// <summary>
    /// Key under which the next fetch reply is stored. If the user switches tags before the reply
    /// arrives, the reply is still stored here but not drawn.
    /// </summary>
    string mFetchViewListName = string.Empty; //正在查询的服务器标记
	private Transform mTran = null;
    private Transform mServerListTran = null;
    private Transform mCurrentSelectTran = null;
    private int mLastServerID = 0;
    /// <summary>
    /// Init sets this either to lastID or to the first entry of its list. After a successful Init
    /// it therefore names a key of mServerList.
    /// </summary>
    private int mCurSelectServerID = 0;//当前选中的，任何时候都不为空
    /// <summary>
    /// Total server count from the caller. It decides how many range tags are built, and it is the
    /// index used for the fallback fetch.
    /// </summary>
    private int mServerCount = 0;
    private List<ServerTagItem> mServerTagItemList = new List<ServerTagItem>();
    private List<ServerViewItem> mServerViewItemList = new List<ServerViewItem>();
    private List<GameObject> mServerTagObjList = null;
    private List<string> mNameTagList = null;
    private List<GameObject> mServerViewItemObjList = null;
    /// <summary>
    /// Maps tag text to its servers. The tag names shown in the grid are taken from its Keys, in
    /// enumeration order.
    /// </summary>
    private Dictionary<string, List<ServerInfo>> mServerGroupList = new Dictionary<string, List<ServerInfo>>();
    /// <summary>
    /// Every known server by world ID. Fetched ranges are merged in. Only Init clears it.
    /// </summary>
    private Dictionary<int, ServerInfo> mServerList = new Dictionary<int, ServerInfo>();
    #region 继承方法

    /// <summary>
    /// Caches the child transforms before Init, Hide or a click can use them.
    /// </summary>
    private void Awake() {
        InitSelf();
    }

    private void InitSelf() {
		// The null check on mTran makes the lookup and the click hookup run only once.
		if (mTran == null) {
            mTran = transform;
            mServerListTran = mTran.FindChild("ServerListBG");//整个server列表的点击界面
            mCurrentSelectTran = mTran.FindChild("CurrentSelectServer");//当前选中的server
            UIEventListener.Get(mCurrentSelectTran.gameObject).onClick = OnSelectClick;
        }
    }

    #endregion
    #region 初始列表，看到所有分区
    ///<param name="lastID">上次选择的ServerID</param>
    public void Init(int serverCount, List<ServerInfo> serverList, int lastID) {
        //初始化一些固定名字的tag界面
        NEAR_TAG_NAME = LocalizedText2.GetTextById(200357);    //最近登录的服务器的tag名字
        // The reply handler is added here, so every later fetch lands in OnServerListSuccess. That
        // includes the fallback fetch below and the per-tag fetches.
        HandlerRegistry.GetInstance().TriggerHandler(GameProtocol.ProtocolMsgID.ID_S2C_LOGIN_UPDATE_SERVER_LIST_RESPONE);
        HandlerRegistry.GetInstance().AddProtocolCallback(GameProtocol.ProtocolMsgID.ID_S2C_LOGIN_UPDATE_SERVER_LIST_RESPONE, OnServerListSuccess);
        mServerCount = serverCount;
        mServerList.Clear();

        // The caller reports servers but its filtered list is empty, so Init asks only for index
        // serverCount-1 and returns. Its reply comes back through OnServerListSuccess into Init
        // with that list.
        if (serverCount > 0 && serverList.Count <= 0) {//如果没过滤出来有，但是服务器有数据，直接查询分区列表即可
            FetchServerListRequest.SendFetchServerList(serverCount-1, serverCount-1);
            return;
        } else if (serverList.Count <= 0) {
            NoticeManager.Instance.PopNotice(string.Empty,13275,ColorTag.Tone1,NoticeStyle.DefaultParam);
            return;
        }

        // A repeated world ID keeps its first entry and logs an error.
        for (int i = 0; i < serverList.Count; i++) {
            var serverItem = serverList[i].WorldId();
            if (!mServerList.ContainsKey(serverItem)) {
                mServerList[serverItem] = serverList[i];
            } else {
                UnityMiddleWare.LogError("错误，服务器ID重复！" + serverItem);
            }
        }

        // lastID is kept only if it is in the list. Otherwise the first entry becomes both the
        // last and the selected server.
        if (mServerList.ContainsKey(lastID)) {
            mLastServerID = lastID;
            mCurSelectServerID = lastID;
        } else {
            mLastServerID = serverList[0].WorldId();
            mCurSelectServerID = serverList[0].WorldId();
        }

        mServerGroupList.Clear();
        // The recent tag holds the caller's list object itself.
        mServerGroupList.Add(NEAR_TAG_NAME, serverList);
        //分20个服务器为一组
        for (int i = mServerCount - 1; i >= 0; i--) {
            if (i == mServerCount - 1 || (i % GROUP_ITEM_COUNT == (GROUP_ITEM_COUNT - 1))) {
                int key_index = i / GROUP_ITEM_COUNT;
                mServerGroupList.Add(LocalizedText2.GetTextByIdFormat(200358, new object[] { key_index * GROUP_ITEM_COUNT + 1 })
                    + "-" + LocalizedText2.GetTextByIdFormat(200358, new object[] { (key_index + 1) * GROUP_ITEM_COUNT }), new List<ServerInfo>());
            }
        }

        // Both parts are hidden here, and RefreshSelectedServerItem then shows the selection box
        // again.
        if (mServerListTran != null) {
            mServerListTran.gameObject.SetActive(false);
        }

        if (mCurrentSelectTran != null) {
            mCurrentSelectTran.gameObject.SetActive(false);
        }

        RefreshSelectedServerItem();
    }

    /// <summary>
    /// 根据分区查分区列表
    /// </summary>
    private void OnServerListSuccess(int result, object obj) {
        // A reply that is not a List<ServerInfo> is ignored.
        List<ServerInfo> infos = obj as List<ServerInfo>;
        if (infos != null) {
            // An empty lookup with a positive count means this is the reply to Init's fallback
            // fetch. Init runs again with that reply and selects its first entry, or a notice is
            // shown if the reply is empty.
            if (mServerCount > 0 && mServerList.Count <= 0) {
                if (infos.Count > 0) {
                    Init(mServerCount, infos, infos[0].WorldId());
                } else {
                    NoticeManager.Instance.PopNotice(string.Empty,13275,ColorTag.Tone1,NoticeStyle.DefaultParam);
                }
            } else {
                // A range reply is sorted by ShowId, highest first. World IDs already in the
                // lookup keep their existing entry.
                infos.Sort(CompareShowServer);
                for (int i = 0; i < infos.Count; i++) {
                    var serverItem = infos[i].WorldId();
                    if (!mServerList.ContainsKey(serverItem)) {
                        mServerList[serverItem] = infos[i];
                    }
                }

                // The group keyed by the requested tag is replaced; the view is refreshed only when
                // that tag is still the one on screen.
                mServerGroupList[mFetchViewListName] = infos;
                if (mFetchViewListName != mCurrentViewListName) {
                    return;
                }
                //重置位置
                Transform serverViewScroll = mServerListTran.FindChild("ServerViewList/ServerViews");
                serverViewScroll.FindChild("Scroll").GetComponent<UIDragablePanelExtend>().ResetPosition();
                Transform viewTran = serverViewScroll.FindChild("Grid");

                // Makes the grid hold exactly infos.Count children. The items are bound later, in
                // OnServerItemReposition, once the table has laid them out.
                mServerViewItemObjList = GameUtility.GetOrCreateChildObjects(viewTran, infos.Count);
                viewTran.GetComponent<UITable>().onReposition = OnServerItemReposition;
                viewTran.GetComponent<UITable>().Reposition();
            }
        }
    }

    /// <summary>
    /// Closes both parts but keeps the current selection and the built tags.
    /// </summary>
    public void Hide(){
        if (mServerListTran != null) {
            mServerListTran.gameObject.SetActive(false);
        }
        if (mCurrentSelectTran != null) {
            mCurrentSelectTran.gameObject.SetActive(false);
        }
    }
    #endregion
    #region 选择框点击，设置当前选中的服务器，可能触发列表
    /// <summary>
    /// 点击选择服务器
    /// </summary>
    private void OnSelectClick(GameObject go) {
        // Opening is refused with a notice while no server is known.
        if (mServerList.Count <= 0) {
            NoticeManager.Instance.PopNotice(string.Empty,13275,ColorTag.Tone1,NoticeStyle.DefaultParam);
            return;
        }

        mServerListTran.gameObject.SetActive(true);

        // Tags are built only on the first open, which also shows the recent tag. Later opens keep
        // whatever tag and list were shown last.
        if (mServerTagItemList.Count <= 0) {
            FillServerTagList();
            OnTagClick(NEAR_TAG_NAME);
        }
    }

    /// <summary>
    /// 填充标签列表
    /// </summary>
    private void FillServerTagList() {
        if (mServerListTran != null) {
            Transform serverTagScroll = mServerListTran.FindChild("ServerTagList/ServerTags");
            mNameTagList = new List<string>();
            // The recent tag is removed from the grid names because it has its own fixed
            // NearTagPanel object.
            mNameTagList.AddRange(mServerGroupList.Keys);
            mNameTagList.Remove(NEAR_TAG_NAME);
            Transform tagTran = serverTagScroll.FindChild("Grid");

            // One grid child for each range tag.
            mServerTagObjList = GameUtility.GetOrCreateChildObjects(tagTran, mNameTagList.Count);

            tagTran.GetComponent<UITable>().onReposition = OnServerTagReposition;
            tagTran.GetComponent<UITable>().Reposition();
        }
    }

    private void OnServerTagReposition() {
        mServerTagItemList.Clear();

        // Sorting the children top to bottom by y makes the i-th child on screen get the i-th name
        // of mNameTagList.
        mServerTagObjList.Sort(CompareTagObj);
        for (int i = 0; i < mServerTagObjList.Count; i++) {
            GameObject tagObj = mServerTagObjList[i];
            ServerTagItem tag = UnityMiddleWare.AddOnlyComponent<ServerTagItem>(tagObj);
            tag.Init(mNameTagList[i], this);
            mServerTagItemList.Add(tag);
        }

        // The recent tag lives outside the grid and is added to mServerTagItemList last.
        Transform nearTagPanel = mServerListTran.FindChild("ServerTagList/ServerTags/NearTagPanel");

        var tagItem = UnityMiddleWare.AddOnlyComponent<ServerTagItem>(nearTagPanel.gameObject);
        tagItem.Init(NEAR_TAG_NAME, this);
        mServerTagItemList.Add(tagItem);
    }

    /// <summary>
    /// 点击标签回调
    /// </summary>
    public void OnTagClick(string tagName) {
        // Every tag item is given the clicked name so it can update its own look. The server list
        // is then redrawn for that tag.
        mCurrentViewListName = tagName;
        for (int i = 0; i < mServerTagItemList.Count; i++) {
            mServerTagItemList[i].OnTagClick(tagName);
        }
        FillServerList();

    }

    /// <summary>
    /// 填充服务器列表
    /// </summary>
    private void FillServerList() {
        // A tag name that is not a group key leaves the view unchanged.
        if (mServerGroupList.ContainsKey(mCurrentViewListName)) {
            Transform serverViewScroll = mServerListTran.FindChild("ServerViewList/ServerViews");
            if (mCurrentViewListName == NEAR_TAG_NAME) {
                serverViewScroll.FindChild("DesLabel").GetComponent<QMUILabelExtend>().SetText(200357);         //最近登录标签
            } else {
                serverViewScroll.FindChild("DesLabel").GetComponent<QMUILabelExtend>().SetText(200359);         //标签描述
            }

            List<ServerInfo> serverInfos = mServerGroupList[mCurrentViewListName];
            //点击的是---到---的分区列表时，如果列表中没有数据，要问服务器重新查询

            if (mCurrentViewListName != NEAR_TAG_NAME && (serverInfos == null || serverInfos.Count <= 0)) {
                var nameSplit = System.Text.RegularExpressions.Regex.Match(mCurrentViewListName, @"[\d]+").Value;//匹配数字
                int queryBegin = int.Parse(nameSplit) - 1;
                mFetchViewListName = mCurrentViewListName;
                FetchServerListRequest.SendFetchServerList(queryBegin, queryBegin + GROUP_ITEM_COUNT - 1);
            } else {
                //重置位置
                serverViewScroll.FindChild("Scroll").GetComponent<UIDragablePanelExtend>().ResetPosition();
                Transform viewTran = serverViewScroll.FindChild("Grid");

                mServerViewItemObjList = GameUtility.GetOrCreateChildObjects(viewTran, serverInfos.Count);
                viewTran.GetComponent<UITable>().onReposition = OnServerItemReposition;
                viewTran.GetComponent<UITable>().Reposition();
            }

        }
    }

    private void OnServerItemReposition() {
        // Sorts rows top to bottom, then left to right within a row. Positions are cast to int, so
        // small float differences within one row compare as equal. The i-th object in this order
        // shows the i-th server of the current group.
        mServerViewItemObjList.Sort(CompareItemObj);
        for (int i = 0; i < mServerViewItemObjList.Count; i++) {
            GameObject itemObj = mServerViewItemObjList[i];
            ServerViewItem item = UnityMiddleWare.AddOnlyComponent<ServerViewItem>(itemObj);
            item.Init(mServerGroupList[mCurrentViewListName][i], this);
            mServerViewItemList.Add(item);
        }
    }

    /// <summary>
    /// 列表某个Server被点击，此时从ServerItem回调来的数据
    /// 这里是选择了某个Server
    /// </summary>
    public void OnViewItemClick(ServerInfo gsi) {
        // Sets the new selection and refreshes the box and GameContext. It then tells every bound
        // view item and closes the list.
        mCurSelectServerID = gsi.WorldId();
        RefreshSelectedServerItem();
        for (int i = 0; i < mServerViewItemList.Count; i++) {
            mServerViewItemList[i].OnViewItemClick(gsi);
        }
        mServerListTran.gameObject.SetActive(false);
    }

    /// <summary>
    /// Used by the items to test whether they show the chosen server.
    /// </summary>
    public bool IsSelect(ServerInfo gsi) {
        return gsi.WorldId() == mCurSelectServerID;
    }
    #endregion
    #region 显示当前选中的componet
    /// <summary>
    /// Reads mServerList[mCurSelectServerID] directly, so the selected ID must be a key there. Init
    /// and the merge of fetched ranges make that so.
    /// </summary>
    private void RefreshSelectedServerItem() {
        if (mCurrentSelectTran != null) {
            mCurrentSelectTran.gameObject.SetActive(true);
            mCurrentSelectTran.FindChild("ServerName").GetComponent<QMUILabelExtend>().SetText(LocalizedText2
                .GetTextByIdColoredFormat(200360, ColorTag.Tone1, new object[] { mServerList[mCurSelectServerID].ShowId(), mServerList[mCurSelectServerID].ServerName() }));
            UISprite statusSprite = mCurrentSelectTran.FindChild("StatusSign").GetComponent<UISprite>();
            SetServerStatusSign(statusSprite, mCurSelectServerID);
            //标记是否有死号,logingame后会返回真实的值
            if (mServerList[mCurSelectServerID].HasRole()) {
                mCurrentSelectTran.FindChild("Dead").gameObject.SetActive(true);
            } else {
                mCurrentSelectTran.FindChild("Dead").gameObject.SetActive(false);
            }
            // Also pushes the chosen server's connection details into GameContext.
            ResetAllServerDetail();
        }
    }

    /// <summary>
    /// An unknown or null entry leaves the sprite unchanged.
    /// </summary>
    private void SetServerStatusSign(UISprite sign_sprite, int server_id) {
        if (mServerList.ContainsKey(server_id)
            && mServerList[server_id] != null) {
            SetServerStatusSign(sign_sprite, mServerList[server_id].ConnectionState());
        }
    }

    /// <summary>
    /// 设置服务器的标记
    /// </summary>
    public static void SetServerStatusSign(UISprite sign_sprite, Stage server_status) {
        // Active, Ready and any unlisted stage all get NullSprite. Only Loading, Idle and Done set
        // a mark.
        if (sign_sprite != null) {
            switch (server_status) {
                case Stage.Loading:
                    sign_sprite.spriteName = "biaoqian2";
                    break;
                case Stage.Active:
                    sign_sprite.spriteName = "NullSprite";
                    break;
                case Stage.Idle:
                    sign_sprite.spriteName = "biaoqian3";
                    break;
                case Stage.Ready:
                    sign_sprite.spriteName = "NullSprite";
                    break;
                case Stage.Done:
                    sign_sprite.spriteName = "biaoqian1";
                    break;
                default:
                    sign_sprite.spriteName = "NullSprite";
                    break;
            }
         }
    }

    private void ResetAllServerDetail() {
        if (mServerList.ContainsKey(mCurSelectServerID)) {
            ServerInfo currentGSI = mServerList[mCurSelectServerID];
            GameContext.GetInstance().SetHasRole(currentGSI.HasRole());
            // World ID is stored as uint.
            GameContext.GetInstance().SetWorldId((uint)currentGSI.WorldId());
            GameContext.GetInstance().SetRoleServerIp(currentGSI.RoleServerIp());
            GameContext.GetInstance().SetRoleServerPort(currentGSI.RoleServerPort());
            GameContext.GetInstance().SetZoneServerIp(currentGSI.ZoneServerIp());
            GameContext.GetInstance().SetZoneServerPort(currentGSI.ZoneServerPort());
            GameContext.GetInstance().SetZoneServerId(currentGSI.ZoneServerId());
            GameContext.GetInstance().SetChatServerIp(currentGSI.ChatServerIp());
            GameContext.GetInstance().SetChatServerPort(currentGSI.ChatServerPort());
            // The stored name uses ColorTag.Tone0, while the selection box uses Tone1 with the
            // same text id.
            GameContext.GetInstance().SetServerName(LocalizedText2.GetTextByIdColoredFormat(200360, ColorTag.Tone0, new object[] { currentGSI.ShowId(), currentGSI.ServerName() }));
        }
    }
    #endregion
    #region tag和serverItem定位的比较方法
    /// <summary>
    /// Returns 1 when left has the lower ShowId, so List.Sort puts the higher ShowId first.
    /// </summary>
    private int CompareShowServer(ServerInfo left, ServerInfo right) {
        if (left.ShowId() < right.ShowId()) {
            return 1;
        } else if (left.ShowId() > right.ShowId()) {
            return -1;
        } else {
            return 0;
        }
    }

    /// <summary>
    /// Higher y sorts first. A null object compares equal to anything.
    /// </summary>
    private int CompareTagObj(GameObject left, GameObject right) {
        if (left != null && right != null) {
            if (left.transform.localPosition.y > right.transform.localPosition.y) {
                return -1;
            } else if (left.transform.localPosition.y < right.transform.localPosition.y) {
                return 1;
            } else {
                return 0;
            }
        } else {
            return 0;
        }

    }

    private int CompareItemObj(GameObject left, GameObject right) {
        if (left != null && right != null) {
            if ((int)left.transform.localPosition.y > (int)right.transform.localPosition.y) {
                return -1;
            } else if ((int)left.transform.localPosition.y < (int)right.transform.localPosition.y) {
                return 1;
            } else {
                if ((int)left.transform.localPosition.x < (int)right.transform.localPosition.x) {//按顺序排左到右
                    return -1;
                } else if ((int)left.transform.localPosition.x > (int)right.transform.localPosition.x) {
                    return 1;
                } else {
                    return 0;
                }
            }
        } else {
            return 0;
        }

    }
    #endregion
}
