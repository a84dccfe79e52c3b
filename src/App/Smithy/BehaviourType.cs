namespace App.Smithy
{
    /// <summary>
    /// Behaviour of a placed main-scene object; PlacedObjectData parses it from its name.
    /// </summary>
    public enum BehaviourType
    {
        e_Default,
        e_Player,
        e_NPC,
        e_BlackMarket,
        e_Feiting,
        e_Monkey,
        e_MovePeople,
        e_Ninja,
        e_WorldBoss,
    }
}
