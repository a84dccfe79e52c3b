/*
 * Shows a quit prompt and sends its two buttons to callbacks the caller passes in. Show builds the
 * screen, wires the buttons and keeps the callbacks in static fields. The OK handler runs its
 * callback and hides the box. The quit handler runs the cancel callback, registers push
 * notifications and exits the application. Either click clears both callbacks, so a later Show
 * starts with none.
 */
using System.Collections;
using Display;
using Strings;
using UnityEngine;

namespace Activities
{
	public class QuitDialog
	{
		public static void Show(string info, QuitDialog.OKDelegate okDelegate, QuitDialog.CancelDelegate cancelDelegate)
		{
			// The screen is built before the text is set because ShowGameObject is what assigns
			// mMsgLabel. If building fails, the text goes to the label from an earlier call, if
			// there is one.
			QuitDialog.ShowGameObject();
			if (QuitDialog.mMsgLabel != null)
			{
				QuitDialog.mMsgLabel.SetText(info);
			}
			QuitDialog.m_ok_delegate = okDelegate;
			QuitDialog.m_cancel_delegate = cancelDelegate;
		}

		public static void ShowWithCoroutine(string info, QuitDialog.OKDelegate okDelegate, QuitDialog.CancelDelegate cancelDelegate, IEnumerator etor)
		{
			QuitDialog.Show(info, okDelegate, cancelDelegate);
			// The coroutine starts only once the dialog is showing. It runs on the shared
			// CoroutineDriver, because this static class has no object to run it on.
			CoroutineDriver.Instance.BeginCoroutine(etor);
		}

		public static void Hide()
		{
			if (QuitDialog.mQuitMessageBox != null)
			{
				QuitDialog.mQuitMessageBox.SetActive(false);
			}
		}

		private static void OnOKClick(GameObject go)
		{
			if (QuitDialog.m_ok_delegate != null)
			{
				QuitDialog.m_ok_delegate();
			}
			// Both callbacks are cleared even when no OK callback was given, so a cancel callback
			// left over from this Show cannot fire on a later quit.
			QuitDialog.m_ok_delegate = null;
			QuitDialog.m_cancel_delegate = null;
			QuitDialog.Hide();
		}

		private static void OnQuitClick(GameObject go)
		{
			if (QuitDialog.m_cancel_delegate != null)
			{
				QuitDialog.m_cancel_delegate();
			}
			QuitDialog.m_ok_delegate = null;
			QuitDialog.m_cancel_delegate = null;
			// The cancel callback has already run before Application.Quit, so it is the last point
			// where a caller's code runs.
			PushNotificationCenter.Instance.RegisterNotification();
			Application.Quit();
		}

		private static void ShowGameObject()
		{
			GameObject gameObject = MessageBox.CreateScreen();
			if (gameObject != null)
			{
				gameObject.SetActive(true);
				gameObject.transform.localPosition = new Vector3(0f, 0f, -5f);
				QuitDialog.mQuitMessageBox = gameObject.transform.FindChild(EncodedStringCache.GetString325()).gameObject;
				QuitDialog.mQuitMessageBox.SetActive(true);
				QuitDialog.mMsgLabel = QuitDialog.mQuitMessageBox.transform.FindChild(EncodedStringCache.GetString326()).GetComponent<QMUILabelExtend>();
				UIEventListener.Get(QuitDialog.mQuitMessageBox.transform.FindChild(EncodedStringCache.GetString327()).gameObject).onClick = new UIEventListener.VoidDelegate(QuitDialog.OnOKClick);
				UIEventListener.Get(QuitDialog.mQuitMessageBox.transform.FindChild(EncodedStringCache.GetString328()).gameObject).onClick = new UIEventListener.VoidDelegate(QuitDialog.OnQuitClick);
			}
			else
			{
				// On failure the static fields keep the values from the previous successful call.
				UnityMiddleWare.LogError(EncodedStringCache.GetString329());
			}
		}

		private static QuitDialog.OKDelegate m_ok_delegate = null;

		private static QuitDialog.CancelDelegate m_cancel_delegate;

		private static QMUILabelExtend mMsgLabel;

		private static GameObject mQuitMessageBox;

		public delegate void CancelDelegate();

		public delegate void OKDelegate();
	}
}
