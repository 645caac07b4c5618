using UnityEngine;
using System.Collections.Generic;
 
public class ScaleParticles : MonoBehaviour
{
    public float ScaleSize = 1.0f; 
    List<float> initialSizes = new List<float>();
   
    private void Awake()
    {
       
 
        // gets all particle components in the entirety of this object
        ParticleSystem[] particleSystems = gameObject.GetComponentsInChildren<ParticleSystem>();
        // Values are stored flat: one start size per system, followed by length and velocity scale
        // only when a renderer exists. Start reads them back in this same order.
        foreach (ParticleSystem system in particleSystems)
        {
            // assigning an initial size, can be useful to scale partciles on the fly multiple times 
            initialSizes.Add(system.startSize);
 
            // also searching for a ParticleSystemRenderer, where lengthScale and velocityScale are being relevant
            ParticleSystemRenderer renderer = system.GetComponent<ParticleSystemRenderer>();
            if (renderer)
            {
                initialSizes.Add(renderer.lengthScale);
                initialSizes.Add(renderer.velocityScale);
            }
        }
    }
    // or anywhere else
    private void Start()
    {
        // scales the particle system object up
        gameObject.transform.localScale = Vector3.one * ScaleSize;
 
        // The read order must match Awake exactly; if children change between Awake and Start, the
        // indices shift or run past the end.
        int count = 0;
        // scales the size of the particle system accordingly
        ParticleSystem[] particleSystems = gameObject.GetComponentsInChildren<ParticleSystem>();
        foreach (ParticleSystem system in particleSystems)
        {
            system.startSize = initialSizes[count++] * ScaleSize;
 
            ParticleSystemRenderer renderer = system.GetComponent<ParticleSystemRenderer>();
            if (renderer)
            {
                // also scales the according parameters of ParticleSystemRenderer if found any
                renderer.lengthScale = initialSizes[count++] * ScaleSize;
                renderer.velocityScale = initialSizes[count++] * ScaleSize;
            }
        }
    }
}
