/*
 * Registers an immortal buff type with self-permanent handling and ignores every event passed to
 * HandleEvent. Its effect depends only on the type it sets in the constructor.
 */
using UnityEngine;
using GameConfig;
using IntroBehaviours;

namespace Battle
{
    /// <summary>
    /// 不死
    /// </summary>
    public class EmptyBuff : Buff
    {
        public EmptyBuff()
        {
            this.SetBuffType(BUFF_TYPE.BUFF_TYPE_IMMORTAL);
            this.SetHandleType(BUFF_HANDLE_TYPE.BUFF_HANDLE_TYPE_SELF_PERMANENT);
        }

        public override BUFF_ACTION_TYPE ResolveActionType(float value)
        {
            return BUFF_ACTION_TYPE.BUFF_ACTION_AFTER;
        }

        public override void HandleEvent(object value)
        {
            return;
        }
    }
}
