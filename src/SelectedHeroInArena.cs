/*
 * Draws one arena hero slot: given a hero, it shows the filled view with train level, degree
 * stage, stars, race tag and icon; given null, it shows the empty view. Child lookups run once in
 * InitSelf, guarded by mSelfInited, and Show calls it when needed. Init stores the hero and then
 * redraws through Show.
 */
using UnityEngine;
using Display;
using Traps;

[System.Reflection.ObfuscationAttribute(Exclude = true)]
public class SelectedHeroInArena : MonoBehaviour
{
    /// <summary>
    /// Sibling views under this slot; Show keeps exactly one of the two active.
    /// </summary>
    Transform m_filled;
    Transform m_empty;
	
	Transform mDegreeLev_trans;
	UISpriteNumberGroup mTrainLev_numberGroup;
	QMShowStarLevel mStarLev_show;
	UISprite m_tag;
	QuaAndIconAttach m_quaAndIcon;
	Hero m_qmSoldier;
    HeroDegreeSign mDegreeSign;
	bool mSelfInited = false;

    void Awake()
    {
        if (!mSelfInited)
        {
            InitSelf();
        }
    }

    /// <summary>
    /// Guarded so it runs once, whether Awake or Show gets there first. Init can be called before
    /// Awake on an inactive object.
    /// </summary>
    void InitSelf()
    {
        if (!mSelfInited)
        {
            mSelfInited = true;
            m_filled = transform.FindChild("filled");
            m_empty = transform.FindChild("empty");
			// Everything below is found by child name under filled, so the prefab must keep these
			// names.
			mDegreeLev_trans = m_filled.FindChild("DegreeLev_trans");
			mTrainLev_numberGroup = m_filled.FindChild("TrainLev_numberGroup").GetComponent<UISpriteNumberGroup>();
			mStarLev_show = m_filled.FindChild("StarLev_show").GetComponent<QMShowStarLevel>();
			m_tag = m_filled.FindChild("tag_sprite").GetComponent<UISprite>();
			m_quaAndIcon = m_filled.FindChild("QuaAndIconAttach").GetComponent<QuaAndIconAttach>();
            mDegreeSign = m_filled.FindChild("hero_degree_sign").GetComponent<HeroDegreeSign>();
        }
    }

	/// <summary>
	/// Passing null shows the empty slot.
	/// </summary>
	public void Init(Hero qmSoldier)
    {
		m_qmSoldier = qmSoldier;
        Show();
    }

	void Show()
    {
		if (!mSelfInited)
        {
            InitSelf();
        }
        if (m_qmSoldier != null)
        {
			m_empty.gameObject.SetActive(false);
			m_filled.gameObject.SetActive(true);
			
			mTrainLev_numberGroup.Text = m_qmSoldier.TrainLevel().ToString();
			// Stage 0 hides the "+N" label, so no "+0" ever shows.
			if(m_qmSoldier.DegreeStage() == 0)
			{
				mDegreeLev_trans.gameObject.SetActive (false);
			}
			else
			{
				mDegreeLev_trans.gameObject.SetActive (true);
				// Builds the label from the stage number; for example, stage 2 gives "+2" in tone
				// 23.
				mDegreeLev_trans.FindChild("label").GetComponent<QMUILabelExtend>().SetText(new LocalizedText2("+"+m_qmSoldier.DegreeStage().ToString(), ColorTag.Tone23));
			}
			mStarLev_show.ShowStarsByAmount(m_qmSoldier.Star());
			m_tag.spriteName = FightRoleConfig.GetRaceIconName(m_qmSoldier.Config().Race);
            // The degree sign gets the stage even when it is 0, unlike the label above.
            mDegreeSign.Init(m_qmSoldier.DegreeStage());
			// The icon is looked up by the hero's config id as a soldier resource, with no check.
			m_quaAndIcon.Init(ECONOMY_RESOURCE_TYPE.ERT_Soldier, m_qmSoldier.ConfigId(), QuaAndIconAttach.CheckType.NOT_NEED_CHECK);
        }
        else
        {
			m_empty.gameObject.SetActive(true);
			m_filled.gameObject.SetActive(false);
        }
    }
}
