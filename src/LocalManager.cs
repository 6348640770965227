using UnityEngine;

public class LocalManager : MonoBehaviour
{
    public static LocalManager Instance;

    void Awake()
    {
        Instance = this;
    }

    /// <summary>
    /// Switches every LocalUI in the scene, also those on hidden screens, so a screen opened later
    /// shows the chosen language.
    /// </summary>
    public void Switch(bool english)
    {
        foreach (MonoBehaviour behaviour in FindObjectsOfType<MonoBehaviour>(true))
        {
            LocalUI local = behaviour as LocalUI;
            if (local != null)
            {
                local.switchLanguage(english);
            }
        }
    }
}
