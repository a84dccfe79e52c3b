/*
 * Drives the end-of-battle result panel for PvE fights. One of three setup calls fills it first:
 * InitReward for ordinary stages, InintTCDModeInfo for a boss mode with rolling totals, or
 * InitWorldBossModeInfo for the world boss. InitReward totals gold and experience and merges the
 * other drops into a list. ShowWinScreen then activates the object, and OnEnable runs the stage
 * held in m_curEndType: the hero group counts experience and gold up, then the reward group
 * reveals the drop icons one by one and finally shows the buttons. Update and FixedUpdate animate
 * the numbers and the halo, while the buttons close the panel or restart the same stage.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using GameProtocol;
using GameConfig;
using Strings;
using Battle2;
using Display;
using Traps;
using App.Smithy;

[System.Reflection.Obfuscation(Exclude = true)]
public class PveEndScreen : MonoBehaviour
{
    private const int EXP_NUMBER_SPEED = 500;
    private const float EXP_SCROLL_TO_FLY_DELAY = 1f;
    private const float FLY_WORDS_TO_ITEM_DELAY = 2f;

    private const int MAX_REWARD_COUNT = 7;

    private const float REWARD_LIST_DELAY = 0.1f;
    private const string StarTagName = "Star";

    /// <summary>
    /// Stages of the bottom area. eTimeList starts no animated group; eHeroList runs the experience
    /// and gold count-up and then moves on to eRewardList, which reveals the drop list.
    /// </summary>
    private enum endEnumType
    {
        eTimeList = 0,
        eHeroList = 1,
        eRewardList = 2
    }

    /// <summary>
    /// Reward objects that finished their reveal with the shader swap; soldier icons never go in
    /// here.
    /// </summary>
    private List<GameObject> m_list_equips = new List<GameObject>();
    /// <summary>
    /// Gold and player-experience totals from the drops, used as the targets of the count-up in
    /// UpdateExpAndGold and as the final values written by HeroGroupShow.
    /// </summary>
    private int m_gold_delta;
    /// <summary>
    /// Running displayed values of the count-up, kept as floats so fractional per-frame steps
    /// accumulate.
    /// </summary>
    private float m_temp_gold;
    private int m_exp_delta;
    private float m_temp_exp;
    /// <summary>
    /// True only while HeroGroupShow waits, so Update drives UpdateExpAndGold during that window.
    /// </summary>
    private bool m_doing_scroll = false;
    /// <summary>
    /// Set by InintTCDModeInfo and cleared in OnDisable; while true, Update rolls the three
    /// boss-mode totals.
    /// </summary>
    private bool m_ground_scroll = false;
    private float m_tcd_team_exp = 0;    //小队经验
    private float m_tcd_damage_num = 0;  //总伤害值
    private float m_tcd_gold_num = 0;    //金币数值

    /// <summary>
    /// Targets of the boss-mode count-up, paired with the running float values above.
    /// </summary>
    private int m_tcd_team_data;
    private int m_tcd_damage_data;
    private int m_tcd_gold_data;

    /// <summary>
    /// Starts at eHeroList. The boss and world-boss setups switch it to eTimeList, and OnDisable
    /// does not reset it, so it keeps its last stage across a disable and enable.
    /// </summary>
    private endEnumType m_curEndType = endEnumType.eHeroList;

    private GameObject m_halo;
    private float angle = 0f;

    private GameObject m_groupHero;
    private GameObject m_groupReward;
    private GameObject m_groupStar;

    private Transform tcdModeInfo;

    private int m_curStarLevel = 3;

    private GameObject mBtnsObj;
    private Transform mAffrimBtn;
    private Transform mAgainBtn;

    /// <summary>
    /// Drops other than gold and experience, after merging by type and id. A null list makes
    /// RewardGroupShow close the panel instead of listing anything.
    /// </summary>
    private List<SingleDropInfo> m_dropList;

    private bool mIsInitSelf = false;

    private void Awake()
    {
        InitSelf();
    }

    /// <summary>
    /// Finds the child objects and hooks the button callbacks once, guarded by mIsInitSelf. Each
    /// public setup method calls it as well, because Unity runs Awake only when the object first
    /// becomes active, which may come after setup. It also deactivates the panel until something
    /// activates it, as ShowWinScreen does.
    /// </summary>
    private void InitSelf()
    {
        if (!mIsInitSelf)
        {
            var tran = transform;

            gameObject.SetActive(false);

            mBtnsObj = tran.FindChild(EncodedStringCache.ox()).gameObject;
            mAffrimBtn = tran.FindChild(EncodedStringCache.Pj());
            mAgainBtn = tran.FindChild(EncodedStringCache.PK());

            UIEventListener.Get(mAffrimBtn.gameObject).onClick = OnNextClick;
            UIEventListener.Get(mAgainBtn.gameObject).onClick = OnAgainClick;

            // The buttons stay hidden until the reveal coroutine or a boss-mode setup turns them
            // on.
            mBtnsObj.SetActive(false);

            m_halo = tran.FindChild(EncodedStringCache.Pk()).gameObject;

            m_groupHero = tran.FindChild(EncodedStringCache.PL()).gameObject;
            m_groupReward = tran.FindChild(EncodedStringCache.Pl()).gameObject;
            m_groupStar = tran.FindChild(EncodedStringCache.PM()).gameObject;

            mIsInitSelf = true;
        }
    }

    private void OnEnable()
    {
        // Each enable clears a scroll flag left by an earlier run before starting the stage stored
        // in m_curEndType.
        m_doing_scroll = false;
        ShowBottomGroup();
    }

    /// <summary>
    /// With the retry button, the two buttons sit 150 units either side of the centre; without it,
    /// only the confirm button shows, centred.
    /// </summary>
    private void SetBtnsStatus(bool isViewAgainBtn)
    {
        if (isViewAgainBtn)
        {
            mAgainBtn.gameObject.SetActive(true);
            mAffrimBtn.gameObject.SetActive(true);
            mAffrimBtn.localPosition = new Vector3(-150f, 0f, 0f);
            mAgainBtn.localPosition = new Vector3(150f, 0f, 0f);
        }
        else
        {
            mAgainBtn.gameObject.SetActive(false);
            mAffrimBtn.gameObject.SetActive(true);
            mAffrimBtn.localPosition = Vector3.zero;
        }
    }

    void OnDisable()
    {
        // Clears the boss-mode count-up so a later run rolls from zero; the ordinary count-up
        // values are zeroed by HeroGroupShow instead.
        m_ground_scroll = false;
        m_tcd_team_exp = 0f;
        m_tcd_damage_num = 0f;
        m_tcd_gold_num = 0f;
    }

    /// <summary>
    /// 普通关卡奖励信息
    /// </summary>
    /// <param name="reward"></param>
    public void InitReward(PveReward reward)
    {
        InitSelf();

        m_gold_delta = 0;
        m_exp_delta = 0;

		var bigLevelConfig = QMConfigCenter.Instance.BigLevelConfigManager.GetBigLevelTypeByID(GameContext.GetInstance().GetBigLevelId());		//当前大关信息
		// Non-normal big levels hide one hero-group child and move another to x = -50; normal ones
		// show it and place the other at x = -179.
		if (bigLevelConfig != GameConfig.QMBigLevelType.type_normal_bigLevel)
		{
			m_groupHero.transform.FindChild(EncodedStringCache.Pm()).gameObject.SetActive(false);
			m_groupHero.transform.FindChild(EncodedStringCache.PN()).transform.localPosition = new Vector3(-50, 138, 0);
		}
		else
		{
			m_groupHero.transform.FindChild(EncodedStringCache.Pm()).gameObject.SetActive(true);
			m_groupHero.transform.FindChild(EncodedStringCache.PN()).transform.localPosition = new Vector3(-179, 138, 0);
		}

		// The retry button is offered only outside the three QHD activity types, outside the
		// tutorial ending, and once the module is unlocked; every other case shows the confirm
		// button alone.
		if (bigLevelConfig != QMBigLevelType.type_activity_QHD && bigLevelConfig != QMBigLevelType.type_activity_QHD_LAWR && bigLevelConfig != QMBigLevelType.type_activity_QHD_NL)
		{
			if (TutorialManager.Instance == null || !TutorialManager.Instance.IsTutorialPveEnd)
			{
				if (RootUIManager.Instance.ModuleUnlockCheck(QMModuleType.type_botton_duzbdengji, false))		//是否解锁奇遇（"独斩boss等级"）
				{
					SetBtnsStatus(true);
				}
				else
				{
					SetBtnsStatus(false);
				}
			}
			else
			{
				SetBtnsStatus(false);
			}
		}
		else
		{
			SetBtnsStatus(false);
		}

        // When stDropList is null, only the totals reset above change, and m_dropList keeps
        // whatever an earlier call left in it.
        if (reward.stDropList != null)
        {
            m_dropList = new List<SingleDropInfo>();
            for(int i = 0;i < reward.stDropList.stSingleDropInfo.Count;i++)
            {
                SingleDropInfo singleInfo = reward.stDropList.stSingleDropInfo[i];
                ECONOMY_RESOURCE_TYPE type = ConfigTypeConverter.ConvertResourceType(singleInfo.iDropType);
                // Gold and experience are not listed as items; they only add to the totals shown
                // by the hero group.
                if (type == ECONOMY_RESOURCE_TYPE.type_gold)
                {
                    m_gold_delta += singleInfo.iDropAmt;
                }
                else if (type == ECONOMY_RESOURCE_TYPE.type_player_exp)
                {
                    m_exp_delta += singleInfo.iDropAmt;
                }
                else
                {
                    bool hasSame = false;
                    // Merging is by the pair of drop type and id. The loop changes temp.iDropAmt
                    // on the foreach variable, so SingleDropInfo is a class, and the merge adds
                    // into the object already stored, which is also the entry taken from
                    // reward.stDropList. Example: item drops (id 5, amount 2) then (id 5, amount
                    // 3) leave one entry with amount 5.
                    foreach(SingleDropInfo temp in m_dropList)
                    {
                        if(temp.iDropType == singleInfo.iDropType && temp.iDropID == singleInfo.iDropID)
                        {
                            temp.iDropAmt += singleInfo.iDropAmt;
                            hasSame = true;
                        }
                    }
                    // While GameContext.GetInstance().IsSpecialLevelA() is true, no new entries are added, but amounts for
                    // entries already listed still merge.
                    if(hasSame == false && GameContext.GetInstance().IsSpecialLevelA() == false)
                    {
                        // Equipment, soldier and item drops need a positive id to be listed; other
                        // types are listed whatever their id.
                        if(type == ECONOMY_RESOURCE_TYPE.type_equipment || type == ECONOMY_RESOURCE_TYPE.type_soldier || type == ECONOMY_RESOURCE_TYPE.type_item)
                        {
                            if (singleInfo.iDropID > 0)
                            {
                                m_dropList.Add(singleInfo);
                            }
                        }
                        else
                        {
                            m_dropList.Add(singleInfo);
                        }
                    }
                }
            }
            //教学引导期间
            if(TutorialManager.Instance != null && TutorialManager.Instance.IsTutorialPveEnd)
            {
				List<QMTutorialRewardConfig> lstTutorialReward = QMConfigCenter.Instance.TutorialRewardConfigManager.GetTutorialRewardList() ;
                for(int i = 0;i < lstTutorialReward.Count;i ++)
				{
                    SingleDropInfo dropInfo = new SingleDropInfo() ;
                    dropInfo.iDropID = lstTutorialReward[i].iItemId ;
                    dropInfo.iDropType = lstTutorialReward[i].iType ;
                    dropInfo.iDropAmt = lstTutorialReward[i].iItemCount ;
                    bool bSame = false ;
                    foreach(SingleDropInfo temp in m_dropList)
                    {
                        if(temp.iDropType == dropInfo.iDropType && temp.iDropID == dropInfo.iDropID)
                        {
                            temp.iDropAmt += dropInfo.iDropAmt;
                            bSame = true;
                        }
                    }
                    if(bSame == false)
                    {
                        m_dropList.Add(dropInfo);
                    }
                }
            }
        }
    }

    /// <summary>
    /// 初始化独战boss奖励信息
    /// </summary>
    /// <param name="totalDamage"></param>
    /// <param name="goldAmount"></param>
    /// <param name="teamEx"></param>
    public void InintTCDModeInfo(int totalDamage, int goldAmount, int teamEx ,int fightId)
    {
        // Shows the buttons at once, stores the three targets, starts their count-up, and hides
        // the halo and one other child.
        InitSelf();

		if (RootUIManager.Instance.ModuleUnlockCheck(QMModuleType.type_botton_duzbdengji, false))		//是否解锁奇遇（"独斩boss等级"）
		{
			SetBtnsStatus(true);
		}
		else
		{
			SetBtnsStatus(false);
		}

        m_curEndType = endEnumType.eTimeList;

        QMSmallLevelConfig smallCof = QMConfigCenter.Instance.SmallLevelConfigManager.GetSmallLevelConfByID(fightId);
        tcdModeInfo = transform.FindChild(EncodedStringCache.Pn());
        m_tcd_damage_data = totalDamage;
        m_tcd_gold_data = goldAmount;
        m_tcd_team_data = teamEx;
        // Below the maximum player level, team experience comes from the first reward entry of the
        // fight's small-level config, replacing teamEx; at the maximum level it is 0. The config
        // is expected to have at least one reward entry.
        if (GameContext.GetInstance().GetSelfPlayerData().GetLevel() != QMNGUITools.GetMaxQMplayerLevel())
        {
            m_tcd_team_data = smallCof.astAstRewards[0].iIRewardNum;
        }
        else
        {
            m_tcd_team_data = 0;
        }

        tcdModeInfo.gameObject.SetActive(true);

        // Because m_curEndType is now eTimeList, enabling the panel starts no group coroutine, and
        // only this count-up runs.
        m_ground_scroll = true;
        mBtnsObj.SetActive(true);

        transform.FindChild(EncodedStringCache.Pk()).gameObject.SetActive(false);
        transform.FindChild(EncodedStringCache.PO()).gameObject.SetActive(false);
    }

    /// <summary>
    /// 初始化世界boss奖励信息
    /// </summary>
    /// <param name="totalDamage"></param>
    /// <param name="rankIndex"></param>
    /// <param name="reward"></param>
    public void InitWorldBossModeInfo(int totalDamage,int rankIndex, DropInfoList reward)
    {
        InitSelf();

        SetBtnsStatus(false);

        transform.FindChild(EncodedStringCache.Po()).gameObject.SetActive(true);
        transform.FindChild(EncodedStringCache.oB()).gameObject.SetActive(false);
        m_curEndType = endEnumType.eTimeList;

        Transform WorldBoss = transform.FindChild(EncodedStringCache.PP());

        QMUILabelExtend totalDamageLabel = WorldBoss.FindChild(EncodedStringCache.Pp()).GetComponent<QMUILabelExtend>();
        QMUILabelExtend rewardLabel = WorldBoss.FindChild(EncodedStringCache.PQ()).GetComponent<QMUILabelExtend>();
        QMUITextureLoader rewardTex = WorldBoss.FindChild(EncodedStringCache.Pq()).GetComponent<QMUITextureLoader>();
        totalDamageLabel.SetText(totalDamage.ToString());

        // Only contribution and print-fragment drops fill the single label and icon; if several
        // match, the last one wins. A null or empty list shows the fallback text instead.
        if (reward != null && reward.stSingleDropInfo.Count > 0)
        {
            for(int i = 0;i < reward.stSingleDropInfo.Count;i++)
            {
                if (ConfigTypeConverter.ConvertResourceType(reward.stSingleDropInfo[i].iDropType) == ECONOMY_RESOURCE_TYPE.type_contribution)
                {
                    rewardLabel.SetText(reward.stSingleDropInfo[i].iDropAmt.ToString());
                    rewardTex.StartLoad(ResourceType.TextureLow, QMNGUITools.GetResourceIconName(enResourceType.World_Boss_Contribution));
                }
                else if (ConfigTypeConverter.ConvertResourceType(reward.stSingleDropInfo[i].iDropType) == ECONOMY_RESOURCE_TYPE.type_print_fragment)
                {
                    rewardLabel.SetText(reward.stSingleDropInfo[i].iDropAmt.ToString());
                    rewardTex.StartLoad(ResourceType.TextureLow, QMNGUITools.GetResourceIconName(enResourceType.FragPrint));
                }
            }
        }
        else
        {
            rewardLabel.SetText(EncodedStringCache.gW());
        }
        WorldBoss.gameObject.SetActive(true);

        mBtnsObj.SetActive(true);

        transform.FindChild(EncodedStringCache.Pk()).gameObject.SetActive(false);
        transform.FindChild(EncodedStringCache.PO()).gameObject.SetActive(false);

		// The same child is hidden in both branches; a non-empty name is also written into the
		// label.
		if (!WorldBossManager.Instance().GetMurderName().Equals(string.Empty))
		{
			WorldBoss.FindChild(EncodedStringCache.PR()).gameObject.SetActive(false);
			WorldBoss.FindChild(EncodedStringCache.Pr()).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(WorldBossManager.Instance().GetMurderName(), ColorTag.Tone14));
		}
		else
		{
			WorldBoss.FindChild(EncodedStringCache.PR()).gameObject.SetActive(false);
		}

		// Records which screen the main UI should open next, based on the current game mode; other
		// modes leave it unchanged.
		if(GameContext.GetInstance().CurrentGameMode() == ElementType.Body)
		{
			RootUIManager.Instance.LoadMainUINeedOpen = SCREEN_TYPE.CharacterInvation;
		}
		else if (GameContext.GetInstance().CurrentGameMode() == ElementType.Sidebar)
		{
			RootUIManager.Instance.LoadMainUINeedOpen = SCREEN_TYPE.QueryInvation;
		}
    }

    /// <summary>
    /// Activating the object triggers OnEnable, which starts the stored bottom-group stage.
    /// </summary>
    public void ShowWinScreen()
    {
        gameObject.SetActive(true);
    }

    void OnNextClick(GameObject go)
    {
        // Hands control back to the fight HUD before hiding the panel; RewardGroupShow also calls
        // this when there are no rewards.
        FightHUD.Instance.EndGameMove();
        gameObject.SetActive(false);
    }

    void ShowBottomGroup()
    {
        switch (m_curEndType)
        {
            case endEnumType.eTimeList:
                break;
            case endEnumType.eHeroList:
                StartCoroutine(HeroGroupShow());
                break;
            case endEnumType.eRewardList:
                StartCoroutine(RewardGroupShow());
                break;
        }
    }

    /// <summary>
    /// 小队经验信息显示
    /// </summary>
    /// <returns></returns>
    private IEnumerator HeroGroupShow()
    {
        // Shows the hero group, zeroes the running values and lets Update count up for 1.1
        // seconds. It then writes the exact totals, so the labels end on them even if the count-up
        // stopped short, and after another second it moves to the reward stage.
        if (m_groupHero != null)
        {
            m_groupHero.SetActive(true);
            m_temp_exp = 0;
            m_temp_gold = 0;
            m_doing_scroll = true;
            yield return new WaitForSeconds(EXP_SCROLL_TO_FLY_DELAY + 0.1f);
            m_doing_scroll = false;

            SetExpAndGold(m_exp_delta, m_gold_delta);
            yield return new WaitForSeconds(EXP_SCROLL_TO_FLY_DELAY);
            m_curEndType = endEnumType.eRewardList;
            ShowBottomGroup();
        }
    }

    /// <summary>
    /// 奖励信息显示
    /// </summary>
    /// <returns></returns>
    private IEnumerator RewardGroupShow()
    {
        if (m_groupReward != null)
        {
            m_groupReward.SetActive(true);

            //得到不同ui组件
            Transform panel = m_groupReward.transform.FindChild(EncodedStringCache.aPN());
            Transform demo = m_groupReward.transform.FindChild(EncodedStringCache.aiF());
            UITable table = panel.FindChild(EncodedStringCache.aPn()).GetComponent<UITable>();
            table.gameObject.SetActive(true);

            // A null list means nothing to reveal, so the panel closes at once; the coroutine
            // still yields one frame, then finds the list null and ends.
            bool need_show_reward = false;
            if (m_dropList != null)
            {
                need_show_reward = true;
            }

            if(!need_show_reward)
            {
                OnNextClick(null);
            }
            yield return 0;

            if (m_dropList != null)
            {
                //填充方式
                if (m_dropList.Count <= MAX_REWARD_COUNT)
                {
                    var tbArrays = panel.FindChild(EncodedStringCache.aPO());
                    table = tbArrays.GetComponent<UITable>();
                    table.gameObject.SetActive(true);

                    table.gameObject.transform.localPosition = new Vector3(-70 * m_dropList.Count, 55f, 0);
                }
                
                //创建掉落项
                for (int i = 0; i < m_dropList.Count; i++)
                {
                    SingleDropInfo reward = m_dropList[i];

                    //原始go
                    GameObject go = (GameObject)GameObject.Instantiate(demo.gameObject);
                    go.SetActive(true);
                    go.name = EncodedStringCache.Ro() + i;
                    go.transform.parent = table.transform;
                    go.transform.localPosition = Vector3.zero;
                    go.transform.localScale = new Vector3(0.8f, 0.8f, 0.8f);

                    QMUILabelExtend nameLabel = go.transform.FindChild(EncodedStringCache.Hx()).GetComponent<QMUILabelExtend>();
                    ECONOMY_RESOURCE_TYPE resourceType = ConfigTypeConverter.ConvertResourceType(reward.iDropType);
                    GameUtility.SetResourceLabel(nameLabel, resourceType, reward.iDropID);

                    go.transform.FindChild(EncodedStringCache.go()).GetComponent<QuaAndIconAttach>().Init(resourceType, reward.iDropID, QuaAndIconAttach.CheckType.NOT_NEED_CHECK);

                    //个数显示
                    QMUILabelExtend amountLabel = go.transform.FindChild(EncodedStringCache.HB()).GetComponent<QMUILabelExtend>();
					// The amount is shown only for more than one unit; a single item shows just
					// its icon.
					if (reward.iDropAmt > 1)
                    {
                        amountLabel.gameObject.SetActive(true);
                        amountLabel.SetText(reward.iDropAmt.ToString());
                    }
                    else
                    {
                        amountLabel.gameObject.SetActive(false);
                    }
                }
                // Layout happens once with all items active; the items are then hidden and
                // revealed in order without another reposition.
                table.Reposition();
                
                //所有的都隐藏起来
                for (int i = 0; i < m_dropList.Count; i++)
                {
                    GameObject go = table.transform.FindChild(EncodedStringCache.Ro() + i).gameObject;
                    go.SetActive(false);
                }

                //进行滑动
                m_list_equips.Clear();
                for (int i = 0; i < m_dropList.Count; i++)
                {
                    SingleDropInfo reward = m_dropList[i];
                    ECONOMY_RESOURCE_TYPE resourceType = ConfigTypeConverter.ConvertResourceType(reward.iDropType);

                    GameObject go = table.transform.FindChild(EncodedStringCache.Ro() + i).gameObject;
                    if (go != null)
                    {
                        go.SetActive(true);
                        go.transform.localScale = Vector3.one;

                        //滑动动画
                        TweenScale.Begin(go, REWARD_LIST_DELAY, new Vector3(0.8f, 0.8f, 0.8f));
                        TweenAlpha.Begin(go.transform.FindChild(EncodedStringCache.Qe()).gameObject, 0f, 1f);

                        //特效bind
                        UITexture uiTex = go.transform.FindChild(EncodedStringCache.Qe()).GetComponent<UITexture>();
                        if (uiTex != null && uiTex.material != null)
                        {
                            // Only non-soldier icons get the shader swap, the 0.1-second pause and
                            // a place in m_list_equips; soldier icons appear together with the
                            // next item without waiting.
                            if(IsSoldierIcon(resourceType, reward.iDropID) == false)
                            {
                                uiTex.material.shader = Shader.Find(EncodedStringCache.aPo());
                                yield return new WaitForSeconds(REWARD_LIST_DELAY);

                                m_list_equips.Add(go);
                            }
                        }
                    }
                }

                //左右按键隐藏
                if (m_dropList.Count <= MAX_REWARD_COUNT)
                {
                    panel.transform.parent.FindChild(EncodedStringCache.Pa()).gameObject.SetActive(false);
                }
                else
                {
                    panel.transform.parent.FindChild(EncodedStringCache.Pa()).gameObject.SetActive(true);
                }
                yield return new WaitForSeconds(EXP_SCROLL_TO_FLY_DELAY);
                // The buttons appear one second after the last item.
                mBtnsObj.SetActive(true);
            }
        }
    }

    /// <summary>
    /// Soldiers count as soldier icons, and so do items whose prop config is a soldier fragment; an
    /// item with no prop config does not count.
    /// </summary>
    private bool IsSoldierIcon(ECONOMY_RESOURCE_TYPE resourceType, int id)
    {
        if(resourceType == ECONOMY_RESOURCE_TYPE.type_soldier)
        {
            return true;
        }
        else if(resourceType == ECONOMY_RESOURCE_TYPE.type_item)
        {
            PropConfig config = QMConfigCenter.Instance.PropConfigManager.GetPropConfig(id);
			if(config != null && config.Type == PROP_TYPE.TYPE_SOLDIER_FRAGMENT)
            {
                return true;
            }
        }
        return false;
    }

    private void FixedUpdate()
    {
        if (m_halo != null)
        {
            // In FixedUpdate, Time.deltaTime gives the fixed step, so the halo turns 30 degrees
            // per second; with a 0.02 s step that is 0.6 degrees per step, about 12 seconds per
            // turn. Past 360 the angle restarts at 0.
            angle += Time.deltaTime * 30;
            if (angle > 360)
            {
                angle = 0;
            }

            m_halo.transform.eulerAngles = new Vector3(0, 0, angle);
        }
    }

    void Update()
    {
        // The two count-ups are independent; in boss mode only the second one runs.
        if (m_doing_scroll)
        {
            UpdateExpAndGold();
        }

        if (m_ground_scroll)
        {
            UpdateTCDAllTextNum();
        }
    }

    //经验滚动数值
    void UpdateExpAndGold()
    {
        // Each frame adds delta × deltaTime, so any total takes about one second to roll up; at 60
        // fps a delta of 300 grows by 5 per frame. Once reached, the value is clamped to the
        // total, and a zero total stays at zero.
        if (m_temp_exp < m_exp_delta)
        {
            m_temp_exp += m_exp_delta * Time.deltaTime;
        }
        else
        {
            m_temp_exp = m_exp_delta;
        }
        if (m_temp_gold < m_gold_delta)
        {
            m_temp_gold += m_gold_delta * Time.deltaTime;
        }
        else
        {
            m_temp_gold = m_gold_delta;
        }
        SetExpAndGold((int)m_temp_exp, (int)m_temp_gold);
    }

    //经验和金币的数值
    void SetExpAndGold(int exp, int gold)
    {
        m_groupHero.transform.FindChild(EncodedStringCache.PS()).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(exp.ToString()));
        m_groupHero.transform.FindChild(EncodedStringCache.Ps()).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(gold.ToString()));
    }

    //独战boss滚动数值
    void UpdateTCDAllTextNum()
    {
        // Same one-second count-up as UpdateExpAndGold, applied to damage, gold and team
        // experience.
        if (m_tcd_damage_num < m_tcd_damage_data)
        {
            m_tcd_damage_num += m_tcd_damage_data * Time.deltaTime;
        }
        else
        {
            m_tcd_damage_num = m_tcd_damage_data;
        }

        if (m_tcd_gold_num < m_tcd_gold_data)
        {
            m_tcd_gold_num += m_tcd_gold_data * Time.deltaTime;
        }
        else
        {
            m_tcd_gold_num = m_tcd_gold_data;
        }

        if (m_tcd_team_exp < m_tcd_team_data)
        {
            m_tcd_team_exp += m_tcd_team_data * Time.deltaTime;
        }
        else
        {
            m_tcd_team_exp = m_tcd_team_data;
        }

        SetTCDAllTextNum((int)m_tcd_damage_num, (int)m_tcd_gold_num, (int)m_tcd_team_exp);

    }

    //独战boss添加内容显示
    void SetTCDAllTextNum(int damage, int gold, int exps)
    {
        // The three labels are looked up on every call, which happens every frame while the
        // boss-mode count-up runs.
        QMUILabelExtend totalDamageLabel = tcdModeInfo.FindChild(EncodedStringCache.Pp()).GetComponent<QMUILabelExtend>();
        QMUILabelExtend goldNumLabel = tcdModeInfo.FindChild(EncodedStringCache.PT()).GetComponent<QMUILabelExtend>();
        QMUILabelExtend expNumLabel = tcdModeInfo.FindChild(EncodedStringCache.Pt()).GetComponent<QMUILabelExtend>();
        totalDamageLabel.SetText(damage.ToString());
        goldNumLabel.SetText(gold.ToString());
        expNumLabel.SetText(exps.ToString());
    }

    void OnAgainClick(GameObject go)
    {
        QMBigLevelConfig bigLevelConfig = QMConfigCenter.Instance.BigLevelConfigManager.GetBigLevelConfByID(GameContext.GetInstance().GetBigLevelId());
        QMBigLevelType aduanceBigLevelType = (QMBigLevelType)bigLevelConfig.iIType;

        // Restarting depends on the big-level type; types other than the four listed do nothing.
        switch (aduanceBigLevelType)
        {
            case GameConfig.QMBigLevelType.type_normal_bigLevel:
                NomalLevelCanAgain();
                break;
            case GameConfig.QMBigLevelType.type_trial_bigLevel:
                TrialLevelCanAgain();
                break;
            case GameConfig.QMBigLevelType.type_activity_bigLevel:
            case GameConfig.QMBigLevelType.type_halloween_activity:
                ActivityLevelCanAgain();
                break;
        }
    }

    private void NomalLevelCanAgain()
    {
        QMSmallLevelConfig smallLevelConfig = QMConfigCenter.Instance.SmallLevelConfigManager.GetSmallLevelConfByID(GameContext.GetInstance().GetSmallLevelId());		//当前小关信息
        int smallLevelGroupID = smallLevelConfig.iICrossGroupID;		//静态表中小关组Id

        QMSmallLevelGroupConfig smallLevelGroupConfig = QMConfigCenter.Instance.SmallLevelGroupConfigManager.GetSmallLevelGroupConfig(smallLevelGroupID);		//小关组配置信息
		LevelProgress.SmallLevelGroupInfo smallLevelGroup = GameContext.GetInstance().GetSelfPlayerData().GetLevelProgress().GetSmallLevelGroupInfo(smallLevelGroupID);		//小关组相关信息

        // Energy is checked first. The challenge limit is checked only when PromptBagFullDetailed
        // returns false, and reaching iDareCount stops the retry with a notice.
        if (smallLevelConfig.iIExpendPower > GameContext.GetInstance().GetSelfPlayerData().GetEnergy())
        {
            NoticeManager.Instance.PopNotice(string.Empty, LocalizedText2.GetTextById(15008), ColorTag.Tone9, NoticeStyle.DefaultParam);
            return;
        }
        else
        {
            if(!GameContext.GetInstance().GetSelfPlayerData().GetBagManager().PromptBagFullDetailed())
			{
                if(smallLevelGroup != null && smallLevelGroup.DareCount >= smallLevelGroupConfig.iDareCount)	//“小关信息不为空并且周挑战次数大于挑战次数配置”
				{
                    NoticeManager.Instance.PopNotice(string.Empty, LocalizedText2.GetTextById(202236), ColorTag.Tone9, NoticeStyle.DefaultParam);
                    return;
                }
            }
        }

        // The current fight is released before the same stage restarts with GameContext.GetInstance().GetSmallLevelId().
        FightController.GetInstance().Dispose2();

        GameContext.GetInstance().EnterSmallLevel(GameContext.GetInstance().GetSmallLevelId());
    }

    private void TrialLevelCanAgain()
    {
        QMSmallLevelConfig smallLevelConfig = QMConfigCenter.Instance.SmallLevelConfigManager.GetSmallLevelConfByID(GameContext.GetInstance().GetSmallLevelId());		//当前小关信息
        int smallLevelGroupID = smallLevelConfig.iICrossGroupID;		//静态表中小关组Id

        // A trial stage restarts only while challenges remain and GameContext.GetInstance().GetSelfPlayerData().GetBagManager().PromptBagFullDetailed() is
        // false.
        if(GameContext.GetInstance().GetSelfPlayerData().GetLevelProgress().GetRemainingDareCount(smallLevelGroupID) > 0)
        {
            if(!GameContext.GetInstance().GetSelfPlayerData().GetBagManager().PromptBagFullDetailed())
            {
                FightController.GetInstance().Dispose2();
                GameContext.GetInstance().EnterSmallLevel(GameContext.GetInstance().GetSmallLevelId());
            }
        }
        else
        {
            NoticeManager.Instance.PopNotice(string.Empty, LocalizedText2.GetTextById(15608), ColorTag.Tone9, NoticeStyle.DefaultParam);
        }
    }

    private void ActivityLevelCanAgain()
    {
        QMSmallLevelConfig smallLevelConfig = QMConfigCenter.Instance.SmallLevelConfigManager.GetSmallLevelConfByID(GameContext.GetInstance().GetSmallLevelId());		//当前小关信息
        int smallLevelGroupID = smallLevelConfig.iICrossGroupID;		//静态表中小关组Id

        // Activity stages check the remaining challenges before energy and skip the bag check;
        // either failure shows a notice and keeps the current fight.
        if (GameContext.GetInstance().GetSelfPlayerData().GetLevelProgress().GetRemainingDareCount(smallLevelGroupID) <= 0)
        {
            NoticeManager.Instance.PopNotice(string.Empty, LocalizedText2.GetTextById(15608), ColorTag.Tone9, NoticeStyle.DefaultParam);
            return;
        }
        else if (smallLevelConfig.iIExpendPower > GameContext.GetInstance().GetSelfPlayerData().GetEnergy())
        {
            NoticeManager.Instance.PopNotice(string.Empty, LocalizedText2.GetTextById(15008), ColorTag.Tone9, NoticeStyle.DefaultParam);
            return;
        }

        FightController.GetInstance().Dispose2();

        GameContext.GetInstance().EnterSmallLevel(GameContext.GetInstance().GetSmallLevelId());
    }
}
