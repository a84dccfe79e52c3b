/*
 * Shows a popup of dropped items. Init fills a table with one clone of a template per drop and
 * plays fireworks and a sound. The confirm button destroys those clones, restores the scroll panel
 * and closes the screen through RootUIManager. Child lookups happen once in InitSelf, which either
 * Awake or Init can trigger.
 */
using UnityEngine;
using System.Collections.Generic;
using GameProtocol;
using GameConfig;

[System.Reflection.Obfuscation(Exclude = true)]

public class GetItemsType2Screen: PopRegisteredInScreenType
{
	/// <summary>
	/// Guards InitSelf so the lookups run once, whichever of Awake or Init comes first; Awake does
	/// not run on an object that has never been active.
	/// </summary>
	private bool mSelfInited = false;
	//title
	private QMUILabelExtend mTitleLabel;
	//panel
	private Transform mPanel;
	//Sortable Table
	private Transform mTable;
	//Demo
	private GameObject mItemDemo;
	//Panel original position
	private Vector3 mOriginPanelPos;
	/// <summary>
	/// Panel position and clip range as found at setup, restored on confirm so the next list starts
	/// from the same scroll state.
	/// </summary>
	private Vector4 mOriginPanelClip;
	//confirm btn
	private GameObject mConfirmBtn;
	//fireworks
	private ParticleSystem mFireworks;
	//turn page tag
	private GameObject mTurnPageTag;
	
	void Awake()
	{
		if (!mSelfInited)
		{
			InitSelf();
		}
	}
	
	void InitSelf()
	{
		if (!mSelfInited)
		{
			mSelfInited = true;
			Transform contentBg = transform.FindChild(UIName2ObjName.I04ST);
			mTitleLabel = contentBg.FindChild(UIName2ObjName.AN09T).GetComponent<QMUILabelExtend>();
			Transform tPanel = contentBg.FindChild(UIName2ObjName.MT9K93CT);
			mPanel = tPanel.FindChild(UIName2ObjName.AGH7SDM3);
			mTable = mPanel.FindChild(UIName2ObjName.AG13636B1);
			mItemDemo = tPanel.FindChild(UIName2ObjName.GG).gameObject;
			mConfirmBtn = contentBg.FindChild(UIName2ObjName.A2MFEBP3GE).gameObject;
			mFireworks = contentBg.parent.FindChild(UIName2ObjName.ABB19B1).GetComponent<ParticleSystem>();
			mTurnPageTag = contentBg.FindChild(UIName2ObjName.SCREEN1TAG).gameObject;
			
			mOriginPanelPos = mPanel.localPosition;
			mOriginPanelClip = mPanel.GetComponent<UIPanel>().clipRange;
			UIEventListener.Get (mConfirmBtn).onClick = ConfirmBtnClick;
			// The fireworks are stopped at setup and only started by Init.
			mFireworks.Stop ();						
		}
	}
	
	protected override void LogicOnEnable()
	{
		EndLogic();
		base.LogicOnEnable();
	}
	
	public void Init(string title, List<SingleDropInfo> dropInfos)
	{
	    if (!mSelfInited)
	    {
	        InitSelf();
	    }
	    // The page tag appears only when there are more than three drops.
	    mTurnPageTag.SetActive(dropInfos.Count > 3);
	    mFireworks.Play ();
	    AudioPlayer.Instance.PlayAudio(99);
	    mTitleLabel.SetText(title);
	    for (int i = 0; i < dropInfos.Count; i++)
	    {
	        // Each clone is parented to the table, reset to zero position and unit scale, and
	        // activated explicitly.
	        GameObject param = UnityMiddleWare.InstantiateGameObject(mItemDemo);
	        param.SetActive(true);
	        param.transform.parent = mTable;
	        param.transform.localPosition = Vector3.zero;
	        param.transform.localScale = Vector3.one;
	        SingleDropInfo dropInfo = dropInfos[i];
	        ECONOMY_RESOURCE_TYPE dropType = ConfigTypeConverter.ConvertResourceType(dropInfo.iDropType);
	        param.transform.FindChild(UIName2ObjName.ICON).GetComponent<QuaAndIconAttach>().Init( 
	            dropType, dropInfo.iDropID, QuaAndIconAttach.CheckType.NOT_NEED_CHECK);
	        QMUILabelExtend mNumLabel = param.transform.FindChild(UIName2ObjName.NUMLABEL).GetComponent<QMUILabelExtend>();
	        string numText = dropInfo.iDropAmt.ToString();
	        mNumLabel.SetText(numText);
	        Transform numBgSprite = param.transform.FindChild(UIName2ObjName.NUMBG);
	        Vector3 temp = numBgSprite.localScale;
	        // The number background width starts at 27 and grows by 11 per extra digit, capped at
	        // 95. For example, "5" gives 27, "1000" gives 60, and eight digits would give 104, cut
	        // to 95.
	        int width = 27 + (numText.Length - 1) * 11;
	        if (width > 95)
	        {
	            width = 95;
	        }
	        temp.x = width;
	        numBgSprite.localScale = temp;            
	        string tipName = QMNGUITools.GetColoredName(dropType, dropInfo.iDropID);
	        param.transform.FindChild(UIName2ObjName.NAMELABEL).GetComponent<QMUILabelExtend>().SetText(tipName);
	    }
	    // The table is laid out once, after all clones are added.
	    mTable.GetComponent<UITable>().Reposition();
	}
	
	private void ConfirmBtnClick(GameObject go)
	{
		// Destroy takes effect after the current frame, so the child count and indices stay stable
		// while this loop runs.
		int childCount = mTable.childCount;
		for (int i = 0; i < childCount; i++)
		{
			GameObject.Destroy(mTable.GetChild(i).gameObject);
		}
		
		mPanel.localPosition = mOriginPanelPos;
		mPanel.GetComponent<UIPanel>().clipRange = mOriginPanelClip;		
		
		RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.GET_ITEMS_TYPE2, 
			SCREEN_TYPE.NONE);
	}
}
