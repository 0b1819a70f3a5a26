// Stand-ins for the pieces of the 2D Toolkit that src/ calls and that are not in src/:
// tk2dButton, tk2dTextMesh, tk2dSpriteAnimator and tk2dSpriteCollectionData. Written from their
// callers in src/.
using UnityEngine;

/// <summary>A press (OnMouseDown, sent by the host) on an enabled button sends ActionDown to targetObject.</summary>
public class tk2dButton : MonoBehaviour
{
    public Camera viewCamera;
    public GameObject targetObject;
    public string ActionDown = "";

    void OnMouseDown()
    {
        if (enabled && targetObject && ActionDown != "") targetObject.SendMessage(ActionDown);
    }
}

public class tk2dTextMesh : MonoBehaviour
{
    public string text = "";
}

public class tk2dSpriteAnimator : MonoBehaviour
{
    public bool Playing { get; private set; }
    public void Play() { Playing = true; }
    public void Stop() { Playing = false; }
}

public class tk2dSpriteCollectionData : MonoBehaviour { }
