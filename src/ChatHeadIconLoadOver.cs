/*
 * Calls a supplied callback one second after OnHeroIconLoadOver, at most once per request. Each
 * new request replaces the callback and re-arms the flag.
 */
using System.Collections;
using System.Reflection;
using UnityEngine;

[Obfuscation(Exclude = true)]
public class ChatHeadIconLoadOver : MonoBehaviour {
    public delegate void LoadOver();

    LoadOver OnLoadOver;
    bool mIsLoadOver = false;

    public void OnHeroIconLoadOver(LoadOver lo)
    {
        OnLoadOver = lo;
        mIsLoadOver = false;
        StartCoroutine(SetLoadOver());
    }

    IEnumerator SetLoadOver()
    {
        yield return new WaitForSeconds(1);
        HeadIconLoadOver();
    }

    void HeadIconLoadOver()
    {
        // The flag blocks repeat calls after the callback has run once.
        if (mIsLoadOver) { return; }
        if (OnLoadOver != null)
        {
            OnLoadOver();
            // Stopping coroutines cancels timers still pending from earlier requests, so only one
            // callback fires.
            StopAllCoroutines();
            mIsLoadOver = true;
        }
    }
}
