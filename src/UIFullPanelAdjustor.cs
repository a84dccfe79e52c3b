/*
 * Resizes a panel's clip range once, in Awake, so it matches the device aspect ratio instead of
 * the standard one.
 */
using System.Reflection;
using UnityEngine;

[RequireComponent(typeof(UIPanel))]
[Obfuscation(Exclude = true)]
public class UIFullPanelAdjustor : MonoBehaviour
{
	private float standard_width;

	private float standard_height;

	private UIPanel m_panel;

	private void Awake()
	{
		this.standard_width = GameConstant.BASE_SCREEN_WIDTH;
		this.standard_height = GameConstant.BASE_SCREEN_HEIGHT;
		this.m_panel = base.GetComponent<UIPanel>();
		this.AdjustPanelClipRange();
	}

	private void AdjustPanelClipRange()
	{
		if (this.m_panel != null)
		{
			Vector4 clipRange = this.m_panel.clipRange;
			float scale = 0f;
			float standardAspect = GameConstant.STANDARD_ASPECT;
			float deviceAspect = GameConstant.DEVICE_ASPECT;
			// A narrower device stretches the height, otherwise the width. Example: standard 1.5
			// and device 2.0 give scale 1.333, so the width becomes 1.333 × the standard width.
			if (deviceAspect < standardAspect)
			{
				scale = standardAspect / deviceAspect;
				clipRange.w = this.standard_height * scale;
			}
			else
			{
				scale = deviceAspect / standardAspect;
				clipRange.z = this.standard_width * scale;
			}
			this.m_panel.clipRange = clipRange;
		}
	}
}
