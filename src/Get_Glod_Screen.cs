/*
 * Prompt screen that points the player to alchemy. The background closes it, and the exchange
 * button switches from the tips screen to the alchemy screen.
 */
using System.Reflection;
using UnityEngine;
using Strings;


[ObfuscationAttribute(Exclude = true)]
public class Get_Glod_Screen : MonoBehaviour {

   Transform mMessage;
   GameObject mSprite;
   Transform mExchargeBtn;
   Transform mText;


   void Awake () {
        mMessage = transform.FindChild(EncodedStringCache.Message());
		mExchargeBtn = transform.FindChild(EncodedStringCache._mExchargeBtn());
		mText = mExchargeBtn.Find(EncodedStringCache.Label());
		mSprite = transform.FindChild(EncodedStringCache._mSprite()).gameObject;
		UIEventListener.Get(mSprite).onClick = OnCloseClick;
		UIEventListener.Get(mExchargeBtn.gameObject).onClick = OnComeToGoldFingerScreen;
   }

   /// <summary>
   /// Texts 15116 and 151160 are reapplied each time the prompt is shown.
   /// </summary>
   void OnEnable() {
		mMessage.GetComponent<QMUILabelExtend> ().SetText(15116);
		mText.GetComponent<QMUILabelExtend>().SetText(151160);
   }

   private void OnCloseClick(GameObject go) {
		RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.UI_SCREEN_TIPS, RootUIManager.NullScreenType);
   }

  void OnComeToGoldFingerScreen( GameObject go )
  {
      // Closes the tips screen and opens ALCHEMY in a single switch.
      RootUIManager.Instance.SwitchTargetScreen(SCREEN_TYPE.UI_SCREEN_TIPS, SCREEN_TYPE.ALCHEMY);
      return;
  }
}
