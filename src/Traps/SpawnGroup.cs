/*
 * Identifies a spawn group and its waves, keyed by integer id.
 */
using System.Collections.Generic;
using UnityEngine;


namespace Traps
{
	public class SpawnGroup
	{
		public int GroupId;

		public Dictionary<int, SpawnWave> Waves;
	}
}
