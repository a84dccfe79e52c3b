/*
 * Shows the rewards of one PVE run as a single row: a title carrying the run number, gold and
 * team-experience totals, and up to 3 item slots (6 on trial levels). Init must be called first.
 * It stores the reward and resets the totals, then InitRewardList adds coin and exp drops into the
 * totals and merges the other drops into slot entries before filling the slots. After that, the
 * private Init writes the labels. PlayEffect later scales the filled slots in one after another
 * and returns how long that takes.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Display;
using UnityEngine;

[global::System.Reflection.ObfuscationAttribute(Exclude = true)]
public class MopUpEndItem : MonoBehaviour
{
    private Transform mTran;
    private GameProtocol.PveReward mPveReward;
    private int mIndex;

    private List<GameObject> mRewardObjList;
    /// <summary>
    /// Drops other than coin and exp, with one entry per type and id pair; null when the reward
    /// carries no drop list.
    /// </summary>
    private List<GameProtocol.SingleDropInfo> mDropList;
    private int mGold;
    private int mTeamExp;

    private Transform mItemList;

    private bool misTrialLevel = false;
    /// <summary>
    /// Number of Item1..ItemN children that are filled and animated; Init resets it on every call,
    /// so a reused row takes the count of its latest reward.
    /// </summary>
    private int MAX_ITEM_COUNT = 3;

    private void Awake()
    {
        mTran = this.transform;
        mItemList = mTran.FindChild("ItemList");
    }

    private void OnDisable()
    {
        this.StopAllCoroutines();
    }

    /// <summary>
    /// The order matters: InitRewardList must run before the private Init, because the gold and exp
    /// labels read the totals that InitRewardList adds up.
    /// </summary>
    public void Init(int index, GameProtocol.PveReward pveReward, bool isTrialLevel)
    {
        misTrialLevel = isTrialLevel;
        if (misTrialLevel)
        {
            MAX_ITEM_COUNT = 6;
        }
        else
        {
            MAX_ITEM_COUNT = 3;
        }
        mIndex = index;
        mPveReward = pveReward;
        mGold = 0;
        mTeamExp = 0;
        InitRewardList();
        Init();
    }

    /// <summary>
    /// Returns 0.5 seconds per active child of ItemList, matching the wait StartPlay makes after
    /// each shown slot; two filled slots give 1.0. The duration is still returned when the row is
    /// inactive and no animation starts.
    /// </summary>
    public float PlayEffect()
    {
        if (this.gameObject.activeInHierarchy)
        {
            this.StartCoroutine(StartPlay());
        }

        int count = 0;
        for (int i = 0; i < mItemList.childCount; i++)
        {
            if (mItemList.GetChild(i).gameObject.activeSelf)
            {
                count++;
            }
        }
        return count*0.5f;
    }

    /// <summary>
    /// Plays each visible slot's TweenScale from its reset state, 0.5 seconds apart; the slots were
    /// set to scale zero by FillRewardList, so they stay unseen until their turn.
    /// </summary>
    private IEnumerator StartPlay()
    {
        for (int i = 0; i < MAX_ITEM_COUNT; i++)
        {
            Transform item = mItemList.FindChild("Item" + (i + 1).ToString());
            if (item.gameObject.activeSelf)
            {
                TweenScale ts = item.GetComponent<TweenScale>();
                ts.Reset();
                ts.Play(true);
                yield return new WaitForSeconds(0.5f);
            }
        }
    }

    private void Init()
    {
        Transform title = mTran.FindChild("Title");
        // The title joins three localized pieces, with the 1-based run number in a different
        // colour in the middle; index 0 shows as 1.
        LocalizedText2 mAlert = new LocalizedText2(15395, ColorTag.DefaultNoticeText);
        mAlert += new LocalizedText2((mIndex + 1).ToString(), ColorTag.Tone23);
        mAlert += new LocalizedText2(15221, ColorTag.DefaultNoticeText);
        title.FindChild("Alert").GetComponent<QMUILabelExtend>().SetText(mAlert);
        mTran.FindChild("Gold/Amount").GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(mGold.ToString()));
        // On trial levels the Exp label is not written, even though exp drops are still added to
        // mTeamExp.
        if (!misTrialLevel)
        {
            mTran.FindChild("Exp/Amount").GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(mTeamExp.ToString()));
        }
    }

    private void InitRewardList()
    {
        // If stDropList exists but its list is null, mDropList stays null and the whole ItemList
        // is hidden below; if stDropList is null, the same happens.
        mDropList = (mPveReward.stDropList != null) ? mPveReward.stDropList.stSingleDropInfo : null;
        if ((mPveReward.stDropList != null) && (mPveReward.stDropList.stSingleDropInfo != null))
        {
            mDropList = new List<GameProtocol.SingleDropInfo>();
            for (int i = 0; i < mPveReward.stDropList.stSingleDropInfo.Count; ++i)
            {
                GameProtocol.SingleDropInfo dropInfo = mPveReward.stDropList.stSingleDropInfo[i];
                ECONOMY_RESOURCE_TYPE dropType = ConfigTypeConverter.ConvertResourceType(dropInfo.iDropType);
                // Coin and exp never take a slot; drops of 100 and 50 coin give a gold label of
                // 150 and add nothing to mDropList.
                if (dropType == ECONOMY_RESOURCE_TYPE.ECONOMY_RESOURCE_TYPE_COIN)
                {
                    mGold += dropInfo.iDropAmt;
                    continue;
                }
                else if (dropType == ECONOMY_RESOURCE_TYPE.ECONOMY_RESOURCE_TYPE_EXP)
                {
                    mTeamExp += dropInfo.iDropAmt;
                    continue;
                }
                else
                {
                    bool mNeedAdd = true;
                    // Each repeated type and id is folded into the entry kept first. That entry
                    // is a copy owned by this row, so its iDropAmt is increased in place; two
                    // drops of 5 and 3 of the same item show as one slot of 8.
                    foreach (GameProtocol.SingleDropInfo item in mDropList)
                    {
                        if (item.iDropType == dropInfo.iDropType && item.iDropID == dropInfo.iDropID)
                        {
                            item.iDropAmt += dropInfo.iDropAmt;
                            mNeedAdd = false;
                            continue;
                        }
                    }
                    if (mNeedAdd)
                    {
                        mDropList.Add(new GameProtocol.SingleDropInfo
                        {
                            iDropType = dropInfo.iDropType,
                            iDropID = dropInfo.iDropID,
                            iDropAmt = dropInfo.iDropAmt
                        });
                    }
                }
            }
        }

        // A reward made only of coin and exp leaves an empty, non-null list, so ItemList is shown
        // with every slot hidden.
        if (mDropList != null)
        {
            mItemList.gameObject.SetActive(true);
            if (misTrialLevel)
            {
                SetDropListHight(mDropList);
            }
            FillRewardList();
        }
        else
        {
            mItemList.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Used only on trial levels: more than 3 drops need the second row of slots, so the background
    /// grows from 126 to 224 high and the gold label moves down.
    /// </summary>
    void SetDropListHight(List<GameProtocol.SingleDropInfo> tDropList)
    {
        if (tDropList.Count>3)
        {
            mTran.FindChild("Gold").localPosition = new Vector3(30, -134, -10);
            mTran.FindChild("BGButton").localPosition = new Vector3(-14, -34, -10);
            mTran.FindChild("BGButton").localScale = new Vector3(490, 224, 1);
        }
        else
        {
            mTran.FindChild("Gold").localPosition = new Vector3(30, -40, -10);
            mTran.FindChild("BGButton").localPosition = new Vector3(-14, 15, -10);
            mTran.FindChild("BGButton").localScale = new Vector3(490, 126, 1);
        }
    }

    private void FillRewardList()
    {
        // Drops past MAX_ITEM_COUNT are not shown; with 5 merged drops on a normal level, only the
        // first 3 appear.
        for (int i = 0; i < MAX_ITEM_COUNT; i++)
        {
            Transform item = mItemList.FindChild("Item" + (i + 1).ToString());
            if (i < mDropList.Count)
            {
                item.gameObject.SetActive(true);
                // The tween is disabled and the scale is zeroed, so the slot is active but
                // invisible until StartPlay resets and plays it.
                item.GetComponent<TweenScale>().enabled = false;
                item.transform.localScale = Vector3.zero;
                SetItem(item, mDropList[i]);
            }
            else
            {
                item.gameObject.SetActive(false);
            }
        }
    }

    private void SetItem(Transform tran, GameProtocol.SingleDropInfo dropInfo)
    {
        // The raw drop type is converted once and used both for the icon and for the name label.
        ECONOMY_RESOURCE_TYPE dropType = ConfigTypeConverter.ConvertResourceType(dropInfo.iDropType);
        tran.FindChild("ItemIcon").GetComponent<QuaAndIconAttach>().Init(dropType, dropInfo.iDropID, QuaAndIconAttach.CheckType.NOT_NEED_CHECK);
        QMUILabelExtend mName = tran.FindChild("Text").GetComponent<QMUILabelExtend>();

        tran.FindChild("Background").gameObject.SetActive(true);
        tran.FindChild("Amount").GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(dropInfo.iDropAmt.ToString()));
        // The background is refitted only after the amount text is set, so it sizes to the new
        // label.
        tran.FindChild("Background").GetComponent<BackFitLabel>().OnReSetBackScaleByLabel();
        GameUtility.SetResourceLabel(mName, dropType, dropInfo.iDropID);
    }

}
