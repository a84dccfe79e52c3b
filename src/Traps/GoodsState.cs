/*
 * Plain data holder for a goods count and a flag; both fields are public, and the parameterless
 * constructor leaves them at 0 and false.
 */
using UnityEngine;
using GameProtocol;

namespace Traps
{
    public class GoodsState
    {
        public int Count;

        public bool IsFlagged;


        public GoodsState()
        {

        }

        public GoodsState(int count, bool is_flagged)
        {
            this.Count = count;
            IsFlagged = is_flagged;
        }



    }
}
