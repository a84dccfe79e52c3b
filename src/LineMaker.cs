/*
 * Keeps a fixed pool of five LineBehaviour children, found by name in Awake, and exposes the most
 * recently awakened instance statically. InstanceNewLine hands out the first line not in use,
 * shows it at the start point and marks it as taken.
 */
using UnityEngine;

[System.Reflection.ObfuscationAttribute(Exclude = true)]
public class LineMaker
	: MonoBehaviour
{
	private LineBehaviour[] m_arrLines = new LineBehaviour[0];

	private static LineMaker m_instance = null;
	public static LineMaker Instance { get { return m_instance; } }
	
	private void Awake()
	{
		m_instance = this;

		LineBehaviour[] existed_lines = new LineBehaviour[] {
			transform.FindChild(Strings.EncodedStringCache.wL()).GetComponent<LineBehaviour>(),
			transform.FindChild(Strings.EncodedStringCache.wl()).GetComponent<LineBehaviour>(),
			transform.FindChild(Strings.EncodedStringCache.wM()).GetComponent<LineBehaviour>(),
			transform.FindChild(Strings.EncodedStringCache.wm()).GetComponent<LineBehaviour>(),
			transform.FindChild(Strings.EncodedStringCache.wN()).GetComponent<LineBehaviour>()
		};

		m_arrLines = existed_lines;
	}
	
	public LineBehaviour InstanceNewLine(Vector3 startPos)
	{
		LineBehaviour line = null;
		for (int i = 0; i < m_arrLines.Length; ++i) {
			if (!m_arrLines[i].IsInUse) {
				line = m_arrLines[i];
				line.Show(startPos);
				line.IsInUse = true;
				break;
			}
		}
		
		// Returns null when all five lines are in use, so callers must handle having no line.
		return line;
	}
}
