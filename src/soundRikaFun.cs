/*
 * Plays the source for one second each time rotateCollectible.rikaTouched is raised.
 */
using System.Collections;
using UnityEngine;

public class soundRikaFun : MonoBehaviour

{



    public AudioSource au;

    void Update()
    {
        if (rotateCollectible.rikaTouched)
        {
            au.enabled = true;
            StartCoroutine("offRikaSFX");
        }

    }

    IEnumerator offRikaSFX()
    {
        // This runs before the first yield, so StartCoroutine clears the flag at once and the
        // sound starts only once per raise.
        rotateCollectible.rikaTouched = false;
        yield return new WaitForSeconds(1f);
        au.enabled = false;
    }
}
