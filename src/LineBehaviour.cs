/*
 * Draws a line from a screen start point to an end point, with a target sprite at the end. Show
 * activates both sprites at the start point and resets their scales. RefreshStartPosition and
 * RefreshEndPosition each store one endpoint and redraw. Hide shrinks both sprites over 0.15
 * seconds before deactivating them. IsInUse marks the line as taken, and it is cleared after
 * hiding, on StopImmediately and on disable.
 */
using UnityEngine;
using System.Collections;

[System.Reflection.ObfuscationAttribute(Exclude = true)]
public class LineBehaviour
	: MonoBehaviour
{
	private const int MAX_DEPTH = 319;

	private Vector3 m_start_position;
	private Vector3 m_end_position;

	private Camera m_camera;
	private UISprite m_line_sprite;
	private UISprite m_target_sprite;

	private Vector3 m_original_line_scale;
	private Vector3 m_original_target_scale;

	public bool IsInUse{ get; set; }

	private void Awake()
	{
		m_camera = GameObject.Find(Strings.EncodedStringCache.TZ()).camera;
		m_line_sprite = transform.Find(Strings.EncodedStringCache.wH()).GetComponent<UISprite>();
		m_target_sprite = transform.Find(Strings.EncodedStringCache.wh()).GetComponent<UISprite>();

		// The line's x scale is forced to 1 and kept as its base, so any later x scale equals the
		// line length in parent-local units.
		m_original_line_scale = m_line_sprite.gameObject.transform.localScale;
		m_original_line_scale.x = 1.0f;
		m_line_sprite.gameObject.transform.localScale = m_original_line_scale;
		m_original_target_scale = m_target_sprite.gameObject.transform.localScale;
	}

	public void RefreshLine (Vector3 screen_start_position, Vector3 screen_end_position)
	{
		// Both endpoints are converted from screen to world to parent-local space, so the angle
		// and length match the units of the line's scale.
		Vector2 start_world_position = (Vector2)UnityMiddleWare.ScreenToWorldPoint(m_camera, screen_start_position);
		Vector2 start_local_position = (Vector2)UnityMiddleWare.WorldToLocalPoint(m_line_sprite.transform.parent, start_world_position);
		Vector2 end_world_position = (Vector2)UnityMiddleWare.ScreenToWorldPoint(m_camera, screen_end_position);
		Vector2 end_local_position = (Vector2)UnityMiddleWare.WorldToLocalPoint(m_line_sprite.transform.parent, end_world_position);

		m_line_sprite.transform.position = start_world_position;

		// calculate angle
		Vector2 standard_vertor = new Vector2(1.0f, 0.0f);
		Vector2 line_vector = end_local_position - start_local_position;
		float angle = Vector2.Angle(standard_vertor, line_vector);
		// Vector2.Angle gives an unsigned 0–180, so a downward vector is mapped to 360 minus that
		// value. Example: (0,-1) gives 90, which becomes 270.
		if (line_vector.y < 0) {
			angle = 360 - angle;
		}

		// calculate distance
		float distance = Vector2.Distance(start_local_position, end_local_position);

		// scale
		Vector3 line_scale = m_original_line_scale;
		// Example: endpoints 120 local units apart set the x scale to 120.
		line_scale.x = distance;
		m_line_sprite.transform.localScale = line_scale;

		// set angle on z axis
		m_line_sprite.transform.localEulerAngles = new Vector3(0, 0, angle);

		RefreshTargetSprite(screen_end_position);
	}

	private void RefreshTargetSprite(Vector3 position)
	{
		Vector3 world_position = UnityMiddleWare.ScreenToWorldPoint(m_camera, position);
		m_target_sprite.transform.position = world_position;
		Vector3 local_position = m_target_sprite.transform.localPosition;
		// After the world placement only the local z is overridden, so x and y still follow the
		// screen point.
		local_position.z = -1;
		m_target_sprite.transform.localPosition = local_position;
	}

	public void RefreshStartPosition (Vector3 start_position)
	{
		m_start_position = start_position;
		RefreshLine(m_start_position, m_end_position);
	}

	public void RefreshEndPosition (Vector3 end_position)
	{
		m_end_position = end_position;
		RefreshLine(m_start_position, m_end_position);
	}

	public void Show(Vector3 position)
	{
		// Stops any hide coroutine and tween still running, so a line reused mid-hide is not
		// shrunk or deactivated after being shown again.
		MyStopAllCoroutines();

		m_start_position = position;
		m_line_sprite.gameObject.SetActive(true);
		m_target_sprite.gameObject.SetActive(true);

		m_line_sprite.transform.position = UnityMiddleWare.ScreenToWorldPoint(m_camera, position);
		m_line_sprite.transform.localRotation = Quaternion.identity;
		m_line_sprite.transform.localScale = m_original_line_scale;
		m_target_sprite.transform.localScale = m_original_target_scale;
	}

	private void MyStopAllCoroutines()
	{
		StopAllCoroutines();

		TweenScale lineTween = m_line_sprite.transform.GetComponent<TweenScale>();
		if (lineTween != null) {
			lineTween.enabled = false;
		}

		TweenScale targetTween = m_target_sprite.transform.GetComponent<TweenScale>();
		if (targetTween != null) {
			targetTween.enabled = false;
		}
	}

	public void Hide ()
	{
		StartCoroutine(LineDisappearAnimation());
	}

	public void SetLineType (Battle2.Mode line_type)
	{
		switch (line_type) {
		case Battle2.Mode.Start:
			m_line_sprite.spriteName = Strings.EncodedStringCache.wI();
			m_target_sprite.spriteName = Strings.EncodedStringCache.wi();
			break;
		case Battle2.Mode.Middle:
			m_line_sprite.spriteName = Strings.EncodedStringCache.wI();
			m_target_sprite.spriteName = Strings.EncodedStringCache.wi();
			break;
		case Battle2.Mode.End:
			m_line_sprite.spriteName = Strings.EncodedStringCache.wJ();
			m_target_sprite.spriteName = Strings.EncodedStringCache.wj();
			break;
		case Battle2.Mode.Extra:
			m_line_sprite.spriteName = Strings.EncodedStringCache.wK();
			m_target_sprite.spriteName = Strings.EncodedStringCache.wk();
			break;
		default:
			break;
		}

		// MakePixelPerfect resets the target to its native size before the 0.44 factor, so
		// repeated calls do not compound the scale. Start and Middle share sprites, and unlisted
		// modes keep their current names.
		m_target_sprite.MakePixelPerfect();
		m_target_sprite.transform.localScale *= 0.44000003f;
	}

	private IEnumerator LineDisappearAnimation ()
	{
		// The line collapses only in y, while the target shrinks to a point. Both base scales are
		// restored before deactivation so the next Show starts clean.
		Vector3 line_scale = m_line_sprite.transform.localScale;
		line_scale.y = 0;
		TweenScale.Begin(m_line_sprite.gameObject, 0.15f, line_scale);

		Vector3 target_scale = m_target_sprite.transform.localScale;
		target_scale.x = 0;
		target_scale.y = 0;
		TweenScale.Begin(m_target_sprite.gameObject, 0.15f, target_scale);

		yield return new WaitForSeconds(0.15f);
		m_line_sprite.transform.localScale = m_original_line_scale;
		m_target_sprite.transform.localScale = m_original_target_scale;
		m_line_sprite.gameObject.SetActive(false);
		m_target_sprite.gameObject.SetActive(false);
		IsInUse = false;
	}

	public void StopImmediately(){
		Vector3 line_scale = m_line_sprite.transform.localScale;
		line_scale.y = 0;
		TweenScale.Begin(m_line_sprite.gameObject, 0f, line_scale);
		
		Vector3 target_scale = m_target_sprite.transform.localScale;
		target_scale.x = 0;
		target_scale.y = 0;
		TweenScale.Begin(m_target_sprite.gameObject, 0f, target_scale);

		m_line_sprite.gameObject.SetActive(false);
		m_target_sprite.gameObject.SetActive(false);
		IsInUse = false;
	}

	/// <summary>
	/// Disabling the object also stops its coroutines, so this releases the line even if a hide was
	/// cut off.
	/// </summary>
	private void OnDisable()
	{
		IsInUse = false;
	}
}
