/*
 * Delays emission of all child particle systems by one frame: Awake turns emission off, then a
 * coroutine re-enables and plays them.
 */
using UnityEngine;
using System.Collections;

public class CFX_ShurikenThreadFix : MonoBehaviour {

    ParticleSystem[] systems;

    void Awake() {
        systems = GetComponentsInChildren<ParticleSystem>();
        foreach (var s in systems)
            s.enableEmission = false;
        StartCoroutine("WaitFrame");
    }
	
    IEnumerator WaitFrame()
    {
        // yield return null resumes on the next frame.
        yield return null;
        foreach (var s in systems)
        {
            s.enableEmission = true;
            s.Play(true);
        }
    }
}
