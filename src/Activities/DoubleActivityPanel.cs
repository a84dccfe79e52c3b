/*
 * Fills a panel for one double-reward activity and sends the player to the matching screen. Awake
 * finds the time label, tip list, title and button children and wires the button's click. SetData
 * must then be given a DoubleBattleActivity before the button is used, since InitTitle and the
 * click handler both read the stored activity. The title image and the destination screen are both
 * chosen from the DoubleBattleType that ConfigTypeConverter derives from the activity id.
 */
using GameConfig;
using GameProtocol;
using Traps;
using App.Smithy;
using IntroBehaviours;
using Display;
using Strings;

using System;
using UnityEngine;
using Activities;
using Buffs;

namespace Activities
{
	public class DoubleActivityPanel : MonoBehaviour {

		private DoubleBattleActivity m_double_data;
		private Transform mTimeLabel;
		private Transform mTips;
		private Transform mTitle;
		private Transform mRechargeBtn;

		private void Awake()
		{
			mTimeLabel = this.transform.FindChild(EncodedStringCache.GetString613());
			mTips = this.transform.FindChild(EncodedStringCache.GetString614());
			mTitle = this.transform.FindChild(EncodedStringCache.GetString615());
			mRechargeBtn = this.transform.FindChild(EncodedStringCache.GetString616());
			// The click handler is bound once here, and it reads m_double_data at click time, so
			// it uses whatever SetData stored last.
			UIEventListener.Get(mRechargeBtn.gameObject).onClick = mRechargeBtnClick;
		}
		private void OnEnable()
		{
		}
		private void OnDisable()
		{
            
		}
		/// <summary>
		/// 初始化
		/// </summary>
		public void SetData(DoubleBattleActivity data)
		{
			// Stored before InitTitle, which reads it.
			m_double_data = data;
			InitTitle();

			DateTime dt1 = GameUtility.ToDateTimeFromSeconds(m_double_data.GetStartTime());
			DateTime dt2 = GameUtility.ToDateTimeFromSeconds(m_double_data.GetEndTime());

			string Ado_ActivityDate_String = LocalizedText2.GetTextById(27004);

	        // The date text is the localized prefix, the start date, a separator and the end date,
	        // with both dates using the same format string.
	        Ado_ActivityDate_String += dt1.ToString(EncodedStringCache.GetString617());
	        Ado_ActivityDate_String += EncodedStringCache.GetString618();
	        Ado_ActivityDate_String += dt2.ToString(EncodedStringCache.GetString617());

			mTimeLabel.GetComponent<QMUILabelExtend>().SetText(LocalizedText2.ApplyColor(Ado_ActivityDate_String, ColorTag.Tone9));
			string theConnect = m_double_data.GetContent();
			// Each '|'-separated piece becomes one tip row; an empty content string still splits
			// into one empty piece and shows one empty row.
			string[] strings = theConnect.Split(new char[] { '|' });
			int childCount = mTips.GetChildCount();
			// Rows beyond the piece count are hidden first; for example, 2 pieces with 4 existing
			// rows hides rows 2 and 3.
			for (int idx = strings.Length; idx < childCount; idx ++)
			{
				mTips.GetChild(idx).gameObject.SetActive(false);
			}
            // Row 0 is the template for extra rows, so mTips needs at least one child.
            GameObject col = mTips.GetChild(0).gameObject;
			for (int idx = 0; idx < strings.Length; idx ++)
			{
				if (idx < childCount)
				{
					mTips.GetChild(idx).gameObject.SetActive(true);
					mTips.GetChild(idx).FindChild(EncodedStringCache.GetString619()).GetComponent<QMUILabelExtend>().SetText(strings[idx]);
				}
				else
				{
					// With 3 pieces and 2 rows, the third piece gets a clone of row 0, reparented
					// under mTips with position and scale reset before its label is filled.
					GameObject c = UnityMiddleWare.InstantiateGameObject(col);
					if(c != null)
					{
						c.transform.parent = mTips;
						c.transform.localPosition = Vector3.zero;
						c.transform.localScale = Vector3.one;
						c.gameObject.SetActive(true);
						
						c.transform.FindChild(EncodedStringCache.GetString619()).GetComponent<QMUILabelExtend>().SetText(strings[idx]);
					}
				}
			}
			// Reposition lays the table out again after rows were shown, hidden or added.
			mTips.GetComponent<UITable>().Reposition();
		}
		/// <summary>
		/// 对应标题与前往按钮 
		/// </summary>
		private void InitTitle()
		{
            // Reward and BURN_HERO load the same texture, as do VIP and Store; Error or any other
            // value loads nothing and leaves the previous title in place.
            DoubleBattleType doubleType = DoubleBattleType.Error;
            doubleType = ConfigTypeConverter.ConvertActivityDoubleType(m_double_data.GetActivityId());
            switch (doubleType)
            {
                case DoubleBattleType.PvP:
                    mTitle.GetComponent<QMUITextureLoader>().StartLoad(ResourceType.TextureOther, EncodedStringCache.GetString620());
                        break;
                case DoubleBattleType.PvE:
                        mTitle.GetComponent<QMUITextureLoader>().StartLoad(ResourceType.TextureOther, EncodedStringCache.GetString621());
                        break;
                case DoubleBattleType.DropDown:
                        mTitle.GetComponent<QMUITextureLoader>().StartLoad(ResourceType.TextureOther, EncodedStringCache.GetString622());
                        break;
                case DoubleBattleType.Reward:
                        mTitle.GetComponent<QMUITextureLoader>().StartLoad(ResourceType.TextureOther, EncodedStringCache.GetString623());
                        break;
                case DoubleBattleType.VIP:
                        mTitle.GetComponent<QMUITextureLoader>().StartLoad(ResourceType.TextureOther, EncodedStringCache.GetString624());
                        break;
                case DoubleBattleType.Store:
                        mTitle.GetComponent<QMUITextureLoader>().StartLoad(ResourceType.TextureOther, EncodedStringCache.GetString624());
                        break;
                case DoubleBattleType.BURN_HERO:
                        mTitle.GetComponent<QMUITextureLoader>().StartLoad(ResourceType.TextureOther, EncodedStringCache.GetString623());
                        break;
            }
		}
		/// <summary>
		/// 跳转
		/// </summary>
		/// <param name="go">Go.</param>
		private void mRechargeBtnClick(GameObject go)
		{
            DoubleBattleType doubleType = DoubleBattleType.Error;
            doubleType = ConfigTypeConverter.ConvertActivityDoubleType(m_double_data.GetActivityId());
			// This first switch runs for every type, even one that no case below matches, and each
			// case then switches from ERROR to its target. PvP and PvE both go to COLLOSEUM,
			// DropDown goes to WORLD_ACTIVITY_MAIN, and the rest go to STORE.
			RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.MAIN, SCREEN_TYPE.ERROR);
	        switch (doubleType)
            {
                case DoubleBattleType.PvP:
					RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.ERROR, SCREEN_TYPE.COLLOSEUM);
                        break;
                case DoubleBattleType.PvE:
					RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.ERROR, SCREEN_TYPE.COLLOSEUM);
                    break;
                case DoubleBattleType.DropDown:
					RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.ERROR, SCREEN_TYPE.WORLD_ACTIVITY_MAIN);
                    break;
                case DoubleBattleType.Reward:
					RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.ERROR, SCREEN_TYPE.STORE);
                    break;
                case DoubleBattleType.VIP:
					RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.ERROR, SCREEN_TYPE.STORE);
                    break;
                case DoubleBattleType.Store:
					RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.ERROR, SCREEN_TYPE.STORE);
                    break;
                case DoubleBattleType.BURN_HERO:
                    RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.ERROR, SCREEN_TYPE.STORE);        
                    break;
            }

		}
	}
}
