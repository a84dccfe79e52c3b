/*
 * Drives one item of a drag list. The item finds its owning QMBaseDragList in three places. In
 * Awake it uses the serialized panel and adds the component there if it is absent; in Start and in
 * the ContantIndex setter it searches the parents. Setting ContantIndex registers the item with
 * the list under that index, and OnDisable unregisters it. Press and drag input goes to the list
 * unless guiding is active. DragMoveDistance rescales the item by its horizontal offset, and
 * SelectContant asks the list to bring this item into place.
 */
using System.Reflection;
using UnityEngine;
using Activities;

[AddComponentMenu("QMComponent/QMDragContant"), Obfuscation(Exclude = true)]
public class QMDragContant : MonoBehaviour//拖动列表上面每个内容框
{
    /// <summary>
    /// Scale falls linearly from MAX_SCALE at zero offset to MIN_SCALE at an offset equal to the
    /// list's mPadding_x.
    /// </summary>
    private const float MAX_SCALE = 1f;
    private const float MIN_SCALE = 0.7f;
    private const float LIMIT_SCALE = 0.7f;
    private const float MAX_ROTATE = 30;
    private const float MIN_ROTATE = 0;
    public QMBaseDragList draggablePanel;
    [HideInInspector, SerializeField]
    private UIPanel panel;

    /// <summary>
    /// Stays -1 until the setter finds a list, and DragMoveDistance ignores items still at -1.
    /// </summary>
    private int mContantIndex = -1;
    public int ContantIndex
    {
        get { return mContantIndex; }
        set
        {
            // Without a list the new value is discarded and the index keeps its old value.
            if (draggablePanel == null)
            {
                draggablePanel = NGUITools.FindInParents<QMBaseDragList>(gameObject);
            }


            if (draggablePanel != null)
            {
                mContantIndex = value;
                draggablePanel.RegisterDragContant(mContantIndex, this);
            }
            
        }
    }

    void Awake()
    {
        if(panel != null)
        {
            if(draggablePanel == null)
            {
                draggablePanel = panel.GetComponent<QMBaseDragList>();
                if(draggablePanel == null)
                {
                    draggablePanel = panel.gameObject.AddComponent<QMBaseDragList>();
                }
            }
            // The serialized reference is cleared once it has been resolved.
            panel = null;
        }
    }

    void Start()
    {
        if (draggablePanel == null)
        {
            draggablePanel = NGUITools.FindInParents<QMBaseDragList>(gameObject);
        }
      
    }

    /// <summary>
    /// Passes the current index, which is -1 if the item was never registered.
    /// </summary>
    public void OnDisable()
    {
        if (draggablePanel != null)
        {
           draggablePanel.UnRegisterDragContant(ContantIndex);
        }
            
            
    }

    void OnPress(bool pressed)
    {
        // While guiding is active, press input is dropped before it reaches the list.
        if (FeatureSwitches.GetInstance().IsGuiding())
        {
            return;
        }
        if (enabled && NGUITools.GetActive(gameObject))
        {            
            if (draggablePanel != null)
            {
                draggablePanel.Press(pressed);
            }          
        }
    }


    void OnDrag(Vector2 delta)
    {
        if (FeatureSwitches.GetInstance().IsGuiding())
        {
            return;
        }
        if (enabled && NGUITools.GetActive(gameObject))
        {           
            if (draggablePanel != null)
            {
                // Only notifies the list; the drag delta is not passed on.
                draggablePanel.Drag();
            }           
        }
    }

    private void SetContantScale(Vector3 toScale)
    {
        transform.localScale = toScale;
    }

    private void SetContanceRotate(Vector3 toRotate)
    {
        transform.localEulerAngles = toRotate;
    }

    public void DragMoveDistance(float distance)
    {
        if (mContantIndex < 0) return;

        float localX = transform.localPosition.x;
        // Offset after the move, in magnitudes: a negative distance shrinks |localX| and a
        // positive one grows it. For example, localX -150 with distance -60 gives 90, and with
        // distance 60 gives 210.
        float targetX = distance < 0 ? Mathf.Abs(Mathf.Abs(localX) - Mathf.Abs(distance)) : Mathf.Abs(Mathf.Abs(localX) + Mathf.Abs(distance));
        
        //设置缩放
        float paddingX = draggablePanel.mPadding_x;
        if (draggablePanel.mMoveActivate == QMBaseDragList.MoveActivate.Scale)
        {
            // With mPadding_x 300 the rate is 0.001, so targetX 90 gives 0.91 and 210 gives 0.79.
            // From targetX 1000 upward the result is held at 0.
            float rate = (MAX_SCALE - MIN_SCALE) / paddingX;
            float scaleValue = MAX_SCALE - rate * targetX;
            scaleValue = Mathf.Max(0f, scaleValue);
            SetContantScale(new Vector3(scaleValue, scaleValue, scaleValue));
        }
        else if (draggablePanel.mMoveActivate == QMBaseDragList.MoveActivate.LimitScale)
        {
            float rate = (MAX_SCALE - MIN_SCALE) / paddingX;
            float scaleValue = MAX_SCALE - rate * targetX;
            scaleValue = Mathf.Max(0f, scaleValue);

            // In this mode the scale never drops below 0.7, so targetX 400 with padding 300 yields
            // 0.7 instead of 0.6.
            if (scaleValue < LIMIT_SCALE)
            {
                scaleValue = LIMIT_SCALE;
            }

            SetContantScale(new Vector3(scaleValue, scaleValue, scaleValue));
        }
    }

    //把选中的内容归置
    public void SelectContant(bool isSmoothMove)
    {
        if (draggablePanel != null)
        {
            // Smooth selection animates to this index; otherwise the list jumps straight there.
            if (isSmoothMove)
            {
                draggablePanel.MoveToTargetIndex(mContantIndex);
            }
            else
            {
                draggablePanel.JumpToTargetIndex(mContantIndex);
            }
        }
    }

    void OnClick()
    {
    }
}
