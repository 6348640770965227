/*
 * Holds the global language flag; true selects Russian text and sprites.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

class TextController
{
    public static bool Ru;
}
