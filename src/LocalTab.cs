/*
 * Unity UI image and text components that switch their content between English and Russian when
 * switchLanguage is called. The tab also picks an active or inactive sprite for each language. The
 * image and tab set their English default from the static TextController.Ru flag.
 */
using UnityEngine;
using UnityEngine.UI;


[System.Serializable]
public class LocalImage : Image, LocalUI
{
    public Sprite ImageEnglish;
    public Sprite ImageRussian;
    public bool English = !TextController.Ru;

    public void switchLanguage(bool english)
    {
        English = english;

        if (English)
        {
            sprite = ImageEnglish;
        }
        else
        {
            sprite = ImageRussian;
        }
    }
}
[System.Serializable]
public class LocalTab : Image, LocalUI
{
    public Sprite ImageEnglish_Active;
    public Sprite ImageRussian_Active;
    public Sprite ImageEnglish_Inactive;
    public Sprite ImageRussian_Inactive;

    bool _active = true;
    public bool English = !TextController.Ru;

    public bool Active
    {
        get { return _active; }
        set
        {
            _active = value;
            // Re-applies the sprite so a change of active state shows at once; the language comes
            // from TextController.Ru, not the English field.
            switchLanguage(!TextController.Ru);
        }
    }
    public void switchLanguage(bool english)
    {
        English = english;

        if (English)
        {
            sprite = Active ? ImageEnglish_Active : ImageEnglish_Inactive;
        }
        else
        {
            sprite = Active ? ImageRussian_Active : ImageRussian_Inactive;
        }
    }
}
[System.Serializable]
public class LocalText : Text, LocalUI
{
    public string TextRussian;
    public string TextEnglish;
    public bool English;

    public void switchLanguage(bool english)
    {
        English = english;

        if (English)
        {
            text = TextEnglish;
        }
        else
        {
            text = TextRussian;
        }
    }
}
