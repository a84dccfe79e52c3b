/*
 * Holds one tint request: owning soldier id and party, target animation, colour, effect type, and
 * remaining time in seconds. Tick lowers the time and marks the cell dead once it reaches
 * float.Epsilon or less. Kill marks it dead at once with zero time.
 */
using UnityEngine;

namespace Traps
{
    /// <summary>
    /// 颜色单元.
    /// </summary>
    public class ColorCell
    {
        public string BuffUid = string.Empty;
        public int SoldierId;
        public PARTY_TYPE Party;
        public SmoothMoves.BoneAnimation Animation;
        //效果类型
        SoldierBuffEffectType mType = SoldierBuffEffectType.LOOP_COLOR;
        //目标颜色
        private Color mTargetColor = Color.white;
        /// <summary>
        /// Remaining seconds. SetTime can extend or shorten it while the cell is alive.
        /// </summary>
        private float mTime;
        private bool mIsAlive;

        /// <summary>
        /// A new cell is alive even with a time of 0; it dies on its first Tick.
        /// </summary>
        public ColorCell(int alignSoldierId, PARTY_TYPE party, string buff_uID, SmoothMoves.BoneAnimation anim,
            SoldierBuffEffectType effectType, Color targetColor, float time)
        {
            SoldierId = alignSoldierId;
            Party = party;
            Animation = anim;
            mType = effectType;
            mTargetColor = targetColor;
            mTime = time;
            BuffUid = buff_uID;
            mIsAlive = true;
        }

        public bool IsAlive()
        {
            return mIsAlive;
        }

        //获取目标颜色
        public Color GetTargetColor()
        {
            return mTargetColor;
        }

        public float GetTime()
        {
            return mTime;
        }

        public void SetTime(float value)
        {
            mTime = value;
        }

        /// <summary>
        /// 结束改色.
        /// </summary>
        public void Kill()
        {
            // Zeroes the time as well, so GetTime reports 0 after a kill.
            this.mTime = 0.0f;
            this.mIsAlive = false;
        }

        /// <summary>
        /// 刷新颜色单元.
        /// </summary>
        /// <param name="deltatime">帧刷新时间.</param>
        public void Tick(float deltatime)
        {
            if (this.mIsAlive == true)
            {
                this.mTime -= deltatime;
                // Example: a time of 0.05 ticked by 0.02 goes 0.03, 0.01, then -0.01, dying on the
                // third tick. Ticks on a dead cell change nothing.
                if (this.mTime <= float.Epsilon)
                {
                    this.mIsAlive = false;
                }
            }
        }
    }
}
