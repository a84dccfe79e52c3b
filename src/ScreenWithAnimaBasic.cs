/*
 * Base UI that, on enable, waits for an Animation in its children to stop playing, then calls
 * EndLogic and the DoWhenAnimaFinish hook that subclasses override.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

[System.Reflection.Obfuscation(Exclude = true)]

public class ScreenWithAnimaBasic : BaseUI
{
	//anima component
	public Animation mCheckAnima;
	
	protected override void LogicOnEnable()
	{
		StartCoroutine(WaitAnimaFinishThenDo());
	}
	
	protected override void LogicOnDisable()
	{
	}
	
	IEnumerator WaitAnimaFinishThenDo()
	{
		// When no Animation is assigned, the first one found in the children is cached; if none is
		// found, it yields once before finishing.
		if (mCheckAnima == null)
		{
			mCheckAnima = transform.GetComponentInChildren<Animation>();			
		}
		if (mCheckAnima != null)
		{
			// WrapMode.Once lets the animation stop, so the per-frame isPlaying loop can end.
			mCheckAnima.wrapMode = WrapMode.Once;
			while (mCheckAnima.isPlaying)
			{
				yield return 0;
			}
		}
		else
		{
			yield return new WaitForSeconds(0.0f);
		}
		EndLogic();
		DoWhenAnimaFinish();
	}
	
	protected virtual void DoWhenAnimaFinish()
	{
	}
}
