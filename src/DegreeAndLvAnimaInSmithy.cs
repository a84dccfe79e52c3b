/*
 * Replays the inherited level/degree animation each time the object is re-enabled, but only after
 * StartAnim has run once, because that call sets the flag.
 */
using System.Collections;
using UnityEngine;

[System.Reflection.Obfuscation(Exclude = true)]
public class DegreeAndLvAnimaInSmithy : LevelOrDegreeAni
{
    private bool m_needPlayAnimaOnEnable;

    private void OnEnable()
    {
        if (m_needPlayAnimaOnEnable)
        {
            StartCoroutine(StartAnim());
        }
    }

    protected override IEnumerator StartAnim()
    {
        m_needPlayAnimaOnEnable = true;
        return base.StartAnim();
    }

}
