/*
 * Shows one fight-slot hero card in the team list and lets the player click or drag it. The public
 * Init stores the slot, hero and parent SetFightListScreen, then calls the virtual Init. That
 * fills in the frame, icon, level, stage label, stars and degree mark, or hides the card when the
 * slot is empty. OnPress and OnDrag share mIsPress and mIsDrag. A press registers this transform
 * with the parent, and a drag moves it. A release then reports a click or asks the parent to check
 * the drop. Subclasses override Init and OnDrag.
 */
using UnityEngine;
using Traps;
using Display;

[System.Reflection.ObfuscationAttribute(Exclude = true)]
public class PveCurrentTeamItem : MonoBehaviour
{
    protected Transform mTran;
    protected Hero mSoldier = null;

    protected SetFightListScreen mParent;

    /// <summary>
    /// These ratios convert drag pixels to local units. They are read once, when the item is
    /// created, so a later resolution change is not picked up.
    /// </summary>
    protected float rateX = Screen.width / GameConstant.AutoScreenSize.x;
    /// <summary>
    /// For example, if Screen.height is 1080 and AutoScreenSize.y is 720, rateY is 1.5, so a
    /// 15-pixel drag moves the item 10 local units.
    /// </summary>
    protected float rateY = Screen.height / GameConstant.AutoScreenSize.y;

    /// <summary>
    /// Kept private; other code reads it through the FightIndex property.
    /// </summary>
    private FIGHT_EQUIP_INDEX mFightIndex = FIGHT_EQUIP_INDEX.UNKNOWN;

    protected bool mIsDrag = false;

    protected bool mIsPress = false;

    private Vector3 mTargetPosition = Vector3.zero;

    private void Awake()
    {
        mTran = this.transform;
    }

	public void Init(FIGHT_EQUIP_INDEX fightIndex, Hero soldier, SetFightListScreen parent)
    {
        mFightIndex = fightIndex;
        mSoldier = soldier;
        mParent = parent;
        // State is stored before the virtual Init runs, so overrides see the new hero and slot.
        Init();
	}

    public Hero GetSoldier()
    {
        return mSoldier;
    }

    public FIGHT_EQUIP_INDEX FightIndex
    {
        get
        {
            return mFightIndex;
        }
    }

    protected virtual void Init()
    {
        UISprite tSpriteRoundFrame = mTran.FindChild("Sprite").GetComponent<UISprite>();
        Transform tHeroMessage = mTran.FindChild("BigMessage");
        if (mSoldier != null)
        {
            tHeroMessage.gameObject.SetActive(true);
            tSpriteRoundFrame.gameObject.SetActive(true);
            // The frame colour comes from the unlock config's quality, not from
            // Hero.Config().Quality.
            int tHeroQuality = QMConfigCenter.Instance.HeroUnlockManager.GetHeroUnlockConf(mSoldier.ConfigId()).iHero_quality;
            QMNGUITools.SetHeroBackByQuality(tSpriteRoundFrame, ConfigTypeConverter.ConvertHeroQuality(tHeroQuality));
            string iconName = mSoldier.Config().IconName;
            // DefaultHeroBigIcon is passed as the fallback texture for the icon.
            tHeroMessage.FindChild("BigIcon").GetComponent<QMUITextureLoader>().StartLoad(ResourceType.TextureDetail, iconName, ResourceType.TextureDetail, QMNGUITools.DefaultHeroBigIcon);
            tHeroMessage.FindChild("LvValue").GetComponent<UISpriteNumberGroup>().Text = mSoldier.TrainLevel().ToString();
            Transform tLabelStars = tHeroMessage.FindChild("LabelStars");
            // Stage 0 hides the label. Otherwise the stage is appended to "27080" as text, so
            // stage 2 gives "270802".
            if (mSoldier.DegreeStage() == 0)
            {
                tLabelStars.gameObject.SetActive(false);
            }
            else
            {
                tLabelStars.gameObject.SetActive(true);
                tLabelStars.FindChild("Label").GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(27080 + mSoldier.DegreeStage().ToString(), ColorTag.Tone23));
            }
            tHeroMessage.FindChild("LableTenPoints").GetComponent<QMShowStarLevel>().ShowStarsByAmount(mSoldier.Star());
            tHeroMessage.FindChild("MarkSprite").GetComponent<HeroDegreeSign>().Init(mSoldier.DegreeStage());
        }
        else
        {
            // An empty slot hides both the card and its frame.
            tHeroMessage.gameObject.SetActive(false);
            tSpriteRoundFrame.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// A press with no drag counts as a click on the hero; a release after dragging asks the parent
    /// to check where the item landed.
    /// </summary>
    private void OnPress(bool isPressed)
    {
        // All input is ignored while the parent reports IsMove.
        if (!mParent.IsMove)
        {
            if (isPressed)
            {
                mIsPress = true;
                // The parent records which transform is pressed, so that OnDragCheck on release
                // knows which item moved.
                mParent.SetCureetDragTransfrom(mTran);
            }
            else
            {
                mIsPress = false;
                // Releasing without a drag on an empty slot does nothing.
                if (!mIsDrag)
                {
                    if (mSoldier != null)
                    {
                        mParent.OnAllTeamItemClick(mSoldier);
                    }
                }
                else
                {
                    mParent.OnDragCheck();
                    // mIsDrag is cleared only after a drag release, so the next press starts as a
                    // possible click.
                    mIsDrag = false;
                }
            }
        }
    }

    protected virtual void OnDrag(Vector2 delta)
    {
        // A drag counts only after a press that was accepted while the parent was not moving.
        if (!mParent.IsMove && mIsPress)
        {
            mIsDrag = true;
            Vector3 newPosition = mTran.localPosition;
            // Delta is in screen pixels; dividing by the rate turns it into local units.
            newPosition.x = newPosition.x + delta.x / rateX;
            newPosition.y = newPosition.y + delta.y / rateY;
            // A fixed z of -50 keeps the dragged item in front of the other slots.
            newPosition.z = -50;
            mTran.localPosition = newPosition;
        }
    }
}
