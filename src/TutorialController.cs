/*
 * Tutorial helper, found through a singleton that is looked up on first use, that shows or hides
 * the minigame text object.
 */
using UnityEngine.UI;
using UnityEngine;


public class TutorialController : MonoBehaviour
{
    private static TutorialController _instance;
    public GameObject TextMinigame;

    public static TutorialController Instance
    {
        get 
        {
            // Searches the scene only while nothing is cached.
            if (_instance == null)
            {
                _instance = GameObject.FindObjectOfType<TutorialController>();
            }
            return _instance;
        }
    }

    public void ShowTextMiniGame()
    {
        TextMinigame.SetActive(true);
    }

    public void HideTextMiniGame()
    {
        TextMinigame.SetActive(false);
    }
}
