// The game's one scene, built as the Unity editor would have it: its objects, their components and
// the fields set in the inspector. Load then does the engine's start: Awake to every object, then
// Start to every object.
using System.Linq;
using Dordevel;
using UnityEngine;
using UnityEngine.UI;

public static class Scene
{
	/// <summary>
	/// Every field is set before the Awake and Start passes at the end, as inspector values are in
	/// place before the engine calls either.
	/// </summary>
	public static void Load()
	{
		Screen main = new GameObject("Main").AddComponent<Screen>();

		GameObject settingsObject = new GameObject("Settings");
		SettingsScreen settings = settingsObject.AddComponent<SettingsScreen>();
		// Each UI element is its own root object named after its field, so tests can look it up by
		// that name.
		settings.EnButton = Add<Image>("EnButton");
		settings.RuButton = Add<Image>("RuButton");
		settings.SoundButton = Add<Image>("SoundButton");
		settings.MusicButton = Add<Image>("MusicButton");
		// Index 0 is the off sprite and 1 the on sprite, so the tests expect "en-off" with "ru-on"
		// after choosing Russian.
		settings.EnSprite = Sprites("en-off", "en-on");
		settings.RuSprite = Sprites("ru-off", "ru-on");
		settings.SoundSprite = Sprites("sound-off", "sound-on");
		settings.MusicSprite = Sprites("music-off", "music-on");
		LocalText title = settingsObject.AddComponent<LocalText>();
		title.TextEnglish = "Settings";
		title.TextRussian = "Настройки";
		LocalImage flag = settingsObject.AddComponent<LocalImage>();
		flag.ImageEnglish = Sprite("flag-en");
		flag.ImageRussian = Sprite("flag-ru");
		LocalTab tab = settingsObject.AddComponent<LocalTab>();
		tab.ImageEnglish_Active = Sprite("tab-en-active");
		tab.ImageRussian_Active = Sprite("tab-ru-active");
		tab.ImageEnglish_Inactive = Sprite("tab-en-inactive");
		tab.ImageRussian_Inactive = Sprite("tab-ru-inactive");

		InfoScreen info = new GameObject("Info").AddComponent<InfoScreen>();
		info.En = new[] { "How to play", "Coins and diamonds", "Good luck" };
		info.Ru = new[] { "Как играть", "Монеты и алмазы", "Удачи" };
		info.Text = Add<Text>("InfoText");
		Screen inapp = new GameObject("InApp").AddComponent<Screen>();

		Topbar topbar = new GameObject("Topbar").AddComponent<Topbar>();
		topbar.MoneyText = Add<Text>("MoneyText");
		topbar.MoneyText.text = "10";
		topbar.DiamondText = Add<Text>("DiamondText");
		topbar.DiamondText.text = "0";
		topbar.BookButton = new GameObject("BookButton");
		topbar.BackButton = new GameObject("BackButton");
		// Starts hidden, with the book button showing, which is the state ShowBook returns to.
		topbar.BackButton.SetActive(false);

		GameObject canvas = new GameObject("Canvas");
		ScreenController screens = canvas.AddComponent<ScreenController>();
		screens.currentScreen = main;
		screens.topBar = topbar;
		screens.settings = settings;
		screens.inapp = inapp;
		canvas.AddComponent<LocalManager>();

		GameObject soundObject = new GameObject("SoundPlayer");
		soundObject.AddComponent<AudioSource>();
		SoundPlayer sound = soundObject.AddComponent<SoundPlayer>();
		sound.Shuffle = Clip("shuffle");
		sound.Result = Clip("result");
		sound.Win = Clip("win");
		sound.Buy = Clip("buy");
		sound.Button = Clip("button");
		GameObject musicObject = new GameObject("MusicPlayer");
		AudioSource music = musicObject.AddComponent<AudioSource>();
		music.clip = Clip("music");
		music.Play();
		musicObject.AddComponent<MusicPlayer>();

		new GameObject("AdValues").AddComponent<AdValues>();
		UnityAdsExample unityAds = new GameObject("UnityAds").AddComponent<UnityAdsExample>();
		unityAds.gameId = "1234567";
		unityAds.TestMode = true;
		// Set before Start runs, so the value is read when Start runs.
		new GameObject("DordevelAds").AddComponent<DordevelAds>().showOnStart = false;

		TutorialController tutorial = new GameObject("Tutorial").AddComponent<TutorialController>();
		tutorial.TextMinigame = new GameObject("TextMinigame");
		tutorial.TextMinigame.SetActive(false);

		// Only Main stays shown. The hidden screens still get Awake and Start below, because the
		// search there includes inactive objects.
		settings.Hide();
		info.Hide();
		inapp.Hide();

		// An object with several components, such as Settings with four, would be listed once per
		// component. SendMessage already reaches every component on an object, so Distinct keeps
		// Awake from running twice.
		GameObject[] objects = Object.FindObjectsOfType<Component>(true).Select(c => c.gameObject).Distinct().ToArray();
		foreach (GameObject gameObject in objects)
		{
			gameObject.SendMessage("Awake");
		}
		// All Awake calls finish before any Start, so a Start can use whatever any Awake set up.
		foreach (GameObject gameObject in objects)
		{
			gameObject.SendMessage("Start");
		}
	}

	/// <summary>
	/// A new root object per call. Component and new() are the only constraints.
	/// </summary>
	static T Add<T>(string name) where T : Component, new()
	{
		return new GameObject(name).AddComponent<T>();
	}

	static Sprite Sprite(string name)
	{
		// Only the name is set, because the tests compare sprites by name.
		return new Sprite { name = name };
	}

	static Sprite[] Sprites(string off, string on)
	{
		return new[] { Sprite(off), Sprite(on) };
	}

	static AudioClip Clip(string name)
	{
		return new AudioClip { name = name };
	}
}
