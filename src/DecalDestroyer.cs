/*
 * Removes the GameObject it is attached to lifeTime seconds after it starts.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class DecalDestroyer : MonoBehaviour
{
    /// <summary>
    /// Seconds the object lives; Unity runs this Start as a coroutine because it returns
    /// IEnumerator.
    /// </summary>
    public float lifeTime = 5.0f;

    IEnumerator Start ()
    {
    yield return new WaitForSeconds(lifeTime);
    Destroy(this.gameObject);
    }
}
