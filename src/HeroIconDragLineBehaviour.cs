/*
 * Lets the player steer a hero by pressing its portrait and dragging a line onto the battlefield.
 * A press selects the hero and plays a small pop animation. The first drag spawns a line from the
 * portrait, and each later drag moves the line's end to the clamped touch point, or snaps it to an
 * enemy under the finger and sets its type by target. Releasing issues a tap command at the finger
 * position. The touch id recorded on press is what later reads the finger position, and death or
 * game over hides the line.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using Battle2;
using IntroBehaviours;

[Obfuscation(Exclude = true)]
public class HeroIconDragLineBehaviour : MonoBehaviour
{
    private Transform mTran;
    private Camera m_camera;

    private HeroBehaviour m_hero;
    private bool m_isHeroDie = false;

    /// <summary>
    /// Touch id read by CurrentPressPos. It is only overwritten on press when the hero has no touch
    /// id of its own; otherwise the earlier value is kept.
    /// </summary>
    private int m_touchID = -4;
    private bool m_is_dragging;

    private LineBehaviour m_drag_line_behaviour;
    private GameObject mSelect;
    void Awake()
    {
        mTran = transform;
        m_is_dragging = false;
        m_camera = GameObject.Find("UI_GAME_CAMERA_STATIC").camera;
        mSelect = mTran.FindChild("RemarginIngame_Sprite").gameObject;
        mSelect.SetActive(false);
    }

    public void Init(HeroBehaviour hero)
    {
        m_hero = hero;
    }

    public void Revive()
    {
        m_isHeroDie = false;
    }

    void OnPress(bool isPressed)
    {
        if (isPressed)
        {
            if (!m_hero.HasTouchId())
            {
                m_touchID = UICamera.currentTouchID;
            }
            // A dead hero's portrait still records the touch but neither selects the hero nor
            // animates.
            if (!m_isHeroDie)
            {
                FightController.GetInstance().SetSelectedSoldier(m_hero);
                StartCoroutine(HeroIconEffect(gameObject));
            }
        }
        else
        {
            if (m_drag_line_behaviour != null)
            {
                m_drag_line_behaviour.Hide();
            }
            // Only a drag turns a release into a command, so a plain tap just selects. The
            // dragging flag is cleared even when the hero cannot be controlled.
            if (m_is_dragging)
            {
                if (m_hero.CanBeControlled())
                {
                    Vector2 logicPos = CurrentPressPos();
                    m_hero.HandleTapCommand(logicPos);
                    if (m_hero.GetTryLockTargetSoldier() != null)
                    {
                        // Tells the hovered target that the lock attempt has ended.
                        m_hero.GetTryLockTargetSoldier().OnTryLockRelease();
                    }
                }
                m_is_dragging = false;
            }
        }
    }

    void OnDrag(Vector2 delta)
    {
        if (m_hero.CanBeControlled())
        {
            // The first drag creates the line starting at the portrait's screen position; later
            // drags only move its end.
            if (!m_is_dragging)
            {
                m_is_dragging = true;
                Vector2 heroIconScreenPos = UnityMiddleWare.WorldToScreenPoint(m_camera, mTran.position);
                m_drag_line_behaviour = LineMaker.Instance.InstanceNewLine(heroIconScreenPos);
            }
            RefreshDragLine();
        }
    }
    private IEnumerator HeroIconEffect(GameObject go)
    {
        // After one frame, the scale pops from 1 to 1.05 and back over two 0.1 s tweens.
        go.transform.localScale = Vector3.one;
        yield return 0;
        TweenScale.Begin(go, 0.1f, new Vector3(1.05f, 1.05f, 1.05f));
        yield return new WaitForSeconds(0.1f);
        TweenScale.Begin(go, 0.1f, new Vector3(1f, 1f, 1f));

    }
    public void RefreshDragLine()
    {
        Vector2 tmp_end_screen_pos = new Vector2();
        Vector2 current_pos = CurrentPressPos();
        // The point goes from screen to world to camera-local so ClampToBorder can work in local
        // space, then the clamped point is mapped back to the screen.
        Vector2 logic_pos = UnityMiddleWare.ScreenToWorldPoint(m_camera, current_pos);
        Vector2 local_pos = UnityMiddleWare.WorldToLocalPoint(m_camera.transform, logic_pos);

        BaseSoldierBehaviour target_soldier = m_hero.FindEnemyAtScreen(current_pos);
        SetLineState(target_soldier);

        Vector2 adjust_local_pos = FightController.GetInstance().ClampToBorder(local_pos);//计算实际可以到达的位置
        //本地坐标映射到世界坐标
        Vector2 adjust_world_pos = UnityMiddleWare.LocalToWorldPoint(m_camera.transform, adjust_local_pos);//重算世界坐标

        //世界坐标映射到屏幕坐标
        Vector2 adjust_screen_pos = UnityMiddleWare.WorldToScreenPoint(m_camera, adjust_world_pos);//重算屏幕坐标

        tmp_end_screen_pos = adjust_screen_pos;
        // A soldier under the finger overrides the clamped point, snapping the line end to its
        // pivot.
        if (target_soldier != null)
        {
            tmp_end_screen_pos = target_soldier.PivotScreenPosition();
        }
        m_drag_line_behaviour.RefreshEndPosition(tmp_end_screen_pos);
    }

    //获取游戏屏幕当前点击位置，注意：修改OnPress后，需要一起修改这个方法
    private Vector2 CurrentPressPos()
    {
        Vector2 pos = new Vector2();
        pos = UICamera.GetTouch(m_touchID).pos;
        return pos;
    }

    private void SetLineState(BaseSoldierBehaviour target_soldier)
    {
        m_hero.SetTryLockTarget(target_soldier);

        //有技能可以砸自己
        PARTY_TYPE target_party_type = PARTY_TYPE.NONE;
        if (target_soldier != null)
        {
            target_party_type = target_soldier.GetParty();
        }
        PARTY_TYPE source_party_type = m_hero.GetParty();
        // A hero with HELP output over a soldier of its own party gets Extra. Any other hero over
        // a soldier of another party gets End, and everything else, including no target, gets
        // Middle. For example, a non-HELP hero dragged onto empty ground has target party NONE and
        // gets Middle.
        if (m_hero.GetOutputType() == SOLDIER_OUTPUT_TYPE.HELP && source_party_type == target_party_type)
        {
            m_drag_line_behaviour.SetLineType(Mode.Extra);
        }
        else if (m_hero.GetOutputType() != SOLDIER_OUTPUT_TYPE.HELP && source_party_type != target_party_type
            && target_party_type != PARTY_TYPE.NONE)
        {
            m_drag_line_behaviour.SetLineType(Mode.End);
        }
        else
        {
            m_drag_line_behaviour.SetLineType(Mode.Middle);
        }
    }

    public void OnGameOver()
    {
        if (m_drag_line_behaviour != null)
        {
            m_drag_line_behaviour.Hide();
        }
    }

    public void OnHeroDie(BaseSoldierBehaviour dead_soldier)
    {
        // Compared by reference.
        if (dead_soldier == m_hero)
        {
            if (m_drag_line_behaviour != null)
            {
                m_drag_line_behaviour.Hide();
            }
            m_isHeroDie = true;
        }
    }

    public void OnHeroSelect(BaseSoldierBehaviour soldier)
    {
        if (soldier == m_hero)
        {
            mSelect.SetActive(true);
        }
        else
        {
            mSelect.SetActive(false);
        }
    }
}
