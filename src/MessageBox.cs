/*
 * Runs a message dialog built from a Resources prefab, with one static instance reached through
 * the ShowMessage overloads. CreateScreen instantiates the prefab when no live instance exists;
 * the instance's Awake stores itself in s_instance and wires both buttons. The dialog camera is
 * then raised above the other cameras when needed. ShowGameObject hides ScreenOverlay, shows the
 * dialog and lays out its children, and the ShowMessage overloads then set the text and callbacks.
 * A button click runs the stored callback and destroys the dialog, so the next call builds a new
 * one.
 */
using UnityEngine;
using System.Collections;
using System.Reflection;
using Battle2;

[Obfuscation(Exclude = true)]

/// <summary>
/// Message box.
/// </summary>
public class MessageBox : MonoBehaviour
{
    private static string SCREEN_NAME = Strings.EncodedStringCache.Uj();

    #region delegate & event
    public delegate void OKDelegate();
    public delegate void CancelDelegate();
    /// <summary>
    /// Set by every ShowMessage overload; when it is null, OK just closes the dialog.
    /// </summary>
    private OKDelegate m_ok_delegate;
    /// <summary>
    /// Set only by the four-argument ShowMessage overload.
    /// </summary>
    private CancelDelegate m_cancel_click_delg;
    public QMUILabelExtend msg_label;
    public Transform ok_btn_trans;
    public Transform cancel_btn_trans;
    public Camera my_self_camera;
    #endregion

    /// <summary>
    /// Tracks only the latest instance, because each new instance's Awake overwrites it.
    /// </summary>
    private static MessageBox s_instance;

    public QMUILabelExtend ok_btn_label;

    #region ugui call back

    /// <summary>
    /// For an active prefab this runs inside Object.Instantiate in CreateScreen, so s_instance is
    /// set before CreateScreen goes on to use it.
    /// </summary>
    void Awake()
    {
        s_instance = this;
        UIEventListener.Get(ok_btn_trans.gameObject).onClick = OnOKClick;
        UIEventListener.Get(cancel_btn_trans.gameObject).onClick = OnCancelClick;
    }

    #endregion

    #region public static methods
    /// <summary>
    /// Shows the message.
    /// </summary>
    public static void ShowMessage(string txt,OKDelegate ok_click_delg)
    {
        // ShowGameObject must come first because it may create the instance whose label and
        // callback are set next.
        ShowGameObject(LoadState.First);
        s_instance.msg_label.SetText(txt);
        s_instance.m_ok_delegate = ok_click_delg;
    }

    public static void ShowMessage(string txt, OKDelegate ok_click_delg,System.Collections.IEnumerator routine)
    {
        ShowMessage(txt, ok_click_delg);
        // The coroutine runs on the dialog's own MonoBehaviour, so destroying the dialog on a
        // click also stops it.
        s_instance.StartCoroutine(routine);
    }

    public static void ShowMessage(int txt_id, OKDelegate ok_click_delg)
    {
        ShowGameObject(LoadState.First);
        s_instance.msg_label.SetText(txt_id);
        s_instance.m_ok_delegate = ok_click_delg;

    }

    public static void ShowMessage(int txt_id, OKDelegate ok_click_delg, CancelDelegate cancel_click_delg,LoadState messageBoxType)
    {     
        // The LoadState argument selects the child layout in ShowGameObject.
        ShowGameObject(messageBoxType);
        s_instance.msg_label.SetText(txt_id);
        s_instance.m_ok_delegate = ok_click_delg;
        s_instance.m_cancel_click_delg = cancel_click_delg;
    }

    public static void ShowMessage(string msg_txt, string btn_txt, OKDelegate ok_click_delg)
    {
        ShowMessage(msg_txt, ok_click_delg);
        // Sets the OK button label after the base overload has shown the dialog.
        s_instance.ok_btn_label.SetText(btn_txt);
    }
    
    public static void Hide()
    {
        if (s_instance != null)
        {
            // Only deactivates the dialog; unlike after a click, the object and its stored
            // callbacks remain.
            s_instance.gameObject.SetActive(false);
        }
    }

    #endregion

    #region button click

    /// <summary>
    /// Raises the ok click event.
    /// </summary>
    /// <param name="go">Go.</param>
    private void OnOKClick(GameObject go)
    {
        if (m_ok_delegate != null)
        {
            // The callback runs first; if it throws, DestroyImmediate is never reached and the
            // dialog stays.
            m_ok_delegate.Invoke();
        }

        DestroyImmediate(s_instance.gameObject);
    }

    /// <summary>
    /// Raises the cancel click event.
    /// </summary>
    /// <param name="go">Go.</param>
    private void OnCancelClick(GameObject go)
    {
        if (m_cancel_click_delg != null)
        {
            m_cancel_click_delg.Invoke();
        }

        DestroyImmediate(s_instance.gameObject);
    }
    #endregion

    #region private static methods
    #region DealWithCamera
    /// <summary>
    /// Looks up the dialog's camera among its children on every call. Unless
    /// UnityMiddleWare.IsCameraDepthMaxOnly returns true for it, the camera's depth is lifted to
    /// 100 above MaxDepthOfCameras when it is not already higher. Example: other cameras up to
    /// depth 10 and the dialog at 5 give the dialog depth 110.
    /// </summary>
    private static void DealWithCamera()
    {
        s_instance.my_self_camera = s_instance.transform.Find(Strings.EncodedStringCache.Of()).GetComponent<Camera>();

        float old_depth = s_instance.my_self_camera.depth;
        bool isMaxCameraDepth = UnityMiddleWare.IsCameraDepthMaxOnly(s_instance.my_self_camera);
        if (!isMaxCameraDepth)
        {
            float max_camera_depth = UnityMiddleWare.MaxDepthOfCameras();
            if (s_instance.my_self_camera.depth <= max_camera_depth)
            {
                
                s_instance.my_self_camera.depth = max_camera_depth+100;
            }

            if (s_instance.gameObject != null)
            {
                s_instance.gameObject.SetActive(false);
                s_instance.gameObject.SetActive(true);
            }
        }  
    }
    #endregion

    #region CreatePrefabInstance
    //load Prefab,and instantiate
    public static GameObject CreateScreen()
    {    
        // Unity's overloaded null check is also true for a destroyed instance, so a dialog
        // destroyed by a click is rebuilt here.
        if (null == s_instance)
		{
            //加载公共screen
            Object prefab_screen = Resources.Load(Strings.EncodedStringCache.Uj());

            if (prefab_screen != null)
            {
                prefab_screen = Object.Instantiate(prefab_screen) as GameObject;
                // The copy survives scene loads, so one dialog can serve any scene until a click
                // destroys it.
                DontDestroyOnLoad(prefab_screen);
            }
		}
        // Runs on every call, not only after creation, so the depth check repeats each time the
        // dialog or ScreenOverlay is shown.
        DealWithCamera();
        return s_instance.gameObject;
    }
    #endregion
    #endregion

    #region ShowGameObject
    /// <summary>
    /// Shows the game object.
    /// </summary>
    /// <param name="messageType">Message type.</param>
    private static void ShowGameObject(LoadState messageType)
    {   
		// ScreenOverlay works on the same object returned by CreateScreen, so its layer is
		// switched off before the dialog appears.
		ScreenOverlay.Hide();
        CreateScreen();
        if (s_instance != null)
        {
            GameObject messageBox = s_instance.gameObject;
            if (messageBox != null)
            {
                messageBox.SetActive(true);
                messageBox.transform.localPosition = new Vector3(0, 0, -5);
                // LoadState.First places one child at x = 40. LoadState.Third activates a second
                // child and puts the two at x = -78 and x = 150, all at y = -77.5.
                // LoadState.Second and any other value leave positions unchanged.
                switch (messageType)
                {
                    case LoadState.First:
                        
                        messageBox.transform.FindChild(Strings.EncodedStringCache.UK()).transform.localPosition = new Vector3(40, -77.5f, 0);
                        break;
                    case LoadState.Third:
                        messageBox.transform.FindChild(Strings.EncodedStringCache.Uk()).gameObject.SetActive(true);

                        messageBox.transform.FindChild(Strings.EncodedStringCache.UK()).transform.localPosition = new Vector3(-78, -77.5f, 0);
                        messageBox.transform.FindChild(Strings.EncodedStringCache.Uk()).transform.localPosition = new Vector3(150, -77.5f, 0);
                        break;
                    case LoadState.Second:
                        break;
                    default:
                        break;
                }

                messageBox.transform.FindChild(Strings.EncodedStringCache.UL()).gameObject.SetActive(true);
            }
            else
            {
                UnityMiddleWare.LogError(Strings.EncodedStringCache.Ul());
            }
        }
        else
        {
            UnityMiddleWare.LogError(Strings.EncodedStringCache.UM());
        }
    }
    #endregion
}
