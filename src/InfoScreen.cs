/*
 * Shows one entry at a time from parallel English and Russian text arrays, picking the language
 * from TextController.Ru; Next and Previous stop at either end without wrapping.
 */
using UnityEngine;
using UnityEngine.UI;

public class InfoScreen : Screen
{
    public string[] En;
    public string[] Ru;
    public Text Text;

    private int _current;

    public override void Show()
    {
        gameObject.SetActive(true);

        Text.text = TextController.Ru ? Ru[_current] : En[_current];

        base.Show();
    }

    public void Next()
    {
        // The upper limit comes from En alone, so Ru needs at least as many entries.
        if (_current == En.Length - 1) { return; }

        _current++;

        Text.text = TextController.Ru ? Ru[_current] : En[_current];
    }

    public void Previous()
    {
        if (_current == 0) { return; }

        _current--;

        Text.text = TextController.Ru ? Ru[_current] : En[_current];
    }
}
