/*
 * One row in the recommended-player list. The public Init stores the id, reads that player's data
 * from PlayerSimpleInfoCache, sets the add button's applied or available look from BuddyManager,
 * and then the private Init fills the labels, icon and online status. The row is filled only after
 * the panel has counted the loads for its batch, so the cached data is expected to be present.
 * Clicking add sends a friend apply and switches the button to the applied look straight away.
 */
using UnityEngine;

using App.Smithy;
using Battle2;
using Traps;
using Display;
using ProgressRequests;
using Strings;
using PlayerData = Battle2.PlayerData;

[System.Reflection.Obfuscation(Exclude = true)]
public class CommendPlayerItem : MonoBehaviour
{
    public CommendPlayerItem()
    { }
    private void Awake()
    {
        mTran = transform;

        Transform label = mTran.FindChild(EncodedStringCache.GetString1621());
        label.GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(13464, ColorTag.Tone1));

        UIEventListener.Get(mTran.FindChild(EncodedStringCache.GetString1622()).gameObject).onClick = OnAddBtnClick;
    }

    private void OnEnable()
    { }

    private void OnDisable()
    { }

    /// <summary>
    /// There are two button states. Applied uses one sprite, no label outline, and a disabled
    /// collider so the button ignores clicks. Available uses the other sprite, an outlined label
    /// and an enabled collider.
    /// </summary>
    public void Init(int playerId)
    {
        mPlayerId = playerId;
        mPlayerSimpleInfo = PlayerSimpleInfoCache.Instance().Get(mPlayerId);

        if (BuddyManager.Instance.HasSentApply(mPlayerId))
        {
            mTran.FindChild(EncodedStringCache.GetString1623()).GetComponent<UISprite>().spriteName = EncodedStringCache.GetString725();
            mTran.FindChild(EncodedStringCache.GetString1621()).GetComponent<QMUILabelExtend>().effectStyle = UILabel.Effect.None;
            mTran.FindChild(EncodedStringCache.GetString1622()).GetComponent<BoxCollider>().enabled = false;
        }
        else
        {
            mTran.FindChild(EncodedStringCache.GetString1623()).GetComponent<UISprite>().spriteName = EncodedStringCache.GetString724();
            mTran.FindChild(EncodedStringCache.GetString1621()).GetComponent<QMUILabelExtend>().effectStyle = UILabel.Effect.Outline;
            mTran.FindChild(EncodedStringCache.GetString1622()).GetComponent<BoxCollider>().enabled = true;
        }

        Init();
    }

    private void Init()
    {
        mTran.FindChild(EncodedStringCache.GetString793()).GetComponent<QMUILabelExtend>().SetText(mPlayerSimpleInfo.FightValue.ToString());

        ColorTag color = TalentDisplay.GetTalentColorType(mPlayerSimpleInfo.Honor);
        mTran.FindChild(EncodedStringCache.GetString794()).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(mPlayerSimpleInfo.Guild, color));
        mTran.FindChild(EncodedStringCache.GetString1283()).GetComponent<UISpriteNumberGroup>().Text = mPlayerSimpleInfo.Energy.ToString();
        mTran.FindChild(EncodedStringCache.GetString1612()).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(EncodedStringCache.GetString447() + mPlayerSimpleInfo.Stamina.ToString()));

        QMUITextureLoader icon = mTran.FindChild(EncodedStringCache.GetString1075()).GetComponent<QMUITextureLoader>();
        string iconName = QMConfigCenter.Instance.ProfileIconMgr.GetIconName(mPlayerSimpleInfo.Diamond);
        icon.StartLoad(ResourceType.TextureDetail, iconName, ResourceType.TextureDetail, EncodedStringCache.GetString820());
        mTran.FindChild(EncodedStringCache.GetString1074()).GetComponent<HeadIconBgHandler>().Show(mPlayerSimpleInfo.Stamina);

        string guildName = mPlayerSimpleInfo.Signature;
        // The signature is wrapped in the two cached affix strings only when it is not blank; a
        // blank signature is shown unchanged.
        if (!string.IsNullOrEmpty(guildName.Trim()))
        {
            guildName = EncodedStringCache.GetString714() + guildName + EncodedStringCache.GetString715();
        }
        mTran.FindChild(EncodedStringCache.GetString808()).GetComponent<QMUILabelExtend>().SetText(guildName);

        mTran.FindChild(EncodedStringCache.GetString1624()).GetComponent<QMUILabelExtend>().SetText(LocalizedText2.GetTextById(17402));

        // Online players get a coloured online label. Offline players get a coloured elapsed time
        // since LastLogoutTime, picking the largest fitting unit. For example, 5400 s is under a
        // day and gives h = floor(1.5) = 1, so it shows 1 plus the hour unit. 90 s gives h = 0 and
        // m = 1, and since m is not over 1 it shows the fixed cached prefix plus the minute unit.
        string onlineStr = null;
        if (mPlayerSimpleInfo.IsOnline)
        {
            onlineStr = LocalizedText2.GetTextByIdColored(17315, ColorTag.Tone23);
        }
        else
        {
            string unit = string.Empty;
            int intervalSecond = GameUtility.GetServerTimestamp() - mPlayerSimpleInfo.LastLogoutTime;
            float day = intervalSecond * 1.0f / 3600.0f / 24.0f;
            if (day < 1.0f)
            {
                int h = Mathf.FloorToInt((intervalSecond * 1.0f / 3600.0f % 24.0f));
                if (h == 0)
                {
                    int m = Mathf.FloorToInt((intervalSecond * 1.0f / 60.0f % 60.0f));
                    if (m > 1)
                        unit = m.ToString() + LocalizedText2.GetTextById(15231);
                    else
                        unit = EncodedStringCache.GetString567() + LocalizedText2.GetTextById(15231);
                }
                else
                {
                    unit = h.ToString() + LocalizedText2.GetTextById(15230);
                }
            }
            else
            {
                // Days are rounded up: 100000 s is about 1.16 days and shows as 2.
                int d = Mathf.CeilToInt(intervalSecond * 1.0f / 3600.0f / 24.0f);
                unit = d.ToString() + LocalizedText2.GetTextById(15234);
            }
            onlineStr = LocalizedText2.GetTextById(200040) + LocalizedText2.ApplyColor(EncodedStringCache.GetString226() + unit, ColorTag.Tone33);
        }
        mTran.FindChild(EncodedStringCache.GetString1625()).GetComponent<QMUILabelExtend>().SetText(onlineStr);
    }

    /// <summary>
    /// An existing buddy only gets a notice. Otherwise the apply is sent and the button is disabled
    /// at once, without waiting for the server's answer.
    /// </summary>
    void OnAddBtnClick(GameObject go)
    {
        if (BuddyManager.Instance.IsBuddy(mPlayerId))
        {
            NoticeManager.Instance.PopNotice(EncodedStringCache.GetString732(), 134507, ColorTag.Tone9, NoticeStyle.DefaultParam);
            return;
        }

        ApplyAddFriendRequest.Send(mPlayerId);

        mTran.FindChild(EncodedStringCache.GetString1623()).GetComponent<UISprite>().spriteName = EncodedStringCache.GetString725();
        mTran.FindChild(EncodedStringCache.GetString1621()).GetComponent<QMUILabelExtend>().effectStyle = UILabel.Effect.None;
        mTran.FindChild(EncodedStringCache.GetString1622()).GetComponent<BoxCollider>().enabled = false;
    }

    private Transform mTran;

    private int mPlayerId;
    private PlayerData mPlayerSimpleInfo;
}
