using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using GameConfig;
using IntroBehaviours;

/// <summary>
/// Runs the game's opening story: from the first intro step in config it starts each step's
/// IntroBehaviour (after the step's start delay) and, when a step finishes, the steps its config
/// names next, until a step of type INTRO_OVER. Steps of a type no behaviour plays end at once.
/// </summary>
public class GameIntroManager : MonoBehaviour
{
	public static GameIntroManager Instance { get; private set; }

	public Transform ScreenMask;
	public GameObject PassBtn;
	public Transform Speak;

	private Dictionary<int, BaseSoldierBehaviour> mSoldiers = new Dictionary<int, BaseSoldierBehaviour>();
	private List<IntroBehaviour> mRunning = new List<IntroBehaviour>();

	public bool IsIntroOver { get; private set; }

	void Awake()
	{
		Instance = this;
	}

	void Start()
	{
		StartIntros(QMConfigCenter.Instance.GameIntroConfigManager.GetFirstIntroConfig());
	}

	void OnDestroy()
	{
		if (Instance == this)
		{
			Instance = null;
		}
	}

	public void RegisterSoldier(int index, BaseSoldierBehaviour soldier)
	{
		mSoldiers[index] = soldier;
	}

	public BaseSoldierBehaviour GetSoldierById(int index)
	{
		BaseSoldierBehaviour soldier;
		return mSoldiers.TryGetValue(index, out soldier) ? soldier : null;
	}

	public Transform GetScreenGameObject()
	{
		return ScreenMask;
	}

	public GameObject GetPassBtn()
	{
		return PassBtn;
	}

	public Transform GetSpeak()
	{
		return Speak;
	}

	public void StartIntros(List<GameIntroConfig> configs)
	{
		foreach (GameIntroConfig config in configs)
		{
			StartCoroutine(StartIntro(config));
		}
	}

	private IEnumerator StartIntro(GameIntroConfig config)
	{
		if (config.StartDelay > 0)
		{
			yield return new WaitForSeconds(config.StartDelay);
		}
		IntroBehaviour intro = CreateIntro(config.Type);
		mRunning.Add(intro);
		intro.StartIntro(config);
	}

	/// <summary>
	/// The step class whose constructor sets this type; EmptyIntro when none does.
	/// </summary>
	private static IntroBehaviour CreateIntro(QMTutorialBehaviorGetType type)
	{
		foreach (Type t in typeof(IntroBehaviour).Assembly.GetTypes())
		{
			if (t.IsSubclassOf(typeof(IntroBehaviour)) && !t.IsAbstract)
			{
				IntroBehaviour intro = (IntroBehaviour)Activator.CreateInstance(t);
				if (intro.BehaviourType == type)
				{
					return intro;
				}
			}
		}
		return new EmptyIntro();
	}

	public void OnIntroFinished(IntroBehaviour intro, GameIntroConfig config)
	{
		mRunning.Remove(intro);
		bool isOver = config.Type == QMTutorialBehaviorGetType.INTRO_OVER;
		List<GameIntroConfig> next = isOver ? null : QMConfigCenter.Instance.GameIntroConfigManager.GetNextIntroConfigs(config, ref isOver);
		if (next != null && next.Count > 0 && !IsIntroOver)
		{
			StartIntros(next);
		}
		else if (mRunning.Count == 0)
		{
			IsIntroOver = true;
		}
	}

	/// <summary>
	/// Called once the player is in the game after the story: steps still running are skipped.
	/// </summary>
	public void AllFrontGameIntroOver()
	{
		IsIntroOver = true;
		foreach (IntroBehaviour intro in mRunning)
		{
			intro.Skip();
		}
		mRunning.Clear();
	}
}
