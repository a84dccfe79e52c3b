/*
 * Gives the tutorial control over the shared fight HUD. It can hide or bring back the shortcut
 * controls, drop a tutorial reward item beside a soldier, and single out one hero icon so only
 * that hero takes drags and skill clicks.
 */
using System.Reflection;
using Traps;
using UnityEngine;

[Obfuscation(Exclude = true)]
public class FightHudTutorialMode : FightHUD
{
    /// <summary>
    /// Direct cast of the shared m_instance; it throws if the active HUD is not this subclass.
    /// </summary>
    public static FightHudTutorialMode ChildInstance => (FightHudTutorialMode)m_instance;

    public void HideShortCutIcon()
    {
        m_heroGroup.gameObject.SetActive(value: false);
        transform.Find("BTN_Pause").gameObject.SetActive(value: false);
        m_auto_fight_btn.gameObject.SetActive(value: false);
        transform.FindChild("Speed").gameObject.SetActive(value: false);
    }

    /// <summary>
    /// Shows only the hero group, growing from zero to full scale over 0.5 s. The pause, auto-fight
    /// and speed controls hidden by HideShortCutIcon stay hidden.
    /// </summary>
    public void ViewShortCutIcon()
    {
        m_heroGroup.gameObject.SetActive(value: true);
        m_all_to_one.gameObject.SetActive(value: false);
        m_heroGroup.localScale = Vector3.zero;
        TweenScale.Begin(m_heroGroup.gameObject, 0.5f, Vector3.one);
    }

    public void ShowDropItem(BaseSoldierBehaviour soldier, int tutorialId)
    {
        // The item is placed 20 units lower in z than the soldier and 70 units to the right of its
        // pivot.
        float z = soldier.transform.localPosition.z - 20f;
        Vector3 vector = soldier.PivotLocalPosition();
        Transform rewardGroupTrans = FightScene.Instance.GetRewardGroupTrans();
        GameObject dropItem = FightScene.Instance.GetDropItem();
        dropItem.transform.parent = rewardGroupTrans;
        dropItem.transform.localPosition = new Vector3(vector.x + 70f, vector.y, z);
        dropItem.transform.localScale = Vector3.one;
        DropItem component = dropItem.GetComponent<DropItem>();
        if (component != null)
        {
            component.DropTutorialReward(tutorialId);
        }
    }

    /// <summary>
    /// Every icon first loses dragging and skill clicks; then only the requested slot's icon is
    /// turned back on. If the slot is missing, null is returned and every icon stays disabled.
    /// </summary>
    public HeroIconBehaviour GetHeroIconBehaviour(FormationSlot index)
    {
        m_heroGroup.gameObject.SetActive(value: true);
        foreach (HeroIconBehaviour value in m_heroIconList.Values)
        {
            value.StopDrag();
            value.StopAllSkillClick();
        }

        if (m_heroIconList.ContainsKey(index))
        {
            m_heroIconList[index].gameObject.SetActive(value: true);
            m_heroIconList[index].OpenAllSkillClick();
            return m_heroIconList[index];
        }

        UnityMiddleWare.LogError("Can not find hero:" + index);
        return null;
    }
}
