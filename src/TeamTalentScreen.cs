/*
 * Runs the team talent panel: a row of five talent slots centred on the next talent to unlock,
 * plus labels for current totals, the team bonus and the cost of the next step. On enable it reads
 * the player's talent data and fills everything through Init. Clicking the middle slot checks gold
 * and stars, saves the target config and fight power, and sends an activation request. The
 * TalentActive reply plays effects, slides the row one slot left and appends a new config.
 * TalentMoveEffect then re-sorts the slots, refills every panel and shows the fly-up gains, while
 * mIsClick blocks new requests until that sequence ends.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Traps;
using Display;
using Battle2;
using Activities;
using ProgressRequests;
using App.Smithy;

/// <summary>
/// 流浪大陆战队天赋面板
/// </summary>
[System.Reflection.Obfuscation(Exclude = true)]
public class TeamTalentScreen : BaseUI
{
    private const string ITEM = "Item";

    private Transform mTran = null;

    //队伍天赋信息
    private TeamTalentData mTeamTalentInfo;
    //个人可观数据
    private List<TeamTalentConfig> mViewTalentList = new List<TeamTalentConfig>();
    //全部天赋信息
    private List<TeamTalentConfig> mAllTalentList = null;
    //观察可见显示的对象
    private List<GameObject> mViewItemList = new List<GameObject>();
    //可显示item个数
    private const int Max_View_Count = 5;
    //队伍属性条
    private UISprite mLine2;
    private bool mIsFillLine = false;
    /// <summary>
    /// Click gate: cleared when an unlock request is sent and set again only after the unlock
    /// animation ends, so a second request cannot go out mid-animation.
    /// </summary>
    private bool mIsClick = true;

    /// <summary>
    /// Config whose activation was last requested; set in OnTalentClick and read by EffectFlyWord
    /// to list its gains.
    /// </summary>
    private TeamTalentConfig mNextConfig = null;

    //特效
    private QMParticleBehaviour mEffect1 = null;
    private QMParticleBehaviour mEffect2 = null;

    /// <summary>
    /// Fight power taken just before the request, so EffectFlyWord can show only the increase.
    /// </summary>
    private int mOldFightPower = 0;

    void Awake()
    {
        mTran = transform;

        QMUILabelExtend title = mTran.FindChild(ComponentName.Title).GetComponent<QMUILabelExtend>();
        title.SetText(new LocalizedText2(202178, ColorTag.Tone7));

        Transform itemRootTran = mTran.FindChild(ComponentName.ItemTrans);
        // Each child becomes a slot; its name gets an index suffix and its click goes to
        // OnTalentClick, which ignores every slot but the middle one.
        for (int i = 0; i < itemRootTran.childCount; i++)
        {
            GameObject item = itemRootTran.GetChild(i).gameObject;
            item.name = StringDefine.Item2 + i;
            mViewItemList.Add(item);
            UIEventListener.Get(item).onClick = OnTalentClick;
        }

        // Child order need not match the layout, so slots are sorted by local x to make index 0
        // the leftmost.
        mViewItemList.Sort(CompareGameObj);

        mLine2 = mTran.FindChild(ComponentName.Line2).GetComponent<UISprite>();

        UIEventListener.Get(mTran.FindChild(ComponentName.JButton).gameObject).onClick = OnCloseClick;
        // The tips button reacts to press and release rather than to a click.
        UIEventListener.Get(mTran.FindChild(ComponentName.VanguardTipsButton).gameObject).onPress = OnTipsPress;

        mEffect1 = mTran.FindChild(ComponentName.Effct1).GetComponent<QMParticleBehaviour>();
        mEffect2 = mTran.FindChild(ComponentName.Effct2).GetComponent<QMParticleBehaviour>();
    }

    protected override void LogicOnEnable()
    {
        mEffect1.Stop();
        mEffect2.Stop();
        // Activation replies reach TalentActiveSuccess while the panel is enabled.
        HandlerRegistry.GetInstance().AddProtocolCallback(GameProtocol.ProtocolMsgID.TalentActive, TalentActiveSuccess);
        EndLogic();
        mTeamTalentInfo = GameContext.Instance().PlayerInfo.GetTeamTalentInfo();
        mLine2.fillAmount = 1;
        // Stars are refreshed before Init, because FillNextTalentConsume and FillIconItem compare
        // AvailableStars against talent costs.
        mTeamTalentInfo.RefreshStars();
        Init();
        // Reopening clicks here is the only reset outside the effect coroutines, for example after
        // a reply with a nonzero result, which leaves mIsClick false.
        mIsClick = true;
    }

    /// <summary>
    /// Order matters: the view list must be built first, since FillIconList and ViewLine index it
    /// by slot.
    /// </summary>
    private void Init()
    {
        GetViewTeamTalentConfig();
        FillCurrentTalentAttribute();
        FillTeamName();
        FillNextTalentConsume();
        FillIconList();
    }

    protected override void LogicOnDisable()
    {
        HandlerRegistry.GetInstance().TriggerHandler(GameProtocol.ProtocolMsgID.TalentActive);
    }

    private void TalentActiveSuccess(int result, System.Object obj)
    {
        // Only result 0 plays the unlock sequence; any other result leaves mIsClick false until
        // the panel is enabled again.
        if (result == 0)
        {
            StartCoroutine(TalentEffct());
        }
    }

    /// <summary>
    /// Plays both effects, waits 1.5 s, then redraws the middle slot as unlocked before either
    /// sliding the row or refreshing in place.
    /// </summary>
    IEnumerator TalentEffct()
    {
        mEffect1.Stop();
        mEffect1.Play();
        mEffect2.Stop();
        mEffect2.Play();

        yield return new WaitForSeconds(1.5f);

        // The middle slot gets the look FillIconItem gives an owned talent: open shader, name in
        // Tone9 and both background markers hidden.
        UITexture activeTexture = mViewItemList[2].transform.FindChild(ComponentName.Icon).GetComponent<UITexture>();
        activeTexture.shader = Shader.Find(ShaderDefine.UIOpen);
        // The name text is read back and set again in Tone9 to recolour it without looking up the
        // localized id.
        string nameStr = mViewItemList[2].transform.FindChild(ComponentName.NameLabel).GetComponent<QMUILabelExtend>().GetText();
        mViewItemList[2].transform.FindChild(ComponentName.NameLabel).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(nameStr, ColorTag.Tone9));
        mViewItemList[2].transform.FindChild(ComponentName.ActiveBg).gameObject.SetActive(false);
        mViewItemList[2].transform.FindChild(ComponentName.CanActiveBg).gameObject.SetActive(false);

        // Once the last talent is unlocked there is nothing to slide in, so the row stays and the
        // clicks, fly-up text and panels are done here as TalentMoveEffect does after a slide.
        if (mTeamTalentInfo.TalentIndex < QMTeamTalentConfigManager.MAX_TEAM_TALENT_INDEX)
        {
            yield return new WaitForSeconds(0.1f);

            // Item and PanelClip are shown for the slide only when the rightmost slot still holds
            // a talent; TalentMoveEffect hides them again.
            if (mViewTalentList[mViewTalentList.Count - 1] == null)
            {
                mTran.FindChild(ComponentName.Item).gameObject.SetActive(false);
                mTran.FindChild(ComponentName.PanelClip).gameObject.SetActive(false);
            }
            else
            {
                mTran.FindChild(ComponentName.Item).gameObject.SetActive(true);
                mTran.FindChild(ComponentName.PanelClip).gameObject.SetActive(true);
            }

            // The rightmost position is saved before the tweens start, because slot 0's object is
            // moved there afterwards and reused as the new rightmost slot.
            Vector3 lastConfig = mViewItemList[mViewItemList.Count-1].transform.localPosition;

            // Walks from the right; every slot except slot 0 moves to the position of the slot on
            // its left.
            for (int i = mViewItemList.Count - 1; i >= 0; i--)
            {
                GameObject item = mViewItemList[i];
                if (i != 0)
                {
                    if (item.activeSelf)
                    {
                        // The slot arriving at index 2 grows to full size and all others shrink to
                        // 0.82, so the middle slot stays the enlarged one.
                        if (i - 1 == 2)
                        {
                            TweenScale.Begin(item, 0.5f, Vector3.one);
                        }
                        else
                        {
                            TweenScale.Begin(item, 0.5f, new Vector3(0.82f, 0.82f, 0.82f));
                        }

                        TweenPosition.Begin(item, 0.5f, mViewItemList[i - 1].transform.localPosition);
                    }
                    else
                    {
                        // Hidden slots jump straight to the new position without a tween.
                        item.transform.localPosition = mViewItemList[i - 1].transform.localPosition;
                    }
                }
            }

            // Slot 0 leaves the row: its object is hidden and its config dropped, shifting every
            // view entry one index left.
            mViewItemList[0].SetActive(false);
            mViewTalentList.RemoveAt(0);

            // After the shift, entry 1 is the current talent, so the entry that comes in on the
            // right is three places after it in the full list; for example, current at position 6
            // adds position 9, or null past the end.
            TeamTalentConfig currentConfig = QMConfigCenter.Instance.TeamTalentConfigManager.GetCurrentTalentByIndex(mTeamTalentInfo.TalentIndex);
            int index = mAllTalentList.IndexOf(currentConfig);
            if (index + 3 < mAllTalentList.Count)
            {
                TeamTalentConfig nextConfig = mAllTalentList[index + 3];
                mViewTalentList.Add(nextConfig);
            }
            else
            {
                mViewTalentList.Add(null);
            }

            // The hidden object takes the saved rightmost position; the list is not re-sorted
            // until TalentMoveEffect, after the 0.5 s tweens have finished.
            mViewItemList[0].transform.localPosition = lastConfig;

            // Arrows are updated from the shifted view list before the icons are refilled.
            ViewLine();

            StartCoroutine(TalentMoveEffect());
        }
        else
        {
            mIsClick = true;
            EffectFlyWord();
            // Icons are not refilled on this path; the middle slot was already redrawn above, and
            // only the labels change.
            FillCurrentTalentAttribute();
            FillTeamName();
            FillNextTalentConsume();
        }
    }

    /// <summary>
    /// Waits 0.7 s, longer than the 0.5 s tweens, so sorting by local x sees the final positions;
    /// the recycled object then lands at the last index, matching the config appended to
    /// mViewTalentList.
    /// </summary>
    IEnumerator TalentMoveEffect()
    {
        yield return new WaitForSeconds(0.7f);

        mTran.FindChild(ComponentName.Item).gameObject.SetActive(false);
        mTran.FindChild(ComponentName.PanelClip).gameObject.SetActive(false);

        // Clicks reopen before the refill, ending the lock set in OnTalentClick.
        mIsClick = true;
        EffectFlyWord();

        mViewItemList.Sort(CompareGameObj);
        FillIconList();
        FillCurrentTalentAttribute();
        FillTeamName();
        FillNextTalentConsume();
    }


    /// <summary>
    /// Builds the fly-up notice as a list of rows, each a list of text pieces: one row per flat
    /// attribute of mNextConfig, one for its attack percentage and one for the fight power gain.
    /// </summary>
    private void EffectFlyWord()
    {
        int newFightPower = GameContext.Instance().PlayerInfo.FightPower();

        List<List<PicTextItem>> list = new List<List<PicTextItem>>();

        //类型1,2.3，要处理的属性，百份比属性只处理攻击
        Dictionary<SOLDIER_ATTRIBUTE_TYPE, int> TotegoryOne = mNextConfig.GetInitIntAttributeList();
        Dictionary<SOLDIER_ATTRIBUTE_TYPE, float> TotegoryTwo = mNextConfig.GetInitPercentAttributeList();

        // Attributes other than the four named ones still get a row, holding the value only.
        foreach (KeyValuePair<SOLDIER_ATTRIBUTE_TYPE, int> p in TotegoryOne)
        {
            List<PicTextItem> temp = new List<PicTextItem>();
            //先显示武将攻击，血量，防御
            if (p.Key == SOLDIER_ATTRIBUTE_TYPE.DEFENSE)
            {
                temp.Add(new PicTextItem(StringDefine.JIAN_FANG_YU));
            }
            else if (p.Key == SOLDIER_ATTRIBUTE_TYPE.ATTACK)
            {
                temp.Add(new PicTextItem(StringDefine.JIAN_GONG_JI));
            }
            else if (p.Key == SOLDIER_ATTRIBUTE_TYPE.SPEED)
            {
                temp.Add(new PicTextItem(StringDefine.JIAN_SU_DU));
            }
            else if (p.Key == SOLDIER_ATTRIBUTE_TYPE.HP)
            {
                temp.Add(new PicTextItem(StringDefine.JIAN_XUE_LABEL));
            }

            temp.Add(new PicTextItem(p.Value.ToString(), Tier.Partial));
            list.Add(temp);
        }

        //天赋设置后，队伍的属性发生变化
        if (TotegoryTwo.Count > 0)
        {
            // Only the ATTACK percentage is shown; the loop stops at the first ATTACK entry and
            // ignores other percent keys. A stored 0.05 is written as 5 between the two percent
            // labels.
            foreach (KeyValuePair<SOLDIER_ATTRIBUTE_TYPE, float> p in TotegoryTwo)
            {
                if (p.Key == SOLDIER_ATTRIBUTE_TYPE.ATTACK)
                {
                    List<PicTextItem> temp = new List<PicTextItem>();
                    temp.Add(new PicTextItem(StringDefine.JIA_TIAO_WORD));
                    temp.Add(new PicTextItem((p.Value * 100).ToString(), Tier.Partial));
                    temp.Add(new PicTextItem(StringDefine.JIA_TIAO_PERCENT));
                    list.Add(temp);
                    break;
                }
            }
        }

        //计算战力飘浮
        int fightPower = newFightPower - mOldFightPower;
        if (fightPower > 0)
        {
            List<PicTextItem> temp = new List<PicTextItem>();
            temp.Add(new PicTextItem(StringDefine.FightPower));
            temp.Add(new PicTextItem(fightPower.ToString(), Tier.Partial));
            list.Add(temp);
        }

        NoticeManager.Instance.PopNotice(StringDefine.Empty, list, new Vector3(0, 10, 0));
    }

    /// <summary>
    /// 初始化要显示的天赋Config
    /// </summary>
    private void GetViewTeamTalentConfig()
    {
        mViewTalentList.Clear();
        mAllTalentList = QMConfigCenter.Instance.TeamTalentConfigManager.GetAllTalentList();
        TeamTalentConfig currentConfig = QMConfigCenter.Instance.TeamTalentConfigManager.GetCurrentTalentByIndex(mTeamTalentInfo.TalentIndex);
        // Stays -1 when there is no current talent config, which places the first talent in the
        // middle slot below.
        int index = -1;
        if (currentConfig != null)
        {
            index = mAllTalentList.IndexOf(currentConfig);
        }

        // Unless the current talent is the last, the window is positions index-1 to index+3, so
        // slot 1 holds the current talent and slot 2 the next one to unlock; index 4 gives 3 to 7,
        // and index -1 gives null, null, then positions 0 to 2.
        if (index != mAllTalentList.Count - 1)
        {
            for (int i = 0; i < Max_View_Count; i++)
            {
                int talentIndex = index + (i - 1);
                if (talentIndex >= 0 && talentIndex < mAllTalentList.Count)
                {
                    mViewTalentList.Add(mAllTalentList[talentIndex]);
                }
                else
                {
                    mViewTalentList.Add(null);
                }
            }
        }
        else
        {
            // When the current talent is the last, the window is index-2 to index+2, putting the
            // final talent in slot 2 with both right slots null; an empty full list also lands
            // here, since -1 equals Count-1, and yields five nulls.
            for (int i = 0; i < Max_View_Count; i++)
            {
                int talentIndex = index + (i - 2);
                if (talentIndex >= 0 && talentIndex < mAllTalentList.Count)
                {
                    mViewTalentList.Add(mAllTalentList[talentIndex]);
                }
                else
                {
                    mViewTalentList.Add(null);
                }
            }
        }
        // Arrows depend on the two rightmost entries, so they are set once the window is built.
        ViewLine();
    }

    /// <summary>
    /// 填充当前天赋
    /// </summary>
    private void FillCurrentTalentAttribute()
    {
        // Shows cumulative totals from the team talent data; an attribute missing from the
        // dictionary is shown as +0.
        Dictionary<SOLDIER_ATTRIBUTE_TYPE, int> attributeList = mTeamTalentInfo.IntAttributes();
        Dictionary<SOLDIER_ATTRIBUTE_TYPE, float> precentList = mTeamTalentInfo.PercentAttributes();

        Transform attributeRootTran = mTran.FindChild(ComponentName.AttributeInfo);
        attributeRootTran.FindChild(ComponentName.AttackTextLabel).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(11001, ColorTag.Tone1));

        LocalizedText2 attackValue = null;
        if (attributeList.ContainsKey(SOLDIER_ATTRIBUTE_TYPE.ATTACK))
        {
            attackValue = new LocalizedText2(StringDefine.Add + attributeList[SOLDIER_ATTRIBUTE_TYPE.ATTACK].ToString(), ColorTag.Tone23);
        }
        else
        {
            attackValue = new LocalizedText2(StringDefine.Add + "0", ColorTag.Tone23);
        }
        attributeRootTran.FindChild(ComponentName.AttackValueLabel).GetComponent<QMUILabelExtend>().SetText(attackValue);

        LocalizedText2 defenseValue = null;
        if (attributeList.ContainsKey(SOLDIER_ATTRIBUTE_TYPE.DEFENSE))
        {
            defenseValue = new LocalizedText2(StringDefine.Add + attributeList[SOLDIER_ATTRIBUTE_TYPE.DEFENSE].ToString(), ColorTag.Tone23);
        }
        else
        {
            defenseValue = new LocalizedText2(StringDefine.Add + "0", ColorTag.Tone23);
        }
        attributeRootTran.FindChild(ComponentName.DefenseTextLabel).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(15002, ColorTag.Tone1));
        LocalizedText2 speedValue = null;
        if (attributeList.ContainsKey(SOLDIER_ATTRIBUTE_TYPE.SPEED))
        {
            speedValue = new LocalizedText2(StringDefine.Add + attributeList[SOLDIER_ATTRIBUTE_TYPE.SPEED].ToString(), ColorTag.Tone23);
        }
        else
        {
            speedValue = new LocalizedText2(StringDefine.Add + "0", ColorTag.Tone23);
        }
        attributeRootTran.FindChild(ComponentName.SpeedTextLabel).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(11005, ColorTag.Tone1));
        attributeRootTran.FindChild(ComponentName.DefenseValueLabel).GetComponent<QMUILabelExtend>().SetText(defenseValue);
        LocalizedText2 hpValue = null;
        if (attributeList.ContainsKey(SOLDIER_ATTRIBUTE_TYPE.HP))
        {
            hpValue = new LocalizedText2(StringDefine.Add + attributeList[SOLDIER_ATTRIBUTE_TYPE.HP].ToString(), ColorTag.Tone23);
        }
        else
        {
            hpValue = new LocalizedText2(StringDefine.Add + "0", ColorTag.Tone23);
        }
        attributeRootTran.FindChild(ComponentName.HPTextLabel).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(11004, ColorTag.Tone1));
        attributeRootTran.FindChild(ComponentName.SpeedValueLabel).GetComponent<QMUILabelExtend>().SetText(speedValue);
        attributeRootTran.FindChild(ComponentName.HPValueLabel).GetComponent<QMUILabelExtend>().SetText(hpValue);
        LocalizedText2 attackSpeedValue = null;
        // Any percent entry makes this read the ATTACK key, multiplied by 100 and followed by a
        // percent sign; for example, 0.05 shows as +5%.
        if (precentList.Count > 0)
        {
            attackSpeedValue = new LocalizedText2(StringDefine.Add + (precentList[SOLDIER_ATTRIBUTE_TYPE.ATTACK] * 100).ToString() + StringDefine.Percent, ColorTag.Tone23);
        }
        else
        {
            attackSpeedValue = new LocalizedText2(StringDefine.Add + "0" + StringDefine.Percent, ColorTag.Tone23);
        }

        attributeRootTran.FindChild(ComponentName.AttackSpeedTextLabel).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(202172, ColorTag.Tone1));
        attributeRootTran.FindChild(ComponentName.AttackSpeedValueLabel).GetComponent<QMUILabelExtend>().SetText(attackSpeedValue);
    }

    /// <summary>
    /// 填充团队加成
    /// </summary>
    private void FillTeamName()
    {
        Transform teamNameRootTran = mTran.FindChild(ComponentName.TeamNameInfo);

        // The current line is the team info for TalentIndex, followed by the attack percentage
        // label and value when a percent entry exists.
        LocalizedText2 talentNameValue = new LocalizedText2(202177, ColorTag.Tone1);
        talentNameValue += TalentDisplay.GetTalentTeamInfo(mTeamTalentInfo.TalentIndex);

        Dictionary<SOLDIER_ATTRIBUTE_TYPE, float> precentList = mTeamTalentInfo.PercentAttributes();
        if (precentList.Count > 0)
        {
            talentNameValue += new LocalizedText2(StringDefine.Space + LocalizedText2.GetTextById(202172), ColorTag.Tone1);
            talentNameValue += new LocalizedText2(StringDefine.Add + (precentList[SOLDIER_ATTRIBUTE_TYPE.ATTACK] * 100).ToString() + StringDefine.Percent, ColorTag.Tone23);
            talentNameValue += new LocalizedText2(StringDefine.ClosePer, ColorTag.Tone1);
        }

        teamNameRootTran.FindChild(ComponentName.TalentNameValue).GetComponent<QMUILabelExtend>().SetText(talentNameValue);

        Transform nextTeamTalentNameInfoTran = teamNameRootTran.FindChild(ComponentName.NextTeamTalentNameInfo);
        Transform nextNameValueTran = teamNameRootTran.FindChild(ComponentName.NextNameValue);

        // The manager's next talent that adds a team-wide bonus; null hides both next-step labels.
        TeamTalentConfig config = QMConfigCenter.Instance.TeamTalentConfigManager.GetNextAddAllAttTalentByIndex(mTeamTalentInfo.TalentIndex);
        if (config == null)
        {
            nextTeamTalentNameInfoTran.gameObject.SetActive(false);
            nextNameValueTran.gameObject.SetActive(false);
        }
        else
        {
            nextTeamTalentNameInfoTran.gameObject.SetActive(true);
            nextNameValueTran.gameObject.SetActive(true);

            LocalizedText2 nextlentNameValue = new LocalizedText2(202176, ColorTag.Tone1);
            nextlentNameValue += TalentDisplay.GetTalentTeamInfo(config.TalentIndex);

            Dictionary<SOLDIER_ATTRIBUTE_TYPE, float> configPrecentList = config.GetInitPercentAttributeList();
            if (configPrecentList.Count > 0)
            {
                nextlentNameValue += new LocalizedText2(StringDefine.Space + LocalizedText2.GetTextById(202172), ColorTag.Tone1);
                // The next line shows the total after that talent, its own percentage plus the
                // current one; 0.03 and 0.05 show about +8%.
                float attPercent = configPrecentList[SOLDIER_ATTRIBUTE_TYPE.ATTACK] * 100;
                if (precentList.Count > 0)
                {
                    attPercent += precentList[SOLDIER_ATTRIBUTE_TYPE.ATTACK] * 100;
                }

                nextlentNameValue += new LocalizedText2(StringDefine.Add + attPercent.ToString() + StringDefine.Percent, ColorTag.Tone23);

                nextlentNameValue += new LocalizedText2(StringDefine.ClosePer, ColorTag.Tone1);
            }
            nextTeamTalentNameInfoTran.FindChild(ComponentName.TalentNameValue).GetComponent<QMUILabelExtend>().SetText(nextlentNameValue);

            LocalizedText2 nextNameValue = new LocalizedText2(202175, ColorTag.Tone24);
            // Steps still needed to reach that talent; config index 10 with current index 7 shows
            // 3.
            nextNameValue += new LocalizedText2((config.TalentIndex - mTeamTalentInfo.TalentIndex).ToString(), ColorTag.Tone9);
            nextNameValue += new LocalizedText2(202174, ColorTag.Tone24);

            nextNameValueTran.GetComponent<QMUILabelExtend>().SetText(nextNameValue);
        }
    }

    /// <summary>
    /// 天赋升级要消耗的资源
    /// </summary>
    private void FillNextTalentConsume()
    {
        Transform needResourceRootTran = mTran.FindChild(ComponentName.NeedResource);

        // The star count is shown at every level, but the cost block appears only below
        // MAX_TEAM_TALENT_INDEX.
        TeamTalentConfig currentTalentConfig = QMConfigCenter.Instance.TeamTalentConfigManager.GetCurrentTalentByIndex(mTeamTalentInfo.TalentIndex);

        needResourceRootTran.FindChild(ComponentName.ResourceLabel).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(mTeamTalentInfo.AvailableStars.ToString()));

        if (mTeamTalentInfo.TalentIndex < QMTeamTalentConfigManager.MAX_TEAM_TALENT_INDEX)
        {
            needResourceRootTran.FindChild(ComponentName.NextResource).gameObject.SetActive(true);
            TeamTalentConfig nextConfig = null;

            if (currentTalentConfig != null)
            {
                // The next config is found at the current talent's index plus one; with no current
                // talent it is the first talent.
                int index = currentTalentConfig.TalentIndex + 1;

                if (mTeamTalentInfo.TalentIndex >= QMTeamTalentConfigManager.MAX_TEAM_TALENT_INDEX)
                {
                    index = QMTeamTalentConfigManager.MAX_TEAM_TALENT_INDEX;
                }

                nextConfig = QMConfigCenter.Instance.TeamTalentConfigManager.GetCurrentTalentByIndex(index);
            }
            else
            {
                //第一个天赋信息
                nextConfig = QMConfigCenter.Instance.TeamTalentConfigManager.GetFirstTalent();
            }

            needResourceRootTran.FindChild(ComponentName.NextResourceLabel).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(202173));
            needResourceRootTran.FindChild(ComponentName.StarConsumeLabel).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(nextConfig.ConsumeStarCount.ToString()));

            UISprite consumeMoneyType = needResourceRootTran.FindChild(ComponentName.Sprite).GetComponent<UISprite>();

            // Gold uses the TongQianImage sprite; any other currency type uses ZuanshiIconTexture.
            if (nextConfig.ConsumeMoneyType == GameConfig.enResourceType.Gold)
            {
                consumeMoneyType.spriteName = AtlasName.TongQianImage;
            }
            else
            {
                consumeMoneyType.spriteName = AtlasName.ZuanshiIconTexture;
            }

            needResourceRootTran.FindChild(ComponentName.GoldConsumeLabel).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(nextConfig.ConsumeMonenValue.ToString()));

            // Gains of the next talent are appended in fixed order (attack, defense, speed, HP,
            // then attack percentage), each label followed by a +value; absent attributes are
            // skipped.
            LocalizedText2 attributeValue = new LocalizedText2();

            Dictionary<SOLDIER_ATTRIBUTE_TYPE, int> initIntAttributeList = nextConfig.GetInitIntAttributeList();
            Dictionary<SOLDIER_ATTRIBUTE_TYPE, float> initPercentAttributeList = nextConfig.GetInitPercentAttributeList();

            if (initIntAttributeList.ContainsKey(SOLDIER_ATTRIBUTE_TYPE.ATTACK))
            {
                attributeValue += new LocalizedText2(11001, ColorTag.Tone1);
                attributeValue += new LocalizedText2(StringDefine.Add + initIntAttributeList[SOLDIER_ATTRIBUTE_TYPE.ATTACK].ToString(), ColorTag.Tone23);
            }
            if (initIntAttributeList.ContainsKey(SOLDIER_ATTRIBUTE_TYPE.DEFENSE))
            {
                attributeValue += new LocalizedText2(15002, ColorTag.Tone1);
                attributeValue += new LocalizedText2(StringDefine.Add + initIntAttributeList[SOLDIER_ATTRIBUTE_TYPE.DEFENSE].ToString(), ColorTag.Tone23);
            }
            if (initIntAttributeList.ContainsKey(SOLDIER_ATTRIBUTE_TYPE.SPEED))
            {
                attributeValue += new LocalizedText2(11005, ColorTag.Tone1);
                attributeValue += new LocalizedText2(StringDefine.Add + initIntAttributeList[SOLDIER_ATTRIBUTE_TYPE.SPEED].ToString(), ColorTag.Tone23);
            }
            if (initIntAttributeList.ContainsKey(SOLDIER_ATTRIBUTE_TYPE.HP))
            {
                attributeValue += new LocalizedText2(11004, ColorTag.Tone1);
                attributeValue += new LocalizedText2(StringDefine.Add + initIntAttributeList[SOLDIER_ATTRIBUTE_TYPE.HP].ToString(), ColorTag.Tone23);
            }

            if (initPercentAttributeList.Count > 0)
            {
                attributeValue += new LocalizedText2(202172, ColorTag.Tone1);
                attributeValue += new LocalizedText2(StringDefine.Add + (initPercentAttributeList[SOLDIER_ATTRIBUTE_TYPE.ATTACK] * 100).ToString() + StringDefine.Percent, ColorTag.Tone23);
            }

            needResourceRootTran.FindChild(ComponentName.NextAttributeValue).GetComponent<QMUILabelExtend>().SetText(attributeValue);    
        }
        else
        {
            needResourceRootTran.FindChild(ComponentName.NextResource).gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// 填充Item列表
    /// </summary>
    private void FillIconList()
    {
        // Null entries hide their slot, which is how positions before the first or after the last
        // talent appear empty.
        for (int i = 0; i < mViewItemList.Count; i++)
        {
            if (mViewTalentList[i] != null)
            {
                FillIconItem(i, mViewItemList[i], mViewTalentList[i]);
                mViewItemList[i].SetActive(true);
            }
            else //如果为空就设置该item为不可见
            {
                mViewItemList[i].SetActive(false);
            }
        }
    }

    private void FillIconItem(int index, GameObject item, TeamTalentConfig ttc)
    {
        item.transform.FindChild(ComponentName.NameLabel).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(ttc.NameId));

        // The can-unlock marker appears only on the middle slot, and only when stars cover
        // ConsumeStarCount and gold covers ConsumeMonenValue; every other slot has it hidden.
        if (index == 2 && mTeamTalentInfo.AvailableStars >= ttc.ConsumeStarCount)
        {
            bool canClick = false;
            if (ttc.ConsumeMoneyType == GameConfig.enResourceType.Gold)
            {
                if (GameContext.Instance().PlayerInfo.GetGold() >= ttc.ConsumeMonenValue)
                {
                    canClick = true;
                }
            }
            else
            {
                if (GameContext.Instance().PlayerInfo.GetGold() >= ttc.ConsumeMonenValue)
                {
                    canClick = true;
                }
            }

            if (canClick)
            {
                item.transform.FindChild(ComponentName.CanActiveBg).gameObject.SetActive(true);
            }
            else
            {
                item.transform.FindChild(ComponentName.CanActiveBg).gameObject.SetActive(false);
            }
        }
        else
        {
            item.transform.FindChild(ComponentName.CanActiveBg).gameObject.SetActive(false);
        }

        //Texture
        UITexture icon = item.transform.FindChild(ComponentName.Icon).GetComponent<UITexture>();
        // The icon is loaded from Resources by the config's path; the as cast gives null when the
        // asset is missing or is not a Texture2D.
        icon.mainTexture = Resources.Load(ttc.Icon) as Texture2D;
        // A talent counts as owned when it is in the list the manager returns for the current
        // TalentIndex; owned ones get the open shader and a Tone9 name, the rest get the lock
        // shader and ActiveBg.
        List<TeamTalentConfig> haveTalent = QMConfigCenter.Instance.TeamTalentConfigManager.
                GetHavedTalentListByTalentIndex(mTeamTalentInfo.TalentIndex);
        if (haveTalent.Contains(ttc))
        {
            icon.shader = Shader.Find(ShaderDefine.UIOpen);
            item.transform.FindChild(ComponentName.NameLabel).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(ttc.NameId,ColorTag.Tone9));
            item.transform.FindChild(ComponentName.ActiveBg).gameObject.SetActive(false);
        }
        else
        {
            icon.shader = Shader.Find(ShaderDefine.UILock);
            item.transform.FindChild(ComponentName.NameLabel).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(ttc.NameId));
            item.transform.FindChild(ComponentName.ActiveBg).gameObject.SetActive(true);
        }
    }

    /// <summary>
    /// 检测是否显示箭头
    /// </summary>
    private void ViewLine()
    {
        // The right arrow shows when the rightmost slot has a talent; otherwise it hides, and
        // RightTwoLine shows only if slot 3 has one. RightTwoLine is left unchanged when the
        // rightmost slot is filled.
        Transform lineTran = mTran.FindChild(ComponentName.IconLine);
        if (mViewTalentList[mViewTalentList.Count - 1] == null)
        {
            lineTran.FindChild(ComponentName.RightLine).gameObject.SetActive(false);

            if (mViewTalentList[mViewTalentList.Count - 2] == null)
            {
                lineTran.FindChild(ComponentName.RightTwoLine).gameObject.SetActive(false);
            }
            else
            {
                lineTran.FindChild(ComponentName.RightTwoLine).gameObject.SetActive(true);
            }
        }
        else
        {
            lineTran.FindChild(ComponentName.RightLine).gameObject.SetActive(true);
        }
    }

    /// <summary>
    /// 比较两个GameObject
    /// </summary>
    private int CompareGameObj(GameObject left, GameObject right)
    {
        // Orders by local x, ascending; equal x returns 0, and List.Sort is not stable, so slots
        // sharing an x may come out in either order.
        if (left.transform.localPosition.x < right.transform.localPosition.x)
        {
            return -1;
        }
        else if (left.transform.localPosition.x > right.transform.localPosition.x)
        {
            return 1;
        }
        return 0;
    }

    // 提示信息按下 
    void OnTipsPress(GameObject go, bool isPressed)
    {
        // Three localized lines joined by Enter are passed to TipsManager together with the press
        // state.
        LocalizedText2 tempStr = new LocalizedText2(24521, ColorTag.Tone1);
        tempStr += new LocalizedText2(StringDefine.Enter);
        tempStr += new LocalizedText2(24522, ColorTag.Tone1);
        tempStr += new LocalizedText2(StringDefine.Enter);
        tempStr += new LocalizedText2(24523, ColorTag.Tone1);

        TipsManager.GetInstance().Show(go, isPressed, tempStr, 22, 400);
    }

    /// <summary>
    /// 天赋Item Click
    /// </summary>
    /// <param name="go"></param>
    void OnTalentClick(GameObject go)
    {
        // Ignored while an activation request is pending or its animation is running.
        if (!mIsClick)
        {
            return;
        }

        // Only the middle slot can be unlocked; clicks on the other slots do nothing.
        if (go == mViewItemList[2])
        {
            //判断一下等级是否满级了？如果满级了就提示不能再升级了
            if (mTeamTalentInfo.TalentIndex >= QMTeamTalentConfigManager.MAX_TEAM_TALENT_INDEX)
            {
                NoticeManager.Instance.PopNotice(StringDefine.Empty, LocalizedText2.GetTextById(202171), ColorTag.Tone9, NoticeStyle.DefaultParam);
            }
            else
            {
                // Gold is checked before stars, and too little gold opens the recharge screen
                // instead of showing a notice; neither failed check sends a request.
                if (mViewTalentList[2].ConsumeMonenValue > GameContext.Instance().PlayerInfo.GetGold())
                {
                    RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.NULL, SCREEN_TYPE.GENERAL_RECHARGE);
                    return;
                }
                else if (mViewTalentList[2].ConsumeStarCount > mTeamTalentInfo.AvailableStars)
                {
                    NoticeManager.Instance.PopNotice(StringDefine.Empty, 24520, ColorTag.Tone9, NoticeStyle.DefaultParam);
                    return;
                }

                // Target config and fight power are captured before sending, because the reply
                // path reads both.
                mNextConfig = mViewTalentList[2];
                mIsClick = false;

                mOldFightPower = GameContext.Instance().PlayerInfo.FightPower();

                AudioPlayer.Instance.PlayAudio(166);
                AnalyticsManager.Instance().SetGoldConsume(AnalyticsCategory.TeamTalent, string.Empty);
                // The request carries the talent's own TalentIndex; the reply arrives in
                // TalentActiveSuccess.
                ActivateTalentRequest.Send(mViewTalentList[2].TalentIndex);
            }
        }
    }

    //关闭按钮Click
    void OnCloseClick(GameObject go)
    {
        RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.TEAM_MANAGER, SCREEN_TYPE.NULL);
    }
}
