using System.Collections.Generic;
using Traps;

namespace IntroBehaviours
{
    public partial class BagManager
    {
        // The zone login's full bag list replaces the bags held before.
        public void InitBags(List<BagContainer> bags)
        {
            mBagList.Clear();
            foreach (BagContainer bag in bags)
            {
                mBagList[bag.Type()] = bag;
            }
        }
    }
}
