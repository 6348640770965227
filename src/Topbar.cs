using UnityEngine;
using UnityEngine.UI;

public class Topbar : MonoBehaviour
{
	public Text MoneyText;
	public Text DiamondText;
	public GameObject BookButton;
	public GameObject BackButton;

	public void Start ()
	{
		// Stored coins and diamonds replace the GameValues defaults only when the "Initialized"
		// key exists. Otherwise the current defaults are written out as the starting save, and
		// the key marks it as written.
		if (PlayerPrefs.HasKey ("Initialized")) {
			int moneys = PlayerPrefs.GetInt ("Money");
			int diamonds = PlayerPrefs.GetInt ("Diamonds");
			GameValues.Money = moneys;
			GameValues.Diamonds = diamonds;
		} else {
			PlayerPrefs.SetInt ("Money", GameValues.Money);
			PlayerPrefs.SetInt ("Diamonds", GameValues.Diamonds);
			PlayerPrefs.SetInt ("Initialized", 1);
		}
	}

	/// <summary>
	/// Every refresh also saves both counters, so code that changes GameValues should call this to
	/// keep them saved.
	/// </summary>
	public void UpdateUI ()
	{
		MoneyText.text = string.Empty + GameValues.Money;
		DiamondText.text = string.Empty + GameValues.Diamonds;
		PlayerPrefs.SetInt ("Money", GameValues.Money);
		PlayerPrefs.SetInt ("Diamonds", GameValues.Diamonds);

	}

	public void ShowSettings ()
	{
		ScreenController.Instance.settings.Show ();
		HideBook ();
		SoundPlayer.Instance.RandomizeSfx (SoundPlayer.Instance.Button);
		
		
	}

	public void ShowInApp ()
	{
		ScreenController.Instance.inapp.Show ();
		HideBook ();
		SoundPlayer.Instance.RandomizeSfx (SoundPlayer.Instance.Button);
	}

	/// <summary>
	/// HideBook and ShowBook keep exactly one of the book and back buttons active.
	/// </summary>
	public void HideBook ()
	{
		BookButton.SetActive (false);
		BackButton.SetActive (true);
	}

	public void ShowBook ()
	{
		BookButton.SetActive (true);
		BackButton.SetActive (false);
	}
	
	public void UpdateBookState(){
		
	}
}
