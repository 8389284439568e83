/*
 * Runs a single-bomb level. The bomb is dropped after a short delay and dropped again after each
 * explosion that blast reports, until sucessIndicator marks bomb one successful. When that
 * happens, the wave effect, the sound and the win object are shown.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class level3 : MonoBehaviour
{
    private bool Iscreated1;
   
    public GameObject waveFX;
    public GameObject won;
    [Header("SFX")]
    public AudioSource HrespawnSFX;
    [Header("Bombs")]

    public GameObject bomb1;
    public Transform bomb1Pos;
    GameObject bomb1Clone;
    
    void Start()
    {
        HrespawnSFX.enabled = true;

        StartCoroutine("WaitToDropBomb", 1);
    }


    void FixedUpdate()
    {
     
        // This branch fires once per explosion, because the coroutine resets blast.hasExploded
        // before it waits.
        if (blast.hasExploded && !sucessIndicator.instance.bomb1sucess)
        {
            waveFX.SetActive(true);
            HrespawnSFX.enabled = true;
            blast.blastSound = true;
            GetComponent<AudioSource>().enabled = true;
            StartCoroutine("WaitToDropBomb", 1);
        }

         // This check is made on every physics step, so won is set active again on each step once
         // success is set.
         if (sucessIndicator.instance.bomb1sucess)
        {
            waveFX.SetActive(true);
            blast.blastSound = true;
            won.SetActive(true);
        }

        if (blast.blastSound)
        {
            waveFX.SetActive(true);
            GetComponent<AudioSource>().enabled = true;
        }
    }


    IEnumerator WaitToDropBomb()
    {
        blast.hasExploded = false;

        if (!Iscreated1)
        {
            // The delay here is 1.5 seconds, which is half that of level2B.
            yield return new WaitForSeconds(1.5f);

            HrespawnSFX.enabled = false; ;
            Iscreated1 = false;

            bomb1Clone = Instantiate(bomb1, bomb1Pos.position, bomb1Pos.rotation);
           
        }


    }
        
    
}
