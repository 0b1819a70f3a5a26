// Stand-in for iTweenPath, the path component of the iTween tweening library: a path name and its
// nodes, written from what src/ calls.
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class iTweenPath : MonoBehaviour
{
    public string pathName = "";
    public List<Vector3> nodes = new List<Vector3>();

    /// <summary>The nodes of the active path with that name, or null when there is none.</summary>
    public static Vector3[] GetPath(string requestedName)
    {
        var path = Host.objects.Where(o => o.activeInHierarchy).Select(o => o.GetComponent<iTweenPath>())
            .FirstOrDefault(p => p && p.pathName == requestedName);
        if (path == null) Debug.Log("No path with that name (" + requestedName + ") exists!");
        return path == null ? null : path.nodes.ToArray();
    }
}
