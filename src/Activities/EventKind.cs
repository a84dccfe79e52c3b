namespace Activities
{
	/// <summary>
	/// Battle events MainEventHub dispatches. The hub registers them by letter, the battle story by
	/// name: each letter and the name its handler's comment gives are one kind.
	/// </summary>
	public enum EventKind
	{
		A = 0,
		HeroEnter = 0,
		a = 1,
		HeroBossEnter = 1,
		b = 2,
		BossBloodRate = 2,
		B = 3,
		WaveEnd = 3,
		C = 4,
		NormalEnemyEnter = 4,
		c = 5,
		UseSkill = 5,
		D = 6,
		d = 7,
		E = 8,
		e = 9,
		GateDamaged = 10,
	}
}
