/*
 * Describes one timed, optionally looping wave and its spawn points.
 */
using System.Collections.Generic;
using UnityEngine;


namespace Traps
{
	public class SpawnWave
	{
		public int WaveId;

		public int Duration;

		public bool IsLooping;

		public List<SpawnPoint> Spawns;
	}
}
