/*
 * Shows a level text on the child label "Txt_LevelDegree". When a degree text is also given, the
 * label alternates between the level and the degree text with alpha fades. SetLevelOrDegree finds
 * the label and stores both texts, so it must run before StartAnim. Any call stops an earlier
 * cycle.
 */
using UnityEngine;
using System.Collections;
using Display;

[System.Reflection.Obfuscation(Exclude = true)]
public class LevelOrDegreeAni : MonoBehaviour
{
    private Transform m_label;
    private LocalizedText2 m_Level;
    private LocalizedText2 m_degree;

    public void SetLevelOrDegree(LocalizedText2 levelStr, LocalizedText2 degreeStr)
    {
        m_Level = levelStr;
        m_degree = degreeStr;


        // The label is looked up again on each call, and a missing child gives a null reference
        // below.
        m_label = transform.FindChild("Txt_LevelDegree");

        if (degreeStr == null)
        {
            // The running cycle is stopped so it cannot overwrite the static level text. A
            // zero-length tween sets alpha to 1 at once.
            StopAllCoroutines();
            TweenAlpha.Begin(m_label.gameObject, 0, 1);
            m_label.GetComponent<QMUILabelExtend>().SetText(m_Level);
        }
        else
        {
            // Coroutines cannot start on an inactive object, so then nothing runs and the label
            // keeps its previous text.
            if (this.gameObject.activeSelf)
            {
                StopAllCoroutines();
                StartCoroutine(StartAnim());
            }
        }
    }

    protected virtual IEnumerator StartAnim()
    {
        // One pass takes about 3.4 seconds plus a frame: fade in over 0.5 s, hold to 1.5 s, fade
        // out over 0.2 s, once for each text. It loops until stopped or the object is disabled.
        while (true)
        {
            TweenAlpha.Begin(m_label.gameObject, 0, 0);
            yield return null;

            m_label.GetComponent<QMUILabelExtend>().SetText(m_Level);
            TweenAlpha.Begin(m_label.gameObject, 0.5f, 1);
            yield return new WaitForSeconds(1.5f);
            TweenAlpha.Begin(m_label.gameObject, 0.2f, 0);
            yield return new WaitForSeconds(0.2f);

            m_label.GetComponent<QMUILabelExtend>().SetText(m_degree);
            TweenAlpha.Begin(m_label.gameObject, 0.5f, 1);
            yield return new WaitForSeconds(1.5f);
            TweenAlpha.Begin(m_label.gameObject, 0.2f, 0);
            yield return new WaitForSeconds(0.2f);
        }
    }
}
