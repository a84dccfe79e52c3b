/*
 * Shows the rewards of one cleared stage on the raid result screen and plays their reveal
 * animation. Init resets the gold and experience totals, folds the stage's drop list into those
 * totals plus a merged list of other drops, and fills up to three reward slots. It then writes the
 * stage number, gold and experience labels. The caller can then call PlayEffect, which scales the
 * shown slots in one after another and returns how long that takes.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.Collections;
using GameProtocol;
using GameConfig;
using System.Reflection;
using Display;

#pragma warning disable
[System.Reflection.ObfuscationAttribute(Exclude = true)]
/// <summary>
/// 远征结算界面，远征对应关卡讨伐奖励Item
/// </summary>
public class RaidEndItem : MonoBehaviour
{
    /// <summary>
    /// The number of reward slots, named ITEM1 to ITEM3. Drops beyond the third are not displayed.
    /// </summary>
    const int MAX_ITEM_COUNT = 3;

    Transform mTran;

    AnaSingleAward mJourneyRaidReward;
    /// <summary>
    /// 当前关卡索引数
    /// </summary>
    int mIndex;
    /// <summary>
    /// 装载显示奖励对象的列表
    /// </summary>
    List<GameObject> mRewardObjList;

    /// <summary>
    /// 讨伐奖励列表
    /// </summary>
    List<SingleDropInfo> mDropList;

    /// <summary>
    /// 通关得到金币
    /// </summary>
    int mGold = 0;

    /// <summary>
    /// 通关得到的英雄经验
    /// </summary>
    int mTeamExp = 0;

    /// <summary>
    /// 奖励列表
    /// </summary>
    Transform mRewardList;

    void Awake()
    {
        mTran = transform;

        mRewardList = mTran.FindChild(TableHead.RAIDS.RAIDSEND.ITEM_REWARD_LIST);
    }

    void OnDisable()
    {
        // Stops a reveal that is still running when the item is hidden.
        StopAllCoroutines();
    }

    /// <summary>
    /// 初始化Item
    /// </summary>
    public void Init(int index, AnaSingleAward pveReward)
    {
        mIndex = index;
        mJourneyRaidReward = pveReward;
        // The totals are zeroed before InitRewardList because that method adds into them. Init()
        // runs afterwards to display the totals.
        mGold = 0;
        mTeamExp = 0;
        InitRewardList();
        Init();
    }

    /// <summary>
    /// 播放动画
    /// </summary>
    public float PlayEffect()
    {
        // The reveal coroutine starts only when the object is active in the hierarchy, but the
        // duration is returned in either case.
        if (gameObject.activeInHierarchy)
        {
            StartCoroutine(StartPlay());
        }
        int total = 0;
        for (int i = 0; i < mRewardList.childCount; i++)
        {
            if (mRewardList.GetChild(i).gameObject.activeSelf)
            {
                total++;
            }
        }
        // The duration is 0.5 seconds per active child of the reward list. For example, two shown
        // slots return 1.0, which matches StartPlay's half-second wait per shown slot.
        return (float)total * 0.5f;
    }
    IEnumerator StartPlay()
    {
        for (int i = 0; i < MAX_ITEM_COUNT; i++)
        {
            Transform item = mRewardList.FindChild(TableHead.RAIDS.RAIDSEND.ITEM + (i + 1).ToString());
            if (item.gameObject.activeSelf)
            {
                TweenScale ts = item.GetComponent<TweenScale>();
                // Each shown slot's tween is reset and played forward, and the next slot waits 0.5
                // seconds, so the slots appear one at a time.
                ts.Reset();
                ts.Play(true);
                yield return new WaitForSeconds(0.5f);
            }

        }
    }

    void Init()
    {
        Transform topInfo = mTran.FindChild(TableHead.RAIDS.RAIDSEND.INFO);
        // The stage number is shown one-based, so index 0 displays as 1.
        string levIndexStr = TextFormatter.FormatParams(LocalizedText2.GetTextById(17613), new object[] { LocalizedText2.ApplyColor((mIndex + 1).ToString(), ColorTag.Tone23) });
        topInfo.FindChild(TableHead.RAIDS.RAIDSEND.INFO_STR).GetComponent<QMUILabelExtend>().SetText(levIndexStr);

        mTran.FindChild(TableHead.RAIDS.RAIDSEND.GOLD).GetComponent<QMUILabelExtend>().SetText(mGold.ToString());
        mTran.FindChild(TableHead.RAIDS.RAIDSEND.EXP).GetComponent<QMUILabelExtend>().SetText(mTeamExp.ToString());
    }

    void InitRewardList()
    {
        // The list stays null when there is no award or no drop list, which hides the whole reward
        // list below.
        mDropList = mJourneyRaidReward.stAward != null ? mJourneyRaidReward.stAward.stSingleDropInfo : null;
        if (mJourneyRaidReward.stAward != null && mJourneyRaidReward.stAward.stSingleDropInfo != null)
        {
            mDropList = new List<SingleDropInfo>();
            for (int i = 0; i < mJourneyRaidReward.stAward.stSingleDropInfo.Count; i++)
            {
                SingleDropInfo dropInfo = mJourneyRaidReward.stAward.stSingleDropInfo[i];
                // Coin and hero-experience drops go only into the totals and never take a slot.
                ECONOMY_RESOURCE_TYPE convertType = ConfigTypeConverter.ConvertResourceType(dropInfo.iDropType);
                if (convertType == ECONOMY_RESOURCE_TYPE.ECONOMY_RESOURCE_TYPE_COIN)
                {
                    mGold += dropInfo.iDropAmt;
                }
                else if (convertType == ECONOMY_RESOURCE_TYPE.ECONOMY_RESOURCE_TYPE_HEROEXP)
                {
                    mTeamExp += dropInfo.iDropAmt;
                }
                else
                {
                    bool hasReaded = true;
                    // Other drops with the same type and id are merged by adding their amount to
                    // the entry already in the list. For example, two drops of item 5 with amounts
                    // 2 and 3 end as one entry of 5.
                    foreach (SingleDropInfo readedInfo in mDropList)
                    {
                        if (readedInfo.iDropType == dropInfo.iDropType && readedInfo.iDropID == dropInfo.iDropID)
                        {
                            readedInfo.iDropAmt += dropInfo.iDropAmt;
                            hasReaded = false;
                        }
                    }
                    if (hasReaded)
                    {
                        mDropList.Add(dropInfo);
                    }
                }
            }
        }
        if (mDropList != null)
        {
            mRewardList.gameObject.SetActive(true);
            FillRewardList();
        }
        else
        {
            mRewardList.gameObject.SetActive(false);
        }
    }

    void FillRewardList()
    {
        for (int i = 0; i < MAX_ITEM_COUNT; i++)
        {
            Transform obj = mRewardList.FindChild(TableHead.RAIDS.RAIDSEND.ITEM + (i + 1).ToString());
            if (i < mDropList.Count)
            {
                obj.gameObject.SetActive(true);
                // Each shown slot starts at zero scale with its tween disabled, so it stays
                // invisible until StartPlay plays it.
                obj.GetComponent<TweenScale>().enabled = false;
                obj.transform.localScale = Vector3.zero;
                SetItem(obj, mDropList[i]);
            }
            else
            {
                obj.gameObject.SetActive(false);
            }
        }
    }

    void SetItem(Transform tran, SingleDropInfo dropInfo)
    {
        ECONOMY_RESOURCE_TYPE convertType = ConfigTypeConverter.ConvertResourceType(dropInfo.iDropType);
        // The icon and quality frame are set from the converted resource type and drop id, without
        // any extra check.
        tran.FindChild(TableHead.RAIDS.RAIDSEND.ICON_BACK).GetComponent<QuaAndIconAttach>().Init(convertType, dropInfo.iDropID, QuaAndIconAttach.CheckType.NOT_NEED_CHECK);

        QMUILabelExtend itemName = tran.FindChild(TableHead.RAIDS.RAIDSEND.NAME).GetComponent<QMUILabelExtend>();
        tran.FindChild(TableHead.RAIDS.RAIDSEND.INFO).gameObject.SetActive(true);
        tran.FindChild(TableHead.RAIDS.RAIDSEND.AMOUNT).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(dropInfo.iDropAmt.ToString()));

        // The INFO background is resized to fit the amount label after the amount text is set.
        tran.FindChild(TableHead.RAIDS.RAIDSEND.INFO).GetComponent<BackFitLabel>().OnReSetBackScaleByLabel();

        LocalizedText2 info = new LocalizedText2();
        // The name label is written only for item, equipment and RAIDS_TIEK drops. Endurance and
        // coin only assign the local text. Item and equipment names take their colour and outline
        // from the configured quality.
        switch (convertType)
        {
            case ECONOMY_RESOURCE_TYPE.ECONOMY_RESOURCE_TYPE_ENDURANCE:
                info = new LocalizedText2(15294, ColorTag.Tone27);
                break;
            case ECONOMY_RESOURCE_TYPE.ECONOMY_RESOURCE_TYPE_COIN:
                info = new LocalizedText2(15293, ColorTag.Tone9);
                break;
            case ECONOMY_RESOURCE_TYPE.ECONOMY_RESOURCE_TYPE_ITEM:
                PropConfig propConfig = QMConfigCenter.Instance.PropConfigManager.GetPropConfig(dropInfo.iDropID);
                ColorTag colorType = QMNGUITools.GetFontColorByQuality(propConfig.Quality);
                info = new LocalizedText2(propConfig.NameId, colorType);
                itemName.SetText(info);
                itemName.effectColor = QMNGUITools.GetEquipQualityEffectColor(propConfig.Quality);
                break;

            case ECONOMY_RESOURCE_TYPE.ECONOMY_RESOURCE_TYPE_EQUIP:
                // For equipment the INFO child that holds the amount is hidden, so no amount is
                // shown.
                tran.FindChild(TableHead.RAIDS.RAIDSEND.INFO).gameObject.SetActive(false);
                EquipConfig equipConfig = QMConfigCenter.Instance.EquipmentConfigManager.GetEquipmentConfig(dropInfo.iDropID);
                info = new LocalizedText2(equipConfig.Name, QMNGUITools.GetFontColorByQuality(equipConfig.Quality));
                itemName.SetText(info);
                itemName.effectColor = QMNGUITools.GetEquipQualityEffectColor(equipConfig.Quality);
                break;
            case ECONOMY_RESOURCE_TYPE.ECONOMY_RESOURCE_TYPE_RAIDS_TIEK:
                info = new LocalizedText2(17610, ColorTag.Tone1);
                itemName.SetText(info);
                break;

        }
    }

}

#pragma warning restore
