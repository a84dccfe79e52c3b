/*
 * Drives the PEAK team screen on top of the PVP team screen. It picks the title texture for the
 * attack or defend list, fills a label from two colored localized texts, and on a fight click
 * requires at least mFightCount distinct heroes before sending. When an attack lineup changes and
 * the stored defend lineup has fewer than mFightCount heroes, the same indexes are also sent as
 * the defend lineup.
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
public class SetQualyingFightTeamScreen : SetPvpFightTeamScreen
{
    protected override void Init()
    {
        base.Init();

        // Only PEAK_DEFEND and PEAK_ATTACK change the title. Any other list type keeps the
        // existing texture.
        if(mCurrentFightListType == FIGHT_LIST_TYPE.PEAK_DEFEND)
        {
            mTran.FindChild(UI_ITEM_NAME.TITLE_EN).GetComponent<UITexture>().mainTexture = DefendTitleTex;
        }else if(mCurrentFightListType == FIGHT_LIST_TYPE.PEAK_ATTACK)
        {
            mTran.FindChild(UI_ITEM_NAME.TITLE_EN).GetComponent<UITexture>().mainTexture = AttackTitleTex;
        }

        EndLogic();
    }

    //初始化一些特有的人物消息
    protected override void FillFightMessageList()
    {
        base.FillFightMessageList();

        Transform messageTran = mTran.FindChild(UI_ITEM_NAME.AFTER_HIGHBUTTON);

        // The label text is two colored localized texts joined by a colon.
        string count = LocalizedText2.GetTextByIdColored(150183, ColorTag.Tone22);

        count += ":";

        count += LocalizedText2.GetTextByIdColored(17838, ColorTag.Tone22);

        messageTran.FindChild(UI_ITEM_NAME.ATTACK_COUNT_ZH).GetComponent<QMUILabelExtend>().SetText(count);
    }

    //出战按钮的点击事件
    protected override void OnFightClick(GameObject go)
    {
        //排序
        mCurrentFightItemList.Sort(CompareTeamItem);
        List<int> teamlist=  GameContext.GetInstance().GetPvpManager().GetFightIndexs(mCurrentFightListType);

        //赋值
        List<int> currentFightIndexs = new List<int>();

        // count includes only entries that were kept and are not -1, so replaced duplicates are
        // not counted. For example, with mFightCount 3, a result of [2,-1,4,-1] gives a count of
        // 2, so the click is refused with a notice.
        int count = 0;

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
            
            if(index != -1 && currentFightIndexs.Contains(index))
            {
                isOld = false;
                currentFightIndexs.Add(-1);
            }else
            {
                currentFightIndexs.Add(index);
                
                if(index != -1)
                {
                    count ++;
                }
            }
        }

        //统计是否达到标准的上阵数量
        if(count < mFightCount)
        {
            NoticeManager.Instance.PopNotice(string.Empty, 17838, ColorTag.Tone9, NoticeStyle.DefaultParam);
            return; 
        }

        if(isOld == false)
        {
            SetAttackFormRequest.Send(mCurrentFightListType, currentFightIndexs);
#region 同步攻防阵容
            // Sends the defend lineup only when the list type is PEAK_ATTACK.
            if (mCurrentFightListType == FIGHT_LIST_TYPE.PEAK_ATTACK)
            {
                List<Hero> defend = GameContext.GetInstance().GetPvpManager().GetFightHeroes(FIGHT_LIST_TYPE.PEAK_DEFEND);
                if (defend.Count < mFightCount)
                {
                    SetAttackFormRequest.Send(FIGHT_LIST_TYPE.PEAK_DEFEND, currentFightIndexs);
                }
            }
#endregion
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

    protected override void OnCloseClick(GameObject go)
    {
        if(mOnCloseScreenDeleagte != null)
        {
            mOnCloseScreenDeleagte();
            mOnCloseScreenDeleagte = null;
        }
        // Runs and clears the close delegate, then switches off SETPEAKFIGHTSCREEN.
        RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.SETPEAKFIGHTSCREEN, SCREEN_TYPE.NULL);
    }
}
