/*
 * Draws a string of digits and a few symbols as a centered row of atlas sprites. Setting Text
 * marks the row dirty so Update rebuilds it on the next frame, while prefix and gap changes
 * rebuild at once. RefreshSpriteList hides all children and pools the current sprites. It then
 * reuses or creates one sprite per mapped character and lays the row out from GetLeftXpos.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using Strings;
using UnityEngine;

[AddComponentMenu("QMComponent/AddNumberGroup")]
[Obfuscation(Exclude = true)]
public class UISpriteNumberGroup : MonoBehaviour
{
	[HideInInspector]
	[SerializeField]
	private UIAtlas mAtlas;

	[SerializeField]
	[HideInInspector]
	private float positionGap;

	[HideInInspector]
	[SerializeField]
	private string picPrifix = string.Empty;

	/// <summary>
	/// Active sprites in text order; m_sprite_pool holds hidden sprites, which are reused from its
	/// end.
	/// </summary>
	protected List<UISprite> mSpriteList = new List<UISprite>();

	protected List<UISprite> m_sprite_pool = new List<UISprite>();

	protected string mText = string.Empty;

	/// <summary>
	/// Maps each allowed character to a sprite-name suffix; characters missing from it are logged
	/// and skipped.
	/// </summary>
	private Dictionary<char, string> numberMap;

	/// <summary>
	/// True at start and on enable, so the first Update builds the row.
	/// </summary>
	private bool mIsChangeText = true;

	public UISpriteNumberGroup()
	{
		Dictionary<char, string> dictionary = new Dictionary<char, string>();
		dictionary.Add('0', EncodedStringCache.GetNumber0());
		dictionary.Add('1', EncodedStringCache.GetNumber1());
		dictionary.Add('2', EncodedStringCache.GetNumber2());
		dictionary.Add('3', EncodedStringCache.GetNumber3());
		dictionary.Add('4', EncodedStringCache.GetNumber4());
		dictionary.Add('5', EncodedStringCache.GetNumber5());
		dictionary.Add('6', EncodedStringCache.GetNumber6());
		dictionary.Add('7', EncodedStringCache.GetNumber7());
		dictionary.Add('8', EncodedStringCache.GetNumber8());
		dictionary.Add('9', EncodedStringCache.GetNumber9());
		dictionary.Add('/', EncodedStringCache.GetString351());
		dictionary.Add('+', string.Empty);
		dictionary.Add('-', string.Empty);
		this.numberMap = dictionary;
	}

	public string Text
	{
		get
		{
			return this.mText;
		}
		set
		{
			if (value != this.mText)
			{
				this.mText = value;
				this.mIsChangeText = true;
			}
		}
	}

	public UIAtlas atlas
	{
		get
		{
			return this.mAtlas;
		}
		// Only sprites created afterwards get the new atlas; reused sprites keep theirs.
		set
		{
			if (value != this.mAtlas)
			{
				this.mAtlas = value;
			}
		}
	}

	public float PicGap
	{
		get
		{
			return this.positionGap;
		}
		set
		{
			float newGap = value;
			float oldGap = this.positionGap;
			this.positionGap = newGap;
			if (newGap != oldGap)
			{
				this.RefreshSpriteList();
			}
		}
	}

	public string PicturePrifix
	{
		get
		{
			return this.picPrifix;
		}
		set
		{
			string newPrefix = value;
			string oldPrefix = this.picPrifix;
			this.picPrifix = newPrefix;
			if (newPrefix != oldPrefix)
			{
				this.RefreshSpriteList();
			}
		}
	}

	private void OnEnable()
	{
		this.mIsChangeText = true;
	}

	private void Update()
	{
		if (this.mIsChangeText)
		{
			this.RefreshSpriteList();
		}
	}

	/// <summary>
	/// The prefix is set first; if it changed, a rebuild runs with the old text, then the text
	/// change flags another rebuild in Update.
	/// </summary>
	public void ShowWord(string text, string prifix)
	{
		this.PicturePrifix = prifix;
		this.Text = text;
	}

	public void RefreshSpriteList()
	{
		this.mIsChangeText = false;
		// Hides every child, including ones this component did not create.
		for (int i = 0; i < base.transform.childCount; i++)
		{
			base.transform.GetChild(i).gameObject.SetActive(false);
		}
		this.m_sprite_pool.AddRange(this.mSpriteList);
		for (int j = 0; j < this.m_sprite_pool.Count; j++)
		{
			UISprite pooledSprite = this.m_sprite_pool[j];
			if (pooledSprite != null && pooledSprite.gameObject.activeSelf)
			{
				pooledSprite.gameObject.SetActive(false);
			}
		}
		this.mSpriteList.Clear();
		for (int k = 0; k < this.mText.Length; k++)
		{
			char c = this.mText[k];
			if (this.numberMap.ContainsKey(c))
			{
				string text = this.numberMap[c];
				UISprite sprite = null;
				if (this.m_sprite_pool.Count <= 0)
				{
					GameObject gameObject = new GameObject(text);
					sprite = gameObject.AddComponent<UISprite>();
					sprite.atlas = this.mAtlas;
					sprite.transform.parent = base.transform;
				}
				else
				{
					sprite = this.m_sprite_pool[this.m_sprite_pool.Count - 1];
					this.m_sprite_pool.RemoveAt(this.m_sprite_pool.Count - 1);
				}
				// Depth follows character index, so later characters draw above earlier ones.
				sprite.depth = k;
				sprite.transform.name = text;
				sprite.transform.localPosition = Vector3.zero;
				sprite.spriteName = this.picPrifix + text;
				sprite.gameObject.SetActive(true);
				// Sets localScale to the sprite's pixel size, which the layout below uses as its
				// width.
				sprite.MakePixelPerfect();
				this.mSpriteList.Add(sprite);
			}
			else
			{
				UnityMiddleWare.LogError(EncodedStringCache.GetNumberDictionaryError() + c);
			}
		}
		// Each step advances half the previous width plus half the next one, minus PicGap, so a
		// positive gap makes sprites overlap.
		float x = this.GetLeftXpos();
		for (int l = 0; l < this.mSpriteList.Count; l++)
		{
			UISprite sprite = this.mSpriteList[l];
			if (l != 0)
			{
				x += sprite.transform.localScale.x / 2f;
				x -= this.PicGap;
			}
			sprite.transform.localPosition = new Vector3(x, 0f);
			x += sprite.transform.localScale.x / 2f;
		}
	}

	/// <summary>
	/// Returns the first sprite's x so that the row is centered. Example with odd count: widths 20,
	/// 30, 40 and gap 2 give 10 − 2 + 15 = 23, so the middle sprite lands at 0. Example with even
	/// count: four widths of 20 and gap 0 give −30, placing sprites at −30, −10, 10 and 30. An
	/// empty or one-sprite row gives 0.
	/// </summary>
	private float GetLeftXpos()
	{
		float result = 0f;
		float distance = 0f;
		if (this.mSpriteList.Count % 2 > 0)
		{
			int middleIndex = this.mSpriteList.Count / 2;
			for (int i = 0; i <= middleIndex; i++)
			{
				if (i == 0 || i == middleIndex)
				{
					distance += this.mSpriteList[i].transform.localScale.x / 2f;
				}
				else
				{
					distance += this.mSpriteList[i].transform.localScale.x;
				}
				if (i < middleIndex)
				{
					distance -= this.PicGap;
				}
			}
			if (middleIndex == 0)
			{
				distance = 0f;
			}
			result = -distance;
		}
		else
		{
			int halfCount = this.mSpriteList.Count / 2;
			for (int j = 0; j < halfCount; j++)
			{
				if (j == 0)
				{
					distance += this.mSpriteList[j].transform.localScale.x / 2f;
				}
				else
				{
					distance += this.mSpriteList[j].transform.localScale.x;
				}
				if (j < halfCount)
				{
					distance -= this.PicGap;
				}
			}
			result = -distance;
		}
		return result;
	}
}
