/*
 * Destroys the GameObject it sits on, either at once through OnDeleteSelf or after a delay by
 * running a coroutine that waits the given seconds first.
 */
using System.Collections;

using UnityEngine;

/// <summary>
/// 删除自身脚本
/// </summary>
public class DeleteSelfScript : MonoBehaviour {
    /// <summary>
    /// 删除自身
    /// </summary>
    public void OnDeleteSelf() {
        Destroy(this.gameObject);
    }

    /// <summary>
    /// 延迟删除自身
    /// </summary>
    public void DelayDestroy(float secs) {
        StartCoroutine(DelayDestroySelf(secs));
    }

    //----------------------------------------------------------------------
    IEnumerator DelayDestroySelf(float source) {
        yield return new WaitForSeconds(source);
        this.OnDeleteSelf();
    }
}
