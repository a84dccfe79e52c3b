using System.Collections;
using UnityEngine;

/// <summary>
/// Small effects the screens put on a widget object: a position shake (iTween's "amount", "time"
/// and "delay" keys) and the darkened style of a button that cannot be pressed.
/// </summary>
public static class GameObjectUtil
{
    public static void Shake(GameObject go, Hashtable args)
    {
        StopShake(go);
        ShakeMotion motion = go.AddComponent<ShakeMotion>();
        motion.amount = args.ContainsKey("amount") ? (Vector3)args["amount"] : Vector3.zero;
        motion.time = args.ContainsKey("time") ? (float)args["time"] : 1f;
        motion.delay = args.ContainsKey("delay") ? (float)args["delay"] : 0f;
    }

    public static void ShakePosition(GameObject go, Vector3 amount, float time)
    {
        Hashtable args = new Hashtable();
        args.Add("amount", amount);
        args.Add("time", time);
        Shake(go, args);
    }

    // Ends a running shake and puts the object back where it started.
    public static void StopShake(GameObject go)
    {
        ShakeMotion motion = go.GetComponent<ShakeMotion>();
        if (motion != null)
        {
            motion.Finish();
        }
    }

    public static void SetBtnBlackStyle(GameObject go)
    {
        foreach (UIWidget widget in go.GetComponentsInChildren<UIWidget>())
        {
            widget.color = Color.black;
        }
    }

    // Moves the object randomly within amount around its start for time seconds after delay.
    private class ShakeMotion : MonoBehaviour
    {
        public Vector3 amount;
        public float time;
        public float delay;
        private Vector3 mOrigin;
        private float mElapsed;

        void Awake()
        {
            mOrigin = transform.localPosition;
        }

        void Update()
        {
            mElapsed += Time.deltaTime;
            if (mElapsed < delay)
            {
                return;
            }
            if (mElapsed >= delay + time)
            {
                Finish();
                return;
            }
            transform.localPosition = mOrigin + new Vector3(Random.Range(-amount.x, amount.x), Random.Range(-amount.y, amount.y), Random.Range(-amount.z, amount.z));
        }

        public void Finish()
        {
            transform.localPosition = mOrigin;
            Destroy(this);
        }
    }
}
