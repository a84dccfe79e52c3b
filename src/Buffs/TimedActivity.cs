/*
 * Reward activity that is active only while the server time lies inside its start and end
 * timestamps, both ends included.
 */
using UnityEngine;
using GameProtocol;
using GameConfig;
using Display;


namespace Buffs
{
    public class TimedActivity : IntroBehaviours.RewardActivity
    {

        public TimedActivity(ACTIVITY_DATA activityData)
            : base(activityData)
        {
        }

        /// <summary>
        /// 是否到领取时间了
        /// </summary>
        /// <returns></returns>
        public override bool IsActive()
        {
            bool isReceive = false;
            // Example: start 100 and end 200; a server time of 200 gives true, and 201 gives
            // false.
            if(GameUtility.GetServerTimestamp() >= GetStartTime() && GameUtility.GetServerTimestamp() <= GetEndTime())
            {
                isReceive = true;
            }
                return isReceive;
          }
    }
}
