/*
 * Declares five passive buffs that differ only in the numeric BUFF_TYPE each passes to SetBuffType
 * in its constructor. All of their handling comes from PassiveBuffBase, which uses handling type
 * Always, ignores every event and resolves every action to Continue.
 */
using UnityEngine;

using GameConfig;
using App.Smithy;


namespace Battle
{
    public class PassiveBuffTypeTwentyTwo : Buffs.PassiveBuffBase
    {
        public PassiveBuffTypeTwentyTwo()
        {
            SetBuffType((BUFF_TYPE)22);
        }
    }


    public class PassiveBuffTypeTwentyOne : Buffs.PassiveBuffBase
    {
        public PassiveBuffTypeTwentyOne()
        {
            SetBuffType((BUFF_TYPE)21);
        }
    }


    public class PassiveBuffTypeTwentyFive : Buffs.PassiveBuffBase
    {
        public PassiveBuffTypeTwentyFive()
        {
            SetBuffType((BUFF_TYPE)25);
        }
    }


    public class PassiveBuffTypeSixtyThree : Buffs.PassiveBuffBase
    {
        public PassiveBuffTypeSixtyThree()
        {
            SetBuffType((BUFF_TYPE)63);
        }
    }
    
    public class PassiveBuffTypeSeventyTwo : Buffs.PassiveBuffBase
    {
        public PassiveBuffTypeSeventyTwo()
        {
            SetBuffType((BUFF_TYPE)72);
        }
    }
}
