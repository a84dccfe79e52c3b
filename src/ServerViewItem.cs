/*
 * Fills one row of a server list. It shows the server's ID and name, colors the background from
 * the connection state, shows a marker when the server HasRole, and picks the selected or
 * unselected mark sprite by asking the owning GameServerListPanel. A click selects the server
 * through that panel, except in state 3, which shows the server's description in a message box
 * instead.
 */
using UnityEngine;
using System.Reflection;
using Display;

[Obfuscation(Exclude = true)]
public class ServerViewItem : MonoBehaviour
{
    private Transform mTran;
    private ServerInfo mGameServerInfo;
    private GameServerListPanel mViewManager;

    private void Awake()
    {
        InitSelf();
    }

    private void InitSelf()
    {
        // Caches the transform once; Init calls this too, so it works even if Init runs before
        // Awake.
        if (mTran == null)
        {
            mTran = this.transform;
        }
    }

    public void Init(ServerInfo gsi, GameServerListPanel viewManager)
    {
        InitSelf();
        mGameServerInfo = gsi;
        mViewManager = viewManager;
        Init();
    }

    private void Init()
    {
        //名称
        mTran.FindChild("NAME").GetComponent<QMUILabelExtend>().SetText(LocalizedText2.GetTextByIdColoredFormat(200360, ColorTag.Tone1, new object[] { mGameServerInfo.ShowId(), mGameServerInfo.ServerName() }));
        //背景色块
        UISprite lBackground = mTran.FindChild("BG").GetComponent<UISprite>();
        GameServerListPanel.SetServerStatusSign(lBackground, mGameServerInfo.ConnectionState());
        //推荐
        if (mGameServerInfo.HasRole())
        {
            mTran.FindChild("RECOMMEND").gameObject.SetActive(true);
        }
        else
        {
            mTran.FindChild("RECOMMEND").gameObject.SetActive(false);
        }
        //选中标记
        if (mViewManager.IsSelect(mGameServerInfo))
        {
            mTran.FindChild("mark").GetComponent<UISprite>().spriteName = "ES_select";
        }
        else
        {
            mTran.FindChild("mark").GetComponent<UISprite>().spriteName = "ES_select2";
        }
    }

    void OnClick()
    {
        if (mGameServerInfo.ServerState != 3)
        {
            mViewManager.OnViewItemClick(mGameServerInfo);
        }
        else
        {
            MessageBox.ShowMessage(mGameServerInfo.Description, null);
        }
    }

    public void OnViewItemClick(ServerInfo gsi)
    {
        // Re-checks this row's own server against the panel's selection, so each row can update
        // its mark after any row is clicked.
        if (mViewManager.IsSelect(mGameServerInfo))
        {
            mTran.FindChild("mark").GetComponent<UISprite>().spriteName = "ES_select";
        }
        else
        {
            mTran.FindChild("mark").GetComponent<UISprite>().spriteName = "ES_select2";
        }
    }
}
