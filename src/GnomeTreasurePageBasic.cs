/*
 * Caches five child panels once and, on Init, shows only those that belong to the page type. MAIN
 * shows the main panel, MINING shows the mining and mine-done panels, and SEARCHING shows the
 * search and snatch-done panels; any other type hides all five.
 */
#region namespace

using System.Reflection;
using GameProtocol;
using UnityEngine;

#endregion

[Obfuscation(Exclude = true)]
public abstract class GnomeTreasurePageBasic : MonoBehaviour
{
    protected Transform mMainInfo_trans;
    protected Transform mMiningInfo_trans;
    protected Transform mMineDoneInfo_trans;
    protected Transform mSearchInfo_trans;
    protected Transform mSnatchDoneInfo_trans;
    protected bool mSelfInited;
    protected int mMineID;
    protected QM_GNOME_TREASURE_PAGE_TYPE mPageType;

    private void Awake()
    {
        // mSelfInited lets a subclass set up from Init before Awake without doing it twice.
        if (!mSelfInited)
        {
            InitSelf();
        }
    }

    /// <summary>
    /// Overrides cache their own children and must call this first so the panel fields are set.
    /// </summary>
    protected virtual void InitSelf()
    {
        if (!mSelfInited)
        {
            mSelfInited = true;
            mMainInfo_trans = transform.FindChild("GnomeTreasurePageMainInfo");
            mMiningInfo_trans = transform.FindChild("GnomeTreasurePageMiningInfo");
            mMineDoneInfo_trans = transform.FindChild("GnomeTreasurePageMineDoneInfo");
            mSearchInfo_trans = transform.FindChild("GnomeTreasurePageSearchInfo");
            mSnatchDoneInfo_trans = transform.FindChild("GnomeTreasurePageSnatchDoneInfo");
        }
    }

    public virtual void Init(QM_GNOME_TREASURE_PAGE_TYPE pageType, int mineID)
    {
        mPageType = pageType;
        mMineID = mineID;
        mMainInfo_trans.gameObject.SetActive(mPageType == QM_GNOME_TREASURE_PAGE_TYPE.MAIN);
        mMiningInfo_trans.gameObject.SetActive(pageType == QM_GNOME_TREASURE_PAGE_TYPE.MINING);
        mMineDoneInfo_trans.gameObject.SetActive(pageType == QM_GNOME_TREASURE_PAGE_TYPE.MINING);
        mSearchInfo_trans.gameObject.SetActive(pageType == QM_GNOME_TREASURE_PAGE_TYPE.SEARCHING );
        mSnatchDoneInfo_trans.gameObject.SetActive(pageType == QM_GNOME_TREASURE_PAGE_TYPE.SEARCHING);
    }
}
