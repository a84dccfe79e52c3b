using UnityEngine;

[System.Reflection.ObfuscationAttribute(Exclude = true)]
public class HeroJourneyScreenTeamMessage : ScreenTeamMessage
{
    // child names in the prefab (hidden strings: each is a key made from its own name)
    const string Table = "Table", mItem = "mItem";
    protected override void FillTeamList()
    {
        mTeamFightList.Clear();
        Transform tTable = mTran.FindChild(Table);
        // Slots 0 to 9 inclusive: ten items named mItem plus the index, each index cast directly
        // to FIGHT_EQUIP_INDEX.
        for (int i = 0; i <= 9; i++)
        {
            Transform tItem = tTable.FindChild(mItem + i.ToString());
            FIGHT_EQUIP_INDEX tIndex = (FIGHT_EQUIP_INDEX)i;
            // AddOnlyComponent keeps refills from stacking components on the same item.
            HeroJourneyScreenTeamItem tJourneyScreenTeamItem = UnityMiddleWare.AddOnlyComponent<HeroJourneyScreenTeamItem>(tItem.gameObject);
            tJourneyScreenTeamItem.Init(tIndex, this);
            mTeamFightList.Add(tJourneyScreenTeamItem);
        }
    }
}
