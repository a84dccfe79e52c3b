using System;
using System.Collections.Generic;

using UnityEngine;
using System.Collections;

#if UNITY_EDITOR
using UnityEditor;
#endif

using Display;
[System.Reflection.Obfuscation( Exclude= true)]
public class QMTypeWriterEffect : MonoBehaviour
{

    public const float MSG_STAY_TIME = 8.0f;

    private Rank m_speed = Rank.Pending;

    private Variant m_end_effect;

    private string m_text = string.Empty;                         // The text that will replace existing text
    private List<DialogLine> m_listText = new List<DialogLine>();
    private List<WriterFinish> m_listFinish = new List<WriterFinish>();
    private WriterFinish onFinish;          // Called when the scroll finishes

    private float m_targetAlpha = 0;
    private Vector3 m_targetPosition;

    private int m_charsPerSecond = 1;   // scroll speed in characters per second
    private bool m_isScrollText = false; 
    private bool m_isLabelActive = false; 
    private int m_offset = 0;           // how many characters are currently showing
    private QMUILabelExtend m_label;    // the label that will be updated

    private float m_nextCharTime = 0f;

    private UISprite m_background;

    private Vector3 m_oldPosition;
    private float m_oldAlpha;

    
    
    public delegate void WriterFinish();

    void Awake()
    {
        m_background = GetComponentInChildren<UISprite>();
        m_label = GetComponentInChildren<QMUILabelExtend>();

        m_oldAlpha = 1.0f;
        m_oldPosition = transform.localPosition;
    }

    void OnEnable()
    {
        m_isScrollText = false;
        m_isLabelActive = false;
    }

    //add a text and finish delegeate
    public void AddMsgToDialog(DialogLine conf, WriterFinish finish)
    {
        m_listFinish.Add(finish);
        m_listText.Add(conf);
    }

    void Update()
    {
            if (!m_isLabelActive && !m_isScrollText)
            {
                if (m_listText.Count > 0)
                {
                    m_speed = m_listText[0].Speed;
                    m_end_effect = m_listText[0].EndEffect;
                    m_text = m_listText[0].Text;
                    m_targetAlpha = m_listText[0].TargetAlpha;
                    m_targetPosition = m_listText[0].TargetPosition;


                    if (m_end_effect == Variant.Unknown)
                    {
                        TweenAlpha.Begin(m_label.gameObject, 0, m_targetAlpha);
                        TweenAlpha.Begin(m_background.gameObject, 0, m_targetAlpha);
                    }
                    else if (m_end_effect == Variant.Sealed)
                    {
                        TweenPosition.Begin(gameObject, 0, m_targetPosition);
                        TweenScale.Begin(gameObject, 0, Vector3.zero);
                    }


                    // clear the text and start the scroll
                    m_offset = 0;
                    m_nextCharTime = 0;
                    m_text = m_text.Trim();
                    m_label.SetText(new Display.LocalizedText2(m_text));


                    switch (m_speed)
                    {
                        case Rank.Pending:
                            m_charsPerSecond = 20;
                            break;
                        case Rank.Confirmed:
                            m_charsPerSecond = 50;
                            break;
                        case Rank.Unset:
                            m_charsPerSecond = 10;
                            break;
                    }




                    if (m_end_effect == Variant.Unknown)
                    {
                        TweenAlpha.Begin(m_label.gameObject, 0, m_oldAlpha);
                        TweenAlpha.Begin(m_background.gameObject, 0, m_oldAlpha);
                    }

                    else if (m_end_effect == Variant.Sealed)
                    {

                        TweenPosition.Begin(gameObject, 0.2f, m_oldPosition);
                        TweenScale.Begin(gameObject, 0.2f, Vector3.one);
                    }

                    m_isScrollText = true;
                    m_isLabelActive = true;
                }
            }

            if (m_isScrollText && m_isLabelActive)
            {
                UpdateFont();
            }
        
    }


    void UpdateFont()
    {
        // if all text is displayed, call finished
        if (m_offset >= m_text.Length)
        {
            m_isScrollText = false;
            onFinish = null;
            if (m_listText.Count > 0)
            {
                m_listText.RemoveAt(0);
                onFinish = m_listFinish[0];
                m_listFinish.RemoveAt(0);
            }

            if (m_end_effect == Variant.Unknown)
                StartCoroutine(GoToAlpha(m_targetAlpha, 0.5f));
            else if (m_end_effect == Variant.Sealed)
                StartCoroutine(GoToPosition(m_targetPosition, 0.2f));
            else
                m_isLabelActive = false;

            if (onFinish != null)
            {
                onFinish();
            }
            return;
        }


        if (m_nextCharTime < Time.time)
        {
             float spaceTime = 1f / m_charsPerSecond;
             m_nextCharTime = Time.time + spaceTime;
           
             // increment the current offset and update the text
             m_label.SetText(new Display.LocalizedText2(m_text.Substring(0, ++m_offset)));
        }

    }

    IEnumerator GoToAlpha(float alpha, float time)
    {
        yield return new WaitForSeconds(MSG_STAY_TIME);

        TweenAlpha.Begin(m_label.gameObject, time, alpha);
        TweenAlpha.Begin(m_background.gameObject, time, alpha);

        yield return new WaitForSeconds(time);

        m_isLabelActive = false;
    }

    IEnumerator GoToPosition(Vector3 position, float time)
    {
        yield return new WaitForSeconds(MSG_STAY_TIME);

        TweenPosition.Begin(gameObject, time, m_targetPosition);
        TweenScale.Begin(gameObject, time, Vector3.zero);

        yield return new WaitForSeconds(time + 0.5f);

        m_isLabelActive = false;

    }

    void OnDisable()
    {
        onFinish = null;

        m_isScrollText = false;
        m_isLabelActive = false;
        m_text = string.Empty;
        m_listText.Clear();
        m_listFinish.Clear();

        StopAllCoroutines();
    }
}
