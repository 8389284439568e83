/*
 * Runs one bomb round by watching static flags that other scripts share. Start schedules the first
 * drop after 15 seconds. FixedUpdate respawns the bomb after ThreeBlast1.hasExploded is set, and
 * marks it safe when the case checks agree. The static countdown is set to delay in Awake, and its
 * value switches the timer display between the black and red alert images. Pause, Unpause, Mute
 * and unMute are UI handlers that change the global time scale and listener volume and toggle
 * their menu objects.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class ThreeBM2 : MonoBehaviour {
    bool Iscreated1 = false;
    public GameObject waveFX;
    public GameObject won;
    [Header("SFX")]
    public AudioSource HrespawnSFX;
    [Header("Bombs")]
    public GameObject bomb1;
    public Transform bomb1Pos;
    GameObject bomb1Clone;
    [Header("TIMER")]
    public int delay;
    public static float countdown;
    public static ThreeBM2 instance;

    public Image imgBlack;
    public Image imgRed;
    public Animator anim;

    [Header("BombStartFx")]
    public GameObject bombStartFx;

    [Header("UI")]
    public GameObject pauseMenu;
    public GameObject unmute;
    public static bool Onebombsafe = false;
    public bool bombOneSafe;
    void Awake()
    {
        instance = this;
        countdown = delay;

    }
    // Start is called before the first frame update
    void Start()
    {
        HrespawnSFX.enabled = true;
        StartCoroutine("WaitToDropBomb2", 1);
    }

    void FixedUpdate()
    {
        // At or below 5 the red image and the animator's alert flag take over, so a countdown of
        // 4.6 shows red.
        if (countdown <= 5f)
        {
            imgRed.enabled = true;
            anim.SetBool("alert", true);
            imgBlack.enabled = false;
        }

        // Only an exact match with delay brings back the black image, as right after Awake copies
        // delay into countdown, so red stays until the countdown is reset.
        if (countdown == delay)
        {
            imgBlack.enabled = true;
            imgRed.enabled = false;
            anim.SetBool("alert", false);
        }
      
        // WaitToDropBomb clears hasExploded before its first wait, so this respawn branch runs for
        // a single physics step per explosion and not on every step that follows.
        if (ThreeBlast1.hasExploded == true && !bombOneSafe)
        {
            bombStartFx.SetActive(false);
            HrespawnSFX.enabled = true;
            ThreeBlast1.blastSound = true;
            GetComponent<AudioSource>().enabled = true;
            StartCoroutine("WaitToDropBomb", 1);

        }
        
        // A bomb becomes safe only while it has not exploded, the case is untouched and the case
        // check reports success; once set, bombOneSafe blocks the respawn branch above.
        if (ThreeBlast1.hasExploded == false && case_touch.caseTouched == false && caseCheck.Casebombsucess == true)
        {
            bombOneSafe = true;
            Debug.Log("BOMB1 SAFE");
        }
        
        if (ThreeBlast1.blastSound == true)
        {
            GetComponent<AudioSource>().enabled = true;
        }
    }

    IEnumerator wait()
    {
        yield return new WaitForSeconds(0.5f);
        sucessIndicator.instance.bomb1sucess = true;

    }
    /// <summary>
    /// Respawn drop: after 1.5 seconds it shows the start effect, silences the respawn sound and
    /// spawns a new bomb at bomb1Pos.
    /// </summary>
    IEnumerator WaitToDropBomb() {
        ThreeBlast1.hasExploded = false;
        if (Iscreated1 == false)
        {
            yield return new WaitForSeconds(1.5f);
            bombStartFx.SetActive(true);
            HrespawnSFX.enabled = false;
            Iscreated1 = false;
            bomb1Clone = Instantiate(bomb1, bomb1Pos.position, bomb1Pos.rotation);
        }
    }

    /// <summary>
    /// First drop of the round; it takes the same steps as WaitToDropBomb but waits 15 seconds.
    /// </summary>
    IEnumerator WaitToDropBomb2()
    {
        ThreeBlast1.hasExploded = false;

        if (Iscreated1 == false)
        {
            yield return new WaitForSeconds(15f);
            bombStartFx.SetActive(true);
            HrespawnSFX.enabled = false;
            Iscreated1 = false;
            bomb1Clone = Instantiate(bomb1, bomb1Pos.position, bomb1Pos.rotation);
        }    
    }

    public void Pause()
    {
        // A time scale of 0 stops FixedUpdate and scaled WaitForSeconds, so pending drops hold
        // until Unpause restores 1.
        Time.timeScale = 0f;
        pauseMenu.SetActive(true);
    }
    public void Unpause()
    {

        Time.timeScale = 1f;
        pauseMenu.SetActive(false);
    }

    public void Mute()
    {
        // AudioListener.volume is global, so this silences every AudioSource in the scene and
        // shows the unmute button.
        AudioListener.volume = 0f;
        unmute.SetActive(true);
    }
    public void unMute()
    {

        AudioListener.volume = 1f;
        unmute.SetActive(false);
    }
}
