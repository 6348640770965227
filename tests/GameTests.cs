using System;
using System.IO;
using System.Linq;
using Dordevel;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// The scene is loaded once for all tests, as the game's singletons are static.
public class GameTests
{
	/// <summary>
	/// Saved preferences are cleared before the load, so no earlier run's settings reach Start.
	/// </summary>
	static GameTests()
	{
		PlayerPrefs.DeleteAll();
		Scene.Load();
	}

	static ScreenController Screens { get { return ScreenController.Instance; } }

	static T Get<T>(string name) where T : Component
	{
		return UnityEngine.Object.FindObjectsOfType<T>(true).First(c => c.gameObject.name == name);
	}

	/// <summary>
	/// Console output is restored in finally, so a failing assertion inside the action cannot leave
	/// it captured.
	/// </summary>
	static string Output(Action action)
	{
		TextWriter console = Console.Out;
		StringWriter output = new StringWriter();
		Console.SetOut(output);
		try
		{
			action();
		}
		finally
		{
			Console.SetOut(console);
		}
		return output.ToString();
	}

	static Screen Main { get { return Get<Screen>("Main"); } }

	[Fact]
	public void ScreenChangesHideTheCurrentScreenAndShowAnAdEverySecondChange()
	{
		// Tests share one scene, so the screen an earlier test left current is reset first.
		Main.Show();
		InfoScreen info = Get<InfoScreen>("Info");

		// Two screen changes are made here, so exactly one interstitial is expected.
		string output = Output(() =>
		{
			info.Show();
			Assert.False(Main.gameObject.activeSelf);
			info.ShowNext(Main);
		});

		Assert.True(Main.gameObject.activeSelf);
		Assert.False(info.gameObject.activeSelf);
		Assert.Same(Main, Screens.currentScreen);
		string[] lines = output.Split('\n');
		// After it shows, the same interstitial id is destroyed and then reloaded, on the next two
		// lines in that order.
		int shown = Array.FindIndex(lines, line => line.StartsWith("AdMob interstitial shows"));
		Assert.Equal(1, lines.Count(line => line.StartsWith("AdMob interstitial shows")));
		Assert.StartsWith("AdMob interstitial destroyed " + AdValues.adInterId, lines[shown + 1]);
		Assert.StartsWith("AdMob interstitial loads " + AdValues.adInterId, lines[shown + 2]);
	}

	[Fact]
	public void TopbarOpensSettingsAndInAppAndSwapsTheBookButton()
	{
		Topbar topbar = Screens.topBar;

		topbar.ShowSettings();
		Assert.Same(Screens.settings, Screens.currentScreen);
		Assert.True(Screens.settings.gameObject.activeSelf);
		topbar.ShowInApp();
		Assert.True(Screens.inapp.gameObject.activeSelf);
		Assert.False(Screens.settings.gameObject.activeSelf);
		Assert.False(topbar.BookButton.activeSelf);
		Assert.True(topbar.BackButton.activeSelf);

		topbar.ShowBook();
		Assert.True(topbar.BookButton.activeSelf);
		Assert.False(topbar.BackButton.activeSelf);
	}

	[Fact]
	public void CoinsAndDiamondsShowAreSavedAndComeBackAtTheNextStart()
	{
		GameValues.Money = 42;
		GameValues.Diamonds = 3;
		Assert.Equal("42", Screens.topBar.MoneyText.text);
		Assert.Equal("3", Screens.topBar.DiamondText.text);

		// Zeroing the backing fields skips the Money and Diamonds setters, so only the saved
		// values can restore 42 and 3.
		GameValues._money = 0;
		GameValues._diamonds = 0;
		Screens.topBar.Start();

		Assert.Equal(42, GameValues.Money);
		Assert.Equal(3, GameValues.Diamonds);
	}

	[Fact]
	public void LanguageButtonsSwitchEveryLocalisedPartAndSaveTheChoice()
	{
		Main.Show();
		SettingsScreen settings = Screens.settings;
		LocalText title = Get<LocalText>("Settings");

		settings.PressRuButton();
		Assert.Equal("en-off", settings.EnButton.sprite.name);
		Assert.Equal("ru-on", settings.RuButton.sprite.name);
		Assert.Equal("Настройки", title.text);
		Assert.Equal("flag-ru", Get<LocalImage>("Settings").sprite.name);
		Assert.Equal("tab-ru-active", Get<LocalTab>("Settings").sprite.name);
		// The "Russian" preference holds 1 for Russian and 0 for English.
		Assert.Equal(1, PlayerPrefs.GetInt("Russian"));

		settings.PressEnButton();
		Assert.Equal("en-on", settings.EnButton.sprite.name);
		Assert.Equal("ru-off", settings.RuButton.sprite.name);
		Assert.Equal("Settings", title.text);
		Assert.Equal(0, PlayerPrefs.GetInt("Russian"));
	}

	[Fact]
	public void SoundAndMusicTogglesMuteAndUnmuteTheirPlayer()
	{
		SettingsScreen settings = Screens.settings;
		AudioSource sound = Get<AudioSource>("SoundPlayer");
		AudioSource music = Get<AudioSource>("MusicPlayer");

		settings.ToggleSound();
		settings.ToggleMusic();
		Assert.Equal(0, sound.volume);
		Assert.Equal(0, music.volume);
		Assert.Equal("sound-off", settings.SoundButton.sprite.name);
		Assert.Equal("music-off", settings.MusicButton.sprite.name);
		Assert.Equal(1, PlayerPrefs.GetInt("sound mute"));
		Assert.Equal(1, PlayerPrefs.GetInt("music mute"));

		settings.ToggleSound();
		settings.ToggleMusic();
		Assert.Equal(1, sound.volume);
		Assert.Equal(1, music.volume);
		Assert.Equal("sound-on", settings.SoundButton.sprite.name);
		Assert.Equal(0, PlayerPrefs.GetInt("music mute"));
	}

	[Fact]
	public void SavedSettingsAreRestoredAtStart()
	{
		SettingsScreen settings = Screens.settings;
		PlayerPrefs.SetInt("sound mute", 1);
		PlayerPrefs.SetInt("music mute", 1);
		PlayerPrefs.SetInt("Russian", 1);

		// Initialize reads the three preferences set above instead of the current state.
		settings.Initialize();

		Assert.Equal("sound-off", settings.SoundButton.sprite.name);
		Assert.Equal("music-off", settings.MusicButton.sprite.name);
		Assert.Equal("ru-on", settings.RuButton.sprite.name);
		Assert.Equal("Настройки", Get<LocalText>("Settings").text);
		Assert.Equal(0, Get<AudioSource>("SoundPlayer").volume);
		Assert.Equal(0, Get<AudioSource>("MusicPlayer").volume);

		// Unmuting and returning to English leaves later tests with the defaults.
		settings.ToggleSound();
		settings.ToggleMusic();
		settings.PressEnButton();
		Assert.Equal(1, Get<AudioSource>("SoundPlayer").volume);
		Assert.Equal(1, Get<AudioSource>("MusicPlayer").volume);
	}

	[Fact]
	public void InfoPagesStopAtBothEndsAndFollowTheLanguage()
	{
		InfoScreen info = Get<InfoScreen>("Info");
		info.Show();
		// With three pages, three Previous calls from any page end on page 0 and stay there. Three
		// Next calls from page 0 end on page 2, the last one.
		for (int i = 0; i < 3; i++)
		{
			info.Previous();
		}
		Assert.Equal(info.En[0], info.Text.text);

		for (int i = 0; i < 3; i++)
		{
			info.Next();
		}
		Assert.Equal(info.En[2], info.Text.text);

		Screens.settings.PressRuButton();
		// Switching language keeps the page. Previous from page 2 shows Ru[1].
		info.Previous();
		Assert.Equal(info.Ru[1], info.Text.text);
		Screens.settings.PressEnButton();
	}

	[Fact]
	public void RewardedVideoGivesOneHundredCoins()
	{
		int money = GameValues.Money;

		GameObject.Find("UnityAds").SendMessage("ShowAdCoins");

		Assert.Equal(money + 100, GameValues.Money);
		Assert.Equal((money + 100).ToString(), Screens.topBar.MoneyText.text);
	}

	const string Png = "iVBORw0KGgoAAAANSUhEUgAAAAMAAAACCAIAAAASFvFNAAAAEElEQVR4nGP4z8AAQQxwFgBB0gX7h/C5SAAAAABJRU5ErkJggg==";

	[Fact]
	public void ButtonReceiverLoadsTheButtonOnlyFromJsonWithTextAndImage()
	{
		GameObject plugin = GameObject.Find("UnityDordevelSDKPlugin");
		int loaded = 0;
		Action count = () => loaded++;
		DordevelAds.ButtonLoaded += count;

		plugin.SendMessage("ButtonReceiver", "{\"text\": \"More games\", \"image\": \"" + Png + "\"}");
		Assert.Equal(1, loaded);
		Assert.Equal("More games", DordevelAds.seeAlsoButton.Text);
		Assert.Equal(3, DordevelAds.seeAlsoButton.Texture.width);
		Assert.Equal(2, DordevelAds.seeAlsoButton.Texture.height);

		// None of these three messages has both a text and an image field, so the count stays at
		// 1.
		plugin.SendMessage("ButtonReceiver", "not json");
		plugin.SendMessage("ButtonReceiver", "{\"image\": \"" + Png + "\"}");
		plugin.SendMessage("ButtonReceiver", "{\"text\": \"More games\"}");
		// Handlers are removed before the assertion, so a failure does not leave them attached for
		// other tests.
		DordevelAds.ButtonLoaded -= count;
		Assert.Equal(1, loaded);
	}

	[Fact]
	public void NativeMessagesRaiseTheirEvents()
	{
		GameObject plugin = GameObject.Find("UnityDordevelSDKPlugin");
		int closed = 0;
		string pushed = null;
		Action close = () => closed++;
		Action<string> push = message => pushed = message;
		DordevelAds.AdClosed += close;
		DordevelAds.PushReceived += push;

		// Only ad_closed raises AdClosed.
		plugin.SendMessage("MessageHandler", "ad_opened");
		Assert.Equal(0, closed);
		plugin.SendMessage("MessageHandler", "ad_closed");
		Assert.Equal(1, closed);
		plugin.SendMessage("PushReceiver", "Daily bonus");
		Assert.Equal("Daily bonus", pushed);

		DordevelAds.AdClosed -= close;
		DordevelAds.PushReceived -= push;
	}

	[Fact]
	public void RandomizeSfxPlaysTheClipWithinThePitchRange()
	{
		SoundPlayer player = SoundPlayer.Instance;
		AudioSource source = Get<AudioSource>("SoundPlayer");
		// Cleared first, so a pitch left by earlier plays cannot pass the range check.
		source.pitch = 0;

		player.RandomizeSfx(player.Win);

		Assert.Same(player.Win, source.clip);
		Assert.InRange(source.pitch, player.lowPitchRange, player.highPitchRange);
	}

	[Fact]
	public void TutorialHintShowsAndHides()
	{
		TutorialController.Instance.ShowTextMiniGame();
		Assert.True(TutorialController.Instance.TextMinigame.activeSelf);
		TutorialController.Instance.HideTextMiniGame();
		Assert.False(TutorialController.Instance.TextMinigame.activeSelf);
	}

	[Fact]
	public void MoreGamesOpensTheStoreSearch()
	{
		// MoreGames reports the store search on the console, which Output captures.
		Assert.Contains("Opens market://search?q=Selrarel", Output(Screens.settings.MoreGames));
	}
}
