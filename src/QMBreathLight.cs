/*
 * Keeps a static list of every enabled object carrying this component and restarts their alpha
 * tweens together whenever at least two are enabled. Each tween's from, to and duration are saved,
 * the tween is destroyed and the widget's alpha is set to 0. A new ping-pong tween with the saved
 * settings is then added. All lights therefore fade from the same starting point at the same
 * moment. Disabling an object removes it from the list.
 */
using Strings;
using System.Collections.Generic;
using UnityEngine;

[System.Reflection.ObfuscationAttribute(Exclude = true)]
public class QMBreathLight : MonoBehaviour {
    /// <summary>
    /// Static, so it is shared by all instances, and it holds entries only while their objects are
    /// enabled.
    /// </summary>
    private static List<GameObject> LightsPool = new List<GameObject>();

    private void OnEnable()
    {
        LightsPool.Add(gameObject);
        if (LightsPool.Count >= 2)
        {//有两个以上的灯开启 需要停止所有的灯的渐变 然后重新让所有的灯开始渐变
            //记录灯的渐变参数
            List<TupleClass<float,float,float>> AlphaParamsPool = new List<TupleClass<float, float,float>>();
            for (int i = 0; i < LightsPool.Count; i++)
            {
                TweenAlpha ta = LightsPool[i].GetComponent<TweenAlpha>();
                // Used when an object has no TweenAlpha: it fades from 0 to 1 over 1 second.
                TupleClass<float, float,float> Params = new TupleClass<float, float,float>(0,1,1);
                if (ta != null)
                {
                    Params.Value1 = ta.from;
                    Params.Value2 = ta.to;
                    Params.Value3 = ta.duration;

                    DestroyImmediate(ta);
                }
                AlphaParamsPool.Add(Params);
                UIWidget uw = LightsPool[i].GetComponent<UIWidget>();
                if(uw != null)
                {
                    uw.alpha = 0;
                }
            }

            StopAllCoroutines();

            for (int i = 0; i < LightsPool.Count; i++)
            {
                // Index i matches the first loop because both loops walk LightsPool in the same
                // order.
                var alphaParams = AlphaParamsPool[i];
                var ta = UnityMiddleWare.AddOnlyComponent<TweenAlpha>(LightsPool[i]);
                ta.from = alphaParams.Value1;
                ta.to = alphaParams.Value2;
                ta.duration = alphaParams.Value3;
                ta.style = UITweener.Style.PingPong;
                ta.enabled = true;
            }
        }
    }

    private void OnDisable()
    {
        LightsPool.Remove(gameObject);
    }
}
