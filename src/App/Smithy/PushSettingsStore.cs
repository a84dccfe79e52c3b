/*
 * Keeps the on/off state of each push-notification type in memory and maps each type to a title
 * text id and, for six types, to a local preferences key. SetPushState updates the in-memory table
 * and, for locally stored types, also writes the preference. IsPushOn only reads memory, so a type
 * reads as off, with an error logged, until SetPushState has been called for it. Reset empties the
 * in-memory states but leaves stored preferences untouched.
 */
using System.Collections.Generic;
using GameProtocol;
using GameConfig;
using Display;

namespace App.Smithy
{
    public class PushSettingsStore
    {
        /// <summary>
        /// Title text ids per push type. A type missing here gets id 0 and an error log from
        /// GetPushTitleId.
        /// </summary>
        static Dictionary<PushType, int> mPushTitles_dic = new Dictionary<PushType, int>
        {
            { PushType.MORNING_EXERCISE, 29105 },
            { PushType.LOSS_OF_ENERGY, 29106 },
            { PushType.LEAVE_OFFLINE, 29107 },
            { PushType.FRIEND_REQUEST, 29108 },
            { PushType.GIVE_ENERGY, 29109 },
            { PushType.BE_STOLEN, 29110 },
            { PushType.QUAN_XIAO_1, 29111 },
            { PushType.QUAN_XIAO_2, 29112 },
            { PushType.BOSS_IS_BORN, 29113 },
        };

        /// <summary>
        /// Filled only by SetPushState; it starts empty and is emptied again by Reset.
        /// </summary>
        static Dictionary<PushType, bool> mPushStates_dic = new Dictionary<PushType, bool>();

        public static void Reset() { mPushStates_dic.Clear(); }

        /// <summary>
        /// Must list the same types as IsLocallyStoredPush. Both currently name the same six types,
        /// so the error branch in SetPushState is not reached.
        /// </summary>
        static Dictionary<PushType, string> mLocalPushesKeys = new Dictionary<PushType, string>
        {
            { PushType.MORNING_EXERCISE, StringKeysWapper.kSTR_Push_MorningExcercie },
            { PushType.LOSS_OF_ENERGY, StringKeysWapper.kSTR_PUSH_LossOfEnergy },
            { PushType.LEAVE_OFFLINE, StringKeysWapper.kSTR_Push_LeaveOffline },
            { PushType.FRIEND_REQUEST, StringKeysWapper.kSTR_Push_FriendRequest },
            { PushType.GIVE_ENERGY, StringKeysWapper.kSTR_Push_GiveEnergy },
            { PushType.BOSS_IS_BORN, StringKeysWapper.kSTR_Push_NanBazhuShuaxin},
        };

        /// <summary>
        /// 得到一个头部的文本
        /// </summary>
        /// <param name="pushType"></param>
        /// <returns></returns>
        public static int GetPushTitleId(PushType pushType)
        {
            int title = 0;

            if(mPushTitles_dic.ContainsKey(pushType))
            {
                title = mPushTitles_dic[pushType];
            }
            else
            {
                UnityMiddleWare.LogError(StringKeysWapper.kSTR_PushType + pushType);
            }

            return title;
        }

        /// <summary>
        /// 得到一个当前推送的状态
        /// </summary>
        /// <param name="pushType"></param>
        /// <returns></returns>
        public static bool IsPushOn(PushType pushType)
        {
            bool state = false;
            
            // A type that was never set reads as off and logs an error, so states have to be set
            // before rows are drawn from them.
            if(mPushStates_dic.ContainsKey(pushType))
            {
                state = mPushStates_dic[pushType];
            }
            else
            {
                UnityMiddleWare.LogError(StringKeysWapper.kSTR_PushType + pushType);
            }

            return state;
        }

        /// <summary>
        /// 设置一个当前推送的状态
        /// 如果是本地推送，就保存到本地
        /// </summary>
        /// <param name="pushType"></param>
        public static void SetPushState(PushType pushType, bool state)
        {
            if (mPushStates_dic.ContainsKey(pushType))
            {
                // Existing entries are overwritten and new ones added, so repeated calls for one
                // type keep a single entry.
                mPushStates_dic[pushType] = state;
            }
            else
            {
                mPushStates_dic.Add(pushType, state);
            }

            if(IsLocallyStoredPush(pushType))
            {
                if (mLocalPushesKeys.ContainsKey(pushType))
                {
                    // The stored value is inverted: 0 means on and 1 means off.
                    PlayerPrefsStore.SetRawInt(mLocalPushesKeys[pushType], state == true ? 0 : 1);
                }
                else
                {
                    UnityMiddleWare.LogError(StringKeysWapper.kSTR_LocalPushType + pushType);
                }
            }
        }

        /// <summary>
        /// Types listed here are toggled on the device. Every other type is switched through a
        /// server request in PushSettingItem.
        /// </summary>
        public static bool IsLocallyStoredPush(PushType pushType)
        {
            return pushType == PushType.MORNING_EXERCISE ||
                pushType == PushType.LOSS_OF_ENERGY ||
                pushType == PushType.LEAVE_OFFLINE ||
                pushType == PushType.FRIEND_REQUEST ||
                pushType == PushType.GIVE_ENERGY ||
                pushType == PushType.BOSS_IS_BORN;
        }
    }
}
