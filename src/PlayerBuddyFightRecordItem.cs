/*
 * Displays one buddy fight record as a table row. Init keeps the record and asks the player-info
 * cache to load the opponent. The load callback fills the row only when the data is not null. The
 * row shows fight value, the Stamina value, a name coloured by Honor, the wrapped signature, a win
 * or loss sprite, the profile icon and frame, and how long ago the fight took place.
 */
using UnityEngine;

using Traps;
using Display;
using Battle2;
using App.Smithy;
using Strings;
using PlayerData = Battle2.PlayerData;

[System.Reflection.Obfuscation(Exclude = true)]
public class PlayerBuddyFightRecordItem : MonoBehaviour
{
    public PlayerBuddyFightRecordItem()
    { }
    private void Awake()
    {
        mTran = transform;
    }

    /// <summary>
    /// The record is stored before the load starts, because the callback reads its win flag and
    /// combat time.
    /// </summary>
    public void Init(BuddyFightRecord fightRecord)
    {
        mFightRecord = fightRecord;

        PlayerSimpleInfoCache.Instance().Load(mFightRecord.RoleId, GetSimpleInfoOver);
    }

    /// <summary>
    /// A null result leaves the row as it was. A row reused by the table keeps its previous
    /// contents until a load succeeds.
    /// </summary>
    private void GetSimpleInfoOver(PlayerData psi) 
    {
        mPlayerSimpleInfo = psi;

        if (mPlayerSimpleInfo != null)
        {
            Init();
        }
    }

    /// <summary>
    /// Called only with non-null player data, from GetSimpleInfoOver.
    /// </summary>
    private void Init()
    {
        mTran.FindChild(EncodedStringCache.GetString793()).GetComponent<QMUILabelExtend>().SetText(mPlayerSimpleInfo.FightValue.ToString());
        mTran.FindChild(EncodedStringCache.GetString1612()).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(EncodedStringCache.GetString447() + mPlayerSimpleInfo.Stamina.ToString()));
        ColorTag color = TalentDisplay.GetTalentColorType(mPlayerSimpleInfo.Honor);
        mTran.FindChild(EncodedStringCache.GetString794()).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(mPlayerSimpleInfo.Guild, color));

        string guildName = mPlayerSimpleInfo.Signature;
        // A blank or whitespace-only signature is shown as it is, without the wrapping strings.
        if (!string.IsNullOrEmpty(guildName.Trim()))
        {
            guildName = EncodedStringCache.GetString714() + guildName + EncodedStringCache.GetString715();
        }
        mTran.FindChild(EncodedStringCache.GetString808()).GetComponent<QMUILabelExtend>().SetText(guildName);

        // The same sprite child shows either the win sprite or the loss sprite, chosen by the
        // record's Won flag.
        if (mFightRecord.Won)
        {
            mTran.FindChild(EncodedStringCache.GetString1073()).GetComponent<UISprite>().spriteName = EncodedStringCache.GetString1081();
        }
        else
        {
            mTran.FindChild(EncodedStringCache.GetString1073()).GetComponent<UISprite>().spriteName = EncodedStringCache.GetString1082();
        }

        QMUITextureLoader icon = mTran.FindChild(EncodedStringCache.GetString1075()).GetComponent<QMUITextureLoader>();
        string iconName = QMConfigCenter.Instance.ProfileIconMgr.GetIconName(mPlayerSimpleInfo.Diamond);
        // The frame comes from the Stamina value, and the icon name comes from the Diamond value.
        mTran.FindChild(EncodedStringCache.GetString1074()).GetComponent<HeadIconBgHandler>().Show(mPlayerSimpleInfo.Stamina);
        icon.StartLoad(ResourceType.TextureDetail, iconName, ResourceType.TextureDetail, EncodedStringCache.GetString820());

        ShowOccurTime(mFightRecord.CombatTime);
    }

    /// <summary>
    /// Shows how long ago a fight happened, using the largest unit that fits and integer division.
    /// Months count as 30 days and years as 365 days. Example: 90000 seconds is one day.
    /// </summary>
    protected void ShowOccurTime(int occurTime)
    {
        QMUILabelExtend occurTimeLabel = mTran.FindChild(EncodedStringCache.GetString1626()).GetComponent<QMUILabelExtend>();
        // Only the null label is guarded. If the child is missing, FindChild returns null and the
        // code fails before this check.
        if (occurTimeLabel != null)
        {
            // If the combat time is later than server time, the interval is negative and takes the
            // under-a-minute branch.
            int interval = GameUtility.GetServerTimestamp() - occurTime;

            string str = string.Empty;

            if (interval < 3600)
            {
                // Example: 3599 seconds gives 59 minutes.
                if (interval < 60)
                    str = LocalizedText2.GetTextById(202082);
                else
                    str = (interval / 60).ToString() + LocalizedText2.GetTextById(202083);
            }
            else if (interval < 86400)
            {
                str = (interval / 3600).ToString() + LocalizedText2.GetTextById(202084);
            }
            else if (interval < 604800)
            {
                str = (interval / 86400).ToString() + LocalizedText2.GetTextById(202085);
            }
            else if (interval < 2592000)
            {
                // Example: 14 days, or 1209600 seconds, gives 2 weeks.
                str = (interval / 604800).ToString() + LocalizedText2.GetTextById(202086);
            }
            else if (interval < 31536000)
            {
                // Example: 40 days, or 3456000 seconds, gives 1 month.
                str = (interval / 2592000).ToString() + LocalizedText2.GetTextById(202087);
            }
            else
            {
                str = (interval / 31536000).ToString() + LocalizedText2.GetTextById(202088);
            }

            occurTimeLabel.SetText(new LocalizedText2(str, ColorTag.Tone20));
        }
    }

    private Transform mTran;

    private BuddyFightRecord mFightRecord;

    private PlayerData mPlayerSimpleInfo;

}
