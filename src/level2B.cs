/*
 * Runs a level in which a bomb is spawned at a fixed point after a delay. Each time blast2B
 * reports an explosion, the bomb is dropped again, until bomb one is marked successful. The win
 * object is shown once level2 and sucessIndicator2 both report their bombs safe. Static flags on
 * blast2B are read and set here, so both classes depend on them.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityEngine.Advertisements;

public class level2B : MonoBehaviour
{
    private bool Iscreated2;
    public GameObject won;
    [Header("SFX")]
    public AudioSource HrespawnSFX;
    [Header("Bombs")]

    public GameObject bomb1;
    public Transform bomb1Pos;
    GameObject bomb1Clone;

    [Header("TIMER")]

    public int delay2b;
    /// <summary>
    /// A shared static timer that is read on every physics step to choose the alert display.
    /// Nothing in this class decrements it.
    /// </summary>
    public static float countdown2b = 0;

    public static level2B instance;

    public Image imgBlack;
    public Image imgRed;
    public Animator anim;
    [Header("BombStartFx")]

    public GameObject bombStartFx;
    void Awake ()
	{
		instance = this;
		
		// Static fields survive scene reloads, so the timer is reset to delay2b here on every
		// load.
		countdown2b = delay2b;
    
    }
    void Start()
    {
        HrespawnSFX.enabled = true;
        StartCoroutine("WaitToDropBomb", 1);
    }


    void FixedUpdate()
    {
        // At five or less, the red alert replaces the black image. For example, with delay2b at
        // 30, the values 5 down to 0 show red.
        if (countdown2b <= 5)
        {
            imgRed.enabled = true;
            anim.SetBool("alert", true);
            imgBlack.enabled = false;
          
        }

        // Exact equality means the black display returns only while the timer still holds its
        // starting value.
        if (countdown2b == delay2b)
        {
            imgBlack.enabled = true;
            imgRed.enabled = false;
            anim.SetBool("alert", false);
        }
    
        // WaitToDropBomb clears hasExploded before its first yield, so this branch runs once per
        // explosion rather than on every step.
        if (blast2B.hasExploded && !sucessIndicator.instance.bomb1sucess)
        {
                bombStartFx.SetActive(false);
                HrespawnSFX.enabled = true;
                blast2B.blastSound = true;
                GetComponent<AudioSource>().enabled = true;
                StartCoroutine("WaitToDropBomb", 1);
        }
        
        if (level2.Onebombsafe && sucessIndicator2.bomb2sucess)
        {
           // Stopping the coroutine by name prevents a pending drop from spawning a bomb after the
           // win.
           StopCoroutine("WaitToDropBomb");
            blast2B.blastSound = true;
            won.SetActive(true);
        }

        if (blast2B.blastSound)
        {
            GetComponent<AudioSource>().enabled = true;
        }
    
    }

    IEnumerator wait()
    {
        yield return new WaitForSeconds(0.5f);
        sucessIndicator.instance.bomb1sucess = true;

    }
        IEnumerator WaitToDropBomb()
    {
        blast2B.hasExploded = false;

        if (!Iscreated2)
        {
            // A three-second pause comes before the start effect appears and the bomb is created.
            yield return new WaitForSeconds(3f);
            bombStartFx.SetActive(true);
            HrespawnSFX.enabled = false; ;
            Iscreated2 = false;

            bomb1Clone = Instantiate(bomb1, bomb1Pos.position, bomb1Pos.rotation);
           
           
        }


    }
        
    
}
