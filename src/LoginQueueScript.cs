/*
 * Runs the login queue dialog. While enabled it listens for queue updates and shows the player's
 * position and remaining wait in a message box. Update counts the wait down locally once a second.
 * The player may cancel only while at least limitTime seconds remain.
 */
using UnityEngine;
using GameProtocol;
using Display;
using GameRequests;
using Strings;

[System.Reflection.Obfuscation(Exclude = true)]
public class LoginQueueScript:MonoBehaviour {

    /// <summary>
    /// -1 in either counter means not queued, and Update skips the countdown.
    /// </summary>
    private int mQueueNum = -1; //排在第几位
    private int mQueueTime = - 1;   //距离登录的剩余时间
    private const int limitTime = 3;//剩余时间少于3秒就不让退出了
    /// <summary>
    /// Seconds since the last one-second tick.
    /// </summary>
    private float timeGap = 0;

    void OnEnable() {
        HandlerRegistry.GetInstance().AddProtocolCallback(ProtocolMsgID.ID_S2C_UPDATE_WAIT_LOGIN_QUEUE,LoginQueueShow);
    }

    void OnDisable() { 
        HandlerRegistry.GetInstance().TriggerHandler(ProtocolMsgID.ID_S2C_UPDATE_WAIT_LOGIN_QUEUE);
    }

    public void LoginFaild(int result) {
        // An excessive-frequency error runs the disable and enable handler calls again, which
        // keeps the player in the queue. Any other result shows a failure box whose button leads
        // to ToRelogin.
        if (result == ErrorCodeDefine.ERR_LOGIN_EXCESSIVE_FREQUENCY) {
            OnDisable();
            OnEnable();
        } else {
            ShowFaildQueue();
        }
    }

    private
    void ShowFaildQueue() {
        string title = LocalizedText2.GetTextById(356);
        string content = LocalizedText2.GetTextById(356);
        MessageBox.ShowMessage(title, content,ToRelogin);
    }

    private 
    void ToRelogin() {
        GameUtility.LoadScene(EncodedStringCache.GetString39());
        MessageBox.Hide();
    }

    /// <summary>
    ///     新版需要加入用socket连接队列检查，所以新版协议直接就是服务器rpc调用
    /// </summary>
    protected void LoginQueueShow(int result, object respone) {
        // Both counters are taken from the notify. A zero or negative value in either hides the
        // box.
        Zone_LineUpInfo_Notify test = respone as Zone_LineUpInfo_Notify;
        mQueueNum = test.iLineRoleNum;
        mQueueTime = test.iWaitSeconds;

        if (mQueueTime > 0 && mQueueNum > 0) {
            ShowQueue();
        } else {
            MessageBox.Hide();
        }

    }

    private void ShowQueue() {
        if (mQueueTime > 0 && mQueueNum > 0) {
            var queueTimeText = GameUtility.FormatMinutesSeconds(mQueueTime);
            var Title = LocalizedText2.GetTextByIdFormat(354, new object[] { mQueueNum.ToString(), queueTimeText });
            // Below limitTime the button text changes. For example, at 2 seconds text 1139 is
            // shown and CancelQueue does nothing.
            string btnText = mQueueTime >= limitTime ? LocalizedText2.GetTextById(355) : LocalizedText2.GetTextById(1139);
            MessageBox.ShowMessage(Title, btnText, CancelQueue);
        }
    }
    /// <summary>
    /// 取消排队
    /// </summary>
    private void CancelQueue() {
        // Cancels only while at least limitTime seconds remain. It sends the request, resets both
        // counters so Update stops, and then notifies the login UI object or, if that object is
        // missing, loads a scene.
        if (mQueueTime >= limitTime) {
            CancelLineUpRequest.Send();
            mQueueNum = -1;
            mQueueTime = -1;
            MessageBox.Hide();
			GameObject stateObj = GameObject.Find (GameConst.LoginSceneName + GameConst.LoginSceneUIName);
			if (stateObj != null) {
				stateObj.SendMessage("CancelQueue");
			} else {
                GameUtility.LoadScene(EncodedStringCache.GetString39());
			}
        }
    }

    /// <summary>
    /// 每秒钟扣除本地时间。
    /// </summary>
    void Update() {
        timeGap += Time.deltaTime;

        // Past one second the timer resets to zero, dropping the extra fraction. The wait drops by
        // one, clamped at zero, and the box is redrawn.
        if (timeGap > 1.0f) {
            timeGap = 0.0f;

            if (mQueueNum >= 0 && mQueueTime >= 0) {
                --mQueueTime;
                mQueueTime = mQueueTime >= 0 ? mQueueTime : 0;
                ShowQueue();
            }
        }
    }
}
