/*
 * Keeps its GameObject alive across scene loads by marking it in Start.
 */
using TalreRia;
using UnityEngine;

/// <summary>
/// 防止删除场景的脚本
/// </summary>
namespace TalreRia
{
    public class DontDestroyScript : BaseScript
    {
        // 防止场景被删除
        protected override void Start()
        {
            DontDestroyOnLoad(this.gameObject);
        }
    }
}
