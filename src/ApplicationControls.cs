/*
 * Wraps Application.Quit in a public method other components can call.
 */
using UnityEngine;

public class ApplicationControls : MonoBehaviour
{
    public void Quit()
    {
        Application.Quit();
    }
}
