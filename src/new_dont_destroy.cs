/*
 * Keeps this object alive across later scene loads, from its first Start on.
 */
using UnityEngine;

public class new_dont_destroy : MonoBehaviour {

    void Start()
    {
        DontDestroyOnLoad(gameObject);
    }

    void Update()
    {

    }
}
