/*
 * Sets the animator's standup bool five seconds after the object starts.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class testAnim : MonoBehaviour
{
    public Animator animk;
    private void Start()
    {
        StartCoroutine("wait", 1);
    }

    IEnumerator wait()
    {
        yield return new WaitForSeconds(5f);
        animk.SetBool("standup", true);
    } 
}
