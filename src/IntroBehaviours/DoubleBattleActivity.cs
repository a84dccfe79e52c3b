/*
 * Tracks a double-reward activity per player and decides whether it still counts as first opened.
 * The constructor maps the activity id to a battle type, then picks the matching red point notice
 * and a PlayerPrefs key built from the player id. It stores in PlayerPrefs the batch last seen and
 * a timestamp. The hidden GetBatchId compares that timestamp with the end time, and the hidden
 * GetActivityType writes the end time into it and refreshes the red point, so calling it clears
 * the first-open state for the current run.
 */
using GameProtocol;
using UnityEngine;
using GameConfig;
using Activities;
using App.Smithy;
using Battle2;
using Display;
using Strings;

namespace IntroBehaviours
{
    //manage DOUBLE ACT data
    public class DoubleBattleActivity : ActivityEntry
    {
        public RedPointManager.NoticeType Notice;

        /// <summary>
        /// Stays None, and Notice and PrefKey keep their initial values, when the activity id maps
        /// to no listed type.
        /// </summary>
        public DoubleBattleType BattleType = DoubleBattleType.None;

        //mark where store prefs record of this ACT
        public string PrefKey = string.Empty;

        public DoubleBattleActivity(ACTIVITY_DATA data)
            : base(data)
        {
            BattleType = ConfigTypeConverter.ConvertActivityDoubleType(data.iActId);
            switch (BattleType)
            {
                case DoubleBattleType.Double_Altars:
                    {
                        Notice = RedPointManager.NoticeType.DOUBLE_ALTARS;
                        // Prefixing the player id gives each account on the device its own record.
                        PrefKey = GameContext.GetInstance().GetPlayerData().GetPlayerId().ToString() + EncodedStringCache.GetDoubleAltarsKey();
                    }
                    break;
                case DoubleBattleType.Double_GnomeGold:
                    {
                        Notice = RedPointManager.NoticeType.DOUBLE_GNOME_GOLD;
                        PrefKey = GameContext.GetInstance().GetPlayerData().GetPlayerId().ToString() + EncodedStringCache.GetDoubleGnomeGoldKey();
                    }
                    break;
                case DoubleBattleType.Double_BigDragon:
                    {
                        Notice = RedPointManager.NoticeType.DOUBLE_BIG_DRAGON;
                        PrefKey = GameContext.GetInstance().GetPlayerData().GetPlayerId().ToString() + EncodedStringCache.GetDoubleBigDragonKey();
                    }
                    break;
                case DoubleBattleType.Double_CopyProbabilityReward:
                    {
                        Notice = RedPointManager.NoticeType.DOUBLE_COPY_PROBABITLITY;
                        PrefKey = GameContext.GetInstance().GetPlayerData().GetPlayerId().ToString() + EncodedStringCache.GetDoubleCopyProbabilityKey();
                    }
                    break;
                case DoubleBattleType.Double_HeroChip:
                    {
                        Notice = RedPointManager.NoticeType.DOUBLE_HERO_CHIP;
                        PrefKey = GameContext.GetInstance().GetPlayerData().GetPlayerId().ToString() + EncodedStringCache.GetDoubleHeroChipKey();
                    }
                    break;
                case DoubleBattleType.Double_HeroChipProbability:
                    {
                        Notice = RedPointManager.NoticeType.DOUBLE_HERO_CHIP_PROBABITLTY;
                        PrefKey = GameContext.GetInstance().GetPlayerData().GetPlayerId().ToString() + EncodedStringCache.GetDoubleHeroChipProbabilityKey();
                    }
                    break;
                case DoubleBattleType.Double_CopyMaterial:
                    {
                        Notice = RedPointManager.NoticeType.DOUBLE_COPY_MATERIAL;
                        PrefKey = GameContext.GetInstance().GetPlayerData().GetPlayerId().ToString() + EncodedStringCache.GetDoubleCopyMaterialKey();
                    }
                    break;
                default:
                    break;
            }
            // The batch key, PrefKey plus a suffix, holds the last batch id seen; PrefKey alone
            // holds a server timestamp that the hidden GetBatchId compares with the end time.
            if (!PlayerPrefs.HasKey(PrefKey + EncodedStringCache.GetBatchKeySuffix()))
            {
                PlayerPrefs.SetInt(PrefKey + EncodedStringCache.GetBatchKeySuffix(), data.iBatchid);
                // On the first sight of any batch, the timestamp is set to now only if none
                // exists, so an earlier stored value is kept.
                if (!PlayerPrefs.HasKey(PrefKey))
                {
                    PlayerPrefs.SetInt(PrefKey, GameUtility.GetServerTimestamp());
                }
            }
            else
            {
                int activityBatchId = PlayerPrefs.GetInt(PrefKey + EncodedStringCache.GetBatchKeySuffix());
                // A new batch resets the timestamp to now, which makes the activity count as first
                // opened again while now is before its end time; the same batch leaves both keys
                // untouched.
                if (activityBatchId != data.iBatchid)
                {
                    PlayerPrefs.SetInt(PrefKey + EncodedStringCache.GetBatchKeySuffix(), data.iBatchid);
                    PlayerPrefs.SetInt(PrefKey, GameUtility.GetServerTimestamp());
                }
            }
        }

        //this function return is double act is first open activity
        public new bool GetBatchId()
        {
            // PlayerPrefs.GetInt returns 0 for a missing key, which is below any positive end
            // time. Example: an end time of 1000 with a stored 900 gives true; after the hidden
            // GetActivityType stores 1000, the strict comparison gives false.
            int lastCloseTimeStamp = PlayerPrefs.GetInt(PrefKey);
            if (lastCloseTimeStamp < GetEndTime())
            {
                return true;
            }
            return false;
        }

        public new void GetActivityType()
        {
            // Writing the end time itself makes the strict check in the hidden GetBatchId fail
            // until a new batch resets the timestamp.
            PlayerPrefs.SetInt(PrefKey, GetEndTime());
            // Types outside the switch refresh the UNKNOW notice.
            RedPointManager.NoticeType noticeType = RedPointManager.NoticeType.UNKNOW;
            switch (BattleType)
            {
                case DoubleBattleType.Double_Altars:
                    noticeType = RedPointManager.NoticeType.DOUBLE_ALTARS;
                    break;
                case DoubleBattleType.Double_GnomeGold:
                    noticeType = RedPointManager.NoticeType.DOUBLE_GNOME_GOLD;
                    break;
                case DoubleBattleType.Double_BigDragon:
                    noticeType = RedPointManager.NoticeType.DOUBLE_BIG_DRAGON;
                    break;
                case DoubleBattleType.Double_CopyProbabilityReward:
                    noticeType = RedPointManager.NoticeType.DOUBLE_COPY_PROBABITLITY;
                    break;
                case DoubleBattleType.Double_HeroChip:
                    noticeType = RedPointManager.NoticeType.DOUBLE_HERO_CHIP;
                    break;
                case DoubleBattleType.Double_HeroChipProbability:
                    noticeType = RedPointManager.NoticeType.DOUBLE_HERO_CHIP_PROBABITLTY;
                    break;
                case DoubleBattleType.Double_CopyMaterial:
                    noticeType = RedPointManager.NoticeType.DOUBLE_COPY_MATERIAL;
                    break;
                default:
                    break;
            }
            RedPointManager.RefreshNotice(noticeType);
        }
    }
}
