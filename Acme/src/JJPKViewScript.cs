using Acme.Blocks;
using Acme.Svc;
using Acme.Configs.CardMagic;
using UnityEngine;
using UnityEngine.UI;

public partial class JJPKViewScript : MonoBehaviour
{
    /// <summary>
    /// Left empty.
    /// </summary>
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
