/*
 * Destroys its own GameObject, either at once or after a delay in seconds that a coroutine waits
 * out.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class DeleteSelfScript : MonoBehaviour
{
	
	public void OnDeleteSelf()
	{
		GameObject.Destroy(this.gameObject);
	}

    /// <summary>
    /// 延迟删除自己，单位为秒
    /// </summary>
    public void DelayDestroy(float secs)
    {
        StartCoroutine(DelayDestroySelf(secs));     
    }

    IEnumerator DelayDestroySelf(float source)
    {
        // WaitForSeconds follows Time.timeScale, and deactivating the object stops the coroutine
        // before the destroy runs.
        yield return new WaitForSeconds(source);

        this.OnDeleteSelf();
        
    }
}
