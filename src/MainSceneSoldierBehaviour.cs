/*
 * Drives a soldier figure wandering the main scene. Each LateUpdate, outside touch and fall, it
 * runs the current event, counts down the event timer and asks MainSceneSoldierManager for a
 * random new event when the timer runs out. Events pick an animation, and run or walk events move
 * the soldier along x between the scene bounds, turning at each bound. A pooled name bar is taken
 * on enable and filled with the hero's train level, name, stars and quality colours. It shows for
 * a few seconds after a click and is returned on disable and destroy. A click also plays an effect
 * and a three-second win event. While falling, the soldier moves under gravity until it reaches
 * its rest height.
 */
using System.Collections.Generic;
using Activities;
using Strings;
using Display;
using App.Smithy;
using Traps;
using UnityEngine;

[System.Reflection.Obfuscation(Exclude = true)]
public class MainSceneSoldierBehaviour : MonoBehaviour
{
	/// <summary>
	/// Fall ceiling: a fall step that reaches this local y is held one unit below it, and its
	/// vertical speed is cleared.
	/// </summary>
	private const float MAX_HEIGHT = 600;
	
	private Hero m_soldier;

	/// <summary>
	/// Either 1 or -1. It multiplies the run speed and selects the facing rotation.
	/// </summary>
	private int m_moveDirection = 1;

	/// <summary>
	/// Seconds left in the current event. At or below float.Epsilon, Think picks a new event.
	/// </summary>
	private float m_time;

    /// <summary>
    /// Run speed in local units per second.
    /// </summary>
    private float m_speed = 68f;

	private SmoothMoves.BoneAnimation m_soldier_bone_anim;

    private Ray r = new Ray();

	private Collider mCollider = null;
	
	private SoldierEvent m_curSoldierEVENT = default(SoldierEvent);
	private SmoothMoves.BoneAnimation m_clickEffect;
	
	private GameObject mNameBar = null;

	/// <summary>
	/// Seconds since the name bar was last shown; above 3 the bar is hidden.
	/// </summary>
	private float mNameBarShowTime = 3;
	
	/// <summary>
	/// Rest height. A fall stops when y crosses it, and CheckBoarder keeps y from dropping below
	/// it.
	/// </summary>
	private Vector3 mPrePosition = Vector3.zero;
	
	private bool mIsInTouch;
	
	private bool mIsInFall;
	
	private float rateX = Screen.width / GameConstant.AutoScreenSize.x;
	
	private float rateY = Screen.height / GameConstant.AutoScreenSize.y;

	/// <summary>
	/// Recent drag deltas; CalculateFallSpeed trims this list to the latest 20.
	/// </summary>
	private List<Vector2> mDragPoint =  new List<Vector2>();

	/// <summary>
	/// Added to the fall velocity once per frame; it is not scaled by deltaTime.
	/// </summary>
	private Vector2 mGravity = new Vector2(0, -13);

	private Vector2 mStartFallSpeed = Vector2.zero;

	/// <summary>
	/// The collider's box size after scaling, used to lift the name bar above the figure.
	/// </summary>
	protected Vector2 m_extents = Vector2.zero;

	/// <summary>
	/// Gets or sets the soldier.
	/// </summary>
	public Hero Soldier
	{
		get
		{
			return m_soldier;
		}
		set
		{
			m_soldier = value;
		}
	}

	void Awake()
	{
		m_soldier_bone_anim = transform.FindChild(EncodedStringCache.GetBoneAnimationNodeName()).GetComponent<SmoothMoves.BoneAnimation>();
		Vector3 scaleNodeScale = transform.Find(EncodedStringCache.GetScaleNodeName()).localScale;
        // Both components of the child BoxCollider's size are multiplied by the y scales of the
        // animation node and the scale node. Without a BoxCollider the extents are zero.
        m_extents = CalculateHeight() * m_soldier_bone_anim.transform.localScale.y * scaleNodeScale.y;
	}
	
	void OnEnable()
	{
		// A zero timer makes Think pick a new event on the next LateUpdate.
		m_time = 0;
		
		// Replays the animation of the event that was current before the disable.
		if (m_curSoldierEVENT.EVENT == SoldierEventType.Idle)
		{
			m_soldier_bone_anim.Play(EncodedStringCache.GetString248());
		}
		else
		{
			m_soldier_bone_anim.Play(EncodedStringCache.GetRunAnimationName());
		}
		
		mCollider = transform.GetComponentInChildren<Collider>();
		if (mCollider != null)
		{
			UIEventListener.Get(mCollider.gameObject).onClick = OnClickv;
			UIEventListener.Get(mCollider.gameObject).onDrag = OnDragv;
			UIEventListener.Get(mCollider.gameObject).onPress = OnPressv;
		}

		if (m_clickEffect != null)
		{
			m_clickEffect.gameObject.SetActive(false);
		}

		// A fresh bar is taken from the pool on each enable, matching the return in OnDisable.
		AppendNameBar();
	}

	private void AppendNameBar()
	{
		// The anchor is moved into this object's local space, and the bar sits the height extent
		// plus 5 units above it, at z -2.
		Vector3 anchorPos = m_soldier_bone_anim.transform.FindChild(EncodedStringCache.GetNameBarAnchorName()).position;
		Vector3 anchorLocalPos = UnityMiddleWare.WorldToLocalPoint(transform, anchorPos);

		mNameBar = MainSceneSoldierManager.Instance().GetFreeNameBar();
		mNameBar.SetActive(true);
		mNameBar.transform.parent = transform;
		mNameBar.transform.localPosition = new Vector3(0, anchorLocalPos.y + m_extents.y + 5, -2);
		mNameBar.transform.localScale = new Vector3(0.8f, 0.8f, 0.8f);
		mNameBar.transform.FindChild(EncodedStringCache.GetTrainLevelLabelName()).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(EncodedStringCache.GetTrainLevelPrefix() + m_soldier.TrainLevel()));
        GameConfig.QMHeroUnlockConfig heroConf = QMConfigCenter.Instance.HeroUnlockManager.GetHeroUnlockConf(m_soldier.ConfigId());
        ColorTag txtColortype = QMNGUITools.GetFontColorByHeroQuality(ConfigTypeConverter.ConvertHeroQuality(heroConf.iHero_quality));
        Color32 effectColor = QMNGUITools.GetHeroQualityEffectColor(ConfigTypeConverter.ConvertHeroQuality(heroConf.iHero_quality));
        // The star count is appended to the name only when it is positive.
        if (m_soldier.Star() > 0)
        {
            mNameBar.transform.FindChild(EncodedStringCache.GetHeroNameLabelName()).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(new LocalizedText2(m_soldier.Config().SoldierNameID).GetText() + EncodedStringCache.GetStarSeparator() + m_soldier.Star(), txtColortype));
        }
        else
        {
            mNameBar.transform.FindChild(EncodedStringCache.GetHeroNameLabelName()).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(new LocalizedText2(m_soldier.Config().SoldierNameID).GetText(), txtColortype));
        }
        mNameBar.transform.FindChild(EncodedStringCache.GetHeroNameLabelName()).GetComponent<QMUILabelExtend>().effectColor = effectColor;
		// The bar is filled while active and then hidden. A show time of 4, past the 3-second
		// limit, keeps it hidden until a click resets it.
		mNameBar.SetActive(false);
		mNameBarShowTime = 4;
	}

	/// <summary>
	/// Refills the current name bar for a new hero the same way AppendNameBar does, without moving
	/// it. With no bar yet, only the hero is stored.
	/// </summary>
	public void ResetSoldierBehaviour(Hero soldier)
	{
		m_soldier = soldier;
		if (mNameBar != null)
		{
			mNameBar.SetActive(true);
			mNameBar.transform.FindChild(EncodedStringCache.GetTrainLevelLabelName()).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(EncodedStringCache.GetTrainLevelPrefix() + m_soldier.TrainLevel()));
            GameConfig.QMHeroUnlockConfig heroConf = QMConfigCenter.Instance.HeroUnlockManager.GetHeroUnlockConf(m_soldier.ConfigId());
            ColorTag txtColortype = QMNGUITools.GetFontColorByHeroQuality(ConfigTypeConverter.ConvertHeroQuality(heroConf.iHero_quality));
            Color32 effectColor = QMNGUITools.GetHeroQualityEffectColor(ConfigTypeConverter.ConvertHeroQuality(heroConf.iHero_quality));
			if (m_soldier.Star() > 0)
			{
                mNameBar.transform.FindChild(EncodedStringCache.GetHeroNameLabelName()).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(new LocalizedText2(m_soldier.Config().SoldierNameID).GetText() + EncodedStringCache.GetStarSeparator() + m_soldier.Star(), txtColortype));
			}
			else
			{
                mNameBar.transform.FindChild(EncodedStringCache.GetHeroNameLabelName()).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(new LocalizedText2(m_soldier.Config().SoldierNameID).GetText(), txtColortype));	
			}
            mNameBar.transform.FindChild(EncodedStringCache.GetHeroNameLabelName()).GetComponent<QMUILabelExtend>().effectColor = effectColor;
			mNameBar.SetActive(false);
		}
	}

	void LateUpdate()
	{
		// The event runs before the timer is reduced, so Think sees this frame's timer.
		if (!mIsInTouch && !mIsInFall)
		{
			ExcecuteEvent();
			
			m_time -= Time.deltaTime;
			
			Think();

			NameBarLogic(); 
		}

		if (mIsInFall && !mIsInTouch)
		{
			// Speed accumulates per frame: from rest, the vertical speed goes -13, -26, -39 and so
			// on, in units per second.
			mStartFallSpeed += mGravity;

			Vector3 preFallPos = transform.localPosition;
			Vector3 calculateFallPos = transform.localPosition + (Vector3)mStartFallSpeed * Time.deltaTime;

            // Clamps x to the walk range and keeps y no lower than the rest height.
            CheckBoarder(ref calculateFallPos);
			if (calculateFallPos.y >= MAX_HEIGHT)
			{
				calculateFallPos.y = MAX_HEIGHT - 1;
				mStartFallSpeed.y = 0f;
			}
			// The fall ends when this step crosses the rest height from either side, and y snaps
			// onto it.
			if ((preFallPos.y >= mPrePosition.y && calculateFallPos.y <= mPrePosition.y) ||
			    (preFallPos.y <= mPrePosition.y && calculateFallPos.y >= mPrePosition.y))
			{
				mIsInFall = false;
				calculateFallPos.y = mPrePosition.y;
			}

			transform.localPosition = calculateFallPos;
		}
	}

	private void NameBarLogic()
	{
		// Counts up from the last show and hides the bar once it passes 3 seconds.
		mNameBarShowTime += Time.deltaTime;
		if (mNameBarShowTime > 3 && mNameBar != null && mNameBar.activeInHierarchy)
		{
			mNameBar.SetActive(false);
		}
	}

    private Vector2 CalculateHeight()
    {
        // The Vector3 size converts to a Vector2, dropping the depth.
        BoxCollider box = m_soldier_bone_anim.GetComponentInChildren<BoxCollider>();
        if (box != null)
        {
            Vector3 height = box.size;
            return height;
        }
        else
        {
            return Vector2.zero;
        }
    }

	/// <summary>
	/// Think the behavior of soldier.
	/// </summary>
	void Think()
	{
		// The next event lasts 5 to 12 seconds; float Random.Range includes both ends.
		if (m_time <= float.Epsilon)
		{
            m_curSoldierEVENT = MainSceneSoldierManager.Instance().GetRandomEventItem();
			float time_ran = Random.Range(5f, 12f);
			m_time = time_ran;
			
			InitEventAnim();
		}
	}
	
	/// <summary>
	/// Inits the event animation.
	/// </summary>
	private void InitEventAnim()
	{
		switch (m_curSoldierEVENT.EVENT)
		{
		case SoldierEventType.Idle:
			m_soldier_bone_anim.Play(EncodedStringCache.GetString248());
			break;
		case SoldierEventType.Run:
		case SoldierEventType.Walk:
			m_soldier_bone_anim.Play(EncodedStringCache.GetRunAnimationName());
			// Random.Range(0, 10) gives 0 to 9. Values 6 to 9 head toward +x and 0 to 5 toward -x,
			// a 40/60 split.
			int rand_dir = Random.Range(0, 10);
			ChangeMoveDirection(rand_dir > 5 ? 1 : -1);
			break;
		case SoldierEventType.Win:
			m_soldier_bone_anim.Play(EncodedStringCache.GetWinAnimationName());
			break;
		default:
			break;
		}
	}
	
	/// <summary>
	/// Sets the direction.
	/// </summary>
	/// <param name="dir">Dir.</param>
	private void ChangeMoveDirection(int dir)
	{
		m_moveDirection = dir;
		
		Quaternion quaternion = m_soldier_bone_anim.transform.localRotation;
		// Facing +x is shown by a 180-degree turn about y; -x uses no rotation.
		if (dir == 1)
		{
			quaternion.eulerAngles = new Vector3(0, 180, 0);	
		}
		else
		{
			quaternion.eulerAngles = new Vector3(0, 0, 0);
		}
		
		m_soldier_bone_anim.transform.localRotation = quaternion;
	}
	
	private void ExcecuteEvent()
	{
		// After the timer expires, the idle animation plays until Think picks the next event.
		if (m_time > float.Epsilon)
		{
			switch (m_curSoldierEVENT.EVENT)
			{
			case SoldierEventType.Idle:
				Event_Idle();
				break;
			case SoldierEventType.Run:
			case SoldierEventType.Walk:
				Event_Run();
				break;
			case SoldierEventType.Win:
				break;
			default:
				break;
			}
		}
		else
		{
			m_soldier_bone_anim.Play(EncodedStringCache.GetString248());
		}
	}
	
	private void Event_Walk()
	{
		
	}
	
	private void Event_Idle()
	{
		
	}
	
	private void Event_Run()
	{
		Vector3 cal_pos = transform.localPosition;

        // Example: at speed 68 and 60 frames per second, the soldier moves about 1.13 units per
        // frame.
        cal_pos.x += m_moveDirection * m_speed * Time.deltaTime;
        // The left bound is min x plus 200 and the right bound is max x. A step that would reach
        // either bound is not taken, and the direction flips instead.
        if (cal_pos.x <= (MainSceneManager.GetInstance().GetMinScenePoint().x + 200) || cal_pos.x >= MainSceneManager.GetInstance().GetMaxScenePoint().x)
        {
            ChangeMoveDirection(-m_moveDirection);
            return;
        }
        transform.localPosition = cal_pos;
	}
	
	private void Event_Win()
	{
		
	}

	void OnTriggerEnter(Collider collider)
	{

	}

	private void OnClickv(GameObject go)
	{
		// Clicks are ignored while the soldier is touched or falling.
		if (!mIsInTouch && !mIsInFall)
		{
			if (mNameBar != null)
			{
				mNameBarShowTime = 0;
				mNameBar.SetActive(true);
			}
			
			// The effect is instantiated once from MainSceneManager.TertiaryKey under this soldier
			// and then replayed on later clicks.
			if (m_clickEffect == null)
			{
				if (ResourceManager.Instance().HasResource(MainSceneManager.TertiaryKey))
				{
					GameObject effect = ResourceManager.Instance().InstantiateResource(MainSceneManager.TertiaryKey);
					if (effect != null)
					{
						effect.transform.parent = transform;
                        effect.transform.localPosition = new Vector3(0, -13, -5);
						effect.transform.localScale = new Vector3(0.75f, 0.75f, 0.75f);
						effect.SetActive(true);
						m_clickEffect = effect.GetComponentInChildren<SmoothMoves.BoneAnimation>();
						m_clickEffect.Play();
					}
				}
			}
			else
			{
				m_clickEffect.gameObject.SetActive(true);
				m_clickEffect.Play();
			}
		
			// The win event runs for 3 seconds, then Think picks a random event again.
			m_curSoldierEVENT = new SoldierEvent();
			m_curSoldierEVENT.EVENT = SoldierEventType.Win;
			m_curSoldierEVENT.EndTime = 3;
			m_time = 3;
			
			InitEventAnim();
		}
	}
	
	private void OnDragv(GameObject go, Vector2 delta)
	{
	}
	
	private void OnPressv(GameObject go, bool isPress)
	{

	}
	
	private Vector2 CalculateFallSpeed()
	{
		Vector2 calculatedSpeed = Vector2.zero;
		int dragPointListCount = mDragPoint.Count;
		// Drops the oldest points so at most 20 remain.
		int removeSize = dragPointListCount - 20;
		
		if (removeSize > 0)
		{
			for (int i = 0; i < removeSize; i++)
			{
				mDragPoint.RemoveAt(0);
			}
		}
		
		int calculateLength = Mathf.Min(20, mDragPoint.Count);
		float x = 0.0f;
		float y = 0.0f;
		for (int i = 0; i < calculateLength; i++)
		{
			x += mDragPoint[i].x;
			y += mDragPoint[i].y;
		}
		
		// Sums are divided by count + 1.5 for x and count + 1.3 for y, then by 3.8. Example: 20
		// points of x 10 give 200 / 21.5 ≈ 9.30, then about 2.45. With no points the result is
		// zero.
		calculatedSpeed = new Vector2(x/(calculateLength + 1.5f), y/(calculateLength + 1.3f));
		
		return calculatedSpeed/3.8f;
	}

    private void CheckBoarder(ref Vector3 checkPos)
    {
        // Keeps x between min x plus 200 and max x, the same range Event_Run walks.
        checkPos.x = checkPos.x <= (MainSceneManager.GetInstance().GetMinScenePoint().x + 200) ? (MainSceneManager.GetInstance().GetMinScenePoint().x + 200) : checkPos.x;
        checkPos.x = checkPos.x >= MainSceneManager.GetInstance().GetMaxScenePoint().x ? MainSceneManager.GetInstance().GetMaxScenePoint().x : checkPos.x;
		checkPos.y = checkPos.y >= mPrePosition.y ? checkPos.y : mPrePosition.y;
	}

	void OnDestroy()
	{
		// Hands the pooled bar back to MainSceneSoldierManager.
		MainSceneSoldierManager.Instance().ReturnNameBar(mNameBar);
	}

	void OnDisable()
	{
		// Returns the bar taken in OnEnable, since OnEnable takes a new one each time.
		MainSceneSoldierManager.Instance().ReturnNameBar(mNameBar);
	}
}
