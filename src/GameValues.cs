/*
 * Static game state shared across scenes: the currency counts and the selected basket and shaman
 * indices. Setting Money or Diamonds refreshes the top bar, so ScreenController.Instance must
 * exist then.
 */
using UnityEngine;

public class GameValues
{
    public static int Money
    {
        get
        {
            return _money;
        }
        set
        {
            _money = value;
            ScreenController.Instance.topBar.UpdateUI();
        }
    }
    /// <summary>
    /// Money starts at 10, and writing this field directly skips the top-bar refresh.
    /// </summary>
    public static int _money=10;
    public static int _diamonds;

    public static int Diamonds
    {
        get
        {
            return _diamonds;
        }
        set
        {
            _diamonds = value;
            ScreenController.Instance.topBar.UpdateUI();
        }
    }

    public static int CurrentBasket=0;

    public static int CurrentShaman=0;
}
