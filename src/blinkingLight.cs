/*
 * Blinks this object's MeshRenderer on one second into each cycle and off one second later, then
 * starts the next cycle at once.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class blinkingLight : MonoBehaviour
{

    private bool running;

    // Update is called once per frame
    void Update()
    {
        if (!running)
        {
            running = true;
            StartCoroutine("wait");
        }
    }

    void OnDisable()
    {
        // Resetting running lets Update start a fresh cycle when the object is enabled again.
        StopAllCoroutines();
        running = false;
    }

    IEnumerator wait()
    {
       

        yield return new WaitForSeconds(1f);
        this.GetComponent<MeshRenderer>().enabled = true;
        

        StartCoroutine("wait2");
    }
    IEnumerator wait2()
    {
     
        yield return new WaitForSeconds(1f);
        this.GetComponent<MeshRenderer>().enabled = false;
        running = false;
        // Calling Update directly starts the next cycle immediately instead of on the next frame.
        Update();
    }
}
