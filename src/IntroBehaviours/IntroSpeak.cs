using System;
using UnityEngine;
using Display;

/// <summary>
/// The speech box of a story or tutorial dialog: shows who speaks (left or right), the line and
/// the speaker's icon, and calls back once when the player taps it.
/// </summary>
public class IntroSpeak : MonoBehaviour
{
	private Action mSpeakOver;

	public bool IsLeft { get; private set; }
	public string Text { get; private set; }
	public string SpeakerName { get; private set; }
	public string IconName { get; private set; }

	public void StartSpeak(bool isLeft, int contentId, int nameId, string iconName, Action speakOver)
	{
		StartSpeak(isLeft, LocalizedText2.GetTextById(contentId), LocalizedText2.GetTextById(nameId), iconName, speakOver);
	}

	public void StartSpeak(bool isLeft, string text, string speakerName, string iconName, Action speakOver)
	{
		IsLeft = isLeft;
		Text = text;
		SpeakerName = speakerName;
		IconName = iconName;
		mSpeakOver = speakOver;
		gameObject.SetActive(true);
	}

	/// <summary>
	/// NGUI sends OnClick to the tapped box; the line ends there.
	/// </summary>
	void OnClick()
	{
		Action speakOver = mSpeakOver;
		mSpeakOver = null;
		if (speakOver != null)
		{
			speakOver();
		}
	}
}
