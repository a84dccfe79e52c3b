/*
 * One store tab button. SetTagType loads its tag name into both labels and shows the button.
 * SetSelectState swaps the selected and unselected visuals, and clicks on the unselected visual
 * report the tag to the handler. Reset returns the button to the default tag and hides it.
 */
using UnityEngine;
using GameConfig;
using System.Reflection;

[Obfuscation(Exclude = true)] 
public class StoreTagBtn : MonoBehaviour 
{
	public delegate void TagSelectHandler(QMStoreTagType type);
	public GameObject m_selectedGO;
	public GameObject m_unselectedGO;
	public QMUILabelExtend m_primaryLabel;
	public QMUILabelExtend m_secondaryLabel;
	TagSelectHandler onClick;

	QMStoreTagType m_tagType = QMStoreTagType.eShopTag_Default;

	public QMStoreTagType TagType{
		get{ return m_tagType; }
	}

	public void SetTagType(QMStoreTagType type)
	{
		m_tagType = type;
		SetMe();
	}

	public void SetDelegate(TagSelectHandler dlgt)
	{
		// Only the first handler is kept and wired, so repeated setup calls neither replace it nor
		// add listeners.
		if (onClick == null){
			onClick = dlgt;
			// Only the unselected visual is clickable, so clicking the tab that is already
			// selected does nothing.
			UIEventListener.Get(m_unselectedGO).onClick = DoThisWhenUnSelectClick;
		}
	}
	
	void DoThisWhenUnSelectClick(GameObject go)
	{
		if (onClick != null){
			onClick.Invoke(m_tagType);
		}
	}

	public void SetSelectState(bool ifSelect)
	{
		m_selectedGO.SetActive(ifSelect);
		m_unselectedGO.SetActive(!ifSelect);
	}

	void SetMe()
	{
		QMStoreTagOrderConfig config = QMConfigCenter.Instance.StoreTagOrderConfigMgr.GetConfig(m_tagType);
		string text = CommonTools.GetStringFromByteArr(config.szChineseName);
		m_primaryLabel.SetText(new Display.LocalizedText2(text, Display.ColorTag.DefaultNoticeText));
		m_secondaryLabel.SetText(new Display.LocalizedText2(text, Display.ColorTag.DefaultNoticeText));
		this.gameObject.SetActive( true );
	}

	public void Reset()
	{
		m_tagType = QMStoreTagType.eShopTag_Default;
		SetSelectState(false);
		m_primaryLabel.SetText( new Display.LocalizedText2(202200, Display.ColorTag.DefaultNoticeText) );
		m_secondaryLabel.SetText( new Display.LocalizedText2(202200, Display.ColorTag.DefaultNoticeText) );
		this.gameObject.SetActive( false );
	}
}
