/*
 * Floats a text label up by one font height, keeps it visible for 5 seconds, fades it over 0.6
 * seconds, and destroys it a second after the fade begins. setWords resets the position and height
 * and starts this sequence.
 */
using UnityEngine;
using System.Collections;
using Display;

[System.Reflection.Obfuscation(Exclude = true)]
public class DropItem_FlyWord : MonoBehaviour
{
	const float m_font_stay_time = 5f;
	const float m_hide_time = 0.2f;

	float curHeight=0f;
	float fontHeight=30f;

	public void setWords(string text,int index)
	{
		//设置文字的高度
		fontHeight = GetComponent<QMUILabelExtend>().font.size;

		//设置飘出的文字内容
		QMUILabelExtend txtlabel = GetComponent<QMUILabelExtend>();

		txtlabel.SetText(
			new LocalizedText2(text)
		);

		transform.localPosition = new Vector3(0, 0, 0);

		//初始化curHeight值，以免重复显示时出错
		curHeight = 0;

		pushUp ();

		StartCoroutine(textEvent());
	}
	//字ui上升效果控制函数
	public void pushUp()
	{	//上升效果采用TweenPosition
		// Each call tweens to curHeight + fontHeight and then adds fontHeight; with a 30-unit
		// font, a first call goes to 30 and a second goes to 60.
		TweenPosition.Begin(gameObject,0.1f,new Vector3(0,curHeight + fontHeight,0));
		//累加curHeight数据，表示已经飘过参数数据的高度
		curHeight += fontHeight;
	}
	
	//字UI淡出效果控制函数
	IEnumerator textEvent()
	{
		//显示完全后需要5s才开始淡出
		yield return new WaitForSeconds(5);
		//淡出效果采用TweenAlpha
		TweenAlpha.Begin(gameObject, 0.6f, 0);
		//當前文字淡出之後，刪除對象
		yield return new WaitForSeconds(1f);
		DeleteThis();
	}

	void DeleteThis()
	{
		// The object is destroyed at once rather than at the end of the frame.
		DestroyImmediate(gameObject);
	}

}
