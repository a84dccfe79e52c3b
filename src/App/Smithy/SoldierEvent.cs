namespace App.Smithy
{
    public enum SoldierEventType
    {
        Idle,
        Walk,
        Run,
        Attack,
        Win,
    }

    /// <summary>
    /// One action of a main-scene soldier. MainSceneSoldierManager fills it as Type/Duration and
    /// MainSceneSoldierBehaviour reads it as EVENT/EndTime: both names are the same fields.
    /// </summary>
    public struct SoldierEvent
    {
        public SoldierEventType EVENT;

        public float EndTime;

        public SoldierEventType Type { get { return EVENT; } set { EVENT = value; } }

        public float Duration { get { return EndTime; } set { EndTime = value; } }
    }
}
