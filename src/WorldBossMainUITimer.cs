/*
 * Keeps a child label on the main UI showing world boss timing. About once per second, while no
 * boss is alive, it writes the remaining time until the boss, or text 202167 once that time is
 * zero or less. While a boss is alive, it writes 202167 just once, because mTimeState remembers
 * that the alive text is already set. Enabling resets that state.
 */
using UnityEngine;
using GameConfig;
using GameProtocol;
using App.Smithy;
using Display;

[System.Reflection.Obfuscation(Exclude = true)]
public class WorldBossMainUITimer : MonoBehaviour
{
    private const string ICON_NAME = "_icon";

    private float mCountDownGapTime = 0f;
    private QMUILabelExtend mTimer;
    private Transform mTimerParent;
    private QMUITextureLoader mIconLoader;
    private string mCurIconName = string.Empty;
    
    private int mTimeState = -1;

    void Awake()
    {
        mTimer = UnityMiddleWare.GetComponentInChildren<QMUILabelExtend>(gameObject, true);
    }

	void OnEnable()
	{
        mTimeState = -1;
        // Starting at 0.8 instead of 0 makes the first refresh come about 0.2 seconds after
        // enabling rather than a full second.
        mCountDownGapTime = 0.8f;
	}

	void Update()
	{
        mCountDownGapTime += Time.deltaTime;
        if (mCountDownGapTime > 1.0f)
        {
            mCountDownGapTime = 0.0f;
            if (WorldBossManager.Instance().HasBossAlive() == false)
            {
                mTimeState = 1;
                int openOffDay = WorldBossManager.Instance().GetSecondsUntilBoss();
                string leftTime = GameUtility.GetRemainingTimeText(GameUtility.GetServerTimestamp().ToString(), (GameUtility.GetServerTimestamp() + openOffDay).ToString(), 3);
                if (openOffDay <= 0)
                {
                    leftTime = LocalizedText2.GetTextById(202167);
                }
                mTimer.SetText(new LocalizedText2(leftTime, ColorTag.Tone14));
            }
            else
            {
                if (mTimeState != 0)
                {
                    mTimeState = 0;
                    mTimer.SetText(new LocalizedText2(202167, ColorTag.Tone14));
                }
            }
        }
            
	}
}
