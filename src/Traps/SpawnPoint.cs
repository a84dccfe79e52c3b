/*
 * Holds spawn settings for one point and maps its stored birth position onto the current screen
 * layout.
 */
using System.Collections.Generic;
using UnityEngine;
using Battle2;


namespace Traps
{
	public class SpawnPoint
	{
		public int SpawnCount;

		public int Interval;

		public int Delay;

		public List<TupleClass<float, int>> Weights;

		public List<List<int>> Groups;

		public float Radius;

		private Vector3 m_birth_pos = Vector3.zero;

		/// <summary>
		/// Works on a copy of the stored vector, so calls never compound. The y value is rescaled
		/// to the height between the fight margins and shifted by half their difference. Then the
		/// wider axis is stretched: a device aspect of 2.0 against a base of 1.5 multiplies x by
		/// about 1.33.
		/// </summary>
		public Vector3 GetScreenBirthPosition()
		{
			Vector3 vector = this.m_birth_pos;
			vector.y *= (float)(GameConstant.BASE_SCREEN_HEIGHT - FightController.GetTopMargin() - FightController.BottomBorderMargin) / (float)(GameConstant.BASE_SCREEN_HEIGHT - FightController.SceneScaleBase - FightController.BottomBorderMargin);
			vector.y += (float)FightController.BottomBorderMargin / 2f - (float)FightController.GetTopMargin() / 2f;
			float baseAspect = GameConstant.STANDARD_ASPECT;
			float deviceAspect = GameConstant.DEVICE_ASPECT;
			float scale = 0f;
			if (deviceAspect >= baseAspect)
			{
				scale = deviceAspect / baseAspect;
				vector.x *= scale;
			}
			else
			{
				scale = baseAspect / deviceAspect;
				vector.y *= scale;
			}
			return vector;
		}

		public void SetBirthPosition(Vector3 value)
		{
			this.m_birth_pos = value;
		}
	}
}
