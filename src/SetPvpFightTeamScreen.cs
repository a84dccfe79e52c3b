/*
 * Edits PvP attack and defend lineups on a nine-slot grid and sends changed lineups to the server.
 * FillCurrentFightList binds each slot to the stored lineup. Clicking a unit goes through
 * SetCurrentFightListSoidier, which sorts slots by screen position and places the unit in the
 * first free slot of its stance row. OnFightClick, and OnCloseClick for defend teams, turn the
 * sorted slots into an index list as long as the stored team, replacing duplicates with -1, and
 * send it only when something changed. ChangeTeamSuccess, registered while the screen is enabled,
 * handles the first success reply and sets mIsChange, after which unchanged Fight presses do
 * nothing.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using Activities;
using App.Smithy;
using Battle2;
using Display;
using Game.Requests;
using GameRequests;
using Traps;

/// <summary>
/// PvP lineup screen for attack and defend teams. Nine slots form three stance rows of three,
/// indexed by stance.
/// </summary>
[ObfuscationAttribute(Exclude=true)]
public class SetPvpFightTeamScreen : SetFightListScreen
{
    /// <summary>
    /// Init shows DefendTitleTex for DEFEND lists and AttackTitleTex for every other type.
    /// </summary>
    public Texture2D AttackTitleTex;
    public Texture2D DefendTitleTex;

    #region Mono methods
    protected override void Awake ()
    {
        base.Awake ();
        UIEventListener.Get(mTran.FindChild(UI_ITEM_NAME.CLOSE_BUTTON).gameObject).onClick = OnCloseClick;
    }
    
    protected override void LogicOnEnable ()
    {
        // Both the city-attack result and the formation-change reply count as success.
        HandlerRegistry.GetInstance().AddProtocolCallback(GameProtocol.ProtocolMsgID.SATTACKCITYRESULTPRC, ChangeTeamSuccess);
        HandlerRegistry.GetInstance().AddProtocolCallback(GameProtocol.ProtocolMsgID.SCHANGETEAMFORMATIONSUCCRESSPRC, ChangeTeamSuccess);
    }
    
    protected override void LogicOnDisable ()
    {
        // Removes the same two IDs added in LogicOnEnable, so a disabled screen stops reacting to
        // formation replies.
        HandlerRegistry.GetInstance().RemoveProtocolCallback(GameProtocol.ProtocolMsgID.SATTACKCITYRESULTPRC, ChangeTeamSuccess);
        HandlerRegistry.GetInstance().RemoveProtocolCallback(GameProtocol.ProtocolMsgID.SCHANGETEAMFORMATIONSUCCRESSPRC, ChangeTeamSuccess);
    }

    #endregion


    #region override methods
    
    //变换队伍成功的消息返回
    void ChangeTeamSuccess(int result, object obj)
    {
        // Failure codes are ignored: no notice, no flag change, and the callbacks stay registered
        // so a later success still counts.
        if(result == (int)XErrorCode.SUCCESS)
        {

            // The caller's callback is used only while mIsChange is false. Otherwise a notice
            // shows and OnCloseClick closes the screen, which also runs the close delegate and,
            // for defend lists, may send a save.
            if(mOnChangeTeamOver != null && !mIsChange)
            {
                mOnChangeTeamOver();
            }else
            {
                NoticeManager.Instance.PopNotice(string.Empty, 150186, ColorTag.Tone9, NoticeStyle.DefaultParam);
                OnCloseClick(null);
            }

            mIsChange = true;
            // After the first success both callbacks are removed, so a second reply while the
            // screen stays open is ignored.
            HandlerRegistry.GetInstance().RemoveProtocolCallback(GameProtocol.ProtocolMsgID.SATTACKCITYRESULTPRC, ChangeTeamSuccess);
            HandlerRegistry.GetInstance().RemoveProtocolCallback(GameProtocol.ProtocolMsgID.SCHANGETEAMFORMATIONSUCCRESSPRC, ChangeTeamSuccess);
        }
    }

    /// <summary>
    /// Both delegates are stored before Init(fightListType) runs, so any path from there that
    /// finishes or closes the screen already sees them.
    /// </summary>
    public void Init(FIGHT_LIST_TYPE fightListType, ChangeCurrentTeamOver changeOver, ChangeCurrentTeamOver closeScreenDelegate)
    {
        mOnChangeTeamOver = changeOver;
        mOnCloseScreenDeleagte = closeScreenDelegate;
        Init(fightListType);
    }
    
    //初始化方法，传入要显示的战斗类型，pvp的防守队伍传入DEFEND
    protected override void Init()
    {
        base.Init();
        // Only DEFEND gets the defend title. ATTACK, ATTACK_NEXT and any other type fall through
        // to the attack title.
        if(mCurrentFightListType == FIGHT_LIST_TYPE.DEFEND)
        {
            mTran.FindChild(UI_ITEM_NAME.TITLE_EN).GetComponent<UITexture>().mainTexture = DefendTitleTex;
        }else
        {
            mTran.FindChild(UI_ITEM_NAME.TITLE_EN).GetComponent<UITexture>().mainTexture = AttackTitleTex;
        }
        EndLogic();
    }

    //填充出战的队伍信息
    protected override void FillCurrentFightList()
    {
        
        mCurrentFightItemList.Clear();
        
        Transform mainListTran = mTran.FindChild(UI_ITEM_NAME.CURRENT_FIGHT_LIST);
        
        // Each slot is filled by its FormationSlot value, so this list follows slot names, not
        // screen position. Later code sorts by position before reading it.
        for (int i = 0; i <= 8; i++)
        {
            FormationSlot pvpIndex = (FormationSlot)i;
            Transform itemTrans = mainListTran.FindChild(UI_ITEM_NAME.ITEM + i);
            PvpCurrentTeamItem currentItem = UnityMiddleWare.AddOnlyComponent<PvpCurrentTeamItem>(itemTrans.gameObject);
            FIGHT_EQUIP_INDEX fightIndex = GameContext.GetInstance().GetPvpManager().GetFightIndexsAsPvpIndex(mCurrentFightListType, pvpIndex);
            Hero soldier = GameContext.GetInstance().GetPvpManager().GetSoldierInfoAsPvpIndex(mCurrentFightListType, pvpIndex);
            currentItem.Init(fightIndex, soldier, this);
            mCurrentFightItemList.Add(currentItem);
        }   
    }
    
    //设置出战的士兵信息
    protected override void SetCurrentFightListSoidier(FIGHT_EQUIP_INDEX fightIndex, bool isAdd)
    {
        if(isAdd)
        {
            //寻找空闲的位置
            mCurrentFightItemList.Sort(CompareTeamItem);
         
            // A unit may only go in its own stance row: stance s covers slots (s-1)*3 to
            // (s-1)*3+2. For example, stance 2 uses sorted slots 3 to 5. An unknown soldier falls
            // back to row 1.
            Hero fightSoldier = GameContext.GetInstance().GetPvpManager().GetSoldierInfoAsFightIndex(fightIndex);
     
            int startIndex = 0;
         
            if(fightSoldier != null)
            {
                // Example: PvpStance 3 gives startIndex 6, so sorted slots 6 to 8 are tried in
                // order.
                startIndex = (fightSoldier.Config().PvpStance - 1) * 3;
            }
         
            bool isSearch = false;
            // Slots past the list count are skipped, so a stance above 3 finds no room and shows
            // the "row full" notice.
            for(int i = startIndex ; i < startIndex + 3 ; i ++)
            {
                if(i < mCurrentFightItemList.Count)
                {
                    //寻找战斗物品为空的对象
                    if(mCurrentFightItemList[i].FightIndex == FIGHT_EQUIP_INDEX.UNKNOWN || 
                       mCurrentFightItemList[i].GetSoldier() == null)
                    {
                        // The index is tracked only after a slot is actually taken, unlike the PVE
                        // screen.
                        mCurrentFightList.Add(fightIndex);
                        // A slot counts as free if either its fight index is UNKNOWN or it has no
                        // soldier. Filling it replaces both.
                        mCurrentFightItemList[i].Init(fightIndex, fightSoldier, this);
                        isSearch = true;
                        break;
                    }
                }
            }
            //当前位置没有可以上阵的队伍了
            if(!isSearch)
            {
                // Nothing is placed here, yet base.SetCurrentFightListSoidier below still runs
                // with isAdd true.
                NoticeManager.Instance.PopNotice(string.Empty, LocalizedText2.GetTextById(202179), ColorTag.Tone9, NoticeStyle.DefaultParam);
            }
        }else
        {
            // Removal clears only the first slot holding this index, in the current item order.
            mCurrentFightList.Remove(fightIndex);
            
            for(int i = 0 ; i < mCurrentFightItemList.Count ; i ++)
            {
                if(mCurrentFightItemList[i].FightIndex == fightIndex)
                {
                    mCurrentFightItemList[i].Init(FIGHT_EQUIP_INDEX.UNKNOWN, null, this);
                    break;
                }
            }
        }
        
        base.SetCurrentFightListSoidier(fightIndex, isAdd);
    }
    
    //出战按钮的点击事件
    protected override void OnFightClick(GameObject go)
    {
        //排序
        mCurrentFightItemList.Sort(CompareTeamItem);
        // The stored team's length sets how many entries are built. UI slots beyond it are
        // ignored, and if the stored team is longer, its trailing entries keep their old indexes.
        List<int> teamlist=  GameContext.GetInstance().GetPvpManager().GetFightIndexs(mCurrentFightListType);

        //赋值
        List<int> currentFightIndexs = new List<int>();

        bool isOld = true;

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
            
            // Example: stored [4,7,2] with sorted slots [4,4,2] gives [4,-1,2]. Position 1 differs
            // and is a duplicate, so the lineup is marked changed.
            if(index != -1 && currentFightIndexs.Contains(index))
            {
                isOld = false;
                currentFightIndexs.Add(-1);
            }else
            {
                currentFightIndexs.Add(index);
            }
        }

        // With PvP enabled, an attack lineup of only cavalry and gunners may get a unit inserted,
        // and that must be sent even if nothing else changed.
        if(FeatureSwitches.GetInstance().isPvp())
        {
            // Defend lists skip this check, so their lineup is sent exactly as built above.
            if(mCurrentFightListType == FIGHT_LIST_TYPE.ATTACK || mCurrentFightListType == FIGHT_LIST_TYPE.ATTACK_NEXT)
            {
                // This call may write into currentFightIndexs, so the list sent below can hold a
                // unit the player did not place.
                bool modify = CheckPvpFightListIsAttack(currentFightIndexs);
                if(isOld && modify)
                {
                    isOld = false;
                }
            }
        }

        if(isOld == false)
        {

            // Defend sends use SetFightFormRequest together with the current city-attack lineup.
            // Every other type goes through SetAttackFormRequest with its own list type.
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
                // An unchanged lineup counts as finished. The callback runs once, and mIsChange
                // then blocks further handling.
                mOnChangeTeamOver();
                mIsChange = true;
            }else
            {
                // When mIsChange is already true, an unchanged press does nothing.
                if(!mIsChange)
                {
                    OnCloseClick(null);
                }
            }
        }
    }
    /// <summary>
    /// 检测阵容是否为攻击阵容,如果是攻击阵容修改战斗序列把非攻击兵种放到1排3位
    /// </summary>
    protected bool CheckPvpFightListIsAttack(List<int> fightIndexs)
    {
        // Returns true only when a unit was actually written into fightIndexs.
        bool result = false;
        if(fightIndexs != null)
        {
            for(int i = 0 ; i < fightIndexs.Count ; i ++)
            {
                Hero solider = GameContext.GetInstance().GetPvpManager().GetSoldierInfoAsFightIndex((FIGHT_EQUIP_INDEX)fightIndexs[i]);

                if(solider != null)
                {
                    // Any placed unit that is neither cavalry nor gunner ends the check with
                    // false. Entries with no soldier, including -1, are skipped, so an empty
                    // lineup also reaches the insert step.
                    if(solider.Config().Race != SOLDIER_RACE.CAVALRY && solider.Config().Race != SOLDIER_RACE.GUNNER)
                    {
                        return result;
                    }
                }
            }
            int findSoliderIndex = -1;
            // Fight indexes 0 to 9 are scanned in order, and the first soldier that is neither
            // cavalry nor gunner wins. For example, if both 2 and 5 qualify, 2 is used.
            for (int i = 0; i <= 9; i++)
            {
                FIGHT_EQUIP_INDEX fightIndex = (FIGHT_EQUIP_INDEX)i;
                Hero solider = GameContext.GetInstance().GetPvpManager().GetSoldierInfoAsFightIndex(fightIndex);
                if(solider != null)
                {
                    if(solider.Config().Race != SOLDIER_RACE.CAVALRY && solider.Config().Race != SOLDIER_RACE.GUNNER)
                    {
                        findSoliderIndex = i;
                        break;
                    }
                }
            }
            if(findSoliderIndex != -1)
            {
                Hero solider = GameContext.GetInstance().GetPvpManager().GetSoldierInfoAsFightIndex((FIGHT_EQUIP_INDEX)findSoliderIndex);

                // This indexes fightIndexs directly by stance row, so the list must hold at least
                // stance*3 entries.
                for (int i = (solider.Config().PvpStance - 1) * 3; i < solider.Config().PvpStance * 3; i++)
                {
                    // The first entry in the row that is -1 or has no soldier takes the found
                    // index. If the whole row is filled, nothing changes and the result stays
                    // false.
                    if(fightIndexs[i] == -1 || GameContext.GetInstance().GetPvpManager().GetSoldierInfoAsFightIndex((FIGHT_EQUIP_INDEX)fightIndexs[i]) == null)
                    {
                        fightIndexs[i] = findSoliderIndex;
                        result = true;
                        break;
                    }
                }
            }
        }

        return result;
    }
    protected virtual void OnCloseClick(GameObject go)
    {
        if(mOnCloseScreenDeleagte != null)
        {
            mOnCloseScreenDeleagte();
            mOnCloseScreenDeleagte = null;
        }
        // The close delegate runs and the screen switches away before the defend save. The save
        // then reads the slot items as they still stand.
        RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.SETPVPFIGHTSCREEN, SCREEN_TYPE.NULL);
        // Closing a defend screen also saves pending edits, so defence changes persist without
        // pressing Fight. The send uses the same duplicate-to -1 rule as OnFightClick.
        if (mCurrentFightListType == FIGHT_LIST_TYPE.DEFEND)
        {
            mCurrentFightItemList.Sort(CompareTeamItem);
            List<int> teamlist = GameContext.GetInstance().GetPvpManager().GetFightIndexs(mCurrentFightListType);

            //赋值
            List<int> currentFightIndexs = new List<int>();

            bool isOld = true;

            for (int i = 0; i < teamlist.Count; i++)
            {
                //这个是旧的
                int index = teamlist[i];

                //判断索引是否在新列表中
                if (i < mCurrentFightItemList.Count)
                {
                    FIGHT_EQUIP_INDEX tmpIndex = mCurrentFightItemList[i].FightIndex;
                    if (index != (int)tmpIndex)
                    {
                        index = (int)tmpIndex;
                        isOld = false;
                    }
                }

                if (index != -1 && currentFightIndexs.Contains(index))
                {
                    isOld = false;
                    currentFightIndexs.Add(-1);
                }
                else
                {
                    currentFightIndexs.Add(index);
                }
            }
            // An unchanged defend team sends nothing. This path has no callback, no mIsChange
            // handling and no cavalry/gunner check.
            if (isOld == false)
            {
                List<int> fightAttackList = GameContext.GetInstance().GetPvpManager().GetFightIndexsAsCityAttack();
                SetFightFormRequest.SendSetFightForm(currentFightIndexs, fightAttackList);
            }
        }
    }
    //数值越高 排序越靠前
    protected override int CompareTeamItem(PveCurrentTeamItem left, PveCurrentTeamItem right)
    {
        // Slots are ordered by descending x. Positions are truncated to int, so items less than
        // one unit apart in x tie and fall to the y test. Example: x 120 against x -40 returns -1,
        // putting the left item first.
        Vector3 tmp;
        
        //先比较x 
        tmp = left.transform.localPosition;
        
        int posIntLeft = (int)tmp.x;
        
        tmp = right.transform.localPosition;
        
        int posIntRight = (int)tmp.x;
        
        if(posIntLeft > posIntRight)
        {
            return -1;
        }else if(posIntLeft < posIntRight)
        {
            return 1;
        }
        
        //比较Y
        tmp = left.transform.localPosition;
        posIntLeft = (int)tmp.y;
        
        tmp = right.transform.localPosition;
        posIntRight = (int)tmp.y;
        
        // Within equal x, higher y sorts first: y 50 against y -50 returns -1. Equal truncated x
        // and y return 0.
        if(posIntLeft < posIntRight)
        {
            return 1;
        }else if(posIntLeft > posIntRight)
        {
            return -1;
        }
        
        return 0;
    }
    #endregion
}
