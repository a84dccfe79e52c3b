/*
 * Holds one reward box: its id, a count field and a fixed array of 20 item slots that the
 * constructor fills with empty items.
 */
using System;

namespace GameConfig
{
    /// <summary>One reward box and its items.</summary>
    public class QMRewardBoxConfig : QMConfigRecord
    {
        public Int32 iId;
        public Int32 iRewardBoxItemCount;
        public QMRewardBoxItem[] astRewardBoxItemList = new QMRewardBoxItem[20];

        public QMRewardBoxConfig()
        {
            // Every slot gets an object, so a reader can fill any of the 20 slots without a null
            // check; a box with more than 20 items does not fit.
            for (int i = 0; i < astRewardBoxItemList.Length; i++) astRewardBoxItemList[i] = new QMRewardBoxItem();
        }
    }
}
