/*
 * Fills one row of a battle history list from a MineDefHistoryInfo. Awake caches the child
 * transforms. InitGnomeDefItem then stores the record and runs the section fillers in a fixed
 * order: reward, result sprite, head icon background and image, level and name, elapsed-time tip,
 * and the lost-resource table. Every filler reads the stored record, so it must be set first.
 */
using UnityEngine;

using GameProtocol;
using GameConfig;
using Display;
using Strings;
using Traps;

[System.Reflection.Obfuscation(Exclude = true)]

/// <summary>
///描述：侏儒战斗史记录item
/// </summary>
public class GnomeDefItem : MonoBehaviour
{
    /// <summary>
    /// 记录的信息
    /// </summary>
    MineDefHistoryInfo ItemInfo;
    /// <summary>
    /// 战斗结果
    /// </summary>
    Transform mBattleResult;
    Transform mHeadIconBgHandler;
    Transform mIcon;
    Transform mLevel;
    Transform mName;
    Transform mTip;
    Transform mLostThing;
    Transform mRewardInfo;
    Transform mTable;
    Transform mFromName;

    void Awake()
    {
        mBattleResult = transform.FindChild(UIName2ObjName.A1MFT02);
        mHeadIconBgHandler = transform.FindChild(UIName2ObjName.AA12B22);
        mIcon = transform.FindChild(UIName2ObjName.A1M1B1IH);
        mLevel = transform.FindChild(UIName2ObjName.AAKHSHJH);
        mName = transform.FindChild(UIName2ObjName.NAMELABEL);
        mTip = transform.FindChild(UIName2ObjName.A2MI34HLE128EA);
        mLostThing = transform.FindChild(UIName2ObjName.AEL443M);
        mRewardInfo = transform.FindChild(UIName2ObjName.A2MR03);
        mTable = transform.FindChild(UIName2ObjName.A8OHT);
        mFromName = transform.FindChild(UIName2ObjName.AAF8A1FG97E312);
    }

    public void InitGnomeDefItem(MineDefHistoryInfo info)
    {
        ItemInfo = info;

        ControlIsNorShow();
        InitIsSuccessed();
        ShowHeadIconBg();
        ShowHeadIcon();
        InitLevelAndName();
        InitTip();
        InitLostThing();
    }

    void ControlIsNorShow()
    {
        // The reward title is set even when the section is then hidden; the section shows only
        // when the drop list has at least one entry.
        mRewardInfo.FindChild(UIName2ObjName.AN09T).GetComponent<QMUILabelExtend>().SetText(17731);

        if (ItemInfo.stDropList == null || ItemInfo.stDropList.stSingleDropInfo == null ||
            ItemInfo.stDropList.stSingleDropInfo.Count == 0)
        {
            mRewardInfo.gameObject.SetActive(false);
        }
        else
        {
            mRewardInfo.gameObject.SetActive(true);
            InitRewardInfo();
        }
    }
    /// <summary>
    /// 初始化是否成功
    /// </summary>
    void InitIsSuccessed()
    {
        // Results other than START and END leave the sprite as it was set before.
        if (ItemInfo.iResult == (int)StateTime.START)
        {
            //灰矮人防守失败，侏儒未出事
            mBattleResult.GetComponent<UISprite>().spriteName = UIName2ObjName.SA2;
        }
        else if (ItemInfo.iResult == (int)StateTime.END)
        {
            //灰矮人防守成功，侏儒出事。
            mBattleResult.GetComponent<UISprite>().spriteName = UIName2ObjName.SA2GONG;
        }
    }
    
    /// <summary>
    /// 显示头像背景
    /// </summary>
    void ShowHeadIconBg()
    {
        // Skipped when the child was not found in Awake.
        if (mHeadIconBgHandler != null)
        {
            mHeadIconBgHandler.GetComponent<HeadIconBgHandler>().Show(ItemInfo.iVipLv);
        }
    }

    void ShowHeadIcon()
    {
        // The icon name is looked up even when mIcon is missing. Loading uses TextureDetail for
        // both resource types, plus a string from EncodedStringCache.
        string iconName = QMConfigCenter.Instance.ProfileIconMgr.GetIconName(ItemInfo.iPicid);
        
        if (mIcon != null)
        {
            mIcon.GetComponent<QMUITextureLoader>().StartLoad(ResourceType.TextureDetail, iconName,ResourceType.TextureDetail,
                                                              EncodedStringCache.hU());
        }
    }

    void InitLevelAndName()
    {
        mLevel.GetComponent<QMUILabelExtend>().SetText(ItemInfo.iAttackLv.ToString());
        ColorTag color = TalentDisplay.GetTalentColorType(ItemInfo.iTalent);
        string name = LocalizedText2.ApplyColor(ItemInfo.strAttackName, color);
        mName.GetComponent<QMUILabelExtend>().SetText(name);
        // The from-name label is always cleared here.
        mFromName.GetComponent<QMUILabelExtend>().SetText(string.Empty);
    }

    void InitTip()
    {
        string TimeText = string.Empty;
        // The attack time goes through ToDateTimeFromSeconds and back to server seconds before it
        // is subtracted from the server timestamp; a future time is clamped to 0.
        int TimeDown = GameUtility.ToServerSeconds(GameUtility.ToDateTimeFromSeconds(ItemInfo.iAttackTime));
        int TimePass = GameUtility.GetServerTimestamp() - TimeDown;
        if (TimePass < 0)
        {
            TimePass = 0;
        }
        // Under one day the tip shows hours, or minutes if under an hour. For example, 5400 s
        // gives hour 1, while 3000 s gives hour 0 and therefore 50 minutes.
        float tempDay = TimePass * 1.0f / 3600 / 24;
        if (tempDay < 1)
        {
            int hourTemp = Mathf.FloorToInt((TimePass * 1.0f) / 3600 % 24);
            if (hourTemp == 0)
            {
                //显示分
                int minuteTemp = Mathf.FloorToInt((TimePass * 1.0f) / 60 % 60);
                // Only minute counts above 1 are printed as numbers; 0 and 1 use a string from
                // EncodedStringCache with the minute text.
                if (minuteTemp > 1)
                {
                    TimeText = minuteTemp.ToString() + LocalizedText2.GetTextById(15231);
                }
                else
                {
                    TimeText = EncodedStringCache.Fx() + LocalizedText2.GetTextById(15231);
                }
            }
            else
            {
                //显示小时
                TimeText = hourTemp.ToString() + LocalizedText2.GetTextById(15230);
            }
        }
        else
        {
            // Days round up: 90000 s is about 1.04 days and shows 2, while exactly 86400 s shows
            // 1.
            int dayTemp = Mathf.CeilToInt((TimePass * 1.0f) / 3600 / 24);
             //显示天
            TimeText = dayTemp.ToString() + LocalizedText2.GetTextById(15234);
        }

        string TimePassText = LocalizedText2.ApplyColor(TimeText,ColorTag.Tone0);
        // Without a treasure config the label keeps its old text. Only the part of the title text
        // before the first '/' is used, or the whole text if it has none.
        QMGnomeTreasureTreasureConfig config = QMConfigCenter.Instance.GnomeTreasureTreasureConfigManager.GetConfig(ItemInfo.iTreasureType);
        if (config != null)
        {
            string subTipText = LocalizedText2.GetTextById(config.iMineTimeTitleID);
            string[] subStrArray = subTipText.Split('/');
            mTip.GetComponent<QMUILabelExtend>().SetText(TimePassText +
                LocalizedText2.GetTextById(202111) + subStrArray[0]);
        }
    }

    void InitLostThing()
    {
        // The title starts as a fixed string and is cleared below when the lost list is present
        // but empty.
        mLostThing.FindChild(UIName2ObjName.AN09T).GetComponent<QMUILabelExtend>().SetText(UIName2ObjName.S15W);
        Transform demo = null;
        // Rows come from the children already in the table. Child i shows lost entry i if that
        // entry exists and is hidden otherwise, so entries beyond the child count are not shown.
        for (int i = 0, imax = mTable.GetChildCount(); i < imax; i++)
        {
            demo = mTable.GetChild(i);
            if (ItemInfo.stLostList != null && ItemInfo.stLostList.stSingleDropInfo != null &&
                i < ItemInfo.stLostList.stSingleDropInfo.Count)
            {
                demo.gameObject.SetActive(true);
                ECONOMY_RESOURCE_TYPE type = ConfigTypeConverter.ConvertResourceType(ItemInfo.stLostList.stSingleDropInfo[i].iDropType);
                SetSpriteByType(demo, type, ItemInfo.stLostList.stSingleDropInfo[i].iDropAmt);
            }
            else
            {
                demo.gameObject.SetActive(false);
            }
        }

        // A null lost list keeps the title; only a non-null empty one clears it.
        if (ItemInfo.stLostList != null && ItemInfo.stLostList.stSingleDropInfo != null && ItemInfo.stLostList.stSingleDropInfo.Count == 0)
        {
           mLostThing.FindChild(UIName2ObjName.AN09T).GetComponent<QMUILabelExtend>().SetText(string.Empty);
        }

        mTable.GetComponent<UITable>().Reposition();
    }

    /// <summary>
    /// 初始化奖励信息
    /// </summary>
    void InitRewardInfo()
    {
        // Only the first drop entry is shown; ControlIsNorShow calls this only when the list has
        // at least one entry.
        ECONOMY_RESOURCE_TYPE type = ConfigTypeConverter.ConvertResourceType
                                  (ItemInfo.stDropList.stSingleDropInfo[0].iDropType);

        mRewardInfo.FindChild(UIName2ObjName.ICON).GetComponent<QuaAndIconAttach>().Init(type, ItemInfo.stDropList.stSingleDropInfo[0].iDropID, QuaAndIconAttach.CheckType.PREVIEW);
    }

    void SetSpriteByType(Transform demo, ECONOMY_RESOURCE_TYPE type, int nums)
    {
        UISprite iconSprite = demo.FindChild(UIName2ObjName.A1SH).GetComponent<UISprite>();
        QMUILabelExtend iconNumsLabel = demo.FindChild(UIName2ObjName.AEL443S1).GetComponent<QMUILabelExtend>();

        // A type without a branch keeps its earlier sprite; the count label is set for every type.
        if (type == ECONOMY_RESOURCE_TYPE.RESOURCE_TYPE_FATIGUE)//体力
        {
            iconSprite.spriteName = UIName2ObjName.TILI;
        }
        else if (type == ECONOMY_RESOURCE_TYPE.RESOURCE_TYPE_MAGIC_CRYSTAL)//魔晶
        {
            iconSprite.spriteName = UIName2ObjName.TEMAJIN;
        }
        else if (type == ECONOMY_RESOURCE_TYPE.RESOURCE_TYPE_CRYSTAL_DUST)//晶石粉
        {
            iconSprite.spriteName = UIName2ObjName.JSF;
        }
        else if (type == ECONOMY_RESOURCE_TYPE.RESOURCE_TYPE_COIN)//金币
        {
            iconSprite.spriteName = UIName2ObjName.A446VHE_38;
        }
        else if (type == ECONOMY_RESOURCE_TYPE.RESOURCE_TYPE_MONEY)//钻石
        {
            iconSprite.spriteName = UIName2ObjName.A446VHE_39;
        }
        else if (type == ECONOMY_RESOURCE_TYPE.RESOURCE_TYPE_COLLECT_POINT)//攒星
        {
            iconSprite.spriteName = UIName2ObjName.AN9U0T113V39;
            // Only this branch changes the icon scale, setting it to 40 by 43; the other branches
            // leave the scale untouched.
            iconSprite.transform.localScale = new Vector3(40, 43, 0);
        }

        iconNumsLabel.SetText(nums.ToString());
    }
}
