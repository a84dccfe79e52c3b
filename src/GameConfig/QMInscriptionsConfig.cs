/*
 * One inscription row, read in declaration order: five Int32 fields, a 64-byte icon name, three
 * more Int32 fields, eight initial-item slots and a describe id.
 */
using System;

namespace GameConfig
{
    /// <summary>One inscription (posy): id, type, level, quality, name, icon, stacking and its initial items.</summary>
    public class QMInscriptionsConfig : QMConfigRecord
    {
        public Int32 iInscriptionsId;
        public Int32 iInscriptionsType;
        public Int32 iInscriptionsLevel;
        public Int32 iQuality;
        public Int32 iNameId;
        public Byte[] szIcon = new Byte[64];
        public Int32 iICanStack;
        public Int32 iIMaxStack;
        public Int32 iInital_num;
        public QMInscriptionsInitalItem[] astInital_list = new QMInscriptionsInitalItem[8];
        /// <summary>
        /// This id follows all eight initial-item slots on the wire, and every slot is serialized
        /// whatever the count field says.
        /// </summary>
        public Int32 iDescribeID;

        public QMInscriptionsConfig()
        {
            for (int i = 0; i < astInital_list.Length; i++) astInital_list[i] = new QMInscriptionsInitalItem();
        }
    }
}
