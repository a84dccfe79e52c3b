/*
 * Keeps one shared queue of timed text messages, each a LanternItem, and hands them out one at a
 * time. Add calls the registered ControlCanMove callback, makes room when the queue is full,
 * raises the local player's own messages to priority 1 and sorts the list again. NextItem walks
 * the sorted list against the server timestamp, returns the first entry that is due, updates its
 * remaining plays and next start time, and removes entries that are used up or expired. HasPending
 * is a cheaper check that callers can make before asking NextItem for an item.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Display;
using Battle2;

namespace App.Smithy
{
    //走马灯数据
    public class LanternManager
    {

        /// <summary>
        /// At most 120 queued messages; when the queue is full, Add drops one to make room.
        /// </summary>
        private const int MAX_MESSAGE_NUM = 120;
        private const int MAX_WAIT_TIME = 180; //3分钟

        /// <summary>
        /// Only one callback is held at a time. Add calls it at its start, before the queue
        /// changes.
        /// </summary>
        public delegate void DelegateControlCanMove();
        DelegateControlCanMove ControlCanMove;

        /// <summary>
        /// Scratch list of indices that NextItem fills in ascending order and empties before it
        /// returns.
        /// </summary>
        List<int> DeleteGoLantern = new List<int>();
        public LanternManager()
        {

        }
        /// <summary>
        /// The list is static but is cleared when the instance is first created.
        /// </summary>
        private static List<LanternItem> m_golantern_data = new List<LanternItem>();
        private static LanternManager m_instance = null;

        public static LanternManager Instance
        {
            get
            {
                if (m_instance == null)
                {
                    m_instance = new LanternManager();
                    m_golantern_data.Clear();
                }
                return m_instance;
            }
        }

        public void Add(LanternItem n_golantern_data)
        {
            if(ControlCanMove != null)
            {
                ControlCanMove();
            }
            // The last entry with priority 3 is dropped; if there is none, the last entry in
            // sorted order is dropped.
            if(m_golantern_data.Count == MAX_MESSAGE_NUM)
            {
                  // Scans from the back, so when several entries have priority 3, the one latest
                  // in sorted order is chosen.
                  int insertPlace = 0;
                  int i = 0;
                  i = m_golantern_data.Count;
                  for(;i > 0;i--)
                  {
                      if (m_golantern_data[i-1].PriorityLevel == 3)
                      {
                         insertPlace = i -1;
                         break;
                      }
                  }
                  // i reaches 0 only when the scan found no priority-3 entry. A break leaves i at
                  // the found index plus one.
                  if(i == 0)
                      m_golantern_data.RemoveAt(m_golantern_data.Count-1);
                  else
                      m_golantern_data.RemoveAt(insertPlace);
          }
          // Messages for the local player's own role get priority 1, which sorts them first.
          if(n_golantern_data.RoleId == GameContext.GetInstance().GetSelfPlayerData().GetPlayerId())
          {
              n_golantern_data.PriorityLevel = 1;
          }
          m_golantern_data.Add(n_golantern_data);
          // List.Sort is not stable, so entries with equal priority and StartTime may change
          // places on any Add.
          m_golantern_data.Sort(CompareLanTernSort);
        }

        /// <summary>
        /// Lower priority numbers come first, then earlier StartTime; equal times compare as equal.
        /// </summary>
        private static int CompareLanTernSort(LanternItem left, LanternItem right)
        {
            if(left.PriorityLevel  > right.PriorityLevel)
            {
                return 1;
            }
            else if(left.PriorityLevel == right.PriorityLevel)
            {
                if(left.StartTime < right.StartTime)
                {
                    return -1;
                }
                return left.StartTime > right.StartTime ? 1 : 0;
            }
            else
            {
                if(left.PriorityLevel < right.PriorityLevel)
                {
                    return -1;
                }
                else 
                {
                    return 0;
                }
            }
        }
        /// <summary>
        /// Picks the first message that can be played, in sorted order, and updates its counters;
        /// dead entries are collected and removed at the end.
        /// </summary>
        public LanternItem NextItem()
        { 
            // With nothing due, the caller gets this blank item (TrigTimes 0, Content null) rather
            // than null.
            LanternItem m_message_temp = new LanternItem();

            for(int i = 0;i < m_golantern_data.Count;i++)
            {
                // Entries whose StartTime is still in the future are skipped and kept. Because the
                // list is sorted, such an entry does not block later entries that are already due.
                if(m_golantern_data[i].TrigTimes > 1)
                {
                    if(m_golantern_data[i].StartTime <= GameUtility.GetServerTimestamp())
                    {
                        if(m_golantern_data[i].LoopTime > 0)
                        {
                            // Remaining plays, e.g. (EndTime 1000 - now 400) / LoopTime 100 = 6.
                            int count = (m_golantern_data[i].EndTime - GameUtility.GetServerTimestamp())/m_golantern_data[i].LoopTime; //剩余可播放的次数
                            m_message_temp = m_golantern_data[i] ;
                            // Looping entries also break out of the loop once picked.
                            if(m_golantern_data[i].TrigTimes > count)
                            {
                                // Clamp case, e.g. TrigTimes 10 with count 6: TrigTimes becomes 6
                                // and the next start moves one LoopTime later. If EndTime is
                                // within one LoopTime, count is 0, so the entry plays now and is
                                // removed on a later call.
                                m_golantern_data[i].StartTime = m_golantern_data[i].StartTime + m_golantern_data[i].LoopTime;
                                m_golantern_data[i].TrigTimes = count;
                            }
                            else
                            {
                                // Normal case, e.g. TrigTimes 3 with count 6: two plays remain,
                                // and the next one is due LoopTime seconds from now.
                                m_golantern_data[i].TrigTimes = m_golantern_data[i].TrigTimes - 1;
                                m_golantern_data[i].StartTime = GameUtility.GetServerTimestamp() + m_golantern_data[i].LoopTime;
                            }
                            break;
                        }
                        // Reached only when LoopTime is not positive, because the positive case
                        // always breaks above.
                        if(m_golantern_data[i].LoopTime == 0)
                        {
                            // Entries that do not loop expire 180 seconds after StartTime and are
                            // not played.
                            if(m_golantern_data[i].StartTime + MAX_WAIT_TIME <= GameUtility.GetServerTimestamp())
                            {
                                DeleteGoLantern.Add(i);
                            }
                            else
                            {
                                m_message_temp = m_golantern_data[i];
                                m_golantern_data[i].TrigTimes = m_golantern_data[i].TrigTimes - 1;
                                break;
                            }
                        }
                    }
                }
                else if(m_golantern_data[i].TrigTimes == 1)
                {
                    // The last play is returned and removed in the same call. The returned object
                    // is then no longer in the queue.
                    if(m_golantern_data[i].StartTime <= GameUtility.GetServerTimestamp())
                    {
                        if(m_golantern_data[i].LoopTime == 0)
                        {
                            if(m_golantern_data[i].StartTime + MAX_WAIT_TIME <= GameUtility.GetServerTimestamp())
                            {
                                DeleteGoLantern.Add(i);
                            }
                            else
                            {
                                m_message_temp = m_golantern_data[i];
                                DeleteGoLantern.Add(i);
                                break;
                            }
                        }
                        else
                        {
                            m_message_temp = m_golantern_data[i];
                            DeleteGoLantern.Add(i);
                            break;
                        }
                    }
                }
                else if(m_golantern_data[i].TrigTimes <= 0)
                {
                    // Entries whose plays are used up are removed whatever their times are.
                    DeleteGoLantern.Add(i);
                }
            }
            // Indices are removed from last to first, so earlier removals do not shift the ones
            // still to be removed.
            for( int i = DeleteGoLantern.Count - 1;i >= 0;i--)
            {
                // Entries after the picked one are not checked in this call, so their expiry waits
                // for a later NextItem.
                m_golantern_data.RemoveAt(DeleteGoLantern[i]);
            }
            DeleteGoLantern.Clear();
            return m_message_temp;
        }

        /// <summary>
        /// Entries that do not loop count as pending even before their StartTime.
        /// </summary>
        public bool HasPending()
        {
            // flag is never set to true, so the method returns true only from inside the loop.
            bool flag = false;
            if(m_golantern_data.Count == 0)
            {
                return false;
            }
            for(int i = 0;i < m_golantern_data.Count;i++)
            {
                // TrigTimes and the 180-second expiry are not checked here. HasPending can
                // therefore return true when NextItem would only delete entries and return the
                // blank item.
                if(m_golantern_data[i].LoopTime == 0)
                {
                    return true;
                }
                else
                {
                    if(m_golantern_data[i].StartTime <= GameUtility.GetServerTimestamp())
                    {
                        return true;
                    }
                    else
                    {
                        flag = false;
                    }
                }
            }
            return flag;
        }

        /// <summary>
        /// Replaces any earlier callback instead of adding to it. ClearControlCanMove removes it.
        /// </summary>
        public void SetControlCanMove(DelegateControlCanMove function)
        {
            ControlCanMove = function;
        }

        public void ClearControlCanMove()
        {
            ControlCanMove = null;
           
        }
    }

    //走马灯结构体
    public class LanternItem
    {
        private int m_iType;            //走马灯类型
        /// <summary>
        /// Lower numbers are played first. Add sets 1 for the local player's own role, and when the
        /// queue is full, priority-3 entries are dropped first.
        /// </summary>
        private int m_iPriorityLevel;         //优先级
        /// <summary>
        /// Seconds between plays. Zero marks an entry that does not loop and expires MAX_WAIT_TIME
        /// after StartTime.
        /// </summary>
        private int m_iLoopTime;        //走马灯间隔时间
        /// <summary>
        /// Plays left. NextItem lowers or clamps it, and removes the entry once it is 1 and played,
        /// or when it is 0 or below.
        /// </summary>
        private int m_iTrigTimes;        //走马灯循环次数
        /// <summary>
        /// Compared with GameUtility.GetServerTimestamp. NextItem moves it forward after each
        /// looping play.
        /// </summary>
        private int m_iStartTime;       //走马灯开始的时间
        /// <summary>
        /// Used only to work out how many looping plays remain before this time.
        /// </summary>
        private int m_iEndTime;        //走马灯结束时间
        private string m_strContent;  //走马灯信息
        private int m_iRoleId;    //设置的角色ID
        public int Type { get { return this.m_iType; } set { this.m_iType = value; } }
        public int PriorityLevel { get { return this.m_iPriorityLevel; } set { this.m_iPriorityLevel = value; } }

        public int LoopTime { get { return m_iLoopTime; } set { this.m_iLoopTime = value; } }
        public int TrigTimes { get { return m_iTrigTimes; } set { m_iTrigTimes = value; } }
        public int StartTime { get { return m_iStartTime; } set { this.m_iStartTime = value; } }
        public int EndTime { get { return m_iEndTime; } set { this.m_iEndTime = value; } }
        public string Content { get { return this.m_strContent; } set { m_strContent = value; } }
        public int RoleId { get { return this.m_iRoleId; } set { this.m_iRoleId = value; } }
    }
}
