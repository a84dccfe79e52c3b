using UnityEngine;
using System.Reflection;
using System.Collections.Generic;
using System.Collections;
using Display;
using Strings;



[ObfuscationAttribute(Exclude = true)]
public class AlchemyEffect : MonoBehaviour {


    void Awake() {
    }

    /// <summary>
    /// Activates the object first, because a coroutine cannot start on an inactive GameObject.
    /// </summary>
    public void StartEffect(int goldCount, int critCount) {
        this.gameObject.SetActive(true);
        StartCoroutine(ShowEffect(goldCount, critCount));
    }

    /// <summary>
    /// With crits, the crit banner scales in and holds 0.5 s before the gold line; then the gold
    /// line moves for 0.3 s and the object is destroyed, so each instance plays once.
    /// </summary>
    IEnumerator ShowEffect(int goldCount, int critCount) {
        if(critCount == 0) {
            transform.FindChild(EncodedStringCache.AlchemyCrit()).gameObject.SetActive(false);
        } else {
            transform.FindChild(EncodedStringCache.AlchemyCrit()).gameObject.SetActive(true);
            transform.FindChild(EncodedStringCache.AlchemyCritLabel()).gameObject.SetActive(true);
            PicTextItem pf3 = new PicTextItem(EncodedStringCache.AlchemyCritPrefixID());
            PicTextItem pf4 = new PicTextItem(EncodedStringCache.AlchemyCritName());
            List<PicTextItem> plist1 = new List<PicTextItem>();
            plist1.Add(pf3);
            plist1.Add(pf4);
            transform.FindChild(EncodedStringCache.AlchemyCritItemLable()).GetComponent<QMUIPicLabel>().SetTex(plist1);
            List<PicTextItem> plist2 = new List<PicTextItem>();
            // Example: critCount 3 shows "3" followed by the crit name text.
            plist2.Add(new PicTextItem(critCount.ToString(), Tier.Locked));
            plist2.Add(new PicTextItem(EncodedStringCache.AlchemyCritName1()));
            transform.FindChild(EncodedStringCache.AlchemyCritLabel()).GetComponent<QMUIPicLabel>().SetTex(plist2);

            TweenScale ts = transform.FindChild(EncodedStringCache.AlchemyCrit()).GetComponent<TweenScale>();
            ts.Reset();
            ts.Play(true);
            yield return new WaitForSeconds(0.5f);
        }

        transform.FindChild(EncodedStringCache.AlchemyGoldLabel()).gameObject.SetActive(true);
        PicTextItem pf1 = new PicTextItem(EncodedStringCache.GoldIconName());
        PicTextItem pf2 = new PicTextItem(goldCount.ToString(), Tier.Filled);
        List<PicTextItem> plist = new List<PicTextItem>();
        plist.Add(pf1);
        plist.Add(pf2);
        transform.FindChild(EncodedStringCache.AlchemyGoldLabel()).GetComponent<QMUIPicLabel>().SetTex(plist);
        TweenPosition tp = transform.FindChild(EncodedStringCache.AlchemyGoldItem()).GetComponent<TweenPosition>();
        tp.Reset();
        tp.Play(true);
        yield return new WaitForSeconds(0.3f);
        DestroyImmediate(this.gameObject);
    }
}
