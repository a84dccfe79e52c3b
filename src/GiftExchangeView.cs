/*
 * Runs the gift-code exchange dialog: the confirm button sends the typed code as a request, and
 * the reply handler registered in OnEnable receives the answer in OnExchange. A successful reply
 * that carries drop data opens the item-get screen and closes the dialog. A failed reply maps the
 * error code to a text id, shows that text in the tip label and swaps in a fresh input. Cancel and
 * the mask only hide the object.
 */
using UnityEngine;
using System.Collections.Generic;
using GameConfig;
using GameProtocol;
using Strings;
using Display;
using Activities;
using Game.Requests;

[System.Reflection.Obfuscation(Exclude = true)]
public class GiftExchangeView : MonoBehaviour {
	
	public GameObject m_confirmBtn;
	
	public GameObject m_cancelBtn;
	
	public QMUILabelExtend m_tip;
	
	public GameObject m_input;
	
	public GameObject m_inputDemo;
	
	public GameObject m_mask;
	
	string m_originTxt;

	void Awake () {
		SetDelegates();
	}
	void OnEnable()
	{
		HandlerRegistry.GetInstance().AddProtocolCallback(ProtocolMsgID.CdkGiftPack, new ProtocolHandlerBase.ProtocolDelegate(OnExchange));
		m_tip.gameObject.SetActive(false);
	}
	
	void OnDisable()
	{
		HandlerRegistry.GetInstance().TriggerHandler(ProtocolMsgID.CdkGiftPack);
	}
	
	void SetDelegates()
	{
		UIEventListener.Get(m_confirmBtn).onClick = ConfirmClick;
		
		UIEventListener.Get(m_cancelBtn).onClick = CancelClcik;
		
		UIEventListener.Get(m_mask).onClick = CancelClcik;
	}
	
	void ConfirmClick(GameObject go)
	{
		AnalyticsManager.Instance().SetDiamondSource(ClaimKind.GiftCode, string.Empty);
		// The code is read before ResetInput runs, because ResetInput destroys the current input
		// object.
		GiftCdkRequest.Send(m_input.transform.FindChild(EncodedStringCache.GetLabelName()).GetComponent<QMUILabelExtend>().GetText());
		ResetInput();//重置输入
	}
	
	void CancelClcik(GameObject go)
	{
		this.gameObject.SetActive(false);
	}
	
	void ResetWhenClose()
	{
		ResetInput();
		ResetTip();
	}
	
	void ResetInput()
	{
		// Replacing the input with a fresh copy of the template, under the same parent and with
		// the same scale and position, discards the typed code; m_input then points at the copy.
		GameObject newInput = UnityMiddleWare.InstantiateGameObject(m_inputDemo);
		newInput.SetActive(true);
		newInput.transform.parent = m_input.transform.parent;
		newInput.transform.localScale = m_input.transform.localScale;
		newInput.transform.localPosition = m_input.transform.localPosition;
		Destroy(m_input);
		m_input = newInput;	
	}
	
	void ResetTip()
	{
		m_tip.gameObject.SetActive(false);
	}

	void UseCdkSuccess(List<SingleDropInfo> dropList)
	{
		ShowGetItemView(dropList);
		CancelClcik(this.gameObject);
	}
	
	void ShowGetItemView(List<SingleDropInfo> dropList)
	{
		RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.NONE, SCREEN_TYPE.ITEM_GET_SCREEN);
		GameObject l_gameObj = RootUIManager.Instance.GetPageGameObjectByType(SCREEN_TYPE.ITEM_GET_SCREEN);
		l_gameObj.GetComponent<ItemGetScreen>().ChangeTitleAndInit(dropList,string.Empty,string.Empty,null);
	}
	void UseCdkFailed(int errorCode)
	{
		int textIdx = 0;
		// Three known error codes get their own text, and every other non-zero result falls back
		// to one shared text id.
		switch(errorCode)
		{
		case 83890279:
			textIdx = 152103;
			break;
		case 83890505:
			textIdx = 152104;
			break;
		case 83890508:
			textIdx = 152101;
			break;
		default:
			textIdx = 152102;
			break;
		}
		string tip = QMConfigCenter.Instance.TextConfigManager.GetStringByTextID(textIdx);
		m_tip.gameObject.SetActive(true);
		m_tip.SetText(tip);
		ResetInput();
	}
	
	void OnExchange(int result, object gift_list)
	{
		if(result == 0)
		{
			// A zero result whose payload is not a DropInfoList closes the dialog without showing
			// any items.
			DropInfoList backInfo = gift_list as DropInfoList;
			if(backInfo != null)
			{
				List<SingleDropInfo> dropList = backInfo.stSingleDropInfo;
				UseCdkSuccess(dropList);
			}
			else
			{
				CancelClcik(this.gameObject);
			}
		}
		else
		{
			UseCdkFailed(result);
		}
	}
}
