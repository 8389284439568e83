/*
 * Plays the pickup sound whenever rotateCollectible.rikaTouched is set. The coroutine clears the
 * flag before its first yield, so each touch starts only one coroutine, which disables au after
 * one second.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class BonusRikaSound : MonoBehaviour {

    public AudioSource au;

	void Update ()
    {
		if(rotateCollectible.rikaTouched)
        {
            au.enabled = true;
            StartCoroutine("offRikaSFX");
        }
	}
    IEnumerator offRikaSFX()
    {
        rotateCollectible.rikaTouched = false;
        yield return new WaitForSeconds(1);
        au.enabled = false;
    }
}
