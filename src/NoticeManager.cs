/*
 * Queues pop-up notices and shows them one at a time. Each is a prefab loaded for its notice style
 * and attached under a scene-specific parent object. Every PopNotice overload builds a NoticeData,
 * appends it to m_listNotices and, if nothing is showing, starts the head of the list; Update also
 * starts the head whenever IsDoingNotice is clear. EndNotice removes the head and clears the flag,
 * whether a caller invokes it or the 20-second ForceEndNotice timer does. Instance creates one
 * persistent object on first use and fills the two static tables that DoCreate reads.
 */
using UnityEngine;
using System.Collections;
using Display;
using System.Collections.Generic;
using System.Text;
using GameConfig;
using System.Reflection;
using App.Smithy;
using Strings;

/// <summary>
/// 类说明：消息管理类，向玩家弹出消息提示
/// </summary>
[Obfuscation(Exclude = true)]
public class NoticeManager : MonoBehaviour {

    public delegate void VoidDelegate(NoticeStyle nType);

    public const string NORMAL = "NORMAL";

    #region instance

    private static NoticeManager m_instance = null;
    public static NoticeManager Instance
    {
        get
        {
            if( m_instance == null )
            {
                // The object survives scene loads, and init fills the static lookup tables when it
                // is first created.
                GameObject obj = new GameObject( EncodedStringCache.GetString1458() );
                Object.DontDestroyOnLoad( obj );
                m_instance = obj.AddComponent<NoticeManager>();
                init();
            }
            return m_instance;
        }
    }

    #endregion

    #region define

    /// <summary>
    /// The head entry is the one that gets started; the rest wait in order.
    /// </summary>
    List<NoticeData>  m_listNotices = new List<NoticeData>();
    private bool IsDoingNotice
    {
        get
        {
            return mIsDoingNotice;
        }
        set
        {
            mIsDoingNotice = value;
        }
    }

    /// <summary>
    /// Set by DoCreate as soon as it starts; cleared by EndNotice, by EndNoticeByScreenDisable or
    /// by a failed create. While it is set, no new notice is started.
    /// </summary>
    private bool   mIsDoingNotice = false;
    private GameObject  m_currentBehaviour = null;
    /// <summary>
    /// Invoked by EndNotice only when the notice ending is the last one queued, with that notice's
    /// style.
    /// </summary>
    public VoidDelegate OnNoticeEnd;

    /// <summary>
    /// Maps a scene name to the name of the object notices are parented to in that scene; a scene
    /// not listed gets no notices.
    /// </summary>
    static Dictionary<string, string>   m_noticeParent = new Dictionary<string, string>();
    /// <summary>
    /// Maps each notice style to its prefab's resource path; DefaultParam and PopUp share one
    /// prefab.
    /// </summary>
    static Dictionary<NoticeStyle, string>        m_dic_noticeType = new Dictionary<NoticeStyle, string>();


    private static void init()
    {
        // 只有这里出现的消息 以及预设体上的消息类型 才有效
        m_noticeParent.Clear();
        // Both tables are cleared before adding, so a repeated init does not throw on duplicate
        // keys.
        m_noticeParent.Add( EncodedStringCache.GetString40(), EncodedStringCache.GetString1383() );
        m_noticeParent.Add( EncodedStringCache.GetString39(), EncodedStringCache.GetString1383() );
        m_noticeParent.Add( EncodedStringCache.GetString1459(), EncodedStringCache.GetString864() );
        m_noticeParent.Add( EncodedStringCache.GetString562(), EncodedStringCache.GetString1460() );
        m_noticeParent.Add( EncodedStringCache.GetString1461(), string.Empty );     // 不需要父级

        m_dic_noticeType.Clear();
        m_dic_noticeType.Add( NoticeStyle.DefaultParam, EncodedStringCache.GetString1462() );
        m_dic_noticeType.Add( NoticeStyle.PopUp, EncodedStringCache.GetString1462() );
        m_dic_noticeType.Add( NoticeStyle.BossInvade, EncodedStringCache.GetString1463() );
        m_dic_noticeType.Add( NoticeStyle.ActivityFlash, EncodedStringCache.GetString1464() );
        m_dic_noticeType.Add( NoticeStyle.AbnormalWarning, EncodedStringCache.GetString1465() );

    }

    #endregion

    #region function
    
    /// <summary>
    /// 扔一条弹出消息  name为来源可以为""  str 为内容 color 字体颜色
    /// </summary>
    public void PopNotice( string fromName, string text, ColorTag color, NoticeStyle type )
    {
        NoticeData detail = new NoticeData( fromName, text, color, type );

        // isContainNotice always returns false, so every notice is queued. Its effect is to cancel
        // a DefaultParam, BossInvade or PopUp notice on screen and empty the queue before the new
        // one is added.
        if( !isContainNotice( detail ) )
        {
            m_listNotices.Add( detail );
        }

        // Starts the head of the queue, which need not be the notice just added.
        if( !IsDoingNotice )
        {
            CreateNotice( m_listNotices[0] );
        }
    }

    /// <summary>
    /// 根据ID获取string
    /// </summary>
    public void PopNotice( string fromName, int textId, ColorTag color, NoticeStyle type )
    {
        // A missing text becomes an empty string, which is still queued and shown.
        string str = LocalizedText2.GetTextById( textId );
        if( string.IsNullOrEmpty( str ) )
            str = string.Empty;
        PopNotice( fromName, str, color, type );
    }

    /// <summary>
    /// 发送原始字符串str的消息
    /// </summary>
    public void PopNotice( string fromName, LocalizedText2 str, NoticeStyle type )
    {
        if( str == null ) return;
        NoticeData detail = new NoticeData( fromName, str, type );
        if( !isContainNotice( detail ) )
        {
            m_listNotices.Add( detail );
        }
        if( !IsDoingNotice )
        {
            CreateNotice( m_listNotices[0] );
        }
    }

    /// <summary>
    /// 要显示的消息为图标
    /// </summary>
    public void PopNotice( string fromName, List<List<PicTextItem>> picList, Vector3 picPosition )
    {
        // Picture notices are always shown in the BossInvade style.
        NoticeData detail = new NoticeData( fromName, picList, picPosition, NoticeStyle.BossInvade );
        if( !isContainNotice( detail ) )
        {
            m_listNotices.Add( detail );
        }
        if( !IsDoingNotice )
        {
            CreateNotice( m_listNotices[0] );
        }
    }

    public void PopNotice( string fromName, LocalizedText2 titleStr, List<LocalizedText2> textList, Vector3 picPosition )
    {
        NoticeData detail = new NoticeData( fromName,titleStr, textList, picPosition, NoticeStyle.ActivityFlash );
        if( !isContainNotice( detail ) )
        {
            m_listNotices.Add( detail );
        }
        if( !IsDoingNotice )
        {
            CreateNotice( m_listNotices[0] );
        }
    }

    public void PopNotice( string fromName, LocalizedText2 titleStr, List<LocalizedText2> textList , Vector3 picPosition, NoticeStyle noticeType )
    {
        // Only AbnormalWarning is kept; any other style becomes ActivityFlash.
        if( noticeType != NoticeStyle.AbnormalWarning )
        {
            noticeType = NoticeStyle.ActivityFlash;
        }
        NoticeData detail = new NoticeData( fromName, titleStr, textList, picPosition, noticeType );
        if( !isContainNotice( detail ) )
        {
            m_listNotices.Add( detail );
        }
        if( !IsDoingNotice )
        {
            CreateNotice( m_listNotices[0] );
        }
    }

    /// <summary>
    /// 发送普通提示消息，最上层容器显示
    /// </summary>
    public void PopNormalNotice( string fromName, string text, ColorTag color,Vector3 noticeLocalPosition )
    {
        NoticeData detail = new NoticeData( fromName, text, color, NoticeStyle.DefaultParam );
        if( !isContainNotice( detail ) )
        {
            m_listNotices.Add( detail );
        }

        if( !IsDoingNotice )
        {
            // The position is used only if the notice starts here. Once queued, it is later
            // started by Update through the path that passes Vector3.zero, so it appears at the
            // default place.
            CreateNotice( m_listNotices[0] , noticeLocalPosition );
        }
    }

    public void PopNormalNotice( string fromName, int textId, ColorTag color, Vector3 noticeLocalPosition)
    {
        // Unlike the int overload of PopNotice, this reads the text from the text config manager.
        string str = QMConfigCenter.Instance.TextConfigManager.GetStringByTextID( textId );
        if( string.IsNullOrEmpty( str ) ) str = string.Empty;
        PopNormalNotice( fromName, str, color, noticeLocalPosition );
    }

    public void EndNoticeByScreenDisable()
    {
        // Does nothing when no notice is on screen, so the queue is then kept.
        if( m_currentBehaviour != null )
        {
            m_listNotices.Clear();
            m_currentBehaviour.SendMessage( EncodedStringCache.GetString1466() );
            m_currentBehaviour = null;
            IsDoingNotice = false;
            // Also cancels a pending ForceEndNotice.
            StopAllCoroutines();
        }
    }

    /// <summary>
    /// 发送资源获取提示弹出消息
    /// </summary>
    public void PopNotice( string fromName, List<TupleClass<enResourceType, string>> listParam )
    {
        //尝试使用StringBuilder类提高性能
        StringBuilder text = new StringBuilder( LocalizedText2.GetTextByIdColored( 15012, ColorTag.Tone1 ) + EncodedStringCache.GetString35() );

        // Most resources add a label and value in one color, then the separator. GameCoin and Item
        // add the bare value, Prop adds only the colored value, and other types add nothing.
        for( int i = 0; i < listParam.Count; i++ )
        {
            TupleClass<enResourceType, string> item = listParam[i];

            switch( item.Value1 )
            {
                case enResourceType.DHCoin:
                    text.Append( LocalizedText2.GetTextByIdColored( 15293, ColorTag.Tone9 ) + LocalizedText2.ApplyColor( item.Value2, ColorTag.Tone9 ) + EncodedStringCache.GetString35() );
                    break;
                case enResourceType.Money:
                    text.Append( LocalizedText2.GetTextByIdColored( 15294, ColorTag.Tone27 ) + LocalizedText2.ApplyColor( item.Value2, ColorTag.Tone27 ) + EncodedStringCache.GetString35() );
                    break;
                case enResourceType.Exp:
                    text.Append( LocalizedText2.GetTextByIdColored( 15010, ColorTag.Tone23 ) + LocalizedText2.ApplyColor( item.Value2, ColorTag.Tone23 ) + EncodedStringCache.GetString35() );
                    break;
                case enResourceType.MoneyGold:
                    text.Append( LocalizedText2.GetTextByIdColored( 15292, ColorTag.Tone27 ) + LocalizedText2.ApplyColor( item.Value2, ColorTag.Tone27 ) + EncodedStringCache.GetString35() );
                    break;
                case enResourceType.GameCoin:
                    text.Append( item.Value2 + EncodedStringCache.GetString35() );
                    break;
                case enResourceType.Prop:
                    text.Append( LocalizedText2.ApplyColor( item.Value2, ColorTag.Tone1 ) + EncodedStringCache.GetString35() );
                    break;
                case enResourceType.Item:
                    text.Append( item.Value2 + EncodedStringCache.GetString35() );
                    break;
                default:
                    break;
            }
        }
        // All resources go out together as one PopUp notice.
        PopNotice( fromName, text.ToString() , ColorTag.Tone1 , NoticeStyle.PopUp );
    }

    #endregion

    #region private function

    /// <summary>
    /// 是否含有同样的notice
    /// </summary>
    private bool isContainNotice( NoticeData detail )
    {
        if( m_currentBehaviour != null )
        {
            NoticeBehaviours notice = m_currentBehaviour.GetComponent<NoticeBehaviours>();
            NoticeStyle type = notice.m_notice.GetNoticeType();
            // Activity and warning notices on screen keep running, and the new notice waits behind
            // them.
            if( type == NoticeStyle.DefaultParam || type == NoticeStyle.BossInvade || type == NoticeStyle.PopUp )
            {
                m_currentBehaviour.SendMessage( EncodedStringCache.GetString1466() );
                m_listNotices.Clear();
            }
        }
        return false;
    }

    /// <summary>
    /// Create Notice 默认在本地屏幕中间
    /// </summary>
    private void CreateNotice( NoticeData detail )
    {
        DoCreate( detail ,Vector3.zero );
    }

    private void CreateNotice( NoticeData detail , Vector3 noticeLocalPosition )
    {
        DoCreate( detail, noticeLocalPosition);
    }

    private void DoCreate( NoticeData detail , Vector3 noticeLocalPosition )
    {
        // Set first. Each failure path below clears it again while the entry stays at the head of
        // the queue, so Update retries it on the next frame.
        IsDoingNotice = true;
        // 停止上一个真正正在做的消息
         StopAllCoroutines();
        GameObject obj;
        // The style must be in m_dic_noticeType; an unmapped style makes the dictionary indexer
        // throw KeyNotFoundException.
        obj = Resources.Load( m_dic_noticeType[ detail.GetNoticeType() ] ) as GameObject;

        obj = Instantiate(obj) as GameObject;
        if ( obj != null )
        {
            // A notice is attached only in a scene listed in m_noticeParent, and the object found
            // there must also carry one expected name.
            if ( m_noticeParent.ContainsKey( Application.loadedLevelName ) )
            {
                GameObject go = GameObject.Find( m_noticeParent[ Application.loadedLevelName ] );
                if ( go != null
                    && go.name == EncodedStringCache.GetString1467() )
                {
                    obj.transform.parent = go.transform;
                    obj.transform.localScale = Vector3.one;
                    obj.transform.localPosition = new Vector3( 0, 0, -100 ); // 屏幕外规定
                    // Anchors, inactive ones included, are pointed at the parent's camera so they
                    // lay out against the camera the notice is drawn under.
                    UIAnchor[] anchors = obj.transform.GetComponentsInChildren<UIAnchor>( true ); // include inactive
                    UnityEngine.Camera cam = go.GetComponent<UnityEngine.Camera>();
                    foreach ( UIAnchor anchor in anchors )
                    {
                        anchor.uiCamera = cam;
                    }
                    obj.SetActive( true );
                    // 成功创建notice
                    m_currentBehaviour = obj;
                    // Vector3.zero stands for the default placement, so a caller asking for
                    // exactly zero also gets the SendMessage start.
                    if( noticeLocalPosition == Vector3.zero )
                    {
                        obj.SendMessage( EncodedStringCache.GetString1468() , detail );
                    }
                    else
                    {
                        NoticeBehaviours temp = obj.GetComponent<NoticeBehaviours>();

                        if( temp != null )
                        {
                            temp.StartNoticeEvent( detail, noticeLocalPosition );
                        }
                    }
                    // EndNotice runs after 20 seconds unless StopAllCoroutines cancels this timer
                    // first.
                    StartCoroutine( ForceEndNotice() );
                }
                else
                {
                    Destroy( obj );
                    IsDoingNotice = false;
                }
            }
            else
            {
                Destroy( obj );
                IsDoingNotice = false;
            }
        }
        else
        {
            IsDoingNotice = false;
        }
    }

    public void EndNotice()
    {
        m_currentBehaviour = null;
        // OnNoticeEnd fires only when the last queued notice ends, so listeners hear once the
        // queue runs dry.
        if( m_listNotices.Count == 1 )
        {
            if( OnNoticeEnd != null )
            {
                OnNoticeEnd( m_listNotices[0].GetNoticeType() );
            }
        }
        if( m_listNotices.Count > 0 )
        {
            // Removes the head, taken to be the notice that just ended.
            m_listNotices.RemoveAt( 0 );
        }
        IsDoingNotice = false;
    }

    private IEnumerator ForceEndNotice()//20秒后强制切换下一条消息
    {
        yield return new WaitForSeconds( 20 );
        EndNotice();
    }

    private void Update()
    {
        // Starts the next queued notice once the flag is cleared; while a create keeps failing,
        // this retries every frame.
        if ( !IsDoingNotice )
        {
            if ( m_listNotices.Count > 0 )
            {
                CreateNotice( m_listNotices[0] );
            }
        }
    }

    #endregion
}
