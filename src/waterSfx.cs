/*
 * When a Bomb1-tagged collider enters this trigger, the water effect and its AudioSource switch on
 * for two seconds, then both are switched off.
 */
using System.Collections;
using UnityEngine;

public class waterSfx : MonoBehaviour
{
    public AudioSource au;
    public GameObject waterfx;

    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "Bomb1")
        {

           
            au.enabled = true;
            waterfx.SetActive(true);
            StartCoroutine("wait");




        }

    }

    IEnumerator wait()
    {
        yield return new WaitForSeconds(2f);
        waterfx.SetActive(false);
        au.enabled = false;
    }
}
