/*
 * Draws one small-level node on a big-level map and opens the level detail screen when the node is
 * clicked. The public Init stores the config, looks up its group and the player's progress for the
 * big level, and decides whether the node is unlocked. It also places the node at the group's
 * configured point, and Show later draws it. Drawing picks a normal sprite or a boss monster
 * texture in colour or grey, rebuilds the click collider and fills up to three stars. The screen's
 * single arrow is moved onto an unlocked node that hasn't been passed.
 */
using UnityEngine;
using System.Collections;
using GameConfig;
using System.Collections.Generic;
using Traps;
using Battle2;

[System.Reflection.Obfuscation(Exclude = true)]
public class PveLevelSmallLevelItem : MonoBehaviour {
	private Transform mTran;
	
	private QMSmallLevelConfig mSmallLevelConfig;
	private QMSmallLevelGroupConfig mSmallLevelGroupConfig;
	/// <summary>
	/// 引用大关卡数据，用于生成小关卡
	/// </summary>
	private LevelProgress.BigLevelInfo mBigLevelInfo;
	
	private PveLevelScreen mPveLevelScreen;
	
	/// <summary>
	/// Set by Init from whether the big level's progress contains this small level; it controls
	/// appearance, stars and clicks.
	/// </summary>
	private bool mIsUnlock = false;
	
	private Transform mBossTran;
	private Transform mNormalTran;
    private Transform mNumTran;

	/// <summary>
	/// Shown as the number on unlocked normal nodes.
	/// </summary>
	private int mIndex;
	
	void Awake(){
		mTran = transform;
        mBossTran = mTran.FindChild("BossIcon");
        mNormalTran = mTran.FindChild("Icon");
        mNumTran = mTran.FindChild("Num");
	}
	
	/// <summary>
	/// Must run before Show. mBigLevelInfo is used directly, so progress info must exist for the
	/// config's big level.
	/// </summary>
	public void Init(int index,QMSmallLevelConfig smallLevelConfig,PveLevelScreen pls){
		mIndex = index;
		mSmallLevelConfig = smallLevelConfig;
		mSmallLevelGroupConfig = QMConfigCenter.Instance.SmallLevelGroupConfigManager.GetSmallLevelGroupConfig(mSmallLevelConfig.iICrossGroupID);
		mBigLevelInfo = GameContext.Instance().GetPlayerData().GetLevelProgress().GetBigLevelInfo((uint)mSmallLevelConfig.iIPinstanceID);
		mPveLevelScreen = pls;
		if(mBigLevelInfo.HasLevel(mSmallLevelConfig.iICrossID))
        {
			mIsUnlock = true;
		}
        else
        {
			mIsUnlock = false;
		}
		// Position comes from the group config, so nodes of the same group share one point.
		Vector3 localPos = mTran.localPosition;
		localPos.x = mSmallLevelGroupConfig.fXPoint;
		localPos.y = mSmallLevelGroupConfig.fYPoint;
		mTran.localPosition = localPos;
	}
	
	/// <summary>
	/// Draws the node from the state that Init stored.
	/// </summary>
	public void Show(){
		Init();
	}
	
	/// <summary>
	/// Unlocked nodes get the colour art, and boss levels get the monster icon with the text
	/// shader; locked nodes get the grey variants.
	/// </summary>
	private void Init()
    {
		if(mIsUnlock)
        {
			if(mSmallLevelConfig.iIsBossLevel == 0)
            {
				mBossTran.gameObject.SetActive(false);
				mNormalTran.gameObject.SetActive(true);
				mNormalTran.GetComponent<UISprite>().spriteName = "GR_zhengchang";
                mNumTran.gameObject.SetActive(true);
                mNumTran.GetComponent<UISpriteNumberGroup>().Text = mIndex.ToString();
            }
            else
            {
				mBossTran.gameObject.SetActive(true);
                mNumTran.gameObject.SetActive(false);
                mNormalTran.gameObject.SetActive(false);
				mBossTran.GetComponent<UITexture>().shader = Shader.Find("GUI/Text Shader");
				MonsterConfig mc = QMConfigCenter.Instance.MonsterConfigManager.GetConfigByMonsterIdAndSmallLevId(mSmallLevelConfig.iMonsterId , mSmallLevelConfig.iICrossID);
				string icon = string.Empty;
				if(mc != null)
				{
					icon = mc.Icon;
				}else
				{
					// A missing monster config is logged, and the load still starts with an empty
					// icon name.
					UnityMiddleWare.LogError("In MosterConfig have not Found SmallLevelId : " + mSmallLevelConfig.iICrossID + " , monsterId : "+mSmallLevelConfig.iMonsterId);
				}
				mBossTran.GetComponent<QMUITextureLoader>().StartLoad(ResourceType.TextureDetail,icon);
			}
			// The flag holds whether this small level has been passed, so the arrow goes to
			// unlocked levels not yet passed.
			bool isFirstLoad = GameContext.Instance().GetPlayerData().GetLevelProgress().IsSmallLevelPassed2(mSmallLevelConfig.iIPinstanceID,mSmallLevelConfig.iICrossID);
			if(!isFirstLoad){
				ViewArrow();
			}
		}
        else
        {
			// The locked branch leaves the number node alone, so it keeps whatever state it had.
			if(mSmallLevelConfig.iIsBossLevel == 0)
            {
				mBossTran.gameObject.SetActive(false);
				mNormalTran.gameObject.SetActive(true);
				mNormalTran.GetComponent<UISprite>().spriteName = "GR_zhengchangBW";
			}else
            {
				mBossTran.gameObject.SetActive(true);
				mNormalTran.gameObject.SetActive(false);
				mBossTran.GetComponent<UITexture>().shader = Shader.Find("GUI/Gray_Detail");
				MonsterConfig mc = QMConfigCenter.Instance.MonsterConfigManager.GetConfigByMonsterIdAndSmallLevId(mSmallLevelConfig.iMonsterId , mSmallLevelConfig.iICrossID);
				string icon = string.Empty;
				if(mc != null)
				{
					icon = mc.Icon;
				}else
				{
					UnityMiddleWare.LogError("In MosterConfig have not Found SmallLevelId : " + mSmallLevelConfig.iICrossID + " , monsterId : "+mSmallLevelConfig.iMonsterId);
				}
				mBossTran.GetComponent<QMUITextureLoader>().StartLoad(ResourceType.TextureDetail,icon);
			}
		}
		
		BoxCollider box = gameObject.GetComponent<BoxCollider>();
        if (box != null)
        {
            // Destroying the old collider first makes AddWidgetCollider build one that fits the
            // widgets now active.
            DestroyImmediate(box);
        }
        NGUITools.AddWidgetCollider(gameObject);
		
		box = gameObject.GetComponent<BoxCollider>();
		Vector3 boxCenter = box.center;
		// Moving the collider centre to z -5 changes which collider the UI raycast hits first
		// where nodes overlap.
		boxCenter.z = -5;
		box.center = boxCenter;
		
		FillStar();
	}
	
	/// <summary>
	/// Plays the unlock animation, and 0.5 s later swaps in the colour sprite or shader. It then
	/// moves the arrow here and clears the new-small-level flag.
	/// </summary>
	private IEnumerator ViewArrowDelay(){
		yield return new WaitForSeconds(0.2f);
		GetComponent<Animation>().Play();
		yield return new WaitForSeconds(0.5f);
		if(mSmallLevelConfig.iIsBossLevel == 0){
			mNormalTran.GetComponent<UISprite>().spriteName = "GR_zhengchang";
		}else{
			UITexture ut = mBossTran.GetComponent<UITexture>();
			ut.shader = Shader.Find("GUI/Text Shader");
			//UI出问题，只能刷新一下。
			UIPanel panel = mTran.parent.parent.parent.parent.GetComponent<UIPanel>();
			// Disabling and re-enabling the fourth ancestor's UIPanel makes it redraw the changed
			// shader.
			panel.enabled = false;
			panel.enabled = true;
		}
		ViewArrow();
		// 看过该关卡引导 更新状态
		GameContext.Instance().SetHasNewSmallLevel(false);
	}
	
	/// <summary>
	/// Moves the shared arrow above this node by the icon's scale y plus 50 for normal nodes, or
	/// plus 20 for bosses. Example: a normal scale y of 60 gives h 110, so the arrow sits 110 above
	/// the node and its Tween child at -55. Tween is switched off while the arrow is shown.
	/// </summary>
	private void ViewArrow(){
		Transform arrow = mPveLevelScreen.GetArrow();
		// Reparenting to the node's parent puts the arrow in the same local space as the node's
		// localPosition.
		arrow.transform.parent = transform.parent; 
		Vector3 arrowPos = transform.localPosition;
		float h = 0;
		if(mSmallLevelConfig.iIsBossLevel == 0){
			h = mNormalTran.localScale.y + 50f;
		}else{
			h = mBossTran.localScale.y + 20f;
		}
		arrowPos.y += h;
		arrow.localPosition = arrowPos;
		Transform tween = arrow.FindChild("Tween");
		tween.gameObject.SetActive(false);
		Vector3 tweenPos = tween.localPosition;
		tweenPos.y = -h/2;
		tween.localPosition = tweenPos;
		arrow.gameObject.SetActive(true);
	}
	
	/// <summary>
	/// Shows one star per mode config in the node's group, capped at three, and lights a star when
	/// that config's small level is passed.
	/// </summary>
	private void FillStar(){
		int starCount = 0;
		Dictionary<QMSmallLevelMode, QMSmallLevelConfig> list = QMConfigCenter.Instance.SmallLevelConfigManager.GetListSmallLevelConfigByGroupId( mSmallLevelConfig.iICrossGroupID);
        List<QMSmallLevelConfig> sl = new List<QMSmallLevelConfig>();
        // Star order follows the dictionary's enumeration of its values.
        sl.AddRange(list.Values);
        starCount = sl.Count;
		Transform starNode = mTran.FindChild("star");
		
		if(!mIsUnlock || starCount == 0){
			starNode.gameObject.SetActive(false);
			return;
		}
		starNode.gameObject.SetActive(true);
		Transform star = starNode.FindChild("starType");
		for(int i=1;i<=  3; i++){
			GameObject go = star.FindChild("star"+i).gameObject;
			if(i <= starCount){
				go.gameObject.SetActive(true);
                QMSmallLevelConfig slc = sl[i - 1];
				if (mBigLevelInfo.IsSmallLevelPassed(slc.iICrossID))
				{
					go.GetComponent<UISprite>().spriteName = "GR-001";
				}else
				{
					go.GetComponent<UISprite>().spriteName = "GR-003";
				}
			}else{
				go.gameObject.SetActive(false);
			}
		}
		Vector3 localPos = star.localPosition;
		// Shifts the row so that fewer stars stay centred: a count of 1 gives x 19, 2 gives 9.5
		// and 3 gives 0.
		localPos.x = (3 - starCount) * 9.5f;
		star.localPosition = localPos;
	}
	
	/// <summary>
	/// Handles NGUI's click message; locked nodes ignore it.
	/// </summary>
	private void OnClick(){
		
		if(mIsUnlock)
        {
            //未输入上级界面权限
			RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.UNKOWN_SCREEN, SCREEN_TYPE.LEVEL_DETAIL_SCREEN);
			GameObject ldi =  RootUIManager.Instance.GetPageGameObjectByType(SCREEN_TYPE.LEVEL_DETAIL_SCREEN);
			QMSmallLevelMode defaultMode = QMSmallLevelMode.Simple;
			Dictionary<QMSmallLevelMode, QMSmallLevelConfig> slcList =  QMConfigCenter.Instance.SmallLevelConfigManager.GetListSmallLevelConfigByGroupId(mSmallLevelConfig.iICrossGroupID);
			System.Array levelModeValuesArr = System.Enum.GetValues(typeof(QMSmallLevelMode));
			// Enum values come sorted by value, so the loop picks the highest mode whose small
			// level the player has unlocked, falling back to Simple.
			for (int i = levelModeValuesArr.Length - 1; i >= 0; i--)
			{
				QMSmallLevelMode mode = (QMSmallLevelMode)(int)levelModeValuesArr.GetValue(i);
				if(slcList.ContainsKey(mode) && mBigLevelInfo.HasLevel( slcList[mode].iICrossID))
				{
					defaultMode = mode;
					break;
				}
			}
			
			ldi.GetComponent<LevelDetailScreen>().ShowLevelDatail(mSmallLevelConfig.iIPinstanceID, mSmallLevelConfig.iICrossGroupID,defaultMode);
        }
    }
}
