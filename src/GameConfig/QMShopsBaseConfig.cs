using System;

namespace GameConfig
{
    /// <summary>One shop: its type, refresh schedule and refresh price tiers.</summary>
    public class QMShopsBaseConfig : QMConfigRecord
    {
        public Int32 iShoptype;
        public Int32 iFreshScheduleId;
        public Int32 iCostLoft;
        public QMShopsReFreshLoft[] astCostLoftList = new QMShopsReFreshLoft[10];

        public QMShopsBaseConfig()
        {
            for (int i = 0; i < astCostLoftList.Length; i++) astCostLoftList[i] = new QMShopsReFreshLoft();
        }
    }
}
