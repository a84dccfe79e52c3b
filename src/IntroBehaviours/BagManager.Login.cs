using System.Collections.Generic;
using Traps;

namespace IntroBehaviours
{
    public partial class BagManager
    {
        // The zone login's full bag list replaces the bags held before and re-bases the stat hash.
        public void InitBags(List<BagContainer> bags) => CheckDropOverflow(bags);
    }
}
