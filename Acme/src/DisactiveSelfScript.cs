/*
 * Deactivates its own GameObject, either at once or after a delay in seconds that a coroutine
 * waits out, leaving the object in the scene.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class DisactiveSelfScript : MonoBehaviour {

	public void OnDisactiveSelf()
	{
		this.gameObject.SetActive(false);
	}

    /// <summary>
    /// 延迟反激活自己, 单位为秒
    /// </summary>
    public void DelayDisactive(float secs)
    {
        StartCoroutine(DelayDisactiveSelf(secs));
    }

    IEnumerator DelayDisactiveSelf(float source)
    {
        // WaitForSeconds follows Time.timeScale, so a timeScale of 0 holds the deactivation back
        // indefinitely.
        yield return new WaitForSeconds(source);

        this.OnDisactiveSelf();

    }
}
