/*
 * Plays the ban phase before a ladder fight. One frame after enabling, it picks the heroes to ban
 * on both sides and records them in the BanPickState singleton. It then fills both lineups (own
 * ready list versus the opponent's qualifying list) and their power totals. A coroutine then
 * reveals the bans one per second, alternating sides and subtracting each banned hero's power.
 * After a 5-to-1 countdown it sends the start-fight request with the ban steps taken from
 * BanPickState.
 */
using Battle2;
using App.Smithy;
using Display;
using Traps;
using GameRequests;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using PlayerData = Traps.PlayerData;
using Object = UnityEngine.Object;
[System.Reflection.ObfuscationAttribute(Exclude = true)]
public class QualifyingMoveHeroScreen : BaseUI
{
    private Transform mTran;
    private GameObject mCenter; //中心

    /// <summary>
    /// Slot-to-item maps filled by FillFightList and read by BanEffect; both hold keys for slots 0
    /// to 8.
    /// </summary>
    private Dictionary<FormationSlot, QualifyingMoveHeroItem> mSelfFightList = new Dictionary<FormationSlot, QualifyingMoveHeroItem>();
    private Dictionary<FormationSlot, QualifyingMoveHeroItem> mEnemyFightList = new Dictionary<FormationSlot, QualifyingMoveHeroItem>();

    /// <summary>
    /// Ban reveal order as (side, slot) pairs, built by GetBanHeros.
    /// </summary>
    private List<TupleStruct<PARTY_TYPE, FormationSlot>> mBanHeroList = new List<TupleStruct<PARTY_TYPE, FormationSlot>>();

    //ui
    private UISprite mRaminTimeSprite;

    /// <summary>
    /// Running power totals; BanEffect lowers them as each ban is revealed.
    /// </summary>
    private int mSelfPower = 0;
    private int mEnemyPower = 0;
    private void Awake()
    {
        mTran = transform;
        mCenter = mTran.FindChild("Center").gameObject;
        mRaminTimeSprite = mTran.FindChild("HeroReady/Back/time").GetComponent<UISprite>();
        mCenter.SetActive(false);
    }

    /// <summary>
    /// The setup runs as a coroutine so it can wait until the end of the current frame before
    /// touching the layout.
    /// </summary>
    protected override void LogicOnEnable()
    {
        StartCoroutine(StartInit()); 
    }

    protected override void LogicOnDisable()
    { 
    }

    /// <summary>
    /// Order matters here: the bans and powers are computed first, FillFightList must build the
    /// slot maps before StartBanHero indexes them, and the power labels show full totals before the
    /// bans subtract from them.
    /// </summary>
    IEnumerator StartInit()
    {
        yield return new UnityEngine.WaitForEndOfFrame();
        mCenter.SetActive(true);  
        GetBanHeros();
        GetPower();
        FillLabel();
        FillTagName(PARTY_TYPE.PARTY_TYPE_SELF, LocalizedText2.GetTextById(17840));
        FillTagName(PARTY_TYPE.PARTY_TYPE_OPPONENT, LocalizedText2.GetTextById(17841));

        FillFightMessage(PARTY_TYPE.PARTY_TYPE_SELF);
        FillFightMessage(PARTY_TYPE.PARTY_TYPE_OPPONENT);

        FillFightList(PARTY_TYPE.PARTY_TYPE_SELF);
        FillFightList(PARTY_TYPE.PARTY_TYPE_OPPONENT);

        FillPower(PARTY_TYPE.PARTY_TYPE_SELF, mSelfPower);
        FillPower(PARTY_TYPE.PARTY_TYPE_OPPONENT, mEnemyPower);

        EndLogic();
        StartBanHero();
    }


    private void FillLabel()
    {
        mTran.FindChild("Label/BackLabel").GetComponent<QMUILabelExtend>().SetText(17839);
    }
    /// <summary>
    /// Side paths use "play_0" for self and "other_0" for the opponent under Top.
    /// </summary>
    private void FillTagName(PARTY_TYPE partyType, string tagName)
    {
        mTran.FindChild("Top/" + (partyType == PARTY_TYPE.PARTY_TYPE_SELF ? "play" : "other") + "_0/IconName").GetComponent<QMUILabelExtend>().SetText(tagName);
    }

    /// <summary>
    /// Sums non-null hero power for the same two lists used elsewhere on this screen:
    /// TYPE_QUALIFYING_READY for self and TYPE_QUALIFYING for the opponent.
    /// </summary>
    private void GetPower()
    {
        mSelfPower = 0;
        mEnemyPower = 0;
        PlayerData selfPlayer = GameContext.GetInstance().GetSelfPlayer();
        List<Hero> soldier = selfPlayer.GetAllSoldier(FIGHT_LIST_TYPE.TYPE_QUALIFYING_READY);
        for (int i = 0; i < soldier.Count; i++)
        {
            if (soldier[i] != null)
            {
                mSelfPower += soldier[i].Power();
            }
        }

        PlayerData enemyPlayer = GameContext.GetInstance().GetEnemyPlayer();
        List<Hero> enemySoldier = enemyPlayer.GetAllSoldier(FIGHT_LIST_TYPE.TYPE_QUALIFYING);
        for (int i = 0; i < enemySoldier.Count; i++)
        {
            if (enemySoldier[i] != null)
            {
                mEnemyPower += enemySoldier[i].Power();
            }
        }
    }

    private void FillPower(PARTY_TYPE partyType, int power)
    {
        mTran.FindChild("Top/" + (partyType == PARTY_TYPE.PARTY_TYPE_SELF ? "play" : "other") + "_0/Power").GetComponent<UISpriteNumberGroup>().Text = power.ToString();
    }

    private void FillFightMessage(PARTY_TYPE partyType)
    {
        Transform FightNameTrans = mTran.FindChild("Top/" + (partyType == PARTY_TYPE.PARTY_TYPE_SELF ? "play" : "other") + "_0/FightName");
        FightNameTrans.FindChild("FightPower/BackLabel").GetComponent<QMUILabelExtend>().SetText(13728);
        FightNameTrans.FindChild("Level/BackLabel").GetComponent<QMUILabelExtend>().SetText(13729);
        FightNameTrans.FindChild("LiveTime/BackLabel").GetComponent<QMUILabelExtend>().SetText(13730);
    }

    /// <summary>
    /// Lineup lists live under "Top/0/List" for self and "Top/1/List" for the opponent. The map is
    /// cleared first because Dictionary.Add throws on a duplicate key when the screen is enabled
    /// again.
    /// </summary>
    private void FillFightList(PARTY_TYPE partyType)
    {
        Transform list = mTran.FindChild("Top/" + (partyType == PARTY_TYPE.PARTY_TYPE_SELF ? "0" : "1") + "/List");
        if (partyType == PARTY_TYPE.PARTY_TYPE_SELF)
        {
            mSelfFightList.Clear();
        }
        else
        {
            mEnemyFightList.Clear();
        }
        for (int i = 0; i <= 8; i++)
        {
            Transform soldierTran = list.FindChild("HeroFormReady" + i.ToString());
            QualifyingMoveHeroItem item = UnityMiddleWare.AddOnlyComponent<QualifyingMoveHeroItem>(soldierTran.gameObject);
            if (partyType == PARTY_TYPE.PARTY_TYPE_SELF)
            {
                item.Init(GameContext.GetInstance().GetSelfPlayer(), FIGHT_LIST_TYPE.TYPE_QUALIFYING_READY, (FormationSlot)i); 
                mSelfFightList.Add((FormationSlot)i, item); 
            }
            else
            {
                item.Init(GameContext.GetInstance().GetEnemyPlayer(), FIGHT_LIST_TYPE.TYPE_QUALIFYING, (FormationSlot)i); 
                mEnemyFightList.Add((FormationSlot)i, item); 
            }
        }
    }
    #region 禁用武将效果 
    /// <summary>
    /// Stores both sides' bans in BanPickState and builds the reveal order by alternating self and
    /// opponent, then appending any extra opponent bans. For example, 3 self bans and 2 opponent
    /// bans reveal as S, O, S, O, S; 1 self and 3 opponent reveal as S, O, O, O.
    /// </summary>
    private void GetBanHeros()
    {
        List<FormationSlot> selfbanIndexList = GetPartyBanHeros(GameContext.GetInstance().GetSelfPlayer(), FIGHT_LIST_TYPE.TYPE_QUALIFYING_READY);
        List<FormationSlot> enemyBanIndexList = GetPartyBanHeros(GameContext.GetInstance().GetEnemyPlayer(), FIGHT_LIST_TYPE.TYPE_QUALIFYING);
        BanPickState.GetInstance().ClearBanHeros();
        BanPickState.GetInstance().AddSelfBanHeros(selfbanIndexList);
        BanPickState.GetInstance().AddEnemyBanHeros(enemyBanIndexList);
        mBanHeroList.Clear();
        for (int i = 0; i < selfbanIndexList.Count; i++)
        {
            mBanHeroList.Add(new TupleStruct<PARTY_TYPE, FormationSlot>(PARTY_TYPE.PARTY_TYPE_SELF, selfbanIndexList[i])); 
            if (i < enemyBanIndexList.Count)
            {
                mBanHeroList.Add(new TupleStruct<PARTY_TYPE, FormationSlot>(PARTY_TYPE.PARTY_TYPE_OPPONENT, enemyBanIndexList[i])); 
            }
        }

        for (int i = selfbanIndexList.Count; i < enemyBanIndexList.Count; i++)
        {
            mBanHeroList.Add(new TupleStruct<PARTY_TYPE, FormationSlot>(PARTY_TYPE.PARTY_TYPE_OPPONENT, enemyBanIndexList[i])); 
        } 
    }
    /// <summary>
    /// Sorts the lineup by power, strongest first, and bans the top heroes: at most two, and never
    /// the whole list (1 hero gives none, 2 give one, 3 or more give two). If more than one hero
    /// remains, it also bans the strongest hero in one random row of slots.
    /// </summary>
    private List<FormationSlot> GetPartyBanHeros(PlayerData player, FIGHT_LIST_TYPE fightListType)
    { 
        List<FormationSlot> banIndexList = new List<FormationSlot>();
        List<Hero> list = player.GetAllSoldier(fightListType); // 获取阵容上的武将
        // An empty lineup returns an empty ban list straight away.
        if(list.Count<=0)
        {
            return banIndexList;
        }
 
        for(int i = 0 ;i< list.Count;i++)
        {
            if(list[i]!=null)
            {
                list[i].NotifyAttributeChanged();
            }
        }
        list.Sort(ComporeSoldier);
        for (int i = 0; i < list.Count - 1 && i <= 1; i++)
        {
            FormationSlot index = player.GetFormationSlot(list[i], fightListType);
            banIndexList.Add(index); 
        }

        // Stops when at most one hero would remain unbanned.
        if (list.Count - banIndexList.Count <= 1)
        {
            return banIndexList;
        }

        List<Hero> tempSoldierList = new List<Hero>();
        // Draws a row (0, 1 or 2, each covering slots row*3 to row*3+2; e.g. 1 means slots 3 to 5)
        // and collects its unbanned heroes, drawing again until a row yields at least one.
        while( tempSoldierList.Count <=0)
        {
            int rand = UnityEngine.Random.Range(0, 3);
            for (int i = 0; i <= 8; i++)
            {
                if (!banIndexList.Contains((FormationSlot)i))
                {
                    if (i >= rand * 3 && i < (rand + 1) * 3)
                    {
                        FormationSlot index = (FormationSlot)i;
                        Hero soldier = player.GetSoldier(fightListType, index);
                        if (soldier != null)
                        {
                            tempSoldierList.Add(soldier);
                        }
                    }
                }
            }
        }

        // The strongest hero in the chosen row becomes the third ban.
        tempSoldierList.Sort(ComporeSoldier);
       
        FormationSlot tempIndex = player.GetFormationSlot(tempSoldierList[0], fightListType);
        banIndexList.Add(tempIndex);
 

        return banIndexList;
    }
     
    private void StartBanHero()
    {
         StartCoroutine(BanEffect());
    }

    /// <summary>
    /// Reveals one ban per second and updates that side's power label each time. It then shows
    /// sprites "5" down to "1" at 0.5 s each (2.5 s in total) before sending the start-fight
    /// request with both sides' ban steps.
    /// </summary>
    IEnumerator BanEffect()
    {
        for (int i = 0; i < mBanHeroList.Count; i++)
        {
            if (mBanHeroList[i].Value1 == PARTY_TYPE.PARTY_TYPE_SELF)
            {
                mSelfFightList[mBanHeroList[i].Value2].StartBanEffect();
                mSelfPower -= mSelfFightList[mBanHeroList[i].Value2].GetPower();
                FillPower(PARTY_TYPE.PARTY_TYPE_SELF, mSelfPower);
            }
            else
            {
                mEnemyFightList[mBanHeroList[i].Value2].StartBanEffect();
                mEnemyPower -= mEnemyFightList[mBanHeroList[i].Value2].GetPower();
                FillPower(PARTY_TYPE.PARTY_TYPE_OPPONENT, mEnemyPower);
            }
            yield return new UnityEngine.WaitForSeconds(1f); 
        }

        int index = 5;
        while(index>0)
        { 
            mRaminTimeSprite.spriteName = index.ToString();
            yield return new UnityEngine.WaitForSeconds(0.5f);
            index--;
        }
        StartQualifyingFightSender.Send(BanPickState.GetInstance().GetSelfBanStep(), BanPickState.GetInstance().GetEnemyBanStep());

    }

    /// <summary>
    /// Comparator for descending power: the stronger hero sorts first, and equal power or any null
    /// operand compares as 0.
    /// </summary>
    private int ComporeSoldier(Hero left, Hero right)
    {
        if (left != null && right != null)
        {
            if (left.Power() > right.Power())
            {
                return -1;
            }
            else if (left.Power() < right.Power())
            {
                return 1;
            }
            else
            {
                return 0;
            }
        }
        return 0;
    }
    #endregion
}
