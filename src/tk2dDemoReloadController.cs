/*
 * Reloads the current scene by its build index, destroying its non-persistent objects.
 */
using UnityEngine;

[AddComponentMenu("2D Toolkit/Demo/tk2dDemoReloadController")]
public class tk2dDemoReloadController : MonoBehaviour
{
    void Reload()
    {
        Application.LoadLevel(Application.loadedLevel);
    }
}
