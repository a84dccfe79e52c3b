/*
 * Shows one reward milestone of the daily task points. The public Init stores the milestone config
 * and detail panel. The private Init draws the milestone in one of three states: not reached
 * (threshold number and one shader), reached but unclaimed (claim text and a running scale tween),
 * or already claimed. It redraws on enable, when the task manager reports this milestone's point
 * value, and when silver changes. A click opens the detail panel for this milestone.
 */
using UnityEngine;
using Display;
using Strings;
using Game.Requests;
using Battle2;
using ZoneRequests;
using Traps;
using Activities;
using GameConfig;

[System.Reflection.Obfuscation(Exclude = true)]
public class DailyTaskRewardItem : MonoBehaviour 
{
    private Transform mTran;

    private QMDailyTaskRewardConfig mRewardConfig;

    private GameObject mRewardPanel;

    private void Awake()
    {
        mTran = transform;
        // Assigned with = rather than +=, so repeated Awake-time wiring cannot stack handlers.
        UIEventListener.Get(mTran.FindChild(EncodedStringCache.GetString1876()).gameObject).onClick = OnRewardItemClick;
    }

    private void OnEnable()
    {
        EconomyNotifier.GetInstance().Subscribe(Refresh);
        DailyTaskManager.Instance().AddRewardListener(RefreshReward);

        // Skipped on a first enable that happens before the public Init has supplied a config.
        if (mRewardConfig != null)
        {
            Init();
        }
    }

    private void OnDisable()
    {
        GameObjectUtil.SetBtnBlackStyle(mTran.FindChild(EncodedStringCache.GetString1876()).gameObject);
        // Paired with the listener and subscription added in OnEnable.
        DailyTaskManager.Instance().ClearRewardListener();
        EconomyNotifier.GetInstance().Unsubscribe(Refresh);
    }

    private void RefreshReward(int taskIntegral)
    {
        // Only the item whose threshold equals the reported point value redraws.
        if(mRewardConfig!=null && mRewardConfig.iIntegral == taskIntegral)
        {
            Init();
        } 
    }

    public void Init(QMDailyTaskRewardConfig dtrc, GameObject rewardPanel)
    {
        mRewardConfig = dtrc;
        mRewardPanel = rewardPanel;
        Init();
    }

    private void Init()
    {
        QMUILabelExtend rewardLabel = mTran.FindChild(EncodedStringCache.GetString595()).GetComponent<QMUILabelExtend>();
        UITexture rewardIconTex = mTran.FindChild(EncodedStringCache.GetString1877()).GetComponent<UITexture>();

        int dailytaskIntegral = DailyTaskManager.Instance().TaskIntegral();
        mTran.FindChild(EncodedStringCache.GetString1877()).GetComponent<QMUITextureLoader>().StartLoad(ResourceType.TextureLow, CommonTools.GetStringFromByteArr(mRewardConfig.szIcon));
        TweenScale iconTween = mTran.FindChild(EncodedStringCache.GetString1876()).GetComponent<TweenScale>();
        // The tween stays off unless the reward is reached and not yet claimed.
        iconTween.enabled = false;
        // Reached once current points are at least the threshold; for example, 60 points reach
        // milestones of 40 and 60 but not 80.
        if (dailytaskIntegral >= mRewardConfig.iIntegral)
        {
            rewardIconTex.shader = Shader.Find(EncodedStringCache.GetString598());
            if (DailyTaskManager.Instance().IsRewardPulled(mRewardConfig.iIntegral))
            {
                rewardLabel.SetText(13306, ColorTag.Tone33);
            }
            else
            {
                rewardLabel.SetText(new LocalizedText2(17844, ColorTag.Tone23));
                iconTween.enabled = true;
            }
        }
        else
        {
            rewardLabel.SetText(new LocalizedText2(mRewardConfig.iIntegral.ToString(), ColorTag.Tone1));
            rewardIconTex.shader = Shader.Find(EncodedStringCache.GetString599());
        }
    }

    private void Refresh(ECONOMY_RESOURCE_TYPE type,int value, int oldValue)
    {
        if(type == ECONOMY_RESOURCE_TYPE.ECONOMYTYPE_SILVER)
        {
            Init();
        }
    }

    private void OnRewardItemClick(GameObject go)
    {
        // Relies on the public Init having run, since both the panel and the config come from it.
        mRewardPanel.SetActive(true);
        mRewardPanel.GetComponent<DailyTaskRewardPanel>().Init(mRewardConfig);
    }

}
