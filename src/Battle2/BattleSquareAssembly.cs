/*
 * Holds the soldiers of one battle formation: a center soldier, a fixed-size array of side
 * soldiers, and a square kind for the left and right sides. SquareEntry pairs one soldier with its
 * own square kind.
 */
using UnityEngine;

namespace Battle2
{
	public class SoldierSlots {

        public const int SlotCount = 6; //最大地方武将数，含主将
        public BaseSoldierBehaviour CenterSoldier; //主将
		public BaseSoldierBehaviour[] SideSoldiers;	//友方武将
        /// <summary>
        /// Both side kinds start as Backward. Only the one-argument constructor changes them to
        /// Neutral, and the parameterless constructor also leaves SideSoldiers null.
        /// </summary>
        Direction2 record_left_square_type = Direction2.Backward;
        Direction2 record_right_square_type = Direction2.Backward;
		public SoldierSlots()
		{
		}

        public SoldierSlots(
            BaseSoldierBehaviour playerSoldier,
            BaseSoldierBehaviour partnerSoldier1, 
            BaseSoldierBehaviour partnerSoldier2, 
            BaseSoldierBehaviour partnerSoldier3,
            BaseSoldierBehaviour partnerSoldier4, 
            BaseSoldierBehaviour partnerSoldier5, 
            BaseSoldierBehaviour partnerSoldier6)
        {
            CenterSoldier = playerSoldier;

            // Partners are not stored in argument order: partner 1 goes to slot 1, 2 to slot 4, 3
            // to slot 0, 4 to slot 2, 5 to slot 3 and 6 to slot 5.
            SideSoldiers = new BaseSoldierBehaviour[SoldierSlots.SlotCount];
            SideSoldiers[1] = partnerSoldier1;
            SideSoldiers[4] = partnerSoldier2;
            SideSoldiers[0] = partnerSoldier3;
            SideSoldiers[2] = partnerSoldier4;
            SideSoldiers[3] = partnerSoldier5;
            SideSoldiers[5] = partnerSoldier6;
        }

		public SoldierSlots(BaseSoldierBehaviour playerSoldier )
		{
			CenterSoldier = playerSoldier;
            SideSoldiers = new BaseSoldierBehaviour[SoldierSlots.SlotCount];
            // The loop only repeats the array's default of null, so every slot starts empty.
            for (int i = 0; i < SoldierSlots.SlotCount; i++)
            {
                SideSoldiers[i] = null;
            }
            
            record_left_square_type = Direction2.Neutral;
            record_right_square_type = Direction2.Neutral;
        }

        public Direction2 LeftSquareKind { set { this.record_left_square_type = value; } get { return record_left_square_type; } }

        public Direction2 RightSquareKind { set { this.record_right_square_type = value; } get { return this.record_right_square_type; } }
    }

    public struct SquareEntry {
        public BaseSoldierBehaviour Soldier;
        public Direction2 square_type;

        /// <summary>
        /// SquareEntry is a struct, so an entry copied into a local or read from a List is a copy.
        /// Setting Square on that copy leaves the stored entry unchanged.
        /// </summary>
        public SquareEntry(BaseSoldierBehaviour soldier_behaviour, Direction2 _square_type)
        {
            Soldier = soldier_behaviour;
            square_type = _square_type;
        }

        public Direction2 Square { set { this.square_type = value; } get { return this.square_type; } }

    }
}
