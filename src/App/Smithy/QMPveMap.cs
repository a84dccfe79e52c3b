/*
 * Builds and shows one big-level entry of the PvE level map. Init stores the big-level config and
 * the screen, then collects the normal small levels configured for that big level. It creates one
 * child object per small level under a container and gives each a PveLevelSmallLevelItem. Show
 * does the remaining work once per Init: it loads the scene icon texture and shows every
 * small-level item.
 */
using UnityEngine;

using System;
using System.Collections.Generic;

using Strings;

using Traps;

using Display;

using GameProtocol;

using SmoothMoves;

using GameConfig;

namespace App.Smithy
{
	/// <summary>
	/// Plain value record for one dropped resource; the constructor only copies its four arguments
	/// into the fields.
	/// </summary>
	public struct ResourceDropInfo
	{
		public int Id;		//编号
		
		public enResourceType ResourceType;		//资源类型
		
		public int Count;		//个数
		
		public int Amount;
		
		public ResourceDropInfo(int id, enResourceType resourceType, int count, int amount)
		{
			Id = id;
			ResourceType = resourceType;
			Count = count;
			Amount = amount;
		}
	}
}

[System.Reflection.Obfuscation(Exclude = true)]
public class PveLevelMapItem : MonoBehaviour
{
	private const string LEVEL_NAME = "level_";

    private Transform mTran;

    private GameConfig.QMBigLevelConfig mBigLevelConfig;

    private PveLevelScreen mPveLevelScreen;

    /// <summary>
    /// Guards Show so its loading runs once per Init. Init sets it back to false, so a
    /// re-initialised item loads again on its next Show.
    /// </summary>
    private bool mIsShow;

    private List<GameObject> mSmallLevelObjList;

    /// <summary>
    /// Child objects are built in the order of this list, so index i of mSmallLevelObjList matches
    /// entry i here. Clearing it in Init keeps a repeated Init from appending a second copy.
    /// </summary>
    private List<GameConfig.QMSmallLevelConfig> mListNormalSmallLevel = new List<GameConfig.QMSmallLevelConfig> ();
	
	private void Awake()
	{
        mTran = transform;
    }

    public void Init(GameConfig.QMBigLevelConfig bigLevelConfig, PveLevelScreen pls)
    {
        mBigLevelConfig = bigLevelConfig;
        mPveLevelScreen = pls;

        //更新当前普通大关通关状态，并产生列表
        mListNormalSmallLevel.Clear ();
		mListNormalSmallLevel.AddRange (QMConfigCenter.Instance.SmallLevelConfigManager.GetListNormalSmallLevelByNormalBigLevel (bigLevelConfig.iIPinstanceID));

        mIsShow = false;
        Init();
    }

    private void Init()
    {
        CreateSmallLevelList();
    }

    public void Show()
    {
        if (!mIsShow)
        {
            mIsShow = true;

            QMUITextureLoader bigLevelSceneIconLoader = mTran.FindChild(EncodedStringCache.PU()).GetComponent<QMUITextureLoader>();
            bigLevelSceneIconLoader.StartLoad(ResourceType.TextureSprite, CommonTools.GetStringFromByteArr(mBigLevelConfig.szStrSceneIcon));
            FillSmallLevelList();
        }
    }

    private void CreateSmallLevelList()
    {
        Transform scrollview = mTran.FindChild(EncodedStringCache.Pu());
		// Asks for exactly as many child objects as there are small levels; a null result leaves
		// the list null, and both loops skip.
		mSmallLevelObjList = GameUtility.GetOrCreateChildObjects (scrollview, mListNormalSmallLevel.Count);
        if (mSmallLevelObjList != null)
        {
            for (int i = 0; i < mSmallLevelObjList.Count; i++)
            {
                GameObject goItem = mSmallLevelObjList[i];
                goItem.name = EncodedStringCache.PV() + i.ToString();
                PveLevelSmallLevelItem pslItem = UnityMiddleWare.AddOnlyComponent<PveLevelSmallLevelItem>(goItem);
                // Small levels are numbered from 1, so the child at i = 0 is initialised as level
                // 1.
                pslItem.Init(i + 1, mListNormalSmallLevel[i], mPveLevelScreen);
            }
        }
    }

    private void FillSmallLevelList()
    {
        if (mSmallLevelObjList != null)
        {
            for (int i = 0; i < mSmallLevelObjList.Count; i++)
            {
                GameObject goItem = mSmallLevelObjList[i];
                PveLevelSmallLevelItem pslItem = goItem.GetComponent<PveLevelSmallLevelItem>();
                pslItem.Show();
            }
        }
    }

}
