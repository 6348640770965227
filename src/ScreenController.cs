using UnityEngine;

public class ScreenController : MonoBehaviour
{
	public static ScreenController Instance;

	public Screen currentScreen;
	public Topbar topBar;
	public SettingsScreen settings;
	public Screen inapp;

	void Awake ()
	{
		Instance = this;
	}

	/// <summary>
	/// Restores the saved language, sound and music choices when the game starts.
	/// </summary>
	void Start ()
	{
		settings.Initialize ();
	}
}
