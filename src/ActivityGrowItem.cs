/*
 * Shows one row of the growth-plan reward list and lets the player claim it. InitGrowPlanItem must
 * run before any click: it finds the child button states, snapshots the local player's level and
 * claimed-level list, fills the level, count and icon, and shows exactly one of the three states
 * mCan, mCanNot or mHave. A click on mCan goes to GetGrowPlanItemReward, which reads
 * my_self_player as set during init.
 */
using Display;
using UnityEngine;
using System.Collections.Generic;
using GameConfig;
using ZoneRequests;
using Activities;
using App.Smithy;
using Battle2;
using Traps;
using PlayerData = Traps.PlayerData;
using static Strings.EncodedStringCache;

[System.Reflection.Obfuscation(Exclude = true)]
public class ActivityGrowItem : MonoBehaviour
{
    Transform mBtn;
    Transform mTotalIcon;
    PlayerData my_self_player;

    Transform mCan;
    Transform mCanNot;
    Transform mHave;

    /// <summary>
    /// Player level read once during InitGrowPlanItem; the row does not refresh on its own if the
    /// level changes later.
    /// </summary>
    int mPlayerLevel;
    //每一个item自己对应的等级
    int ItemSelfLevel;

    //已经领取的成长计划奖励
    List<int> mHaveGetGrowRewardList = new List<int>();

    /// <summary>
    /// Runs on every InitGrowPlanItem, so mCan's click handler is reassigned each time rather than
    /// added again.
    /// </summary>
    void StartLoadResource()
    {
        mBtn = this.transform.Find(CONTINUE_BTN);
        mCan = mBtn.Find(CONTINUE_CAN);
        mCanNot = mBtn.Find(CONTINUE_CAN_NOT);
        mHave = mBtn.Find(CONTINUE_HAVE);

        UIEventListener.Get(mCan.gameObject).onClick = GetGrowPlanItemReward;
    }

	public void InitGrowPlanItem(int item_level, int number, string text_icon)
    {
        StartLoadResource();
        my_self_player = GameContext.GetPlayerMgr().GetMyPlayerInfo();
        mHaveGetGrowRewardList = my_self_player.GetHaveGetGrowRewardList();
        mPlayerLevel = my_self_player.GetLevel();
        ItemSelfLevel = item_level;
        //级数
        transform.Find(NAME).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(25008, ColorTag.Tone0, new object[] { ItemSelfLevel.ToString() }));
        //钻石数量
        transform.FindChild(NUMBER).GetComponent<QMUILabelExtend>().SetText(number.ToString());
        //icon
        transform.FindChild(TEXTURE).GetComponent<QMUITextureLoader>().StartLoad(ResourceType.TextureLow, text_icon, new Vector3(0.8f, 0.8f, 1));

        // The first part of the "current/required" label: it shows the required level in Tone22
        // once reached, else the player's level in Tone32. For example, level 30 on a level-40 row
        // gives "30/40", and level 45 gives "40/40".
        LocalizedText2 LevelLKV = null;
        //月卡购买
        if (my_self_player.IsGrowthValue())
        {
            // With the plan bought, a reached level shows mHave if this level is already in the
            // claimed list, otherwise mCan.
            if (mPlayerLevel >= item_level)
            {
                if (mHaveGetGrowRewardList.Contains(item_level))
                {
                    mCan.gameObject.SetActive(false);
                    mCanNot.gameObject.SetActive(false);
                    mHave.gameObject.SetActive(true);
                }
                else
                {
                    mCan.gameObject.SetActive(true);
                    mCanNot.gameObject.SetActive(false);
                    mHave.gameObject.SetActive(false);
                }
                LevelLKV = new LocalizedText2(item_level.ToString(), ColorTag.Tone22);
            }
            else
            {
                mCan.gameObject.SetActive(false);
                mCanNot.gameObject.SetActive(true);
                mHave.gameObject.SetActive(false);
                LevelLKV = new LocalizedText2(mPlayerLevel.ToString(), ColorTag.Tone32);
            }
        }
        else
        {
            // Without the plan, the claimed list is not consulted, so a reached level always shows
            // mCan; its click then ends in notice 25010.
            if (mPlayerLevel >= item_level)
            {
                mCan.gameObject.SetActive(true);
                mCanNot.gameObject.SetActive(false);
                mHave.gameObject.SetActive(false);
            }
            else
            {
                mCan.gameObject.SetActive(false);
                mCanNot.gameObject.SetActive(true);
                mHave.gameObject.SetActive(false);
            }

            if (mPlayerLevel >= item_level)
            {
                LevelLKV = new LocalizedText2(item_level.ToString(), ColorTag.Tone22);
            }
            else
            {
                LevelLKV = new LocalizedText2(mPlayerLevel.ToString(), ColorTag.Tone32);
            }
        }
        //等级
        transform.Find(CURRENT).GetComponent<QMUILabelExtend>().SetText(LevelLKV.GetText() + "/" + item_level.ToString());
    }

    void GetGrowPlanItemReward(GameObject go)
    {
        // Only with the plan bought is a claim request sent, keyed by this row's level; the
        // diamond source is tagged first so the reward is attributed to the growth plan.
        if (my_self_player.IsGrowthValue())
        {
            AnalyticsManager.Instance().SetDiamondSource(ClaimKind.GROW_PLAN, string.Empty);
            GrowPlanPartRequest.Send(ItemSelfLevel);
        }
        else
        {
            LocalizedText2 LKV = new LocalizedText2(25010);
            NoticeManager.Instance.PopNotice(string.Empty, LKV.GetText(), ColorTag.Tone9, NoticeStyle.DefaultParam);
        }
    }
    
}
