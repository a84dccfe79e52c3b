/*
 * Plays the floating reward text for one alchemy result and then destroys its own object.
 * StartEffect activates the object and runs a coroutine. When there were crits, the coroutine
 * shows the crit count and plays a scale tween for 0.5 s. It then shows the gold amount with its
 * icon and plays a position tween for 0.3 s.
 */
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

    public void StartEffect(int goldCount, int critCount) {
        // The object is activated first because Unity cannot start a coroutine on an inactive
        // GameObject.
        this.gameObject.SetActive(true);
        StartCoroutine(ShowEffect(goldCount, critCount));
    }

    IEnumerator ShowEffect(int goldCount, int critCount) {
        // With no crits the crit node is hidden and the sequence goes straight to the gold
        // display, so it lasts 0.3 s instead of 0.8 s.
        if(critCount == 0) {
            transform.FindChild(EncodedStringCache.AlchemyCrit()).gameObject.SetActive(false);
        } else {
            transform.FindChild(EncodedStringCache.AlchemyCrit()).gameObject.SetActive(true);
            transform.FindChild(EncodedStringCache.AlchemyCritLabel()).gameObject.SetActive(true);
            PicTextItem critPrefix = new PicTextItem(EncodedStringCache.AlchemyCritPrefixID());
            PicTextItem critName = new PicTextItem(EncodedStringCache.AlchemyCritName());
            List<PicTextItem> critNameItems = new List<PicTextItem>();
            critNameItems.Add(critPrefix);
            critNameItems.Add(critName);
            transform.FindChild(EncodedStringCache.AlchemyCritItemLable()).GetComponent<QMUIPicLabel>().SetTex(critNameItems);
            List<PicTextItem> critCountItems = new List<PicTextItem>();
            critCountItems.Add(new PicTextItem(critCount.ToString(), Tier.Locked));
            critCountItems.Add(new PicTextItem(EncodedStringCache.AlchemyCritName1()));
            transform.FindChild(EncodedStringCache.AlchemyCritLabel()).GetComponent<QMUIPicLabel>().SetTex(critCountItems);

            TweenScale ts = transform.FindChild(EncodedStringCache.AlchemyCrit()).GetComponent<TweenScale>();
            // Reset is called before Play so the tween restarts from its start values.
            ts.Reset();
            ts.Play(true);
            yield return new WaitForSeconds(0.5f);
        }

        transform.FindChild(EncodedStringCache.AlchemyGoldLabel()).gameObject.SetActive(true);
        PicTextItem goldIcon = new PicTextItem(EncodedStringCache.GoldIconName());
        PicTextItem goldAmount = new PicTextItem(goldCount.ToString(), Tier.Filled);
        List<PicTextItem> plist = new List<PicTextItem>();
        plist.Add(goldIcon);
        plist.Add(goldAmount);
        transform.FindChild(EncodedStringCache.AlchemyGoldLabel()).GetComponent<QMUIPicLabel>().SetTex(plist);
        TweenPosition tp = transform.FindChild(EncodedStringCache.AlchemyGoldItem()).GetComponent<TweenPosition>();
        tp.Reset();
        tp.Play(true);
        yield return new WaitForSeconds(0.3f);
        // Destroying the whole object also ends this coroutine, so each call needs a fresh
        // instance.
        DestroyImmediate(this.gameObject);
    }
}
