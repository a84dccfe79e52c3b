/*
 * Drives a four-slot team screen. It fills the slot items from the PVP manager, moves heroes into
 * and out of slots as they are clicked, and sends the new order to the server. The server's
 * formation-change success message is handled only while the screen is enabled, because the
 * callback is registered in LogicOnEnable and removed in LogicOnDisable. Init with delegates
 * stores a completion callback and a close callback. mIsChange records that completion has already
 * happened, so that neither callback is repeated.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using App.Smithy;
using Battle2;
using Display;
using GameRequests;
using Traps;

[ObfuscationAttribute(Exclude=true)]
public class SetPveFightTeamScreen : SetFightListScreen
{

    #region Mono methods
    
    protected override void Awake ()
    {
        base.Awake ();
        UIEventListener.Get(mTran.FindChild(UI_ITEM_NAME.CLOSE_BUTTON).gameObject).onClick = OnCloseClick;
    }
    
    protected override void LogicOnEnable ()
    {
        HandlerRegistry.GetInstance().AddProtocolCallback(GameProtocol.ProtocolMsgID.SCHANGETEAMFORMATIONSUCCRESSPRC, ChangeTeamSuccess);
    }
    
    protected override void LogicOnDisable ()
    {
        HandlerRegistry.GetInstance().RemoveProtocolCallback(GameProtocol.ProtocolMsgID.SCHANGETEAMFORMATIONSUCCRESSPRC, ChangeTeamSuccess);
    }
    
    #endregion
    #region override methods
    //切换队伍成功的消息返回
    void ChangeTeamSuccess(int result, object obj)
    {
        // Only a SUCCESS result does anything. On success, the completion delegate runs if it is
        // set and has not run yet; otherwise a notice is shown and the screen closes. mIsChange is
        // set in both cases, so a later fight click with an unchanged lineup neither calls the
        // delegate nor closes the screen.
        if(result == (int)XErrorCode.SUCCESS)
        {
            if(mOnChangeTeamOver != null && !mIsChange)
            {
                mOnChangeTeamOver();
            }else
            {
                NoticeManager.Instance.PopNotice(string.Empty, 150186, ColorTag.Tone9, NoticeStyle.DefaultParam);
                OnCloseClick(null);
            }
            mIsChange = true;
        }
    }

    public void Init(FIGHT_LIST_TYPE fightListType, ChangeCurrentTeamOver changeOver, ChangeCurrentTeamOver closeScreenDelegate)
    {
        mOnChangeTeamOver = changeOver;
        mOnCloseScreenDeleagte = closeScreenDelegate;
        Init(fightListType);
    }
    
    protected override void Init()
    {
        base.Init();
        EndLogic();
    }
    
    //填充出战的队伍信息
    protected override void FillCurrentFightList()
    {
        
        mCurrentFightItemList.Clear();
        
        Transform mainListTran = mTran.FindChild(UI_ITEM_NAME.CURRENT_FIGHT_LIST);
        
        // Four formation slots, 0 to 3.
        for (int i = 0; i <= 3; i++)
        {
            FormationSlot pvpIndex = (FormationSlot)i;
            Transform itemTrans = mainListTran.FindChild(UI_ITEM_NAME.ITEM + i);
            PveCurrentTeamItem currentItem = UnityMiddleWare.AddOnlyComponent<PveCurrentTeamItem>(itemTrans.gameObject);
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
            // The index is recorded first. The items are then sorted so that the hero goes into
            // the first free slot in CompareTeamItem order, where a free slot is one whose
            // FightIndex is UNKNOWN or whose hero is null. If no slot is free, the items stay
            // unchanged but the index is still recorded.
            mCurrentFightList.Add(fightIndex);
            //寻找空闲的位置
            mCurrentFightItemList.Sort(CompareTeamItem);
            
            for(int i = 0 ; i < mCurrentFightItemList.Count ; i ++)
            {
                //寻找战斗物品为空的对象 或者 士兵信息为空的物品
                if(mCurrentFightItemList[i].FightIndex == FIGHT_EQUIP_INDEX.UNKNOWN || 
                   mCurrentFightItemList[i].GetSoldier() == null)
                {
                    Hero soldierInfo = GameContext.GetInstance().GetPvpManager().GetSoldierInfoAsFightIndex(fightIndex);
                    mCurrentFightItemList[i].Init(fightIndex, soldierInfo, this);
                    break;
                }
            }
        }else
        {
            // Only the first item holding this index is cleared.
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
        
        base.SetCurrentFightListSoidier(fightIndex,  isAdd);
    }
    
    //出战按钮的点击事件
    protected override void OnFightClick(GameObject go)
    {

        //排序
        mCurrentFightItemList.Sort(CompareTeamItem);
        List<int> teamlist=  GameContext.GetInstance().GetPvpManager().GetFightIndexs(mCurrentFightListType);

        //赋值
        List<int> currentFightIndexs = new List<int>();

        bool isOld = true;

        // Merges the stored and shown order as the other team screens do. In addition, an index
        // that already appears earlier in the output is replaced by -1 and marks the lineup as
        // changed. For example, stored [2,4,5,6] with sorted items [2,2,4,6] gives [2,-1,4,6].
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
            
            if(index != -1 && currentFightIndexs.Contains(index))
            {
                isOld = false;
                currentFightIndexs.Add(-1);
            }else
            {
                currentFightIndexs.Add(index);
            }
        }
        
        if(isOld == false)
        {
            SetAttackFormRequest.Send(mCurrentFightListType, currentFightIndexs);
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
    
    void OnCloseClick(GameObject go)
    {
        if(mOnCloseScreenDeleagte != null)
        {
            mOnCloseScreenDeleagte();
            mOnCloseScreenDeleagte = null;
        }
        // Runs and clears the close delegate, then switches off SETPVEFIGHTSCREEN.
        RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.SETPVEFIGHTSCREEN, SCREEN_TYPE.NULL);
    }
    //数值越高 排序越靠前
    protected override int CompareTeamItem(PveCurrentTeamItem left, PveCurrentTeamItem right)
    {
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
        
        if(posIntLeft < posIntRight)
        {
            return -1;
        }else if(posIntLeft > posIntRight)
        {
            return 1;
        }
        
        return 0;
    }
    #endregion
}
