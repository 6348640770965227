/*
 * Runs the settings panel. The language buttons set TextController.Ru, call LocalManager.Switch
 * and save the choice, while the sound and music toggles call each player's mute and flip a local
 * flag. Initialize reads the three saved PlayerPrefs values and brings the flags, players and
 * button sprites into the same state.
 */
using UnityEngine;
using UnityEngine.UI;

public class SettingsScreen:Screen
{
    public Image EnButton;
    public Image RuButton;
    public Image SoundButton;
    public Image MusicButton;
    public Sprite[] EnSprite;
    public Sprite[] RuSprite;
    public Sprite[] MusicSprite;
    public Sprite[] SoundSprite;
    private bool _muteSound;
    private bool _muteMusic;

    public override void Show()
    {
        gameObject.SetActive(true);

        base.Show();
    }

    public  void PressEnButton()
    {
        TextController.Ru = false;
        // Sprite index 1 marks the selected language and index 0 the other one, the same as in
        // Initialize.
        EnButton.sprite = EnSprite[1];
        RuButton.sprite = RuSprite[0];
        // Switch receives true for English and false for Russian, which is !TextController.Ru.
        LocalManager.Instance.Switch(true);
        SoundPlayer.Instance.RandomizeSfx(SoundPlayer.Instance.Button);
        PlayerPrefs.SetInt("Russian", TextController.Ru ? 1 : 0);
    }

    public void PressRuButton()
    {
        TextController.Ru = true;
        EnButton.sprite = EnSprite[0];
        RuButton.sprite = RuSprite[1];
        LocalManager.Instance.Switch(false);
        SoundPlayer.Instance.RandomizeSfx(SoundPlayer.Instance.Button);
        PlayerPrefs.SetInt("Russian", TextController.Ru ? 1 : 0);
    }

    public void ToggleSound()
    {
        SoundPlayer.Instance.mute();
        // Index 0 is the muted sprite and index 1 the audible one.
        _muteSound = !_muteSound;
        if (_muteSound)
        {
            SoundButton.sprite = SoundSprite[0];
        }
        else
        {
            SoundButton.sprite = SoundSprite[1];
        }
        // The key is stored as 1 when muted and 0 otherwise; Initialize reads it back with a
        // default of 0, so a missing key means unmuted.
        PlayerPrefs.SetInt("sound mute", _muteSound ? 1 : 0);
        SoundPlayer.Instance.RandomizeSfx(SoundPlayer.Instance.Button);
    }

    public void ToggleMusic()
    {
        MusicPlayer.Instance.mute();
        _muteMusic = !_muteMusic;
        if(_muteMusic)
        {
            MusicButton.sprite = MusicSprite[0];
        }
        else
        {
            MusicButton.sprite = MusicSprite[1];
        }
        PlayerPrefs.SetInt("music mute", _muteMusic ? 1 : 0);
        SoundPlayer.Instance.RandomizeSfx(SoundPlayer.Instance.Button);
    }
    public void MoreGames()
    {
        // Opens a store search page.
        Application.OpenURL("market://search?q=Selrarel");
    } 

    public void Initialize()
    {
       
        _muteMusic = PlayerPrefs.GetInt("music mute", 0) == 1;
        _muteSound = PlayerPrefs.GetInt("sound mute", 0) == 1;
        TextController.Ru = PlayerPrefs.GetInt("Russian", 0) == 1;
        if (_muteSound)
        {
            SoundButton.sprite = SoundSprite[0];
            // mute is called only when the saved state is muted, so after this the player matches
            // _muteSound and later toggles stay in step.
            SoundPlayer.Instance.mute();
        }
        else
        {
            SoundButton.sprite = SoundSprite[1];
        }
        if(_muteMusic)
        {
            MusicButton.sprite = MusicSprite[0];
            MusicPlayer.Instance.mute();
        }
        else
        {
            MusicButton.sprite = MusicSprite[1];
        }
        if(TextController.Ru)
        {
            EnButton.sprite = EnSprite[0];
            RuButton.sprite = RuSprite[1];
        }
        else
        {
            EnButton.sprite = EnSprite[1];
            RuButton.sprite = RuSprite[0];
        }
        // The same mapping as the buttons: English passes true.
        LocalManager.Instance.Switch(!TextController.Ru);
    }
}
