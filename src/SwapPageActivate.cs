/*
 * Hides its own GameObject 0.4 seconds after each activation; OnDisable stops the timer, so a
 * later enable starts a fresh 0.4-second wait.
 */
using UnityEngine;
using System.Collections;
using System.Reflection;

[Obfuscation(Exclude = true)]
public class SwapPageActivate : MonoBehaviour
{
    private const float PAGE_STAY_TIME = 0.4f;
    private const float FADE_TIME = 0.05f;

    public UISprite m_backSprite;

    void OnEnable()
    {
        StartCoroutine(endPage());
    }

    IEnumerator endPage()
    {
        yield return new WaitForSeconds(PAGE_STAY_TIME);

        this.gameObject.SetActive(false);
    }

    void OnDisable()
    {
        StopAllCoroutines();
    }
}
