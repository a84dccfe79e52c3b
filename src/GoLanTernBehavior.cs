/// <summary>
///  走马灯
/// </summary>

using UnityEngine;
using App.Smithy;
using Display;
using GameConfig;
using System.Reflection;

[Obfuscation(Exclude = true)]
public class GoLanTernBehavior : MonoBehaviour
{
    LanternItem LanTernItem;
    public GameObject m_text;

    public Transform mback;

    /// <summary>
    /// Distance units per second the text travels; Update divides this progress by the down-to-up
    /// span.
    /// </summary>
    public float speed = 0.15f;
    public int ControlTime = 8;
    private string m_content;
    private QMUILabelExtend m_text_content;

    public GameObject m_down_position;
    public GameObject m_up_position;

    private float start_time;
    /// <summary>
    /// 1 means the idle hide in Update may still run; it flips to -1 after one hide and back to 1
    /// on enable and after each new item.
    /// </summary>
    private int IsFirst = 1;
    bool mCanMove = false;
    private void SetCanMove()
    {
        mCanMove = true;
    }
    private void OnEnable()
    {
        // LanternManager calls SetCanMove through this hook, which starts movement on the next
        // Update.
        LanternManager.Instance.SetControlCanMove(SetCanMove);
        start_time = Time.time;
        IsFirst = 1;
        m_text_content = m_text.transform.Find("text_back_img_content").GetComponent<QMUILabelExtend>();
    }

    void OnDisable()
    {
        LanternManager.Instance.ClearControlCanMove();
        if(m_text_content != null)
        {
            m_text_content.SetText(string.Empty);
        }
        if(mback != null)
        {
            mback.gameObject.SetActive(false);
        }
    }

	void Update ()
    {
        if (mCanMove == true)
        {
            float j = (Time.time - start_time) * speed;
            // k is the distance covered as a multiple of the span; Vector3.Lerp clamps k to 1, so
            // past 1 the text rests at the up position until k reaches ControlTime. With a span of
            // 0.3 and speed 0.15, k reaches 1 after 2 seconds and 8 after 16.
            float k = j / (m_up_position.transform.localPosition.y - m_down_position.transform.localPosition.y);
            m_text.transform.localPosition = Vector3.Lerp(m_down_position.transform.localPosition, m_up_position.transform.localPosition, k);
            // New content is loaded only here, so an item appears when k first reaches
            // ControlTime, counted from start_time.
            if (k >= ControlTime)
            {
                start_time = Time.time;
                HandleTweenPosition();
                IsFirst = 1;
            }

        }
        if (mCanMove == false)
        {
            // While idle, polls the manager for queued items; on a change it only flips mCanMove,
            // and movement resumes next frame.
            bool canMove =  LanternManager.Instance.HasPending();
            if(canMove != mCanMove)
            {
                mCanMove = canMove;
                return;
            }
            else
            {
                // Hides and empties the banner once per idle stretch instead of every frame.
                if(IsFirst == 1)
                {
                    m_text_content.SetText(string.Empty);
                    m_text.SetActive(false);
                    mback.gameObject.SetActive(false);
                    IsFirst = -IsFirst;
                }
            }
        }
	}

    private void HandleTweenPosition()
    {
        LanTernItem = LanternManager.Instance.NextItem();
        // A null Content means the queue gave nothing to show, so movement stops and Update's idle
        // branch takes over.
        if(LanTernItem.Content == null)
        {
            mCanMove = false;
            return;
        }

        m_text.SetActive(true);
        mback.gameObject.SetActive(true);
        // Restarts the text at the down position before its content changes.
        m_text.transform.localPosition = m_down_position.transform.localPosition;

        m_content = GameUtility.ExpandTokenText(LanTernItem.Content);
        m_text_content.SetText(m_content);
    }
}
