/*
 * Scales the first child sprite to enclose the first child label plus padding, running once on a
 * frame after repositionNow is set, in edit mode too.
 */
using UnityEngine;

[ExecuteInEditMode]
[System.Reflection.Obfuscation(Exclude = true)]
public class BackFitLabel : MonoBehaviour
{
	UISprite _back;
	QMUILabelExtend _label;

	public bool repositionNow;
	public float width_dis = 40f;
	public float height_dis = 40f;
	public int font_width;

	//实现背景通过label自适应
	public void OnReSetBackScaleByLabel()
	{
		// Sprite and label are cached on first use; both lookups include inactive children.
		if(_back == null)
		{
			UISprite [] sp = GetComponentsInChildren<UISprite>(true);
			if(sp.Length>0)
			{
				_back = sp[0];
			}
		}

		if(_label == null)
		{
			QMUILabelExtend [] sp1 = GetComponentsInChildren<QMUILabelExtend>(true);
			if(sp1.Length>0)
			{
				_label = sp1[0];
			}
		}        

		// Unwrapped text is measured first.
		_label.lineWidth = 0;

		//根据最大宽度自适应 背景宽度
		Bounds bounds = NGUIMath.CalculateRelativeWidgetBounds(_label.transform);

		Vector3 s = bounds.size * _label.transform.localScale.x;

		//优先使用字体宽度
		if(font_width > s.x)
		{
			_label.lineWidth = 0;
		}
		else if(font_width != 0)
		{
			_label.lineWidth = font_width;

			bounds = NGUIMath.CalculateRelativeWidgetBounds (_label.transform);

			s = bounds.size * _label.transform.localScale.x;
		}


		// Padding applies on both sides: a 100x30 label with defaults gives 180x110.
		_back.transform.localScale = new Vector3 (s.x + width_dis*2, s.y + height_dis*2, 1);              
	}
		
	void LateUpdate ()
	{
		if(repositionNow)
		{
			repositionNow = false;
			OnReSetBackScaleByLabel ();
		}
	}
}
