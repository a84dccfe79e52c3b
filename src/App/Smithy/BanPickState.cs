/*
 * Keeps ban-phase data for two sides in one lazily created shared instance: a step number and a
 * list of banned formation slots for self and for the enemy. GetInstance builds the object on its
 * first call and returns that same object afterwards, so every caller reads and writes one shared
 * state.
 */
using System.Collections.Generic;

namespace App.Smithy
{
    public class BanPickState
    {
        private int mSelfBanStep;
        private int mEnemyBanStep;
        private List<global::Traps.FormationSlot> mSelfBanHeros = new List<global::Traps.FormationSlot>();
        private List<global::Traps.FormationSlot> mEnemyBanHeros = new List<global::Traps.FormationSlot>();

        /// <summary>
        /// Stays null until the first GetInstance call, and nothing in this class sets it back.
        /// </summary>
        private static BanPickState instance = null;
        public static BanPickState GetInstance()
        {
            if (instance == null)
            {
                instance = new BanPickState();
            }
            return instance;
        }

        public int GetSelfBanStep()
        {
            return mSelfBanStep;
        }

        private void SetSelfBanStep(int value)
        {
            mSelfBanStep = value;
        }

        public int GetEnemyBanStep()
        {
            return mEnemyBanStep;
        }

        private void SetEnemyBanStep(int value)
        {
            mEnemyBanStep = value;
        }

        /// <summary>
        /// Sets both steps together; the setters it calls are private, so this is the only way to
        /// change the steps from outside.
        /// </summary>
        public void SetBanSteps(int selfBanStep, int enemyBanStep)
        {
            SetSelfBanStep(selfBanStep);
            SetEnemyBanStep(enemyBanStep);
        }

        /// <summary>
        /// Returns the live list, not a copy, so a caller that edits it changes the shared state.
        /// </summary>
        public List<global::Traps.FormationSlot> GetSelfBanHeros()
        {
            return mSelfBanHeros;
        }

        public List<global::Traps.FormationSlot> GetEnemyBanHeros()
        {
            return mEnemyBanHeros;
        }

        public void ClearBanHeros()
        {
            mSelfBanHeros.Clear();
            mEnemyBanHeros.Clear();
        }

        /// <summary>
        /// Appends without looking for slots already listed, so adding the same slot twice keeps
        /// both entries until ClearBanHeros.
        /// </summary>
        public void AddSelfBanHeros(List<global::Traps.FormationSlot> banHeros)
        {
            mSelfBanHeros.AddRange(banHeros);
        }

        public void AddEnemyBanHeros(List<global::Traps.FormationSlot> banHeros)
        {
            mEnemyBanHeros.AddRange(banHeros);
        }
    }
}
