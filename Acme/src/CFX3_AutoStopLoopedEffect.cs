/*
 * Stops a particle effect after a set time. OnEnable resets the countdown, and each frame
 * subtracts elapsed time. At zero, the system and its children stop, and any CFX3_Demo_Translate
 * on the object is disabled.
 */
using UnityEngine;

[RequireComponent(typeof(ParticleSystem))]
public class CFX3_AutoStopLoopedEffect : MonoBehaviour {

    float d;

    public float effectDuration = 2.5f; // Effect duration in seconds
	
    void OnEnable() {
        d = effectDuration;
    }

	// Update is called once per frame
	void Update () {
        // Once d reaches zero this block no longer runs, so the stop happens once per enable.
        if (d > 0)
        {
            d -= Time.deltaTime;
            if (d <= 0)
            {
                //Autostop
                GetComponent<ParticleSystem>().Stop(true);
                var translateScript = gameObject.GetComponent<CFX3_Demo_Translate>();
                if (translateScript != null)
                {
                    translateScript.enabled = false;
                }
            }
        }
	}
}
