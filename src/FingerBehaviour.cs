/*
 * Animates a tutorial finger pointer through a chain of tween callbacks. It pops in at 1.2x scale,
 * glides from the start point to the end point at 300 units per second, and in circulation mode
 * glides back. It then pops out, hides for 0.5 s, restores its scale and raises the callback. In
 * circulation mode a line is also drawn each frame from the hero's pivot to the finger. SetIsStop
 * halts everything, and each callback checks isStop first so late tween callbacks do nothing.
 */
using System.Collections;
using System.Reflection;
using UnityEngine;
using Battle;
using Battle2;

[Obfuscation(Exclude = true)]
public class FingerBehaviour : MonoBehaviour {
    public delegate void FingerBehaviourOver();

    public FingerBehaviourOver OnFingerBehaviourOver;
    Vector3 positionFrom;
    Vector3 positionTo;
    Vector3 startScale;
    bool isStop = false;
    bool isCir = false;
    PlayerControlledHero m_behaviour;
    LineBehaviour m_line = null;
    void Awake()
    {
        startScale = transform.localScale;
    }
    public void SetPosition(Vector3 from, Vector3 to, FingerBehaviourOver fbover)
    {
        TweenPosition tween = GetComponent<TweenPosition>();
        if (tween != null)
        {
            Destroy(tween);
        }

        TweenScale scaleTween = GetComponent<TweenScale>();
        if (scaleTween != null)
        {
            Destroy(scaleTween);
        }
        // Outside circulation the hero is dropped, so Update stops moving the line.
        if (!isCir)
        {
            m_behaviour = null;
        }
        
        isStop = false;
        transform.localScale = startScale;
        // Both endpoints are forced to z -400 and keep only their x and y.
        positionFrom = new Vector3(from.x, from.y, -400);
        positionTo= new Vector3(to.x, to.y, -400);
        OnFingerBehaviourOver = fbover;
        transform.localPosition = positionFrom;
        // The finger starts 20 percent larger and shrinks to its normal size over 0.2 s.
        transform.localScale = startScale * 1.2f;
        TweenScale ts = TweenScale.Begin(gameObject, 0.2f, startScale);
        ts.onFinished = OnTS1Finished;
     }

    public void SetCirculation(Vector3 from, Vector3 to, PlayerControlledHero behaviour, FingerBehaviourOver fbover)
    {
        // isCir is set before SetPosition so that the call keeps m_behaviour. The hero is then
        // assigned from the argument.
        isCir = true;
        SetPosition(from, to, fbover);
        m_behaviour = behaviour;
        if (m_behaviour != null)
        {
            if (m_line != null)
            {
                // Any earlier line is stopped before a new one is created.
                m_line.StopImmediately();
            }
            m_line = LineMaker.Instance.InstanceNewLine(m_behaviour.PivotScreenPosition());
            m_line.SetLineType(Mode.Extra);
            m_line.Show(m_behaviour.PivotScreenPosition());
        }
    }

    void SetCirculation(Vector3 pos)
    {
        Vector3 tmp = new Vector3(pos.x, pos.y, -100);
        transform.localPosition = tmp;
        GetComponent<Animation>().Play();
    }
    void OnTS1Finished(UITweener uitween)
    {
        if (isStop) { return; }
        // Duration is distance / 300. For example, a 600-unit path takes 2 s.
        TweenPosition tp = TweenPosition.Begin(gameObject, Vector3.Distance(positionFrom, positionTo) / 300f, positionTo);
        tp.onFinished = OnTPFinished;
    }

    void Update()
    {
        if (isCir && m_behaviour != null && m_line != null)
        {
            // The line end follows the finger's screen position, using the camera on the finger's
            // grandparent.
            Vector3 SEP = UnityMiddleWare.WorldToScreenPoint(transform.parent.parent.camera, transform.position);
            m_line.RefreshEndPosition(SEP);
        }
    }

    void OnTPFinished(UITweener ui)
    {
        if (isStop) { return; }
        if (isCir)
        {
            TweenPosition tp = TweenPosition.Begin(gameObject, Vector3.Distance(positionFrom, positionTo) / 300f, positionFrom);
            tp.onFinished = OnTPReturnFinished;
        }
        else
        {
            TweenScale ts = TweenScale.Begin(gameObject, 0.2f, startScale * 1.2f);
            ts.onFinished = OnTS2Finished;
        }
    }
    void OnTPReturnFinished(UITweener ui)
    {
        if (isStop) { return; }
        TweenScale ts = TweenScale.Begin(gameObject, 0.2f, startScale * 1.2f);
        ts.onFinished = OnTS2Finished;
    }

    void OnTS2Finished(UITweener ui)
    {
        if (isStop) { return; }
        // Scale zero hides the finger during the pause without deactivating it, so the coroutine
        // keeps running.
        transform.localScale = new Vector3(0, 0, 0);
        StartCoroutine(PauseNext());
    }

    IEnumerator PauseNext()
    {
        yield return new WaitForSeconds(0.5f);
        transform.localScale = startScale;
        if (OnFingerBehaviourOver != null)
        {
            OnFingerBehaviourOver();
        }
    }

    public void SetIsStop()
    {
        isStop = true;
        // Clearing isCir means the next plain SetPosition call drops the hero.
        isCir = false;
        StopAllCoroutines();
        transform.localScale = startScale;
        TweenPosition tp = GetComponent<TweenPosition>();
        if (tp != null)
        {
            Destroy(tp);
        }

        TweenScale ts = GetComponent<TweenScale>();
        if (ts != null)
        {
            Destroy(ts);
        }
        if (m_line != null)
        {
            // The current line stops immediately, but m_line is kept.
            m_line.StopImmediately();
        }
    }
}
