/*
 * Dispatches events to a soldier's buffs by handle type. NotifyBuffHandle calls HandleEvent on
 * each matching buff and gathers those that report removed into a static list. It removes them
 * from the soldier only after the loop, so the list being iterated is not changed mid-pass.
 * ClearBuffsByHandle calls Finish on each matching buff.
 */
namespace Traps {
    using System.Collections.Generic;
    using Display;
    using IntroBehaviours;
    using Strings;

    public static class BuffHandles {

        /// <summary>
        /// Scratch list reused across calls; it is cleared before and after each dispatch.
        /// </summary>
        private static List<Buff> s_disposed_buffs = new List<Buff>();

        public static void NotifyBuffHandle(FightSoldier soldier, BUFF_HANDLE_TYPE handleType, object data) {
            if (soldier == null) {
                UnityMiddleWare.LogError(EncodedStringCache.ZD());
                return;
            }

            List<Buff> buffs = soldier.BuffList();
            if (buffs == null) {
                return;
            }

            s_disposed_buffs.Clear();
            for (int i = 0; i < buffs.Count; ++i) {
                Buff buff = buffs[i];
                if (buff.GetHandleType() != handleType) {
                    continue;
                }
                buff.HandleEvent(data);
                if (buff.IsRemoved()) {
                    s_disposed_buffs.Add(buff);
                }
            }

            for (int i = 0; i < s_disposed_buffs.Count; ++i) {
                soldier.RemoveBuff(s_disposed_buffs[i]);
            }
            s_disposed_buffs.Clear();
        }

        public static void ClearBuffsByHandle(FightSoldier soldier, BUFF_HANDLE_TYPE handleType) {
            if (soldier == null) {
                UnityMiddleWare.LogError(EncodedStringCache.ZD());
                return;
            }

            List<Buff> buffs = soldier.BuffList();
            if (buffs == null) {
                return;
            }

            // Matching buffs are finished in place; nothing is removed from the list here.
            for (int i = 0; i < buffs.Count; ++i) {
                Buff buff = buffs[i];
                if (buff.GetHandleType() == handleType) {
                    buff.Finish();
                }
            }
        }

        public static void ClearDisposedBuffs() {
            s_disposed_buffs.Clear();
        }
    }
}
