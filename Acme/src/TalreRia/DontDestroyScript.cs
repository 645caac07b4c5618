/*
 * Keeps its GameObject alive across scene loads, starting from its Start call.
 */
using UnityEngine;

namespace TalreRia
{
    public class DontDestroyScript : BaseScript
    {
        protected override void Start()
        {
            GameObject.DontDestroyOnLoad(this.gameObject);
        }

    }
}
