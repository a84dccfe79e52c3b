/*
 * Shows one floating combat text (damage, heal, miss, skill or buff) above a unit, then returns
 * its object to a resource pool. ActiveFlyWord fills either the plain label or the sprite-number
 * group, picks a start position and calls StartFlyWord, which starts one coroutine chosen by
 * m_wordType. Each coroutine drives the cached position, scale and, for some types, alpha tweens,
 * polls until they finish, then calls FlyOver. Because instances come from a pool, Awake runs once
 * per object and its random start column and cached alpha tween carry over into later uses.
 */
using UnityEngine;
using System.Collections;
using App.Smithy;
using IntroBehaviours;
using Display;
using Activities;

[System.Reflection.Obfuscation(Exclude = true)]
public class EffectWords : MonoBehaviour
{
	const string CRIT_DAMAGE = "[ec3335]";
	const string NORMAL_HEAL = "[2fff25]";
	const string CRIT_HEAL = "[84ff00]";
	const string NORMAL_DAMAGE = "[ff6100]";
	const string MISS = "[ffc000]";

	static readonly Vector3 CRIT_DAMAGE_LINE = new Vector3(139, 0, 0);
	static readonly Vector3 NORMAL_HEAL_LINE = new Vector3(0, 101, 43);
	static readonly Vector3 CRIT_HEAL_LINE = new Vector3(48, 101, 0);
	static readonly Vector3 NORMAL_DAMAGE_LINE = new Vector3(104, 32, 0);
    static readonly Vector3 MISS_LINE = new Vector3(83, 46, 36);

	const string DAMAGE_NORMAL = "d_";
	const string DAMAGE_CRIT = "dc_";
	const string HEAL_NORMAL = "h_";
	const string HEAL_CRIT = "hc_";
	const string DAMAGE_SKILL = "ds_";


	static readonly float SKILL_HIGH = 150;
	static readonly float MISS_HIGH = 70;

	const float FlY_WORD_DEPTH = -320f;
	protected Transform m_trans;
	private UILabel m_label;
	private UISpriteNumberGroup m_spriteLabel;
	private TweenPosition m_tweenPos;
	private TweenScale m_tweenScal;
	private TweenAlpha m_tweenAlph;
    private BloodFlyType m_wordType;
	/// <summary>
	/// Horizontal offsets added to the unit's x at spawn; an index of 0–2 picks one, and the
	/// two-argument Random calls below are used with 0 and 3 so they stay in that range.
	/// </summary>
	private float[] m_arrBirthAreaX = new float[3];
	private int m_nRandomBirthX = 1;
	private int m_nRandomBirthY = 1;
	private float m_fFlyEndHeight = 90f;

	private Vector3 m_startLocalPos = Vector3.zero;

	void Awake()
	{
		m_trans = this.transform;
		m_label = m_trans.FindChild(ClassObjName.WORD_LABLE).GetComponent<UILabel>();
		m_spriteLabel = m_trans.FindChild(ClassObjName.SPRITE_LABLE).GetComponent<UISpriteNumberGroup>();
		m_tweenPos = m_trans.GetComponent<TweenPosition>();
		m_tweenScal = m_trans.GetComponent<TweenScale>();

        m_arrBirthAreaX[0] = -30f;
        m_arrBirthAreaX[1] = 0f;
        m_arrBirthAreaX[2] = 30f;

		m_nRandomBirthX = UnityMiddleWare.Random(0, 3);
		m_nRandomBirthY = UnityMiddleWare.Random(0, 3);

		m_fFlyEndHeight = GameConstant.ARR_FLY_HEIGHT[UnityMiddleWare.Random(0, 3)];

		// The coroutines divide this height to get their rise durations, so with 90 a normal hit
		// rises for 90/220 ≈ 0.41 s.
		m_fFlyEndHeight = 90;
	}

    /// <summary>
    /// Writes the text for a battle result and starts its animation. Damage and heal types use the
    /// sprite-number group; every other type uses the coloured label. A type with no case below is
    /// logged but still shown and animated.
    /// </summary>
    public void ActiveFlyWord(BloodFlyType type, PARTY_TYPE party, int damageValue, Transform parent, bool isSkill)
	{
		bool isSprite = false;
		string spriteName = string.Empty;
        m_wordType = type;
		string showString = string.Empty;
		Color effectColor = new Color(NORMAL_DAMAGE_LINE.x, NORMAL_DAMAGE_LINE.y, NORMAL_DAMAGE_LINE.z);
        // This branch sets a text prefix and outline colour for all types; the damage and heal
        // cases then replace showString entirely, while the miss-style cases append their
        // localized word to the prefix.
        if (type == BloodFlyType.Miss || party == PARTY_TYPE.ENEUTRAL)
        {
            showString = ClassObjName.EFF_SHOW_CRIT;
            effectColor = Buff.ColorMaroon;
		}
        else
        {
            showString = ClassObjName.EFF_SHOW_NORMAL;
            effectColor = Buff.ColorNavy;
        }

        switch (type)
        {
            case BloodFlyType.NormalDamage:
                {
                    isSprite = true;
                    m_spriteLabel.PicGap = 30;
                    if (!isSkill)
                    {
                        spriteName = ClassObjName.DAMAGE_NORMAL;
                    }
                    else
                    {
                        spriteName = ClassObjName.DAMAGE_SKILL;
                    }
                    // Damage always shows as NEGATIVE plus the absolute value, so -120 and 120
                    // both render the same way.
                    showString = ClassObjName.NEGATIVE + Mathf.Abs(damageValue);
                }
                break;
            case BloodFlyType.CritDamage:
                {
                    isSprite = true;
                    m_spriteLabel.PicGap = 30;
                    spriteName = ClassObjName.DAMAGE_CRIT;
                   
                    showString = ClassObjName.NEGATIVE + Mathf.Abs(damageValue);
                }
                break;
            case BloodFlyType.Heal:
                {
                    isSprite = true;
                    m_spriteLabel.PicGap = 30;
                    spriteName = ClassObjName.HEAL_NORMAL;
                    showString = ClassObjName.ADDED + Mathf.Abs(damageValue);
                }
                break;
            case BloodFlyType.CritHeal:
                {
                    isSprite = true;
                    m_spriteLabel.PicGap = 30;
                    spriteName = ClassObjName.HEAL_CRIT;
                    showString = ClassObjName.ADDED + Mathf.Abs(damageValue);
                }
                break;

            case BloodFlyType.Miss:
                {
                    showString += LocalizedText2.GetTextById(202053);
                }
                break;

            case BloodFlyType.Dodge:
                {
                    showString += LocalizedText2.GetTextById(200326);
                }
                break;

            case BloodFlyType.AttackMiss:
                {
                    showString += LocalizedText2.GetTextById(202054);
                }
                break;

            case BloodFlyType.BeforeMiss:
                {
                    showString += LocalizedText2.GetTextById(202055);
                }
                break;

            case BloodFlyType.BeforeDodge:
                {
                    showString += LocalizedText2.GetTextById(200327);
                }
                break;

            case BloodFlyType.Block:
                {
                    showString += LocalizedText2.GetTextById(200328);
                }
                break;
            default:
                {
                    UnityMiddleWare.LogError(ClassObjName.NON_TYPE + type);
                }
                break;
        }

        // Only one of the two text outputs holds content at a time; the other is cleared so a
        // pooled instance shows nothing left over from its last use.
        if (!isSprite)
		{
			m_spriteLabel.Text = string.Empty;

			showString += Colors.END;
			m_label.text = showString;

			// The colour is divided by 255, so its channels are expected on a 0–255 scale; the
			// alpha is then set to 0xff afterwards.
			effectColor /= 0xff;
			effectColor.a = 0xff;
            m_label.effectColor = effectColor;

			Color fontColor = m_label.color;
			fontColor.a = 0xff;
			m_label.color = fontColor;
		}
		else
		{
			m_label.text = string.Empty;
			m_spriteLabel.ShowWord(showString, spriteName);
		}
		gameObject.SetActive(true);
        // Start point is the random column offset plus the current position, 40 units lower, at a
        // fixed depth. For example, at local (100, 50) with index 2 it starts at (130, 10, -320).
        m_startLocalPos = new Vector3(m_arrBirthAreaX[m_nRandomBirthX] + m_trans.localPosition.x, m_trans.localPosition.y - 40f, FlY_WORD_DEPTH);
		StartFlyWord();
	}

    //通用飘字接口
	public void ActiveFlyWord(string showString, BloodFlyType effectType, string fontColor, Color effectColor)
	{
		// The fontColor string is placed before the text and Colors.END after it, so fontColor
		// must be an opening colour tag that END closes.
		string wordColor = fontColor;
		wordColor += showString + Colors.END;
		m_label.text = wordColor;

		effectColor /= 0xff;
		effectColor.a = 0xff;
        m_label.effectColor = effectColor;
		
		m_spriteLabel.Text = string.Empty;
		Color fontColorDetail = m_label.color;
		fontColorDetail.a = 0xff;
		m_label.color = fontColorDetail;

		gameObject.SetActive(true);

		m_wordType = effectType;

		// Starts only 20 units below the unit, not 40 as in the other overload; the miss, skill
		// and buff coroutines overwrite this start anyway.
		m_startLocalPos = new Vector3(m_arrBirthAreaX[m_nRandomBirthX] + m_trans.localPosition.x, m_trans.localPosition.y - 20f, FlY_WORD_DEPTH);

		StartFlyWord();
	}

	/// <summary>
	/// Dispatches on m_wordType, so it must run after ActiveFlyWord has set that field and
	/// activated the object, since coroutines cannot start on an inactive object.
	/// </summary>
	private void StartFlyWord()
	{
		switch (m_wordType)
		{
            case BloodFlyType.NormalDamage:
                StartCoroutine(NormalDamageEvent());
                break;

            case BloodFlyType.CritDamage:
                StartCoroutine(CritDamageEvent());
                break;

            case BloodFlyType.Miss:
            case BloodFlyType.Dodge:
            case BloodFlyType.BeforeMiss:
            case BloodFlyType.BeforeDodge:
            case BloodFlyType.Block:

                StartCoroutine(MissEvent());
                break;

            case BloodFlyType.Heal:
            case BloodFlyType.CritHeal:
            StartCoroutine(HealEvent());
				break;

            case BloodFlyType.Skill:
				StartCoroutine(SkillEvent());
				break;

            case BloodFlyType.Buff:
				StartCoroutine(BuffFontEvent());
				break;

            case BloodFlyType.AttackMiss:
				StartCoroutine(MissEvent());
				break;

			default:
                UnityMiddleWare.LogError(ClassObjName.NON_EVENT + m_wordType);
				break;
		}
	}

	#region 飞字 - 普通伤害

	/// <summary>
	/// Rises by m_fFlyEndHeight while growing from 0.5 to 1.15 scale, holds for 0.3 s, then
	/// finishes. The loop polls every frame and relies on each tween disabling itself when it
	/// completes.
	/// </summary>
	private IEnumerator NormalDamageEvent()
	{
		float time = 0f;
		time = m_fFlyEndHeight / 220;
        TweenPos(m_tweenPos, time, m_startLocalPos, 
			new Vector3(m_startLocalPos.x, m_startLocalPos.y + m_fFlyEndHeight, FlY_WORD_DEPTH));
		TweenScal(m_tweenScal, time, new Vector3(0.5f, 0.5f, 0.5f), new Vector3(1.15f, 1.15f, 1.15f));

		while (m_tweenPos.enabled || m_tweenScal.enabled)
		{
			yield return 0;
		}

        yield return new WaitForSeconds(0.3f);

		FlyOver();
	}

	#endregion

	#region 飞字 - 暴击伤害

	/// <summary>
	/// Fast rise (90/800 ≈ 0.11 s) to triple scale, a 0.7 s shake, then a quick shrink and release.
	/// </summary>
	private IEnumerator CritDamageEvent()
	{
		float time = 0f;

        time = m_fFlyEndHeight / 800;
        TweenPos(m_tweenPos, time, m_startLocalPos, 
			new Vector3(m_startLocalPos.x, m_startLocalPos.y + m_fFlyEndHeight, FlY_WORD_DEPTH));
		TweenScal(m_tweenScal, time, new Vector3(.5f, .5f, .5f), new Vector3(.5f*3f, .5f*3f, .5f*3f));

		while (m_tweenPos.enabled || m_tweenScal.enabled)
		{
			yield return 0;
		}

		// The shake moves the object, so the second tween starts from wherever the shake left it
		// rather than from the spawn point.
		m_startLocalPos = m_trans.localPosition;
        GameObjectUtil.ShakePosition(gameObject, new Vector3(.03f, .03f, 0), 0.7f);
		yield return new WaitForSeconds(0.7f);

		// 0.05 × 0.25 = 0.0125 s, so the final rise of 10 units and shrink to 0.1 scale lasts
		// under a frame at common frame rates; the loop checks at a fraction of that.
		time = 0.05f * 0.25f;
        TweenPos(m_tweenPos, time, m_startLocalPos, 
			new Vector3(m_startLocalPos.x, m_startLocalPos.y + 10f, FlY_WORD_DEPTH));
        TweenScal(m_tweenScal, time, new Vector3(.5f * 3f, .5f * 3f, .5f * 3f), new Vector3(.5f * 0.2f, .5f * 0.2f, .5f * 0.2f));

		while (m_tweenPos.enabled || m_tweenScal.enabled)
		{
			yield return new WaitForSeconds(time / 8);
		}
		FlyOver();
	}

	#endregion

	#region 飞字 - 回复

	/// <summary>
	/// Same shape as normal damage but slower: 90/175 ≈ 0.51 s.
	/// </summary>
	private IEnumerator HealEvent()
	{
		float time = 0f;
		time = m_fFlyEndHeight / 175;
        TweenPos(m_tweenPos, time, m_startLocalPos, 
			new Vector3(m_startLocalPos.x, m_startLocalPos.y + m_fFlyEndHeight, FlY_WORD_DEPTH));
		TweenScal(m_tweenScal, time, new Vector3(0.5f, 0.5f, 0.5f), new Vector3(1.15f, 1.15f, 1.15f));

		while (m_tweenPos.enabled || m_tweenScal.enabled)
		{
			yield return 0;
		}

        yield return new WaitForSeconds(0.3f);

		FlyOver();
	}

	#endregion

	#region 飞字 - MISS 	- 	MISS  - 				闪避  - 闪避 - 控制术miss
	private IEnumerator MissEvent()
	{
		float time = 0f;
        // Ignores the random column and the downward offset: index 1 is a zero offset, so the word
        // starts centred at the unit's current height.
        m_startLocalPos = new Vector3(m_arrBirthAreaX[1] + m_trans.localPosition.x, m_trans.localPosition.y, FlY_WORD_DEPTH);
        // With a height of 90 this gives (90 − 40) / 190 ≈ 0.26 s to rise the fixed MISS_HIGH of
        // 70 units.
        time = (m_fFlyEndHeight - 40) / 190;
        TweenPos(m_tweenPos, time, m_startLocalPos, 
			new Vector3(m_startLocalPos.x, m_startLocalPos.y + MISS_HIGH, FlY_WORD_DEPTH));
		TweenScal(m_tweenScal, time, new Vector3(0.3f, 0.3f, 0.3f), new Vector3(1, 1, 1));

		// The alpha tween is created on first use by TweenAlpha.Begin and cached; later uses of
		// the pooled object restart the cached one from 0.9 to 1.
		if (m_tweenAlph == null)
		{
			m_tweenAlph = TweenAlpha.Begin(gameObject, 0.1f, 1);
		}
		else
		{
			TweenAlph(m_tweenAlph, 0.1f, 0.9f, 1);
		}

		while (m_tweenPos.enabled || m_tweenScal.enabled)
		{
			yield return 0;
		}

        yield return new WaitForSeconds(0.5f);

        m_startLocalPos = m_trans.localPosition;

        time = 0.18f;
		// Fades to fully transparent over 0.18 s; the wait loop below also waits on the alpha
		// tween so the word is invisible before release.
		if (m_tweenAlph == null)
		{
			m_tweenAlph = TweenAlpha.Begin(gameObject, time, 0);
		}
		else
		{
			TweenAlph(m_tweenAlph, time, 1f, 0);
		}

        while (m_tweenPos.enabled || m_tweenScal.enabled || m_tweenAlph.enabled)
		{
			yield return new WaitForSeconds(time / 8);
		}
		FlyOver();
	}

	#endregion

	#region 飞字 - 技能飞字

	/// <summary>
	/// Like MissEvent but rises SKILL_HIGH (150) and holds 0.8 s. The start coordinates are floored
	/// to whole units.
	/// </summary>
	private IEnumerator SkillEvent()
	{
        float time = 0f;
		m_startLocalPos = new Vector3(Mathf.FloorToInt(m_arrBirthAreaX[1] + m_trans.localPosition.x), Mathf.FloorToInt(m_trans.localPosition.y), FlY_WORD_DEPTH);

		time = (m_fFlyEndHeight - 40) / 190;
		TweenPos(m_tweenPos, time, m_startLocalPos, 
			new Vector3(m_startLocalPos.x, m_startLocalPos.y + SKILL_HIGH, FlY_WORD_DEPTH));
		TweenScal(m_tweenScal, time, new Vector3(0.3f, 0.3f, 0.3f), new Vector3(1f, 1f, 1f));

		if (m_tweenAlph == null)
		{
			m_tweenAlph = TweenAlpha.Begin(gameObject, 0.1f, 1f);
		}
		else
		{
			TweenAlph(m_tweenAlph, 0.1f, 0.9f, 1f);
		}

		while (m_tweenPos.enabled || m_tweenScal.enabled)
		{
			yield return 0;
		}

		yield return new WaitForSeconds(0.8f);

        m_startLocalPos = m_trans.localPosition;

        time = 0.18f;
        if (m_tweenAlph == null)
        {
            m_tweenAlph = TweenAlpha.Begin(gameObject, time, 0f);
        }
        else
        {
            TweenAlph(m_tweenAlph, time, 1f, 0f);
        }

		while (m_tweenPos.enabled || m_tweenScal.enabled || m_tweenAlph.enabled)
		{
			yield return new WaitForSeconds(time / 8);
		}
		FlyOver();
	}

	#endregion

	#region 飞字 - BUFF飘字

	/// <summary>
	/// Rises a fixed 100 units regardless of m_fFlyEndHeight, though its duration still uses it
	/// (90/220 ≈ 0.41 s), then holds 0.5 s and shrinks away.
	/// </summary>
	private IEnumerator BuffFontEvent()
	{
		float time = 0f;
		m_startLocalPos = new Vector3(m_arrBirthAreaX[1] + m_trans.localPosition.x, m_trans.localPosition.y, FlY_WORD_DEPTH);

		time = m_fFlyEndHeight / 220;
		TweenPos(m_tweenPos, time, m_startLocalPos, 
			new Vector3(m_startLocalPos.x, m_startLocalPos.y + 100f, FlY_WORD_DEPTH));
		TweenScal(m_tweenScal, time, new Vector3(0.5f, 0.5f, 0.5f), new Vector3(1f, 1f, 1f));

		while (m_tweenPos.enabled || m_tweenScal.enabled)
		{
			yield return 0;
		}

        yield return new WaitForSeconds(0.5f);

        m_startLocalPos = m_trans.localPosition;
        time = 0.057142857f;
		TweenPos(m_tweenPos, time, m_startLocalPos, 
			new Vector3(m_startLocalPos.x, m_startLocalPos.y + 10f, FlY_WORD_DEPTH));
		TweenScal(m_tweenScal, time, new Vector3(1f, 1f, 1f), new Vector3(0.1f, 0.1f, 0.1f));

		while (m_tweenPos.enabled || m_tweenScal.enabled)
		{
			yield return new WaitForSeconds(time / 8);
		}
		FlyOver();
	}

	#endregion

	#region 飞字结束
	/// <summary>
	/// When an alpha tween exists its alpha is set back to 1 at once, because miss and skill words
	/// end fully faded and the pooled object would otherwise reappear invisible. Deactivating also
	/// triggers OnDisable, which stops this coroutine.
	/// </summary>
	private void FlyOver()
	{
		if (m_tweenAlph != null)
		{
			TweenAlpha.Begin(gameObject, 0f, 1f);
		}
		gameObject.SetActive(false);
		ResourcePool.ReleaseResource(ResourcePathConfig.EFF_HP_WORDS_PATH, gameObject);
	}

	#endregion

	/// <summary>
	/// Reset before assigning values so the tween restarts from its beginning; Play(true) runs it
	/// forward from `from` to `to`.
	/// </summary>
	private void TweenPos(TweenPosition target, float duration, Vector3 from, Vector3 to)
	{
		target.Reset();
		target.duration = duration;
		target.from = from;
		target.to = to;
		target.Play(true);
	}

	private void TweenScal(TweenScale target, float duration, Vector3 from, Vector3 to)
	{
		target.Reset();
		target.duration = duration;
		target.from = from;
		target.to = to;
		target.Play(true);
	}

	private void TweenAlph(TweenAlpha target, float duration, float from, float to)
	{
		target.Reset();
		target.duration = duration;
		target.from = from;
		target.to = to;
		target.Play(true);
	}

	/// <summary>
	/// Any deactivation, including one by outside code mid-animation, stops the running coroutine,
	/// so FlyOver and the pool release are not reached in that case.
	/// </summary>
	void OnDisable()
	{
		StopAllCoroutines();
	}
}
