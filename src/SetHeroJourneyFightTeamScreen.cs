/*
 * Drives a team-selection screen on top of the PVP team screen, using its own roster and slot
 * items. FillAllFightList fills ten roster items from mCurrentViewSoldierList and records which of
 * them are already in a lineup. FillCurrentFightList fills nine formation items from the PVP
 * manager. Both pass `this` to each item, so item clicks come back through
 * SetCurrentFightListSoidier. OnFightClick reads the items in CompareTeamItem order and rejects
 * any lineup that holds a hero whose AttackBonusRate is zero or less. It sends a request only when
 * the order differs from the stored one; otherwise it finishes or closes the screen.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using App.Smithy;
using Battle2;
using Display;
using Game.Requests;
using GameRequests;
using Traps;

[ObfuscationAttribute(Exclude=true)]
public class SetHeroJourneyFightTeamScreen : SetPvpFightTeamScreen
{
    public SetHeroJourneyFightTeamScreen ()
    {
    }

    protected override void FillAllFightList ()
    {
        // Removes any SpringPanel left on the panel and restores the saved position and clip
        // range, so each refill starts from the original scroll state. DestroyImmediate removes
        // the component at once rather than at the end of the frame.
        SpringPanel springPanel = mPanel.GetComponent<SpringPanel>();
        if(springPanel != null)
        {
            UnityEngine.Object.DestroyImmediate(springPanel);
        }
        mPanel.localPosition = mPanelPosition;
        mPanel.GetComponent<UIPanel>().clipRange = mPanelRange;
        // The roster map is rebuilt from scratch on every fill.
        mAllTeamItemList.Clear();
        
        Transform mainListTran = mTran.FindChild(UI_ITEM_NAME.ALL_FIGHT_LIST);
        
        // There are ten roster items, ITEM0 to ITEM9. Items beyond the count of
        // mCurrentViewSoldierList get a null hero. For example, with four heroes, items 4 to 9 are
        // initialised empty.
        for (int i = 0; i <= 9; i++)
        {
            Transform itemTrans = mainListTran.FindChild(UI_ITEM_NAME.ITEM + i);
            
            FIGHT_EQUIP_INDEX index = (FIGHT_EQUIP_INDEX)i;
            
            HeroJourneyAllFightSoldierItem allFightSoldier = UnityMiddleWare.AddOnlyComponent<HeroJourneyAllFightSoldierItem>(itemTrans.gameObject);
            
            Hero allFightSoldierInfo = null;
            
            if (i < mCurrentViewSoldierList.Count)
            {
                allFightSoldierInfo = mCurrentViewSoldierList[i];
                FIGHT_EQUIP_INDEX listIndex = FIGHT_EQUIP_INDEX.UNKNOWN;
                
                // IsInLineUp writes the lineup index through ref and leaves it UNKNOWN when the
                // hero is not placed. Only placed heroes get a map entry, and that entry is keyed
                // by lineup index, not by the loop position i.
                GameContext.GetInstance().GetPvpManager().IsInLineUp(allFightSoldierInfo, ref listIndex);
                
                if (listIndex != FIGHT_EQUIP_INDEX.UNKNOWN)
                {
                    mAllTeamItemList.Add(listIndex, allFightSoldier);
                }
            }
            
            allFightSoldier.Init(allFightSoldierInfo, this);
        }
    }   
    
    protected override void FillCurrentFightList()
    {
        
        mCurrentFightItemList.Clear();
        
        Transform mainListTran = mTran.FindChild(UI_ITEM_NAME.CURRENT_FIGHT_LIST);
        
        // For each of the nine slots (0 to 8), the PVP manager maps the slot of the current list
        // type to a fight index and a hero. The item keeps the fight index so that OnFightClick
        // can read FightIndex back later.
        for (int i = 0; i <= 8; i++)
        {
            FormationSlot pvpIndex = (FormationSlot)i;
            Transform itemTrans = mainListTran.FindChild(UI_ITEM_NAME.ITEM + i);
            HeroJourneyCurrentTeamItem currentItem = UnityMiddleWare.AddOnlyComponent<HeroJourneyCurrentTeamItem>(itemTrans.gameObject);
            FIGHT_EQUIP_INDEX fightIndex = GameContext.GetInstance().GetPvpManager().GetFightIndexsAsPvpIndex(mCurrentFightListType, pvpIndex);
            Hero soldier = GameContext.GetInstance().GetPvpManager().GetSoldierInfoAsPvpIndex(mCurrentFightListType, pvpIndex);
            currentItem.Init(fightIndex, soldier, this);
            mCurrentFightItemList.Add(currentItem);
        }   
    }
    
    //初始化一些特有的人物消息
    protected override void FillFightMessageList()
    {
        base.FillFightMessageList();
        
        Transform messageTran = mTran.FindChild(UI_ITEM_NAME.AFTER_HIGHBUTTON);
        
        // Sets the attack-count entry's label from a localized text id and makes a click on that
        // entry call OnChangeClick.
        Transform attackTran = messageTran.FindChild(UI_ITEM_NAME.ATTACK_COUNT);
        attackTran.FindChild(UI_ITEM_NAME.LABEL).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(17752));
        UIEventListener.Get(attackTran.gameObject).onClick = OnChangeClick;
    }

    /// <summary>
    /// Adding a hero whose AttackBonusRate is zero or less shows a notice and returns before the
    /// base handler runs, so no slot changes. Removals, and fight indexes with no hero, always
    /// reach the base handler.
    /// </summary>
    protected override void SetCurrentFightListSoidier (FIGHT_EQUIP_INDEX fightIndex, bool isAdd)
    {
        if(isAdd)
        {
            Hero soldierInfo = GameContext.GetInstance().GetPvpManager().GetSoldierInfoAsFightIndex(fightIndex);
            if(soldierInfo != null)
            {
                if(soldierInfo.AttackBonusRate() <= 0)
                {
                    NoticeManager.Instance.PopNotice(string.Empty, LocalizedText2.GetTextById(202182), ColorTag.Tone9, NoticeStyle.DefaultParam);
                    return;
                }
            }
        }

        base.SetCurrentFightListSoidier(fightIndex, isAdd);
    }

    void OnChangeClick(GameObject go)
    {

        // Closes every screen except the main one and opens the hero team screen with
        // MAINCITYSCREEN set to open once it is disabled. This screen is then switched off.
        RootUIManager.Instance.CloseAllScreenButOne(SCREEN_TYPE.MAINSCREEN);
        RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.NULL, SCREEN_TYPE.HEROTEAMSCREEN);
        
        GameObject heroTeam = RootUIManager.Instance.GetPageGameObjectByType(SCREEN_TYPE.HEROTEAMSCREEN);
        if(heroTeam != null)
        {
            heroTeam.GetComponent<HeroTeamScreen>().InitTeamScreen(INSCRIPTION_OR_EQUIP.NULL);
            heroTeam.GetComponent<HeroTeamScreen>().SetNeedOpenScreenWhenDisable(SCREEN_TYPE.MAINCITYSCREEN);
        }

        RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.SETHEROJOURNEYFIGHTSCREEN, SCREEN_TYPE.NULL);
    }
    
    protected override void OnCloseClick(GameObject go)
    {
        // The close delegate is cleared after it is called, so each assigned delegate runs at most
        // once.
        if(mOnCloseScreenDeleagte != null)
        {
            mOnCloseScreenDeleagte();
            mOnCloseScreenDeleagte = null;
        }

        RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.SETHEROJOURNEYFIGHTSCREEN, SCREEN_TYPE.NULL);
    }
    
    protected override void OnFightClick(GameObject go)
    {
        //排序
        mCurrentFightItemList.Sort(CompareTeamItem);
        // teamlist is the stored lineup. Its length, not the item count, sets how many indexes are
        // built, and any stored entries past the item count are kept as they are.
        List<int> teamlist=  GameContext.GetInstance().GetPvpManager().GetFightIndexs(mCurrentFightListType);

        //赋值
        List<int> currentFightIndexs = new List<int>();

        bool isOld = true;

        // Each stored index is replaced by the FightIndex of the item at the same sorted position,
        // and any difference marks the lineup as changed. For example, stored [3,5,6] with sorted
        // items [3,7,6] gives [3,7,6] and sets isOld to false.
        for(int i = 0 ; i < teamlist.Count; i++)
        {
            //这个是旧的
            int index = teamlist[i];
            
            //判断索引是否在新列表中
            if(i < mCurrentFightItemList.Count)
            {
                FIGHT_EQUIP_INDEX tmpIndex = mCurrentFightItemList[i].FightIndex;
                if(index != (int)tmpIndex)
                {
                    index = (int)tmpIndex;
                    isOld = false;
                }
            }
            currentFightIndexs.Add(index);
        }

        // Checks every entry of the resulting lineup, including unchanged ones. If any hero has
        // AttackBonusRate zero or less, it shows a notice and returns before any request is sent.
        for(int i = 0 ; i < currentFightIndexs.Count ; i ++)
        {
            Hero solider = GameContext.GetInstance().GetPvpManager().GetSoldierInfoAsFightIndex((FIGHT_EQUIP_INDEX)currentFightIndexs[i]);
            
            if(solider != null && solider.AttackBonusRate() <= 0)
            {
                NoticeManager.Instance.PopNotice(string.Empty, LocalizedText2.GetTextById(202181), ColorTag.Tone9, NoticeStyle.DefaultParam);
                return;
            }
        }

        if(isOld == false)
        {
            // A DEFEND lineup is sent together with the city-attack indexes from the manager.
            // Every other list type sends only its own indexes.
            if(mCurrentFightListType == FIGHT_LIST_TYPE.DEFEND)
            {
                List<int> fightAttackList = GameContext.GetInstance().GetPvpManager().GetFightIndexsAsCityAttack();

                SetFightFormRequest.SendSetFightForm(currentFightIndexs, fightAttackList);

            }else
            {

                SetAttackFormRequest.Send(mCurrentFightListType, currentFightIndexs);
            }
        }else
        {
            //表示是切换服务器成功的
            if(mOnChangeTeamOver != null && !mIsChange)
            {
                mOnChangeTeamOver();
                mIsChange = true;
            }else
            {
                if(!mIsChange)
                {
                    OnCloseClick(null);
                }
            }
        }
    }
}
