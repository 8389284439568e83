/*
 * Adds one to ThreeBM1.instance.bombsSafeCount when a Bomb1-tagged object enters, disables bc,
 * then starts wait, which turns off the wc component two seconds later.
 */
using UnityEngine;
using System.Collections;

public class win2 : MonoBehaviour
{
    public BoxCollider bc;
    public washing_touch wc;
    private void OnTriggerEnter(Collider other)
    {

        if (other.gameObject.tag == "Bomb1")
        {
            ThreeBM1.instance.bombsSafeCount++;
            bc.enabled = false;
            StartCoroutine("wait", 1);
        }
    }
    IEnumerator wait()
    {
        yield return new WaitForSeconds(2f);
        wc.enabled = false;
    }
}
